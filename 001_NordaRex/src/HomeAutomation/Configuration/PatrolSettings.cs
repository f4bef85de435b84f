/*
 * Data contract pairing a user with one device, identified by IMEI and display name.
 * PatrolSettingsRequest carries the same IMEI and UserID members without the name.
 */
using System;
using System.Runtime.Serialization;

namespace HomeAutomation.Configuration
{
    [DataContract(Name = "PatrolSettings", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class PatrolSettings
    {

        [DataMember]
        public string DeviceIMEI { get; set; }
        
        [DataMember]
        public string DeviceName { get; set; }
        
        [DataMember]
        public Guid UserID { get; set; }
    }
}
