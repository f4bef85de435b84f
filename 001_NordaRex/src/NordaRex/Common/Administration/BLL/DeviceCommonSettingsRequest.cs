namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceCommonSettingsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DeviceCommonSettingsRequest : object {
        
        private string[] EndpointURLsField;
        
        private string IMEIField;
        
        private bool LoadOnlineDeviceDataField;
        
        private string MidLetVersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] EndpointURLs {
            get {
                return this.EndpointURLsField;
            }
            set {
                this.EndpointURLsField = value;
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
        public bool LoadOnlineDeviceData {
            get {
                return this.LoadOnlineDeviceDataField;
            }
            set {
                this.LoadOnlineDeviceDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MidLetVersion {
            get {
                return this.MidLetVersionField;
            }
            set {
                this.MidLetVersionField = value;
            }
        }
    }
}
