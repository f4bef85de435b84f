using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "SyncStateResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class SyncStateResponse
    {
        private int BackupRejectCountField;

        private int BackupSyncCountField;

        private string BackupURLField;

        private int BackupWaitCountField;

        private BooleanResponse BooleanResponseField;

        private int PrimaryRejectCountField;

        private int PrimarySyncCountField;

        private string PrimaryURLField;

        private int PrimaryWaitCountField;

        [DataMember]
        public int BackupRejectCount
        {
            get
            {
                return this.BackupRejectCountField;
            }
            set
            {
                this.BackupRejectCountField = value;
            }
        }

        [DataMember]
        public int BackupSyncCount
        {
            get
            {
                return this.BackupSyncCountField;
            }
            set
            {
                this.BackupSyncCountField = value;
            }
        }

        [DataMember]
        public string BackupURL
        {
            get
            {
                return this.BackupURLField;
            }
            set
            {
                this.BackupURLField = value;
            }
        }

        [DataMember]
        public int BackupWaitCount
        {
            get
            {
                return this.BackupWaitCountField;
            }
            set
            {
                this.BackupWaitCountField = value;
            }
        }

        [DataMember]
        public BooleanResponse BooleanResponse
        {
            get
            {
                return this.BooleanResponseField;
            }
            set
            {
                this.BooleanResponseField = value;
            }
        }

        [DataMember]
        public int PrimaryRejectCount
        {
            get
            {
                return this.PrimaryRejectCountField;
            }
            set
            {
                this.PrimaryRejectCountField = value;
            }
        }

        [DataMember]
        public int PrimarySyncCount
        {
            get
            {
                return this.PrimarySyncCountField;
            }
            set
            {
                this.PrimarySyncCountField = value;
            }
        }

        [DataMember]
        public string PrimaryURL
        {
            get
            {
                return this.PrimaryURLField;
            }
            set
            {
                this.PrimaryURLField = value;
            }
        }

        [DataMember]
        public int PrimaryWaitCount
        {
            get
            {
                return this.PrimaryWaitCountField;
            }
            set
            {
                this.PrimaryWaitCountField = value;
            }
        }
    }
}
