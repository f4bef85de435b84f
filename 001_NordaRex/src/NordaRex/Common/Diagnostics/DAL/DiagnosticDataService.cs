/*
 * Defines the data contracts for diagnostic queries. Two filter types shape a request, and record
 * types describe event types, programs, servers and their aggregated events. Each type pins its
 * contract name and namespace, so wire compatibility rests on those strings and not on the class
 * names. None of them holds logic; they only carry values between serializer endpoints.
 */
using System;
using System.Runtime.Serialization;

namespace NordaRex.Common.Diagnostics.DAL
{
    [DataContract(Name = "DiagnosticDataFilter", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class DiagnosticDataFilter
    {
        /// <summary>
        /// AppId, EventTypeId and ProgramId are nullable and can be left unset, but FromDate and
        /// ToDate are not, so a filter built without them sends DateTime.MinValue for both.
        /// </summary>
        [DataMember]
        public int? AppId { get; set; }
        [DataMember]
        public int? EventTypeId { get; set; }
        [DataMember]
        public DateTime FromDate { get; set; }
        [DataMember]
        public int? ProgramId { get; set; }
        [DataMember]
        public string ServerIP { get; set; }
        [DataMember]
        public DateTime ToDate { get; set; }
    }

    [DataContract(Name = "DiagnosticEventsDataFilter", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class DiagnosticEventsDataFilter
    {
        /// <summary>
        /// The four flags are independent here, so any combination, including all false, serializes
        /// exactly as given.
        /// </summary>
        [DataMember]
        public bool LoadApplicationEventData { get; set; }
        [DataMember]
        public bool LoadInitialData { get; set; }
        [DataMember]
        public bool LoadProgramEventData { get; set; }
        [DataMember]
        public bool LoadServerEventData { get; set; }
    }

    [DataContract(Name = "DiagnosticEventTypeData", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class DiagnosticEventTypeData
    {
        [DataMember]
        public string EventCode { get; set; }
        [DataMember]
        public string EventDescription { get; set; }
        [DataMember]
        public int EventID { get; set; }
        [DataMember]
        public bool GenerateNotification { get; set; }
    }

    [DataContract(Name = "ProgramData", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class ProgramData
    {
        [DataMember]
        public int DiagnosticModeID { get; set; }
        [DataMember]
        public int ProgramID { get; set; }
        [DataMember]
        public string ProgramName { get; set; }
    }

    /// <summary>
    /// ProgramEventData and ServerEventData share Count, EventTypeID, FirstEvent, LastEvent and
    /// NotificationsError and differ only in their key, ProgramID versus ServerIP, so keeping the
    /// two shapes in step needs edits to both.
    /// </summary>
    [DataContract(Name = "ProgramEventData", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class ProgramEventData
    {
        [DataMember]
        public int Count { get; set; }
        [DataMember]
        public int EventTypeID { get; set; }
        /// <summary>
        /// Nothing here checks that FirstEvent is not after LastEvent or that Count agrees with
        /// them.
        /// </summary>
        [DataMember]
        public DateTime FirstEvent { get; set; }
        [DataMember]
        public DateTime LastEvent { get; set; }
        [DataMember]
        public bool NotificationsError { get; set; }
        [DataMember]
        public int ProgramID { get; set; }
    }
    /// <summary>
    /// Identifies a server by the ServerIP string, the same member name used in ServerEventData,
    /// DiagnosticDataFilter and ActiveApplicationEventData.
    /// </summary>
    [DataContract(Name = "ServerData", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class ServerData
    {
        [DataMember]
        public int DiagnosticModeID { get; set; }
        [DataMember]
        public string ServerIP { get; set; }
        [DataMember]
        public string ServerName { get; set; }
    }

    [DataContract(Name = "ServerEventData", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class ServerEventData
    {
        [DataMember]
        public int Count { get; set; }
        [DataMember]
        public int EventTypeID { get; set; }
        [DataMember]
        public DateTime FirstEvent { get; set; }
        [DataMember]
        public DateTime LastEvent { get; set; }
        [DataMember]
        public bool NotificationsError { get; set; }
        [DataMember]
        public string ServerIP { get; set; }
    }
}
