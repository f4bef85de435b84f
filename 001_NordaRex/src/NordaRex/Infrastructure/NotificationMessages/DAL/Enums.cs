namespace NordaRex.Infrastructure.NotificationMessages.DAL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientNotificationTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMessages.DAL")]
    public enum ClientNotificationTypeEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Private = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dealer = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Neg = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmLevelTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMessages.DAL")]
    public enum AlarmLevelTypeEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMessages.DAL")]
    public enum NotificationTypeEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        eSMSMessage = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        eEmail = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        eMS_Email = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        eClipFromDevice = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        eSMSFromDevice = 16,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ePushMessage = 32,

        GoogleCloudMessaging = ePushMessage,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PushMobileTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMessages.DAL")]
    public enum PushMobileTypeEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateChannelEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMessages.DAL")]
    public enum UpdateChannelEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Android = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateRegistrationID = 2,
    }
}
