namespace Billing.WCF {
    using System.Runtime.Serialization;
    
    
    [DataContract(Name="CustomerToApplicationRequest", Namespace="http://schemas.datacontract.org/2004/07/Billing.WCF")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CustomerToApplicationRequest {
        
        private int AppIDField;
        
        private string AppNameField;
        
        private string CustomerCultureField;
        
        private System.Guid CustomerGuidField;
        
        private string CustomerPELNOTORNameField;
        
        private string CustomerNameField;
        
        private string CustomerUserNameField;
        
        private System.Nullable<System.Guid> MasterCustomerGuidField;
        
        private string MasterCustomerPELNOTORNameField;
        
        private string MasterCustomerNameField;
        
        [DataMember()]
        public int AppID {
            get {
                return this.AppIDField;
            }
            set {
                this.AppIDField = value;
            }
        }
        
        [DataMember()]
        public string AppName {
            get {
                return this.AppNameField;
            }
            set {
                this.AppNameField = value;
            }
        }
        
        [DataMember()]
        public string CustomerCulture {
            get {
                return this.CustomerCultureField;
            }
            set {
                this.CustomerCultureField = value;
            }
        }
        
        [DataMember()]
        public System.Guid CustomerGuid {
            get {
                return this.CustomerGuidField;
            }
            set {
                this.CustomerGuidField = value;
            }
        }
        
        [DataMember()]
        public string CustomerPELNOTORName {
            get {
                return this.CustomerPELNOTORNameField;
            }
            set {
                this.CustomerPELNOTORNameField = value;
            }
        }
        
        [DataMember()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [DataMember()]
        public string CustomerUserName {
            get {
                return this.CustomerUserNameField;
            }
            set {
                this.CustomerUserNameField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.Guid> MasterCustomerGuid {
            get {
                return this.MasterCustomerGuidField;
            }
            set {
                this.MasterCustomerGuidField = value;
            }
        }
        
        [DataMember()]
        public string MasterCustomerPELNOTORName {
            get {
                return this.MasterCustomerPELNOTORNameField;
            }
            set {
                this.MasterCustomerPELNOTORNameField = value;
            }
        }
        
        [DataMember()]
        public string MasterCustomerName {
            get {
                return this.MasterCustomerNameField;
            }
            set {
                this.MasterCustomerNameField = value;
            }
        }
    }
}
