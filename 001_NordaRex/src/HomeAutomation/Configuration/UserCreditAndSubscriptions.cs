namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserCreditAndSubscriptions", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class UserCreditAndSubscriptions {
        
        private HomeAutomation.DB.LINQ.ControllerSubscription[] ControllerSubscriptionsField;
        
        private HomeAutomation.DB.LINQ.UserCredit UserCreditField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.ControllerSubscription[] ControllerSubscriptions {
            get {
                return this.ControllerSubscriptionsField;
            }
            set {
                this.ControllerSubscriptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.UserCredit UserCredit {
            get {
                return this.UserCreditField;
            }
            set {
                this.UserCreditField = value;
            }
        }
    }
}
