/*
 * Pairs a severity ID with its Name as a data contract, serialized under the fixed contract name
 * and namespace shown.
 */
using System.Runtime.Serialization;

namespace NordaRex.Common.Diagnostics.DAL
{
    [DataContract(Name = "SeverityTypeData", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    public class SeverityTypeData
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string Name { get; set; }
    }
}
