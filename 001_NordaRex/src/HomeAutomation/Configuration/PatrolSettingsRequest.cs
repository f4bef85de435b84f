/*
 * Request contract that identifies a device by IMEI and a user by UserID, the same two keys
 * PatrolSettings holds.
 */
using System;
using System.Runtime.Serialization;

namespace HomeAutomation.Configuration
{
    [DataContract(Name = "PatrolSettingsRequest", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class PatrolSettingsRequest
    {

        [DataMember]
        public string DeviceIMEI { get; set; }
        
        [DataMember]
        public Guid UserID { get; set; }
    }
}
