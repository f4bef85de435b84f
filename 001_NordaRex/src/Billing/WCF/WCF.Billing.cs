namespace Billing.WCF {
    using System.Runtime.Serialization;
    
    
    [DataContract(Name="BillingInvoiceLineDetailsResponse", Namespace="http://schemas.datacontract.org/2004/07/Billing.WCF")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BillingInvoiceLineDetailsResponse {
        
        private Billing.BLL.Entities.BillingInvoiceLineDetail[] BillingInvoiceLineDetailsField;
        
        private Billing.BLL.Entities.ResponseStateEnum ResponseStateField;
        
        [DataMember()]
        public Billing.BLL.Entities.BillingInvoiceLineDetail[] BillingInvoiceLineDetails {
            get {
                return this.BillingInvoiceLineDetailsField;
            }
            set {
                this.BillingInvoiceLineDetailsField = value;
            }
        }
        
        [DataMember()]
        public Billing.BLL.Entities.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }
}
