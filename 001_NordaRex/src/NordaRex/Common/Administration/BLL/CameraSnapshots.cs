namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraSnapshots", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class CameraSnapshots : object {
        
        private VideoVerification.DB.DeviceCameraSnapshots DBCameraSnapshotsField;
        
        private VideoVerification.DB.CameraSetting[] DeviceCameraSettingsField;
        
        private VideoVerification.DB.DeviceCameraSnapshots DeviceCameraSnapshotsField;
        
        private int ResponseCountField;
        
        private int ResponseStateField;
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum tempResponseStateEnumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.DeviceCameraSnapshots DBCameraSnapshots {
            get {
                return this.DBCameraSnapshotsField;
            }
            set {
                this.DBCameraSnapshotsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.CameraSetting[] DeviceCameraSettings {
            get {
                return this.DeviceCameraSettingsField;
            }
            set {
                this.DeviceCameraSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.DeviceCameraSnapshots DeviceCameraSnapshots {
            get {
                return this.DeviceCameraSnapshotsField;
            }
            set {
                this.DeviceCameraSnapshotsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseCount {
            get {
                return this.ResponseCountField;
            }
            set {
                this.ResponseCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ResponseStateEnum tempResponseStateEnum {
            get {
                return this.tempResponseStateEnumField;
            }
            set {
                this.tempResponseStateEnumField = value;
            }
        }
    }
}
