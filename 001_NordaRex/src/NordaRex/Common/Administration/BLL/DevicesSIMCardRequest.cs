/*
 * A request contract carrying a batch of device IMEIs under a fixed contract name and namespace.
 */
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [DataContract(Name = "DevicesSIMCardRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DevicesSIMCardRequest
    {
        [DataMember]
        public string[] IMEIs
        {
            get;set;
        }
    }
}
