namespace NordaRex.Common.Administration.BLL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArmDisarmATConnandResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ArmDisarmATConnandResponse {
        
        private HomeAutomation.DB.LINQ.ExternalDevice[] ExternalDevicesField;
        
        private string ResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.ExternalDevice[] ExternalDevices {
            get {
                return this.ExternalDevicesField;
            }
            set {
                this.ExternalDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
}
