namespace NordaRex.Common.Administration.BLL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientContact", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ClientContact {
        
        private byte[] BackgroundLogoImageField;
        
        private int IDField;
        
        private string[] IMEIsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] BackgroundLogoImage {
            get {
                return this.BackgroundLogoImageField;
            }
            set {
                this.BackgroundLogoImageField = value;
            }
        }
        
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
        public string[] IMEIs {
            get {
                return this.IMEIsField;
            }
            set {
                this.IMEIsField = value;
            }
        }
    }
}
