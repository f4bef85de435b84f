// Type that only ApplicationManagerTypes names; no app job reads it.
namespace NordaRex.ExternalApplications.SOT.DAL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOTDevicesTestMessage", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.ExternalApplications.SOT.DAL")]
    public partial class SOTDevicesTestMessage : object
    {
    }
}
