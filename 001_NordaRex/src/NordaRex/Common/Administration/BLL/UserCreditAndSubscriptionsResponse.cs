namespace NordaRex.Common.Administration.BLL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserCreditAndSubscriptionsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class UserCreditAndSubscriptionsResponse {
        
        private ResponseStateEnum ResponseStateField;
        
        private HomeAutomation.Configuration.UserCreditAndSubscriptions UserCreditAndSubscriptionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.UserCreditAndSubscriptions UserCreditAndSubscriptions {
            get {
                return this.UserCreditAndSubscriptionsField;
            }
            set {
                this.UserCreditAndSubscriptionsField = value;
            }
        }
    }
}
