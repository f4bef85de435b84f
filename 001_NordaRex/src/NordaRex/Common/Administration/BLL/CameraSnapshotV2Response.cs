namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraSnapshotV2Response", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class CameraSnapshotV2Response : object {
        
        private CameraSnapshotV2 CameraSnapshotField;
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private string SnapshotData64Field;
        
        private int SnapshotDownloadedField;
        
        private bool SnapshotTimeoutField;
        
        private bool SuccessField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CameraSnapshotV2 CameraSnapshot {
            get {
                return this.CameraSnapshotField;
            }
            set {
                this.CameraSnapshotField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                this.ErrorStringField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SnapshotData64 {
            get {
                return this.SnapshotData64Field;
            }
            set {
                this.SnapshotData64Field = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SnapshotDownloaded {
            get {
                return this.SnapshotDownloadedField;
            }
            set {
                this.SnapshotDownloadedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SnapshotTimeout {
            get {
                return this.SnapshotTimeoutField;
            }
            set {
                this.SnapshotTimeoutField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
