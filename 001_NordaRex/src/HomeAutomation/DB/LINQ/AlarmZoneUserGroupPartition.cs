/*
 * Data contract linking a client and a variable to an optional user, with a code, a name and an
 * integer type.
 */
using System;
using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [DataContract(Name = "AlarmZoneUserGroupPartition", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class AlarmZoneUserGroupPartition
    {

        /// <summary>
        /// ID has no Order, so it is serialized first, followed by the members numbered 1 to 6.
        /// </summary>
        [DataMember]
        public int ID { get; set; }
        
        [DataMember(Order = 1)]
        public int ClientID { get; set; }
        
        [DataMember(Order = 2)]
        public int VariableID { get; set; }
        
        /// <summary>
        /// Nullable Guid, so a row can exist with no user attached, and a null is written as a nil
        /// element.
        /// </summary>
        [DataMember(Order = 3)]
        public Nullable<Guid> UserID { get; set; }
        
        [DataMember(Order = 4)]
        public string Code { get; set; }
        
        [DataMember(Order = 5)]
        public string Name { get; set; }
        
        [DataMember(Order = 6)]
        public int Type { get; set; }
    }
}
