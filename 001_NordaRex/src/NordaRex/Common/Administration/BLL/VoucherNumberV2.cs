namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoucherNumberV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class VoucherNumberV2 : object {
        
        private bool ActivationInstalmentRequiredField;
        
        private string IMEIField;
        
        private string NumberField;
        
        private string SerialNumberField;
        
        private int TypeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActivationInstalmentRequired {
            get {
                return this.ActivationInstalmentRequiredField;
            }
            set {
                this.ActivationInstalmentRequiredField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
}
