using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "GenericDeviceData", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class GenericDeviceData
    {
        private string AccountNoField;

        private bool ConnectedField;

        private string DealerCodeField;

        private string DealerNameField;

        private string DeviceNameField;

        private string EndpointUrlField;

        private string IMEIField;

        private string SerialNoField;

        private string SystemNoField;

        [DataMember]
        public string AccountNo
        {
            get
            {
                return this.AccountNoField;
            }
            set
            {
                this.AccountNoField = value;
            }
        }

        [DataMember]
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

        [DataMember]
        public string DealerCode
        {
            get
            {
                return this.DealerCodeField;
            }
            set
            {
                this.DealerCodeField = value;
            }
        }

        [DataMember]
        public string DealerName
        {
            get
            {
                return this.DealerNameField;
            }
            set
            {
                this.DealerNameField = value;
            }
        }

        [DataMember]
        public string DeviceName
        {
            get
            {
                return this.DeviceNameField;
            }
            set
            {
                this.DeviceNameField = value;
            }
        }

        [DataMember]
        public string EndpointUrl
        {
            get
            {
                return this.EndpointUrlField;
            }
            set
            {
                this.EndpointUrlField = value;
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
        public string SerialNo
        {
            get
            {
                return this.SerialNoField;
            }
            set
            {
                this.SerialNoField = value;
            }
        }

        [DataMember]
        public string SystemNo
        {
            get
            {
                return this.SystemNoField;
            }
            set
            {
                this.SystemNoField = value;
            }
        }
    }
}
