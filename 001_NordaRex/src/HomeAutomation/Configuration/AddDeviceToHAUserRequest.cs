namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddDeviceToHAUserRequest", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class AddDeviceToHAUserRequest {
        
        private string MainPassField;
        
        private string MainUserField;
        
        private string SerialNumberField;
        
        private string UserNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MainPass {
            get {
                return this.MainPassField;
            }
            set {
                this.MainPassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MainUser {
            get {
                return this.MainUserField;
            }
            set {
                this.MainUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
