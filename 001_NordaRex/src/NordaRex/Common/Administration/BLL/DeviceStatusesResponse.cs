using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "DeviceStatusesResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceStatusesResponse
    {
        private DateTime? ExpirationTimeField;

        private ResponseStateEnum ResponseStateField;

        [DataMember]
        public DateTime? ExpirationTime
        {
            get
            {
                return this.ExpirationTimeField;
            }
            set
            {
                this.ExpirationTimeField = value;
            }
        }

        [DataMember]
        public ResponseStateEnum ResponseState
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
    }
}
