namespace NordaRex.Communication.Metadata {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SimData", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SimData {
        
        private int DeviceIDField;
        
        private string ICCIDField;
        
        private int IDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceID {
            get {
                return this.DeviceIDField;
            }
            set {
                this.DeviceIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ICCID {
            get {
                return this.ICCIDField;
            }
            set {
                this.ICCIDField = value;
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
    }
}
