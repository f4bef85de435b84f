namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolRequestsResponse", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class PatrolRequestsResponse {
        
        private int LastRequestUpdateIDField;
        
        private PatrolRequestEvent[] PatrolRequestEventField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastRequestUpdateID {
            get {
                return this.LastRequestUpdateIDField;
            }
            set {
                this.LastRequestUpdateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PatrolRequestEvent[] PatrolRequestEvent {
            get {
                return this.PatrolRequestEventField;
            }
            set {
                this.PatrolRequestEventField = value;
            }
        }
    }
}
