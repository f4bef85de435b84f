/*
 * Data contract for a user's settings: identity, client, cultures, contact details, permission and
 * alarm-number arrays, and account flags. It also holds old and new passwords and a new user name,
 * so one object can carry credential changes along with the common fields.
 * HAUserSettingsUpdateResult has separate flags named for the common, password and user name
 * parts. The class is also marked [Serializable], so formatters that rely on that attribute accept
 * it, while DataContractSerializer still follows the DataMember properties.
 */
using System;
using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [Serializable]
    [DataContract(Name = "HAUserSettings", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class HAUserSettings
    {

        [DataMember]
        public bool Administrator { get; set; }
        
        [DataMember]
        public AlarmIMEIUserNumber[] AlarmIMEIUserNumbers { get; set; }
        
        [DataMember]
        public string AlarmUserNumber { get; set; }
        
        [DataMember]
        public AvailableCulture[] AvailableCultures { get; set; }
        
        [DataMember]
        public int ClientID { get; set; }
        
        [DataMember]
        public ControllerPermitions[] ControllerPermitions { get; set; }
        
        [DataMember]
        public string Culture { get; set; }
        
        [DataMember]
        public bool DiagnosticEnable { get; set; }
        
        [DataMember]
        public string Email { get; set; }
        
        [DataMember]
        public bool GDPRAgreements { get; set; }
        
        [DataMember]
        public bool HasCreditAcount { get; set; }
        
        [DataMember]
        public Guid ID { get; set; }
        
        /// <summary>
        /// IsApproved and IsLockedOut are nullable here, unlike the plain bools in HALoginUserData,
        /// so a missing value stays null instead of becoming false.
        /// </summary>
        [DataMember]
        public bool? IsApproved { get; set; }
        
        [DataMember]
        public bool? IsLockedOut { get; set; }
        
        [DataMember]
        public string Name { get; set; }
        
        [DataMember]
        public Guid? OwnerUserID { get; set; }
        
        [DataMember]
        public string PasswordNew { get; set; }
        
        [DataMember]
        public string PasswordOld { get; set; }
        
        [DataMember]
        public string PhoneCulture { get; set; }
        
        [DataMember]
        public bool ReadOnly { get; set; }
        
        [DataMember]
        public string UserName { get; set; }
        
        [DataMember]
        public string UserNameNew { get; set; }
    }
}
