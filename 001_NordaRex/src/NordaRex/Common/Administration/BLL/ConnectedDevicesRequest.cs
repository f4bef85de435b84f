using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "ConnectedDevicesRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ConnectedDevicesRequest
    {
        private string ApplicationNameField;

        private bool PrimaryConnectedField;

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
        public bool PrimaryConnected
        {
            get
            {
                return this.PrimaryConnectedField;
            }
            set
            {
                this.PrimaryConnectedField = value;
            }
        }
    }
}
