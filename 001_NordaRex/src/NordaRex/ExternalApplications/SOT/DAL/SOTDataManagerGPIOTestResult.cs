namespace NordaRex.ExternalApplications.SOT.DAL {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOTDataManager.GPIOTestResult", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.ExternalApplications.SOT.DAL")]
    public partial class SOTDataManagerGPIOTestResult : object {
        
        private string[] CustomErrorsField;
        
        private string ExpectedMessagesField;
        
        private string IMEIField;
        
        private string MissingMessagesField;
        
        private string ShortCircuitMessagesField;
        
        private bool TestOKField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] CustomErrors {
            get {
                return this.CustomErrorsField;
            }
            set {
                this.CustomErrorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExpectedMessages {
            get {
                return this.ExpectedMessagesField;
            }
            set {
                this.ExpectedMessagesField = value;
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
        public string MissingMessages {
            get {
                return this.MissingMessagesField;
            }
            set {
                this.MissingMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortCircuitMessages {
            get {
                return this.ShortCircuitMessagesField;
            }
            set {
                this.ShortCircuitMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TestOK {
            get {
                return this.TestOKField;
            }
            set {
                this.TestOKField = value;
            }
        }
    }
}
