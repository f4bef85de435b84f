using NordaRex.Communication.Metadata;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "DevicesInfoResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DevicesInfoResponse
    {
        private int ErrorCodeField;

        private string ErrorStringField;

        private MobileDeviceInfo[] MobileDevicesInfoField;

        private bool SuccessField;

        [DataMember]
        public int ErrorCode
        {
            get
            {
                return this.ErrorCodeField;
            }
            set
            {
                this.ErrorCodeField = value;
            }
        }

        [DataMember]
        public string ErrorString
        {
            get
            {
                return this.ErrorStringField;
            }
            set
            {
                this.ErrorStringField = value;
            }
        }

        [DataMember]
        public MobileDeviceInfo[] MobileDevicesInfo
        {
            get
            {
                return this.MobileDevicesInfoField;
            }
            set
            {
                this.MobileDevicesInfoField = value;
            }
        }

        [DataMember]
        public bool Success
        {
            get
            {
                return this.SuccessField;
            }
            set
            {
                this.SuccessField = value;
            }
        }
    }
}
