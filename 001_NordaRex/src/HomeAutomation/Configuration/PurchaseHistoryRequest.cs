namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PurchaseHistoryRequest", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class PurchaseHistoryRequest {
        
        private System.DateTime FromTimeField;
        
        private System.DateTime ToTimeField;
        
        private System.Guid UserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FromTime {
            get {
                return this.FromTimeField;
            }
            set {
                this.FromTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ToTime {
            get {
                return this.ToTimeField;
            }
            set {
                this.ToTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
    }
}
