namespace VideoVerification.DB
{
    /// <summary>
    /// Alarm level kinds, and the event requests the app passes as server-events mask:
    /// EventsRecorded = alarm messages (2), EventsNewest = alarm messages and DB snapshots (2 + 4).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TriggerTypes", Namespace="http://schemas.datacontract.org/2004/07/VideoVerification.DB")]
    public enum TriggerTypes : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alarm = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EventsRecorded = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trouble = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EventsNewest = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Test = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Camera = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Continuation = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GeneralInquiry = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        InfoOnDemand = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SnapShot = 13,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StorageVideo = 14,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TourGuard = 15,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 16,

        AlarmType = Alarm,

        TroubleType = Trouble,

        WarningType = Warning,

        InfoType = Info,

        TestType = Test,

        SystemType = System,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SnapshotNavigationEnum", Namespace="http://schemas.datacontract.org/2004/07/VideoVerification.DB")]
    public enum SnapshotNavigationEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        First = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Prev = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Next = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Last = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SnapshotSourceEnum", Namespace="http://schemas.datacontract.org/2004/07/VideoVerification.DB")]
    public enum SnapshotSourceEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Database = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Device = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        METRIC_Request = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        METRIC_Global = 3,

        DB = Database,

        ControllerData = Device,
    }
}
