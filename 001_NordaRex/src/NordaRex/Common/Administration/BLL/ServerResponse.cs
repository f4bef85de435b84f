using System.Runtime.Serialization;
using NordaRex.Common.Administration.BLL;

namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ServerResponse
    {
        
        private HomeAutomation.DB.AlarmMessageResponse AlarmMessageResponseField;

        private VideoVerification.DB.DeviceCameraSnapshots DBCameraSnapshotsField;
        
        private VideoVerification.DB.CameraSetting[] DeviceCameraSettingsField;
        
        private VideoVerification.DB.DeviceCameraSnapshots DeviceCameraSnapshotsField;

        private string ErrorMessageField;
        
        private int ResponseEventsMaskField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.AlarmMessageResponse AlarmMessageResponse
        {
            get
            {
                return this.AlarmMessageResponseField;
            }
            set
            {
                this.AlarmMessageResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.DeviceCameraSnapshots DBCameraSnapshots
        {
            get
            {
                return this.DBCameraSnapshotsField;
            }
            set
            {
                this.DBCameraSnapshotsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.CameraSetting[] DeviceCameraSettings
        {
            get
            {
                return this.DeviceCameraSettingsField;
            }
            set
            {
                this.DeviceCameraSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.DeviceCameraSnapshots DeviceCameraSnapshots
        {
            get
            {
                return this.DeviceCameraSnapshotsField;
            }
            set
            {
                this.DeviceCameraSnapshotsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage
        {
            get
            {
                return this.ErrorMessageField;
            }
            set
            {
                this.ErrorMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseEventsMask
        {
            get
            {
                return this.ResponseEventsMaskField;
            }
            set
            {
                this.ResponseEventsMaskField = value;
            }
        }
    }
}
