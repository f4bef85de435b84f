/*
 * Data contract for a user's login and account record. It holds identity (UserID, LoginName,
 * UserName), contact details, culture settings, and approval and lockout flags. It also carries
 * arrays of culture and controller-permission entries taken from the DB.LINQ contract namespace.
 */
using System;
using System.Runtime.Serialization;

namespace HomeAutomation.Configuration
{
    [DataContract(Name = "HALoginUserData", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class HALoginUserData
    {

        [DataMember]
        public string AllowedIP { get; set; }
        
        [DataMember]
        public DB.LINQ.AvailableCulture[] AvailableCultures { get; set; }
        
        [DataMember]
        public bool ClientAdmin { get; set; }
        
        [DataMember]
        public DB.LINQ.ControllerPermitions[] ControllerPermitions { get; set; }
        
        [DataMember]
        public string Culture { get; set; }
        
        [DataMember]
        public string EMail { get; set; }
        
        [DataMember]
        public bool IsApproved { get; set; }
        
        [DataMember]
        public bool IsLockedOut { get; set; }
        
        [DataMember]
        public string LoginName { get; set; }
        
        [DataMember]
        public string LoginPass { get; set; }
        
        [DataMember]
        public string Mobile { get; set; }
        
        /// <summary>
        /// NewLoginName and NewLoginPass sit beside LoginName and LoginPass, so one message can
        /// carry both the current and the replacement login values.
        /// </summary>
        [DataMember]
        public string NewLoginName { get; set; }
        
        [DataMember]
        public string NewLoginPass { get; set; }
        
        /// <summary>
        /// Nullable, so a user without an owner is written as a nil element rather than an empty
        /// Guid.
        /// </summary>
        [DataMember]
        public Nullable<Guid> OwnerUserID { get; set; }
        
        [DataMember]
        public string PhoneCulture { get; set; }
        
        [DataMember]
        public Guid UserID { get; set; }
        
        [DataMember]
        public string UserName { get; set; }
        
        [DataMember]
        public Nullable<DB.LINQ.UserTypeEnum> UserType { get; set; }
    }
}
