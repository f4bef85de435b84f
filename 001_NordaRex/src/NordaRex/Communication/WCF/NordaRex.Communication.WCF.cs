namespace NordaRex.Communication.WCF {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TunnelDataRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.WCF")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class TunnelDataRequest : object {
        
        private byte[] DataField;
        
        private string DestinationIMEIField;
        
        private bool EncryptedField;
        
        private string SenderIMEIField;
        
        private NordaRex.Communication.ApplicationHandlers.RC_TunnelType TunnelTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationIMEI {
            get {
                return this.DestinationIMEIField;
            }
            set {
                this.DestinationIMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Encrypted {
            get {
                return this.EncryptedField;
            }
            set {
                this.EncryptedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderIMEI {
            get {
                return this.SenderIMEIField;
            }
            set {
                this.SenderIMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Communication.ApplicationHandlers.RC_TunnelType TunnelType {
            get {
                return this.TunnelTypeField;
            }
            set {
                this.TunnelTypeField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TunnelDataResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.WCF")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class TunnelDataResponse : object {
        
        private string DestinationIMEIField;
        
        private string ErrorField;
        
        private string SenderIMEIField;
        
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationIMEI {
            get {
                return this.DestinationIMEIField;
            }
            set {
                this.DestinationIMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Error {
            get {
                return this.ErrorField;
            }
            set {
                this.ErrorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderIMEI {
            get {
                return this.SenderIMEIField;
            }
            set {
                this.SenderIMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
    }
}
