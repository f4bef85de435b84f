/*
 * Describes a mobile device for transfer; with both DataContract and Serializable,
 * DataContractSerializer uses the contract while binary formatters copy the backing fields.
 */
using System;
using System.Runtime.Serialization;

namespace NordaRex.Communication.Metadata
{
    [Serializable]
    [DataContract(Name = "MobileDeviceInfo", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    public class MobileDeviceInfo
    {
        [DataMember]
        public bool Connected { get; set; }
        [DataMember]
        public string IMEI { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string SN { get; set; }

    }
}
