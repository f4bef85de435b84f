/*
 * Data contract for one device position: IMEI, latitude, longitude, bearing and set time.
 * RegionsRequest embeds it, so renaming its contract name or namespace changes that request's wire
 * format.
 */
using System;
using System.Runtime.Serialization;

namespace HomeAutomation.Configuration
{
    [DataContract(Name = "DeviceLocation", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class DeviceLocation
    {

        [DataMember]
        public int Bearing { get; set; }
        
        [DataMember]
        public string IMEI { get; set; }
        
        [DataMember]
        public double Latitude { get; set; }
        
        [DataMember]
        public double Longitude { get; set; }
        
        [DataMember]
        public System.DateTime SetTime { get; set; }
    }
}
