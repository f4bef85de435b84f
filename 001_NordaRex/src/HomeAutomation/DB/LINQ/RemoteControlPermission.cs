/*
 * Data contract granting a user control actions on one external device, with one nullable flag
 * each for arm, disarm, paired and stay arm.
 */
using System;
using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [DataContract(Name = "RemoteControlPermission", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class RemoteControlPermission
    {

        [DataMember]
        public int Id { get; set; }
        
        [DataMember]
        public Guid UserId { get; set; }
        
        [DataMember(Order = 2)]
        public int ExternalDeviceId { get; set; }
        
        /// <summary>
        /// Each flag is bool?, so null is a third state separate from false and is sent as a nil
        /// element.
        /// </summary>
        [DataMember(Order = 3)]
        public bool? Arm { get; set; }
        
        [DataMember(Order = 4)]
        public bool? Disarm { get; set; }
        
        [DataMember(Order = 5)]
        public bool? Paired { get; set; }
        
        [DataMember(Order = 6)]
        public bool? StayArm { get; set; }
    }
}
