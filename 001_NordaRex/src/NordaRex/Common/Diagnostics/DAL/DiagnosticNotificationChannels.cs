namespace NordaRex.Common.Diagnostics.DAL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticNotificationChannelType", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public partial class DiagnosticNotificationChannelType : object
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticNotificationEventChannel", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public partial class DiagnosticNotificationEventChannel : object
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticNotificationUserChannel", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public partial class DiagnosticNotificationUserChannel : object
    {
    }
}
