/*
 * Response contract returning a device name and one boolean flag. Neither member sets Order, so
 * both serialize in alphabetical order.
 */
using System.Runtime.Serialization;

namespace HomeAutomation.Configuration
{
    [DataContract(Name = "PatrolSettingsResponse", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class PatrolSettingsResponse
    {

        [DataMember]
        public string DeviceName { get; set; }
        
        [DataMember]
        public bool PatrolDispatcher { get; set; }
    }
}
