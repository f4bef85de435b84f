namespace Billing.WCF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChangeVouchersOwnerRequest", Namespace="http://schemas.datacontract.org/2004/07/Billing.WCF")]
    public class ChangeVouchersOwnerRequest {
        
        private System.Guid NewOwnerGuidField;
        
        private string NewOwnerNameField;
        
        private System.Guid OwnerGuidField;
        
        private string[] VoucherNumbersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid NewOwnerGuid {
            get {
                return this.NewOwnerGuidField;
            }
            set {
                this.NewOwnerGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewOwnerName {
            get {
                return this.NewOwnerNameField;
            }
            set {
                this.NewOwnerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerGuid {
            get {
                return this.OwnerGuidField;
            }
            set {
                this.OwnerGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] VoucherNumbers {
            get {
                return this.VoucherNumbersField;
            }
            set {
                this.VoucherNumbersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChangeVouchersOwnerResponse", Namespace="http://schemas.datacontract.org/2004/07/Billing.WCF")]
    public class ChangeVouchersOwnerResponse {
        
        private BooleanResponse BooleanResponseField;
        
        private int ChangedVoucherCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BooleanResponse BooleanResponse {
            get {
                return this.BooleanResponseField;
            }
            set {
                this.BooleanResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChangedVoucherCount {
            get {
                return this.ChangedVoucherCountField;
            }
            set {
                this.ChangedVoucherCountField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BooleanResponse", Namespace="http://schemas.datacontract.org/2004/07/Billing.WCF")]
    public class BooleanResponse {
        
        private int ResponseCodeField;
        
        private string ResponseResultField;

        private Billing.BLL.Entities.ResponseStateEnum ResponseStateField;
        
        private bool UpdateRequireField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseCode {
            get {
                return this.ResponseCodeField;
            }
            set {
                this.ResponseCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseResult {
            get {
                return this.ResponseResultField;
            }
            set {
                this.ResponseResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateRequire {
            get {
                return this.UpdateRequireField;
            }
            set {
                this.UpdateRequireField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BillingInvoicesRequest", Namespace="http://schemas.datacontract.org/2004/07/Billing.WCF")]
    public class BillingInvoicesRequest {
        
        private string IAUserNameField;
        
        private System.DateTime InvoicePeriodField;
        
        private string PELNOTORCustomerField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IAUserName {
            get {
                return this.IAUserNameField;
            }
            set {
                this.IAUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime InvoicePeriod {
            get {
                return this.InvoicePeriodField;
            }
            set {
                this.InvoicePeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PELNOTORCustomer {
            get {
                return this.PELNOTORCustomerField;
            }
            set {
                this.PELNOTORCustomerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BillingInvoicesResponse", Namespace="http://schemas.datacontract.org/2004/07/Billing.WCF")]
    public class BillingInvoicesResponse {
        
        private Billing.BLL.Entities.BillingInvoice[] BillingInvoicesField;

        private Billing.BLL.Entities.ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.BillingInvoice[] BillingInvoices {
            get {
                return this.BillingInvoicesField;
            }
            set {
                this.BillingInvoicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BillingInvoiceLinesRequest", Namespace="http://schemas.datacontract.org/2004/07/Billing.WCF")]
    public class BillingInvoiceLinesRequest {
        
        private string IAUserNameField;
        
        private int InvoiceIDField;
        
        private string PELNOTORCustomerField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IAUserName {
            get {
                return this.IAUserNameField;
            }
            set {
                this.IAUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InvoiceID {
            get {
                return this.InvoiceIDField;
            }
            set {
                this.InvoiceIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PELNOTORCustomer {
            get {
                return this.PELNOTORCustomerField;
            }
            set {
                this.PELNOTORCustomerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BillingInvoiceLinesResponse", Namespace="http://schemas.datacontract.org/2004/07/Billing.WCF")]
    public class BillingInvoiceLinesResponse {
        
        private Billing.BLL.Entities.BillingInvoiceLine[] BillingInvoiceLinesField;

        private Billing.BLL.Entities.ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.BillingInvoiceLine[] BillingInvoiceLines {
            get {
                return this.BillingInvoiceLinesField;
            }
            set {
                this.BillingInvoiceLinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
