using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "ApplicationRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ApplicationRequest
    {
        private string ApplicationNameField;

        private string[] ProxiesField;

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
        public string[] Proxies
        {
            get
            {
                return this.ProxiesField;
            }
            set
            {
                this.ProxiesField = value;
            }
        }
    }
}
