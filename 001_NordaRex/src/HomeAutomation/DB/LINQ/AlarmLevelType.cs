/*
 * Alarm level contract scoped by client and culture, holding a code, a description and a color.
 */
using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [DataContract(Name = "AlarmLevelType", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class AlarmLevelType
    {

        /// <summary>
        /// ID has no Order, so DataContractSerializer writes it before the members numbered 1 to 6.
        /// Changing any Order value changes the element order on the wire.
        /// </summary>
        [DataMember]
        public int ID { get; set; }
        
        [DataMember(Order = 1)]
        public int ClientID { get; set; }
        
        [DataMember(Order = 2)]
        public string Culture { get; set; }
        
        [DataMember(Order = 3)]
        public string Code { get; set; }
        
        [DataMember(Order = 4)]
        public string Description { get; set; }
        
        [DataMember(Order = 5)]
        public string Color { get; set; }
        
        [DataMember(Order = 6)]
        public int S { get; set; }
    }
}
