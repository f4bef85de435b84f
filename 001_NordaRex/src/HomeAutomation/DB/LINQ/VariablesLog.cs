using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [System.Diagnostics.DebuggerStepThrough]
    [DataContract(Name = "VariablesLog", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class VariablesLog
    {
        private string HardwareVariableTypeField;
        private string PeripheralNameField;
        private int IDField;
        private int VariableIDField;
        private string ValueField;
        private System.DateTime SetTimeField;
        private int SynchronizationStateField;

        [DataMember]
        public string HardwareVariableType
        {
            get { return HardwareVariableTypeField; }
            set { HardwareVariableTypeField = value; }
        }

        [DataMember]
        public string PeripheralName
        {
            get { return PeripheralNameField; }
            set { PeripheralNameField = value; }
        }

        [DataMember(Order = 2)]
        public int ID
        {
            get { return IDField; }
            set { IDField = value; }
        }

        [DataMember(Order = 3)]
        public int VariableID
        {
            get { return VariableIDField; }
            set { VariableIDField = value; }
        }

        [DataMember(Order = 4)]
        public string Value
        {
            get { return ValueField; }
            set { ValueField = value; }
        }

        [DataMember(Order = 5)]
        public System.DateTime SetTime
        {
            get { return SetTimeField; }
            set { SetTimeField = value; }
        }

        [DataMember(Order = 6)]
        public int SynchronizationState
        {
            get { return SynchronizationStateField; }
            set { SynchronizationStateField = value; }
        }

        public VariablesLog()
        {
        }
    }
}
