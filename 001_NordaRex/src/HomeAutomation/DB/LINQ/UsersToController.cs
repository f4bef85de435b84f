using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "UsersToController", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class UsersToController
    {
        private System.Guid UserIDField;
        private int ControllerIDField;
        private bool? MainUserField;
        private bool? EditEventsLabelField;
        private bool? RemoteArmDisarmField;
        private bool? DiagnosticEnableField;
        private bool? BypassEnableField;
        private bool? IFTTTEnableField;
        private string RemotePINField;
        private bool? EnabledRemoteArmDisarmField;

        [DataMember]
        public System.Guid UserID
        {
            get { return UserIDField; }
            set { UserIDField = value; }
        }

        [DataMember(Order = 1)]
        public int ControllerID
        {
            get { return ControllerIDField; }
            set { ControllerIDField = value; }
        }

        [DataMember(Order = 2)]
        public bool? MainUser
        {
            get { return MainUserField; }
            set { MainUserField = value; }
        }

        [DataMember(Order = 3)]
        public bool? EditEventsLabel
        {
            get { return EditEventsLabelField; }
            set { EditEventsLabelField = value; }
        }

        [DataMember(Order = 4)]
        public bool? RemoteArmDisarm
        {
            get { return RemoteArmDisarmField; }
            set { RemoteArmDisarmField = value; }
        }

        [DataMember(Order = 5)]
        public bool? DiagnosticEnable
        {
            get { return DiagnosticEnableField; }
            set { DiagnosticEnableField = value; }
        }

        [DataMember(Order = 6)]
        public bool? BypassEnable
        {
            get { return BypassEnableField; }
            set { BypassEnableField = value; }
        }

        [DataMember(Order = 7)]
        public bool? IFTTTEnable
        {
            get { return IFTTTEnableField; }
            set { IFTTTEnableField = value; }
        }

        [DataMember(Order = 8)]
        public string RemotePIN
        {
            get { return RemotePINField; }
            set { RemotePINField = value; }
        }

        [DataMember(Order = 9)]
        public bool? EnabledRemoteArmDisarm
        {
            get { return EnabledRemoteArmDisarmField; }
            set { EnabledRemoteArmDisarmField = value; }
        }

        public UsersToController()
        {
        }
    }
}
