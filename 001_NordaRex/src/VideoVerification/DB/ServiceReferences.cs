namespace VideoVerification.DB
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraSnapshotResponse", Namespace="http://schemas.datacontract.org/2004/07/VideoVerification.DB")]
    public class CameraSnapshotResponse : object {
        
        private VideoVerification.DB.CameraSnapshotRequest CameraSnapshotRequestField;
        
        private string SnapshotData64Field;
        
        private int SnapshotDownloadedField;
        
        private bool SnapshotTimeoutField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.CameraSnapshotRequest CameraSnapshotRequest {
            get {
                return this.CameraSnapshotRequestField;
            }
            set {
                this.CameraSnapshotRequestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SnapshotData64 {
            get {
                return this.SnapshotData64Field;
            }
            set {
                this.SnapshotData64Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SnapshotDownloaded {
            get {
                return this.SnapshotDownloadedField;
            }
            set {
                this.SnapshotDownloadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SnapshotTimeout {
            get {
                return this.SnapshotTimeoutField;
            }
            set {
                this.SnapshotTimeoutField = value;
            }
        }
    }
}

namespace HomeAutomation.DB
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SnapshotPicture", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB")]
    public class SnapshotPicture : object {
        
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
