/*
 * Defines two data contracts in the diagnostics namespace: an event record tied to a program, and
 * a set of server performance figures. Both hold data only. The serializer maps each one by the
 * contract name and namespace given, and each member by its property name, so renaming a property
 * changes the wire format. Members without an Order are written alphabetically, which the
 * declaration order already follows. Every performance figure is nullable, so a missing reading
 * stays distinct from zero. Most of the event's fields are not nullable and take their type
 * defaults when unset.
 */
using System;
using System.Runtime.Serialization;

namespace NordaRex.Common.Diagnostics.DAL
{
    /// <summary>
    /// Event raised by an active program
    /// </summary>
    [DataContract(Name = "ActiveProgramEventData", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class ActiveProgramEventData
    {
        /// <summary>
        /// Nullable, so an event can carry no count at all rather than a count of zero.
        /// </summary>
        [DataMember]
        public int? EventCounts { get; set; }

        /// <summary>
        /// If this is never set, it keeps DateTime.MinValue and is still serialized.
        /// </summary>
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
        public int ProgramID { get; set; }

        [DataMember]
        public DateTime SetTime { get; set; }

        [DataMember]
        public int SeverityID { get; set; }
    }

    /// <summary>
    /// Performance figures reported by a server
    /// </summary>
    [DataContract(Name = "ServerPerformanceIndicators", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class ServerPerformanceIndicators
    {
        [DataMember]
        public int? AppId { get; set; }

        [DataMember]
        public int? BlockedDiagnosticEvents { get; set; }

        [DataMember]
        public int? BlockedEvents { get; set; }

        [DataMember]
        public int? ChannelId { get; set; }

        [DataMember]
        public int? ConnectedDevices { get; set; }

        [DataMember]
        public int? DelayedEvents { get; set; }

        [DataMember]
        public int? DeliveredEvents { get; set; }

        [DataMember]
        public int? DeviceCommunicationStatesCount { get; set; }

        [DataMember]
        public int? IgnoredEvents { get; set; }

        [DataMember]
        public bool? InFailoverMode { get; set; }

        [DataMember]
        public int? OpenConnectionsCount { get; set; }

        [DataMember]
        public int? RecentlyPendingEvents { get; set; }

        [DataMember]
        public string ServerIP { get; set; }

        /// <summary>
        /// Null means no time was reported, whereas EventTime in the event record cannot be null.
        /// </summary>
        [DataMember]
        public DateTime? ServerTime { get; set; }

        [DataMember]
        public int? ThreadsCount { get; set; }

        [DataMember]
        public int? TotalConnectionsCount { get; set; }

        [DataMember]
        public int? TotalEvents { get; set; }
    }
}
