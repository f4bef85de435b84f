using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ShiftHistoryEvent", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class ShiftHistoryEvent
    {
        private int IDField;
        private int ShiftIDField;
        private int? CardHolderIDField;
        private int TypeField;
        private System.DateTime SetTimeField;

        [DataMember]
        public int ID
        {
            get { return IDField; }
            set { IDField = value; }
        }

        [DataMember]
        public int ShiftID
        {
            get { return ShiftIDField; }
            set { ShiftIDField = value; }
        }

        [DataMember(Order = 2)]
        public int? CardHolderID
        {
            get { return CardHolderIDField; }
            set { CardHolderIDField = value; }
        }

        [DataMember(Order = 3)]
        public int Type
        {
            get { return TypeField; }
            set { TypeField = value; }
        }

        [DataMember(Order = 4)]
        public System.DateTime SetTime
        {
            get { return SetTimeField; }
            set { SetTimeField = value; }
        }

        public ShiftHistoryEvent()
        {
        }
    }
}
