namespace NordaRex.Communication.Metadata {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GSMOperator", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata" +
        "")]
    public class GSMOperator {
        
        private int IdField;
        
        private int CountryIDField;
        
        private string NameField;
        
        private string CodeField;
        
        private string DescriptionField;
        
        private string EmailToSMSTemplateField;
        
        private GPRSConfiguration[] GPRSConfigurationsField;
        
        private SimCard[] SimCardsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int CountryID {
            get {
                return this.CountryIDField;
            }
            set {
                this.CountryIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string EmailToSMSTemplate {
            get {
                return this.EmailToSMSTemplateField;
            }
            set {
                this.EmailToSMSTemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public GPRSConfiguration[] GPRSConfigurations {
            get {
                return this.GPRSConfigurationsField;
            }
            set {
                this.GPRSConfigurationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public SimCard[] SimCards {
            get {
                return this.SimCardsField;
            }
            set {
                this.SimCardsField = value;
            }
        }
    }
}
