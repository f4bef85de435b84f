namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceToClientUserV2Request", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceToClientUserV2Request : object {
        
        private string IMEIField;
        
        private string MainPassField;
        
        private string MainUserField;
        
        private string SerialNumberField;
        
        private string UserNameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MainPass {
            get {
                return this.MainPassField;
            }
            set {
                this.MainPassField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MainUser {
            get {
                return this.MainUserField;
            }
            set {
                this.MainUserField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }
}
