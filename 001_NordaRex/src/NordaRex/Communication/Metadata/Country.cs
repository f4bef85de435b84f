namespace NordaRex.Communication.Metadata {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Country", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata" +
        "")]
    public class Country {
        
        private int IDField;
        
        private string NameField;
        
        private GSMOperator[] GSMOperatorsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public GSMOperator[] GSMOperators {
            get {
                return this.GSMOperatorsField;
            }
            set {
                this.GSMOperatorsField = value;
            }
        }
    }
}
