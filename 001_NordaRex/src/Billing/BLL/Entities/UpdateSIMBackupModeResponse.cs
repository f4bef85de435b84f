namespace Billing.BLL.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateSIMBackupModeResponse", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public partial class UpdateSIMBackupModeResponse : object {
        
        private DeviceSIMBackupMode[] DevicesSIMBackupModeField;
        
        private string ResponseMessageField;
        
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceSIMBackupMode[] DevicesSIMBackupMode {
            get {
                return this.DevicesSIMBackupModeField;
            }
            set {
                this.DevicesSIMBackupModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseMessage {
            get {
                return this.ResponseMessageField;
            }
            set {
                this.ResponseMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }
}
