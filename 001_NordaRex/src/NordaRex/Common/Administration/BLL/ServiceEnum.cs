using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ServiceEnum", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum ServiceEnum
    {
        [EnumMember]
        None,
        [EnumMember]
        Working,
        [EnumMember]
        Reject,
        [EnumMember]
        Replace,
        [EnumMember]
        Repair,
        [EnumMember]
        Return
    }
}
