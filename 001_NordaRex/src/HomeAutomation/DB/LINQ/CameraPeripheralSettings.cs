/*
 * Data contract describing one peripheral attached to a camera: the camera ID, device IMEI, name,
 * hardware type, template and an active flag. No member sets Order, so all six serialize
 * alphabetically, with Active first.
 */
using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [DataContract(Name = "CameraPeripheralSettings", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class CameraPeripheralSettings
    {

        [DataMember]
        public bool Active { get; set; }
        
        [DataMember]
        public int CameraID { get; set; }
        
        [DataMember]
        public string HardwarePeripheralType { get; set; }
        
        [DataMember]
        public string IMEI { get; set; }
        
        [DataMember]
        public string PeripheralName { get; set; }
        
        [DataMember]
        public string PeripheralTemplate { get; set; }
    }
}
