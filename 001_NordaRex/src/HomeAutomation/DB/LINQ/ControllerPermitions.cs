namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControllerPermitions", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [System.SerializableAttribute()]
    public partial class ControllerPermitions : object {
        private bool?BypassEnableField;

        private bool?DiagnosticEnableField;

        private bool?EditEventsLabelField;

        private bool?EnabledRemoteArmDisarmField;

        private bool?IFTTTEnableField;

        private string IMEIField;

        private bool?MainUserField;

        private bool?RemoteArmDisarmField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool?BypassEnable {
            get {
                return this.BypassEnableField;
            }
            set {
                this.BypassEnableField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool?DiagnosticEnable {
            get {
                return this.DiagnosticEnableField;
            }
            set {
                this.DiagnosticEnableField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool?EditEventsLabel {
            get {
                return this.EditEventsLabelField;
            }
            set {
                this.EditEventsLabelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool?EnabledRemoteArmDisarm {
            get {
                return this.EnabledRemoteArmDisarmField;
            }
            set {
                this.EnabledRemoteArmDisarmField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool?IFTTTEnable {
            get {
                return this.IFTTTEnableField;
            }
            set {
                this.IFTTTEnableField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool?MainUser {
            get {
                return this.MainUserField;
            }
            set {
                this.MainUserField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool?RemoteArmDisarm {
            get {
                return this.RemoteArmDisarmField;
            }
            set {
                this.RemoteArmDisarmField = value;
            }
        }
    }
}
