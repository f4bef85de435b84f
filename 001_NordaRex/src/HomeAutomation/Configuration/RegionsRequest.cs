/*
 * Request contract whose only content is one device position, sent as a nested DeviceLocation
 * element.
 */
using System.Runtime.Serialization;

namespace HomeAutomation.Configuration
{
    [DataContract(Name = "RegionsRequest", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class RegionsRequest
    {

        [DataMember]
        public DeviceLocation DeviceLocation { get; set; }
    }
}
