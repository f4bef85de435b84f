/*
 * Serializable response that returns a user settings object with a response state and a system
 * settings version kept as a plain string.
 */
using HomeAutomation.DB.LINQ;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [DataContract]
    public class HAUserSettingsResponse
    {
        [DataMember]
        public HAUserSettings HAUserSettings { get; set; }
        [DataMember]
        public ResponseStateEnum ResponseState { get; set; }
        [DataMember]
        public string SystemSettingsVersion { get; set; }
    }
}
