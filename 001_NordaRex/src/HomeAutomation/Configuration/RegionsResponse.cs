/*
 * Response contract returning a client ID together with an array of Region records from the
 * DB.LINQ contract namespace.
 */
using System.Runtime.Serialization;

namespace HomeAutomation.Configuration
{
    [DataContract(Name = "RegionsResponse", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class RegionsResponse
    {

        [DataMember]
        public int ClientID { get; set; }
        
        [DataMember]
        public DB.LINQ.Region[] Regions { get; set; }
    }
}
