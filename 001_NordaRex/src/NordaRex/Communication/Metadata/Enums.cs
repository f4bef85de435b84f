namespace NordaRex.Communication.Metadata
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PINVerificationEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    public enum PINVerificationEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Keybus = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CMSReleaseTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    public enum CMSReleaseTypeEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CMSReleaseStateEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    public enum CMSReleaseStateEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SIMBackupModeType", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    public enum SIMBackupModeType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GPRSConfiguration", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    public partial class GPRSConfiguration : object
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MigrationApplication", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    public partial class MigrationApplication : object
    {
    }
}
