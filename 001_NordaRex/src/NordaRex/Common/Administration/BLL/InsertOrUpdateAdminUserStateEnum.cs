using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "InsertOrUpdateAdminUserStateEnum", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum InsertOrUpdateAdminUserStateEnum
    {
        [EnumMember]
        None,
        [EnumMember]
        OK,
        [EnumMember]
        Added,
        [EnumMember]
        Exists,
        [EnumMember]
        GetUserError,
        [EnumMember]
        CreateUserError,
        [EnumMember]
        CreateTemplateError,
        [EnumMember]
        GetClientError
    }
}
