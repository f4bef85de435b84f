using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [DataContract(Name = "WorkingTimeLog", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    public class WorkingTimeLog
    {
        private int IDField;
        private int PremiseIDField;
        private int CardIDField;
        private int? ControllerInIDField;
        private System.DateTime? SetTimeInField;
        private int? ControllerOutIDField;
        private System.DateTime? SetTimeOutField;

        [DataMember]
        public int ID
        {
            get { return IDField; }
            set { IDField = value; }
        }

        [DataMember]
        public int PremiseID
        {
            get { return PremiseIDField; }
            set { PremiseIDField = value; }
        }

        [DataMember(Order = 2)]
        public int CardID
        {
            get { return CardIDField; }
            set { CardIDField = value; }
        }

        [DataMember(Order = 3)]
        public int? ControllerInID
        {
            get { return ControllerInIDField; }
            set { ControllerInIDField = value; }
        }

        [DataMember(Order = 4)]
        public System.DateTime? SetTimeIn
        {
            get { return SetTimeInField; }
            set { SetTimeInField = value; }
        }

        [DataMember(Order = 5)]
        public int? ControllerOutID
        {
            get { return ControllerOutIDField; }
            set { ControllerOutIDField = value; }
        }

        [DataMember(Order = 6)]
        public System.DateTime? SetTimeOut
        {
            get { return SetTimeOutField; }
            set { SetTimeOutField = value; }
        }

        public WorkingTimeLog()
        {
        }
    }
}
