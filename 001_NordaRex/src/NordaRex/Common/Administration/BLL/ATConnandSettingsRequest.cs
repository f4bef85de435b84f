namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ATConnandSettingsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class ATConnandSettingsRequest : object {
        
        private string CommandField;
        
        private string IMEIField;
        
        private bool PersistInDeviceField;
        
        private int RepeateCountField;
        
        private System.Guid UserGuidField;
        
        private bool WaitForResultField;
        
        private int WaitSecondsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Command {
            get {
                return this.CommandField;
            }
            set {
                this.CommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PersistInDevice {
            get {
                return this.PersistInDeviceField;
            }
            set {
                this.PersistInDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RepeateCount {
            get {
                return this.RepeateCountField;
            }
            set {
                this.RepeateCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserGuid {
            get {
                return this.UserGuidField;
            }
            set {
                this.UserGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WaitForResult {
            get {
                return this.WaitForResultField;
            }
            set {
                this.WaitForResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WaitSeconds {
            get {
                return this.WaitSecondsField;
            }
            set {
                this.WaitSecondsField = value;
            }
        }
    }
}
