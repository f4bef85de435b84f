using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OSAndResolution", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum OSAndResolution
    {
        [EnumMember]
        WindowsPhoneWVGA = 0,
        [EnumMember]
        WindowsPhoneWXGA = 1,
        [EnumMember]
        WindowsPhone720p = 2,
        [EnumMember]
        WindowsPhone1080p = 3,
        [EnumMember]
        iPhone6 = 4,
        [EnumMember]
        iPhone6Plus = 5,
        [EnumMember]
        iPhone5And5S = 6,
        [EnumMember]
        iPhone4And4S = 7,
        [EnumMember]
        AndroidLDPI=8,
        [EnumMember]
        AndroidMDPI=9,
        [EnumMember]
        AndroidHDPI=10,
        [EnumMember]
        AndroidXHDPI=11,
        [EnumMember]
        AndroidXXHDPI=12,
        [EnumMember]
        AndroidXXXHDPI=13
    }
}
