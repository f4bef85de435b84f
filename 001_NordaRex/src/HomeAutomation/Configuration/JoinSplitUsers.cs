namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="JoinSplitUsers", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class JoinSplitUsers {
        
        private bool DeletePermanentlyField;
        
        private string IMEIField;
        
        private string LoginNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeletePermanently {
            get {
                return this.DeletePermanentlyField;
            }
            set {
                this.DeletePermanentlyField = value;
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
        public string LoginName {
            get {
                return this.LoginNameField;
            }
            set {
                this.LoginNameField = value;
            }
        }
    }
}
