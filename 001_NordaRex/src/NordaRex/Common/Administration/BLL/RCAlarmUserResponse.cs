/*
 * Serializable response that returns one user configuration object together with a response state.
 */
using System.Runtime.Serialization;
using HomeAutomation.Configuration;

namespace NordaRex.Common.Administration.BLL
{
    [DataContract]
    public class RCAlarmUserResponse
    {
        [DataMember]
        public RCAlarmUser RCAlarmUser { get; set; }
        [DataMember]
        public ResponseStateEnum ResponseState { get; set; }
    }
}
