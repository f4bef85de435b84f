using System.Runtime.Serialization;
using NordaRex.Common.Administration.BLL;

namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerParameters", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ServerParameters
    {
        
        private string AlarmCultureField;
        
        private bool BeforeDateField;
        
        private string CameraIDField;
        
        private int CountField;
        
        private System.DateTime DateTimeField;
        
        private System.Nullable<bool> GroupSnapshotsInVideoField;
        
        private string HAEndpointURLField;
        
        private string IMEIField;
        
        private string[] IgnoredLevelTypeCodesField;
        
        private int WaitEventsMaskField;
        
        private WaitEventsEnum tempWaitEventsEnumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmCulture
        {
            get
            {
                return this.AlarmCultureField;
            }
            set
            {
                this.AlarmCultureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BeforeDate
        {
            get
            {
                return this.BeforeDateField;
            }
            set
            {
                this.BeforeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CameraID
        {
            get
            {
                return this.CameraIDField;
            }
            set
            {
                this.CameraIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Count
        {
            get
            {
                return this.CountField;
            }
            set
            {
                this.CountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateTime
        {
            get
            {
                return this.DateTimeField;
            }
            set
            {
                this.DateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GroupSnapshotsInVideo
        {
            get
            {
                return this.GroupSnapshotsInVideoField;
            }
            set
            {
                this.GroupSnapshotsInVideoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HAEndpointURL
        {
            get
            {
                return this.HAEndpointURLField;
            }
            set
            {
                this.HAEndpointURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI
        {
            get
            {
                return this.IMEIField;
            }
            set
            {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IgnoredLevelTypeCodes
        {
            get
            {
                return this.IgnoredLevelTypeCodesField;
            }
            set
            {
                this.IgnoredLevelTypeCodesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WaitEventsMask
        {
            get
            {
                return this.WaitEventsMaskField;
            }
            set
            {
                this.WaitEventsMaskField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WaitEventsEnum tempWaitEventsEnum
        {
            get
            {
                return this.tempWaitEventsEnumField;
            }
            set
            {
                this.tempWaitEventsEnumField = value;
            }
        }
    }
}
