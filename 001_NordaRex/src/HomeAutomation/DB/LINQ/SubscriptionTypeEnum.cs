using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SubscriptionTypeEnum", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public enum SubscriptionTypeEnum
    {
        [EnumMember]
        None,
        [EnumMember]
        Weekly,
        [EnumMember]
        Monthly,
        [EnumMember]
        Yearly
    }
}
