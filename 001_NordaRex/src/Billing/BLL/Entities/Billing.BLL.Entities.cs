namespace Billing.BLL.Entities {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="VoucherNumber", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class VoucherNumber {
        
        private System.Nullable<bool> ActivationInstalmentRequiredField;
        
        private string IMEIField;
        
        private string NumberField;
        
        private string SerialNoField;
        
        private VoucherTypeEnum TypeField;
        
        [DataMember()]
        public System.Nullable<bool> ActivationInstalmentRequired {
            get {
                return this.ActivationInstalmentRequiredField;
            }
            set {
                this.ActivationInstalmentRequiredField = value;
            }
        }
        
        [DataMember()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [DataMember()]
        public string Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [DataMember()]
        public string SerialNo {
            get {
                return this.SerialNoField;
            }
            set {
                this.SerialNoField = value;
            }
        }
        
        [DataMember()]
        public VoucherTypeEnum Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
    
    [DataContract(Name="PrepaymentDevice", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PrepaymentDevice {
        
        private decimal BalanceField;
        
        private decimal BillingAmountField;
        
        private string IMEIField;
        
        private string PELNOTORCustomerField;
        
        private System.Nullable<System.DateTime> PrepayEndDateField;
        
        private bool PrepaymentRequireField;
        
        [DataMember()]
        public decimal Balance {
            get {
                return this.BalanceField;
            }
            set {
                this.BalanceField = value;
            }
        }
        
        [DataMember()]
        public decimal BillingAmount {
            get {
                return this.BillingAmountField;
            }
            set {
                this.BillingAmountField = value;
            }
        }
        
        [DataMember()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [DataMember()]
        public string PELNOTORCustomer {
            get {
                return this.PELNOTORCustomerField;
            }
            set {
                this.PELNOTORCustomerField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> PrepayEndDate {
            get {
                return this.PrepayEndDateField;
            }
            set {
                this.PrepayEndDateField = value;
            }
        }
        
        [DataMember()]
        public bool PrepaymentRequire {
            get {
                return this.PrepaymentRequireField;
            }
            set {
                this.PrepaymentRequireField = value;
            }
        }
    }
}
