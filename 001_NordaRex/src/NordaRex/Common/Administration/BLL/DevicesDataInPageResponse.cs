using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "DevicesDataInPageResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DevicesDataInPageResponse
    {
        private int ErrorCodeField;

        private string ErrorStringField;

        private GenericDeviceData[] GenericDeviceDataArrayField;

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
        public GenericDeviceData[] GenericDeviceDataArray
        {
            get
            {
                return this.GenericDeviceDataArrayField;
            }
            set
            {
                this.GenericDeviceDataArrayField = value;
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
