namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceLANSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DeviceLANSettings : object {
        
        private string GatewayField;
        
        private string IPField;
        
        private string MACField;
        
        private string MaskField;
        
        private LANModeEnum ModeField;
        
        private bool OnlineField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Gateway {
            get {
                return this.GatewayField;
            }
            set {
                this.GatewayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                this.IPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MAC {
            get {
                return this.MACField;
            }
            set {
                this.MACField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mask {
            get {
                return this.MaskField;
            }
            set {
                this.MaskField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LANModeEnum Mode {
            get {
                return this.ModeField;
            }
            set {
                this.ModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Online {
            get {
                return this.OnlineField;
            }
            set {
                this.OnlineField = value;
            }
        }
    }
}
