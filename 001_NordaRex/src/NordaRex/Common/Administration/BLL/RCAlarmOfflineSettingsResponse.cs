/*
 * Serializable response that pairs an offline settings object from the configuration namespace
 * with a response state.
 */
using HomeAutomation.Configuration;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [DataContract]
    public class RCAlarmOfflineSettingsResponse
    {
        [DataMember]
        public RCAlarmOfflineSettings RCAlarmOfflineSettings { get; set; }
        [DataMember]
        public ResponseStateEnum ResponseState { get; set; }
    }
}
