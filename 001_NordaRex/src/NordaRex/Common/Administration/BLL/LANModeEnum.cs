using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LANModeEnum", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum LANModeEnum
    {
        [EnumMember]
        LANDisable = 0,
        [EnumMember]
        LANAuto,
        [EnumMember]
        LANManual
    }
}
