using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "ApplicationsIDResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ApplicationsIDResponse
    {
        private int[] AppDistIDsField;

        private int[] AppIDsField;

        private string[] IMEIsField;

        private ResponseStateEnum ResponseStateField;

        [DataMember]
        public int[] AppDistIDs
        {
            get
            {
                return this.AppDistIDsField;
            }
            set
            {
                this.AppDistIDsField = value;
            }
        }

        [DataMember]
        public int[] AppIDs
        {
            get
            {
                return this.AppIDsField;
            }
            set
            {
                this.AppIDsField = value;
            }
        }

        [DataMember]
        public string[] IMEIs
        {
            get
            {
                return this.IMEIsField;
            }
            set
            {
                this.IMEIsField = value;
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
