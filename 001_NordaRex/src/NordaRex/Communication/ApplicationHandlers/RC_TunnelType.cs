// Type that only the tunnel contracts (NordaRex.Communication.WCF) name; no app job reads it.
namespace NordaRex.Communication.ApplicationHandlers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RC_TunnelType", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.ApplicationHandlers")]
    public enum RC_TunnelType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
}
