namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolAlarmStatesResponse", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class PatrolAlarmStatesResponse {
        
        private int POIVersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int POIVersion {
            get {
                return this.POIVersionField;
            }
            set {
                this.POIVersionField = value;
            }
        }
    }
}
