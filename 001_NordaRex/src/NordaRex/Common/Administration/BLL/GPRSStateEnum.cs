using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GPRSStateEnum", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum GPRSStateEnum
    {
        [EnumMember]
        NotRegistered = 0,
        [EnumMember]
        Registered = 1,
        [EnumMember]
        SearchingOperator = 2,
        [EnumMember]
        RegistrationDenied = 3,
        [EnumMember]
        Unknown = 4
    }
}
