using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DataContract(Name = "Variable", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class Variable
    {
        private int IDField;
        private int PeripheralIDField;
        private int HardwareVariableTypeIDField;
        private string ValueField;
        private System.DateTime LastUpdateField;
        private int VariableStateField;
        private System.DateTime ScheduleSuspendFromField;
        private System.DateTime ScheduleSuspendToField;
        private string ScheduleSuspendValueField;
        private int ScheduleStateField;
        private string SyncConditionCheckerField;
        private bool IsActiveField;
        private int? SField;
        private string DefaultValueField;
        private VariablesLog[] VariablesLogsField;

        [DataMember]
        public int ID
        {
            get { return IDField; }
            set { IDField = value; }
        }

        [DataMember]
        public int PeripheralID
        {
            get { return PeripheralIDField; }
            set { PeripheralIDField = value; }
        }

        [DataMember(Order = 2)]
        public int HardwareVariableTypeID
        {
            get { return HardwareVariableTypeIDField; }
            set { HardwareVariableTypeIDField = value; }
        }

        [DataMember(Order = 3)]
        public string Value
        {
            get { return ValueField; }
            set { ValueField = value; }
        }

        [DataMember(Order = 4)]
        public System.DateTime LastUpdate
        {
            get { return LastUpdateField; }
            set { LastUpdateField = value; }
        }

        [DataMember(Order = 5)]
        public int VariableState
        {
            get { return VariableStateField; }
            set { VariableStateField = value; }
        }

        [DataMember(Order = 6)]
        public System.DateTime ScheduleSuspendFrom
        {
            get { return ScheduleSuspendFromField; }
            set { ScheduleSuspendFromField = value; }
        }

        [DataMember(Order = 7)]
        public System.DateTime ScheduleSuspendTo
        {
            get { return ScheduleSuspendToField; }
            set { ScheduleSuspendToField = value; }
        }

        [DataMember(Order = 8)]
        public string ScheduleSuspendValue
        {
            get { return ScheduleSuspendValueField; }
            set { ScheduleSuspendValueField = value; }
        }

        [DataMember(Order = 9)]
        public int ScheduleState
        {
            get { return ScheduleStateField; }
            set { ScheduleStateField = value; }
        }

        [DataMember(Order = 10)]
        public string SyncConditionChecker
        {
            get { return SyncConditionCheckerField; }
            set { SyncConditionCheckerField = value; }
        }

        [DataMember(Order = 11)]
        public bool IsActive
        {
            get { return IsActiveField; }
            set { IsActiveField = value; }
        }

        [DataMember(Order = 12)]
        public int? S
        {
            get { return SField; }
            set { SField = value; }
        }

        [DataMember(Order = 13)]
        public string DefaultValue
        {
            get { return DefaultValueField; }
            set { DefaultValueField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        public VariablesLog[] VariablesLogs
        {
            get { return VariablesLogsField; }
            set { VariablesLogsField = value; }
        }

        public Variable()
        {
        }
    }
}
