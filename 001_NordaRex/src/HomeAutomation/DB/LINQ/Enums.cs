namespace HomeAutomation.DB.LINQ
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public enum UserTypeEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NormalUser = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoUser = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentServiceCodeEnum", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public enum PaymentServiceCodeEnum : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
}
