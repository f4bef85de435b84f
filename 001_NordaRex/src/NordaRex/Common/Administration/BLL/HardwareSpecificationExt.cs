namespace NordaRex.Common.Administration.BLL
{
    using System.Runtime.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HardwareSpecificationExt", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class HardwareSpecificationExt
    {
        private bool AllowOutputEventsField;
        
        private bool DynamicControlsField;
        
        private System.Nullable<bool> EmbeddedRFField;
        
        private int HardwareSpecificationIDField;
        
        private int IDField;
        
        private string LatchedOutputPinsField;
        
        private System.Nullable<int> MaxPartitionCountField;
        
        private int PINVerificationField;
        
        private System.Nullable<bool> SIMBackupField;

        private System.Nullable<bool> WiFiField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowOutputEvents
        {
            get
            {
                return this.AllowOutputEventsField;
            }
            set
            {
                this.AllowOutputEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DynamicControls
        {
            get
            {
                return this.DynamicControlsField;
            }
            set
            {
                this.DynamicControlsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EmbeddedRF
        {
            get
            {
                return this.EmbeddedRFField;
            }
            set
            {
                this.EmbeddedRFField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HardwareSpecificationID
        {
            get
            {
                return this.HardwareSpecificationIDField;
            }
            set
            {
                this.HardwareSpecificationIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LatchedOutputPins
        {
            get
            {
                return this.LatchedOutputPinsField;
            }
            set
            {
                this.LatchedOutputPinsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaxPartitionCount
        {
            get
            {
                return this.MaxPartitionCountField;
            }
            set
            {
                this.MaxPartitionCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PINVerification
        {
            get
            {
                return this.PINVerificationField;
            }
            set
            {
                this.PINVerificationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SIMBackup
        {
            get
            {
                return this.SIMBackupField;
            }
            set
            {
                this.SIMBackupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WiFi
        {
            get
            {
                return this.WiFiField;
            }
            set
            {
                this.WiFiField = value;
            }
        }
    }
}
