/*
 * Describes a supported event type record as a data contract with explicit member order. ID has no
 * Order, so it is written first, followed by the others in Order 1 to 4.
 */
using System.Runtime.Serialization;

namespace NordaRex.Communication.Metadata
{
    [DataContract(Name = "SupportedCOMEventType", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    public class SupportedCOMEventType
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember(Order = 1)]
        public int HardwareSpecificationID { get; set; }
        [DataMember(Order = 2)]
        public int COMPortID { get; set; }
        [DataMember(Order = 3)]
        public int EventTypeID { get; set; }
        [DataMember(Order = 4)]
        public bool EditFromMobileApp { get; set; } 
    }
}
