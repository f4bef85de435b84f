namespace NordaRex.Common.Administration.BLL {

    [System.Runtime.Serialization.DataContractAttribute(Name="HardwareSpecificationResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class HardwareSpecificationResponse {
        
        private HardwareSpecification[] HardwareSpecificationsField;
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HardwareSpecification[] HardwareSpecifications {
            get {
                return this.HardwareSpecificationsField;
            }
            set {
                this.HardwareSpecificationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }
}
