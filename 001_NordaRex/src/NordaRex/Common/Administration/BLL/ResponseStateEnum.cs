using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ResponseStateEnum", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public enum ResponseStateEnum
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        OK = 1,
        [EnumMember]
        ExceptionError = 2,
        [EnumMember]
        AuthenticationError = 4,
        [EnumMember]
        ConnectionError = 8,
        [EnumMember]
        CommunicationError = 16,
        [EnumMember]
        DBDataError = 32,
        [EnumMember]
        DeviceDataError = 64,
        [EnumMember]
        ConnectionTimeoutError = 128,
        [EnumMember]
        IncomingDataError = 256,
        [EnumMember]
        HACommunicationError = 512,
        [EnumMember]
        Error = 1024,
        [EnumMember]
        Error_NoInternet = 2048,
        [EnumMember]
        ErrorCloudRequest = 4096
    }
}
