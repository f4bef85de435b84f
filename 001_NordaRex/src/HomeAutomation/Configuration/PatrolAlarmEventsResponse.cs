namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolAlarmEventsResponse", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class PatrolAlarmEventsResponse {
        
        private int LastUpdateIDField;
        
        private PatrolAlarmEvent[] PatrolAlarmEventsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastUpdateID {
            get {
                return this.LastUpdateIDField;
            }
            set {
                this.LastUpdateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PatrolAlarmEvent[] PatrolAlarmEvents {
            get {
                return this.PatrolAlarmEventsField;
            }
            set {
                this.PatrolAlarmEventsField = value;
            }
        }
    }
}
