using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "ApplicationBackupURLRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ApplicationBackupURLRequest
    {
        private string ApplicationNameField;

        private string BackupURLField;

        private bool SetBackupURLToDevicesField;

        [DataMember]
        public string ApplicationName
        {
            get
            {
                return this.ApplicationNameField;
            }
            set
            {
                this.ApplicationNameField = value;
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
        public bool SetBackupURLToDevices
        {
            get
            {
                return this.SetBackupURLToDevicesField;
            }
            set
            {
                this.SetBackupURLToDevicesField = value;
            }
        }
    }
}
