namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="POIsRequest", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class POIsRequest {
        
        private DeviceLocation DeviceLocationField;
        
        private int RegionIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceLocation DeviceLocation {
            get {
                return this.DeviceLocationField;
            }
            set {
                this.DeviceLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RegionID {
            get {
                return this.RegionIDField;
            }
            set {
                this.RegionIDField = value;
            }
        }
    }
}
