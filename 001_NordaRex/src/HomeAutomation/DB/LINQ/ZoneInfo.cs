/*
 * Data contract reporting one zone's ID, its optional signal strength and its state. The state
 * enum is nested in the class and has its own contract name.
 */
using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [DataContract( Name = "ZoneInfo", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class ZoneInfo
    {
        [DataMember]
        public string ZoneID { get; set; }

        [DataMember]
        public int? ZoneRSSI { get; set; }

        [DataMember]
        public ZoneInfo.ZoneStateEnum ZoneState { get; set; }
        
        /// <summary>
        /// EnumMember without a Value sends the member name rather than its number, so renaming a
        /// member breaks peers. The explicit numbers 0 to 8 fix only the in-memory values.
        /// </summary>
        [DataContract(Name = "ZoneInfo.ZoneStateEnum", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
        public enum ZoneStateEnum
        {
            [EnumMember]ZONESTATE_DISABLED = 0,
            [EnumMember]ZONESTATE_CLOSED = 1,
            [EnumMember]ZONESTATE_VIOLATED = 2,
            [EnumMember]ZONESTATE_TAMPERED = 3,
            [EnumMember]ZONESTATE_SUPERVISION_LOST = 4,
            [EnumMember]ZONESTATE_BYPASSED = 5,
            [EnumMember]ZONESTATE_IN_ALARM = 6,
            [EnumMember]ZONESTATE_TAMPER_RESTORE = 7,
            [EnumMember]ZONESTATE_VIOLATED_RESTORE = 8,
        }
    }
}
