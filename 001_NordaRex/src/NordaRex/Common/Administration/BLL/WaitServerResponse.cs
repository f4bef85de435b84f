using System.Runtime.Serialization;
using NordaRex.Common.Administration.BLL;

namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WaitServerResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class WaitServerResponse
    {
        
        private HomeAutomation.DB.AlarmMessageResponse AlarmMessageResponseField;
        
        private VideoVerification.DB.DBCameraSnapshotResponse DBCameraSnapshotResponseField;
        
        private string ErrorMessageField;
        
        private int ResponseEventsMaskField;
        
        private int ResponseStateField;
        
        private int SessionIDField;
        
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
        public VideoVerification.DB.DBCameraSnapshotResponse DBCameraSnapshotResponse
        {
            get
            {
                return this.DBCameraSnapshotResponseField;
            }
            set
            {
                this.DBCameraSnapshotResponseField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseState
        {
            get
            {
                return this.ResponseStateField;
            }
            set
            {
                this.ResponseStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SessionID
        {
            get
            {
                return this.SessionIDField;
            }
            set
            {
                this.SessionIDField = value;
            }
        }
    }
}
