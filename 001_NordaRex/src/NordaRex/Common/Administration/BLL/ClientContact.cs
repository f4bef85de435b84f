namespace NordaRex.Common.Administration.BLL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientContact", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ClientContact {
        
        private byte[] BackgroundLogoImageField;
        
        private string EmailField;
        
        private int IDField;
        
        private string[] IMEIsField;
        
        private string NameField;
        
        private string PhoneField;
        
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
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return this.PhoneField;
            }
            set {
                this.PhoneField = value;
            }
        }
    }
}
