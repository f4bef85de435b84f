/*
 * Serializable data contract that returns an array of alarm zone user group partition records
 * together with a response state.
 */
using HomeAutomation.DB.LINQ;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [DataContract]
    public class AlarmZoneUserGroupPartitionResponse
    {
        [DataMember]
        public AlarmZoneUserGroupPartition[] AlarmZoneUserGroupPartitions { get; set; }
        [DataMember]
        public ResponseStateEnum ResponseState { get; set; }
    }
}
