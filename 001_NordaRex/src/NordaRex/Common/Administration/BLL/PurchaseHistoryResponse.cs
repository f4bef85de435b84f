namespace NordaRex.Common.Administration.BLL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PurchaseHistoryResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class PurchaseHistoryResponse {
        
        private HomeAutomation.DB.LINQ.PurchaseHistory[] PurchaseHistoriesField;
        
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.PurchaseHistory[] PurchaseHistories {
            get {
                return this.PurchaseHistoriesField;
            }
            set {
                this.PurchaseHistoriesField = value;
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
