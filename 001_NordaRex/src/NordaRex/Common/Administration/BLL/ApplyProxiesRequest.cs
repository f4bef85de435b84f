using NordaRex.Common.Administration.BLL;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "ApplyProxiesRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ApplyProxiesRequest
    {
        private string ApplicationNameField;

        private ApplyProxiesRequest.ReconnectEnum ReconnectTypeField;

        private int? ReturnToPrimaryDelayField;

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
        public ApplyProxiesRequest.ReconnectEnum ReconnectType
        {
            get
            {
                return this.ReconnectTypeField;
            }
            set
            {
                this.ReconnectTypeField = value;
            }
        }

        [DataMember]
        public int? ReturnToPrimaryDelay
        {
            get
            {
                return this.ReturnToPrimaryDelayField;
            }
            set
            {
                this.ReturnToPrimaryDelayField = value;
            }
        }

        [DataContract(Name = "ApplyProxiesRequest.ReconnectEnum", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        public enum ReconnectEnum
        {
            [EnumMember]
            None,
            [EnumMember]
            Primary,
            [EnumMember]
            Backup
        }
    }
}
