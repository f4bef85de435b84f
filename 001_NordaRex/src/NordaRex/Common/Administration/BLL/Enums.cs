namespace NordaRex.Common.Administration.BLL
{
    /// <summary>
    /// ErrorHandler.ErrorCode values. The app's OnAuthenticationError acts on LoginFailure alone.
    /// </summary>
    public enum ErrorType
    {
        None = 0,
        Generic = 1,
        Communication = 2,
        LoginFailure = 3,
        NoConnection = 4,
        NoEndpointListening = 5,
        ConnectionRefused = 6
    }

    /// <summary>
    /// Kinds of notification channel, as bits of a channel-types mask; a push channel is 32 (the FCM
    /// registration sends Type 32, and NotificationsByLevel tells push channels by it).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChannelTypesEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum ChannelTypesEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        eSMSMessage = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        eEmail = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ePushMessage = 32,

        EMail = eEmail,

        MobilePhone = eSMSMessage,

        Push = ePushMessage,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceRequestMaskEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum DeviceRequestMaskEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ModemInfo = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LatestDeviceStatus = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Voucher = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventTypesEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum EventTypesEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Panic = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PanicAlarm = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TroubleAlarm = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WaitEventsEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum WaitEventsEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveChanelEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum ActiveChanelEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GPRSModeEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum GPRSModeEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SIMStateEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum SIMStateEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmProtocolEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum AlarmProtocolEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="COMLabelEnum", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum COMLabelEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
}
