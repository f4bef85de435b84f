using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DataContract(Name = "ShiftAssignment", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class ShiftAssignment
    {
        private int IDField;
        private int ShiftIDField;
        private int CardHolderIDField;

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
        public int CardHolderID
        {
            get { return CardHolderIDField; }
            set { CardHolderIDField = value; }
        }

        public ShiftAssignment()
        {
        }
    }
}
