namespace NordaRex.Infrastructure.Administration.DAL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigRequestStateEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public enum ConfigRequestStateEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GPRSKeyValue", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public partial class GPRSKeyValue : object
    {
    }
}
