using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "ConnectedDevicesResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ConnectedDevicesResponse
    {
        private BooleanResponse BooleanResponseField;

        private int ConnectedDevicesField;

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
        public int ConnectedDevices
        {
            get
            {
                return this.ConnectedDevicesField;
            }
            set
            {
                this.ConnectedDevicesField = value;
            }
        }
    }
}
