namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="POIsResponse", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class POIsResponse {
        
        private POI[] POIsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public POI[] POIs {
            get {
                return this.POIsField;
            }
            set {
                this.POIsField = value;
            }
        }
    }
}
