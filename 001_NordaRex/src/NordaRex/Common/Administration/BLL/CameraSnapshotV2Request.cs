namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraSnapshotV2Request", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class CameraSnapshotV2Request : object {
        
        private int CameraIDField;
        
        private string CameraNameField;
        
        private string IMEIField;
        
        private int NavigationField;
        
        private string SerialNumberField;
        
        private long SnapshotDataIDField;
        
        private long SnapshotTimeField;
        
        private int SourceField;
        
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
        public string CameraName {
            get {
                return this.CameraNameField;
            }
            set {
                this.CameraNameField = value;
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
        public int Navigation {
            get {
                return this.NavigationField;
            }
            set {
                this.NavigationField = value;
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
        public long SnapshotDataID {
            get {
                return this.SnapshotDataIDField;
            }
            set {
                this.SnapshotDataIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SnapshotTime {
            get {
                return this.SnapshotTimeField;
            }
            set {
                this.SnapshotTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Source {
            get {
                return this.SourceField;
            }
            set {
                this.SourceField = value;
            }
        }
    }
}
