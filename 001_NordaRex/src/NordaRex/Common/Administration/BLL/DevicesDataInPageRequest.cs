using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "DevicesDataInPageRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DevicesDataInPageRequest
    {
        private string LastPageOrderValueField;

        private int PageCountField;

        private string PageFilterValueField;

        private PageOrderEnum PageOrderEnumField;

        [DataMember]
        public string LastPageOrderValue
        {
            get
            {
                return this.LastPageOrderValueField;
            }
            set
            {
                this.LastPageOrderValueField = value;
            }
        }

        [DataMember]
        public int PageCount
        {
            get
            {
                return this.PageCountField;
            }
            set
            {
                this.PageCountField = value;
            }
        }

        [DataMember]
        public string PageFilterValue
        {
            get
            {
                return this.PageFilterValueField;
            }
            set
            {
                this.PageFilterValueField = value;
            }
        }

        [DataMember]
        public PageOrderEnum PageOrderEnum
        {
            get
            {
                return this.PageOrderEnumField;
            }
            set
            {
                this.PageOrderEnumField = value;
            }
        }
    }
}
