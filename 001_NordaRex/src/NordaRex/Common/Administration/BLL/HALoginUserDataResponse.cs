namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HALoginUserDataResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class HALoginUserDataResponse {
                       
        private HomeAutomation.Configuration.HALoginUserData HALoginUserDataField;
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.HALoginUserData HALoginUserData {
            get {
                return this.HALoginUserDataField;
            }
            set {
                this.HALoginUserDataField = value;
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
