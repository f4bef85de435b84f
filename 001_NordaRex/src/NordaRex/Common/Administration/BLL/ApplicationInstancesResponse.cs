using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "ApplicationInstancesResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ApplicationInstancesResponse
    {
        private BooleanResponse BooleanResponseField;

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
    }
}
