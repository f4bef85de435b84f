namespace NordaRex.Communication.Metadata {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConnectedDeviceByOperator", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ConnectedDeviceByOperator {
        
        private int DeviceCountField;
        
        private int OperatorCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceCount {
            get {
                return this.DeviceCountField;
            }
            set {
                this.DeviceCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OperatorCode {
            get {
                return this.OperatorCodeField;
            }
            set {
                this.OperatorCodeField = value;
            }
        }
    }
}
