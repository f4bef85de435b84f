using NordaRex.Communication.Metadata;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "DeviceStatusesRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceStatusesRequest
    {
        private DeviceRequestMaskEnum DeviceRequestMaskEnumField;

        private string IMEIField;

        private int RequestMaskField;

        [DataMember]
        public DeviceRequestMaskEnum DeviceRequestMaskEnum
        {
            get
            {
                return this.DeviceRequestMaskEnumField;
            }
            set
            {
                this.DeviceRequestMaskEnumField = value;
            }
        }

        [DataMember]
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

        [DataMember]
        public int RequestMask
        {
            get
            {
                return this.RequestMaskField;
            }
            set
            {
                this.RequestMaskField = value;
            }
        }
    }
}
