namespace NordaRex.Communication.Metadata {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MigrationCode", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata" +
        "")]
    public class MigrationCode {
        
        private int IdField;
        
        private int DeviceIdField;
        
        private string JoinCodeField;
        
        private string AttachCodeField;
        
        private string InitialUserPassField;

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
        public int DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                this.DeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string JoinCode {
            get {
                return this.JoinCodeField;
            }
            set {
                this.JoinCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string AttachCode {
            get {
                return this.AttachCodeField;
            }
            set {
                this.AttachCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string InitialUserPass {
            get {
                return this.InitialUserPassField;
            }
            set {
                this.InitialUserPassField = value;
            }
        }
    }
}
