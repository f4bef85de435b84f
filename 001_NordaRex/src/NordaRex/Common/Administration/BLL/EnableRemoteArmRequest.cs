/*
 * Serializable request that carries an IMEI string and a user Guid for enabling remote arming.
 */
using System;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [DataContract]
    public class EnableRemoteArmRequest
    {
        [DataMember]
        public String IMEI { get; set; }
        [DataMember]
        public Guid UserID { get; set; }
    }
}
