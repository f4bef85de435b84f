namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SnapshotVideoV2Request", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class SnapshotVideoV2Request : object {
        
        private int CameraIDField;
        
        private string IMEIField;
        
        private string SerialNumberField;
        
        private long TriggerTimeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraID {
            get {
                return this.CameraIDField;
            }
            set {
                this.CameraIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long TriggerTime {
            get {
                return this.TriggerTimeField;
            }
            set {
                this.TriggerTimeField = value;
            }
        }
    }
}
