using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GPRSOperatorsEnum", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum GPRSOperatorsEnum
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        MTel=1,
        [EnumMember]
        Vivacom=3,
        [EnumMember]
        Globul=5
    }
}
