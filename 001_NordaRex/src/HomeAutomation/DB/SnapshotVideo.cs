namespace HomeAutomation.DB {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SnapshotVideo", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB")]
    public partial class SnapshotVideo : object {
        private int SnapshotCameraIDField;

        private long SnapshotDataIDField;

        private bool SnapshotPaidField;

        private System.DateTime SnapshotTimeField;

        private System.DateTime TriggerTimeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SnapshotCameraID {
            get {
                return this.SnapshotCameraIDField;
            }
            set {
                this.SnapshotCameraIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SnapshotDataID {
            get {
                return this.SnapshotDataIDField;
            }
            set {
                this.SnapshotDataIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SnapshotPaid {
            get {
                return this.SnapshotPaidField;
            }
            set {
                this.SnapshotPaidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SnapshotTime {
            get {
                return this.SnapshotTimeField;
            }
            set {
                this.SnapshotTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TriggerTime {
            get {
                return this.TriggerTimeField;
            }
            set {
                this.TriggerTimeField = value;
            }
        }
    }
}
