namespace HomeAutomation.Configuration
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmControlEnum", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public enum AlarmControlEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Arm = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Armed = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullArm = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullArmed = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disarm = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disarmed = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StayArm = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StayArmed = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisarmedStayArm = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArmStayArm = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisarmedFullArm = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArmFullArm = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullArmedDisarm = 13,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullArmedStayArm = 14,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StayArmedDisarm = 15,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StayArmedFullArm = 16,

        ARM = Arm,

        ARMED = Armed,

        FULL_ARM = FullArm,

        FULL_ARMED = FullArmed,

        DISARM = Disarm,

        DISARMED = Disarmed,

        STAY_ARM = StayArm,

        STAY_ARMED = StayArmed,
    }

    /// <summary>
    /// Regime of an external device (ExternalDevice.Regime): 3 and 4 are the alarm partitions, the others are outputs.
    /// </summary>
    public enum RegimeValues : int
    {
        AlarmOnly = 1,
        OutOnly = 2,
        UNKNOWN = 3,
        Virtual = 4,
        ExitDelayWithOutDisarm = 5,
    }
}
