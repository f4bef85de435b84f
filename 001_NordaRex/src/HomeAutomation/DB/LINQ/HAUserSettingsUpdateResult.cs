/*
 * Result contract with three independent flags, one each for common settings, password and user
 * name, so any combination of them can be true.
 */
using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [DataContract(Name = "HAUserSettingsUpdateResult", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class HAUserSettingsUpdateResult
    {

        [DataMember]
        public bool UpdateCommon { get; set; }
        
        [DataMember]
        public bool UpdatePassword { get; set; }
        
        [DataMember]
        public bool UpdateUserName { get; set; }
    }
}
