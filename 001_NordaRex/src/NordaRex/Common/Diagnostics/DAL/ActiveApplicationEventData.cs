/*
 * Holds one application event record as a data contract, so it serializes under the fixed contract
 * name and namespace shown, whatever the class is called.
 */
using System;
using System.Runtime.Serialization;

namespace NordaRex.Common.Diagnostics.DAL
{
    [DataContract(Name = "ActiveApplicationEventData", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class ActiveApplicationEventData
    {
        [DataMember]
        public int AppID { get; set; }
        /// <summary>
        /// ChannelID, EventCounts and ManualEvent are nullable and can be sent as nil; no member
        /// sets an Order, so the serializer writes them alphabetically.
        /// </summary>
        [DataMember]
        public int? ChannelID { get; set; }
        [DataMember]
        public int? EventCounts { get; set; }
        [DataMember]
        public DateTime EventTime { get; set; }
        [DataMember]
        public int EventTypeID { get; set; }
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string Info { get; set; }
        [DataMember]
        public bool? ManualEvent { get; set; }
        [DataMember]
        public bool NotificationChannels { get; set; }
        [DataMember]
        public bool NotificationSent { get; set; }
        [DataMember]
        public string ServerIP { get; set; }
        /// <summary>
        /// Unset DateTime members go out as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime SetTime { get; set; }
        [DataMember]
        public int SeverityID { get; set; }
    }
}
