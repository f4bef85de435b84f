namespace NordaRex.Common.Administration.BLL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SpendingHistoryResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class SpendingHistoryResponse {
        
        private ResponseStateEnum ResponseStateField;
        
        private HomeAutomation.DB.LINQ.SpendingHistory[] SpendingHistoriesField;
        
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
        public HomeAutomation.DB.LINQ.SpendingHistory[] SpendingHistories {
            get {
                return this.SpendingHistoriesField;
            }
            set {
                this.SpendingHistoriesField = value;
            }
        }
    }
}
