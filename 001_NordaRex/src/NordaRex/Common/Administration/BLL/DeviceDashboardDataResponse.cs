/*
 * Request and response data contracts for a device dashboard call. The request names one device by
 * IMEI, lists endpoint URLs and carries two boolean flags. The response returns common, extended
 * and general device data with a response state.
 */
using NordaRex.Common.Administration.BLL;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    /// <summary>
    /// The explicit contract name and namespace keep the serialized name fixed even if the class is
    /// renamed.
    /// </summary>
    [DataContract(Name = "DeviceDashboardDataRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceDashboardDataRequest
    {
        /// <summary>
        /// DataMember without a Name serializes under the property name, so renaming a property
        /// changes the wire format.
        /// </summary>
        [DataMember]
        public string[] EndpointURLs { get; set; }
        [DataMember]
        public string IMEI { get; set; }
        [DataMember]
        public bool LoadDeviceExtSettings { get; set; }
        [DataMember]
        public bool LoadDeviceOnlineSettings { get; set; }
    }

    [DataContract(Name = "DeviceDashboardDataResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceDashboardDataResponse
    {
        [DataMember]
        public DeviceCommonSettings DeviceCommonSettings
        {
            get;set;
        }
        [DataMember]
        public DeviceExtSettings DeviceExtSettings
        {
            get; set;
        }
        [DataMember]
        public GeneralDeviceData GeneralDeviceData { get; set; }
        /// <summary>
        /// If ResponseState is never set, it serializes as the enum's zero value.
        /// </summary>
        [DataMember]
        public ResponseStateEnum ResponseState { get; set; }
    }


}
