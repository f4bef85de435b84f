using System.Runtime.Serialization;
using NordaRex.Common.Administration.BLL;

namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmControlSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class AlarmControlSettings
    {
        
        private AlarmControlLabels AlarmControlLabelsField;
        
        private string ArmCodeField;
        
        private System.Nullable<int> ArmedStateField;
        
        private bool ConnectedField;
        
        private string DisarmCodeField;
        
        private bool EnableBypassField;
        
        private bool EnableZonesStateField;
        
        private HomeAutomation.DB.LINQ.ExternalDevice[] ExternalDevicesField;
        
        private bool FailoverField;
        
        private HomeAutomation.DB.LINQ.ExternalDevice[] FailoverExternalDevicesField;
        
        private string IMEIField;
        
        private bool PairedRequiredField;
        
        private int ResponseStateField;
        
        private string SerialNumberField;
        
        private System.DateTime StateDateField;
        
        private ResponseStateEnum tempResponseStateEnumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmControlLabels AlarmControlLabels
        {
            get
            {
                return this.AlarmControlLabelsField;
            }
            set
            {
                this.AlarmControlLabelsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArmCode
        {
            get
            {
                return this.ArmCodeField;
            }
            set
            {
                this.ArmCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ArmedState
        {
            get
            {
                return this.ArmedStateField;
            }
            set
            {
                this.ArmedStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Connected
        {
            get
            {
                return this.ConnectedField;
            }
            set
            {
                this.ConnectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisarmCode
        {
            get
            {
                return this.DisarmCodeField;
            }
            set
            {
                this.DisarmCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableBypass
        {
            get
            {
                return this.EnableBypassField;
            }
            set
            {
                this.EnableBypassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableZonesState
        {
            get
            {
                return this.EnableZonesStateField;
            }
            set
            {
                this.EnableZonesStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.ExternalDevice[] ExternalDevices
        {
            get
            {
                return this.ExternalDevicesField;
            }
            set
            {
                this.ExternalDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Failover
        {
            get
            {
                return this.FailoverField;
            }
            set
            {
                this.FailoverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.ExternalDevice[] FailoverExternalDevices
        {
            get
            {
                return this.FailoverExternalDevicesField;
            }
            set
            {
                this.FailoverExternalDevicesField = value;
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
        public bool PairedRequired
        {
            get
            {
                return this.PairedRequiredField;
            }
            set
            {
                this.PairedRequiredField = value;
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
        public string SerialNumber
        {
            get
            {
                return this.SerialNumberField;
            }
            set
            {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StateDate
        {
            get
            {
                return this.StateDateField;
            }
            set
            {
                this.StateDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum tempResponseStateEnum
        {
            get
            {
                return this.tempResponseStateEnumField;
            }
            set
            {
                this.tempResponseStateEnumField = value;
            }
        }
    }
}
