namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SpendUserGreditsRequest", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class SpendUserGreditsRequest {
        
        private decimal CreditsConditionField;
        
        private string DescriptionField;
        
        private string IMEIField;
        
        private HomeAutomation.DB.LINQ.PaymentServiceCodeEnum PaymentServiceEnumField;
        
        private string SMSPhoneField;
        
        private System.Nullable<System.Guid> UserChannelIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreditsCondition {
            get {
                return this.CreditsConditionField;
            }
            set {
                this.CreditsConditionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.PaymentServiceCodeEnum PaymentServiceEnum {
            get {
                return this.PaymentServiceEnumField;
            }
            set {
                this.PaymentServiceEnumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMSPhone {
            get {
                return this.SMSPhoneField;
            }
            set {
                this.SMSPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> UserChannelID {
            get {
                return this.UserChannelIDField;
            }
            set {
                this.UserChannelIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RCAlarmOfflineSettings", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class RCAlarmOfflineSettings {
        
        private bool AssignedToUserField;
        
        private string IMEIField;
        
        private RCAlarmUser[] RCAlarmUsersField;
        
        private HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition[] RCAlarmZoneUserGroupPartitionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AssignedToUser {
            get {
                return this.AssignedToUserField;
            }
            set {
                this.AssignedToUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCAlarmUser[] RCAlarmUsers {
            get {
                return this.RCAlarmUsersField;
            }
            set {
                this.RCAlarmUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition[] RCAlarmZoneUserGroupPartitions {
            get {
                return this.RCAlarmZoneUserGroupPartitionsField;
            }
            set {
                this.RCAlarmZoneUserGroupPartitionsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RCAlarmUser", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class RCAlarmUser {
        
        private string AlarmUserNumberField;
        
        private string AllowedIPField;
        
        private bool BypassEnableField;
        
        private string CultureField;
        
        private string[] DeviceIMEIsField;
        
        private bool DiagnosticEnableField;
        
        private string EMailField;
        
        private bool EditEventsLabelField;
        
        private System.Nullable<bool> EnabledRemoteArmDisarmField;
        
        private bool IFTTTEnableField;
        
        private string IMEIField;
        
        private bool IsAdminField;
        
        private bool IsApprovedField;
        
        private bool IsLockedOutField;
        
        private string LoginNameField;
        
        private bool MainUserField;
        
        private string MobileField;
        
        private HomeAutomation.DB.LINQ.ExternalDevice[] OutputExternalDevicesField;

        private System.Nullable<System.Guid> OwnerUserIDField;

        private string PhoneCultureField;
        
        private RCAlarmUserPermission[] RCAlarmUserPermissionsField;
        
        private bool RemoteArmDisarmField;
        
        private System.Guid UserIDField;
        
        private string UserNameField;
        
        private HomeAutomation.DB.LINQ.UserTypeEnum UserTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmUserNumber {
            get {
                return this.AlarmUserNumberField;
            }
            set {
                this.AlarmUserNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AllowedIP {
            get {
                return this.AllowedIPField;
            }
            set {
                this.AllowedIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BypassEnable {
            get {
                return this.BypassEnableField;
            }
            set {
                this.BypassEnableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Culture {
            get {
                return this.CultureField;
            }
            set {
                this.CultureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] DeviceIMEIs {
            get {
                return this.DeviceIMEIsField;
            }
            set {
                this.DeviceIMEIsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DiagnosticEnable {
            get {
                return this.DiagnosticEnableField;
            }
            set {
                this.DiagnosticEnableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMail {
            get {
                return this.EMailField;
            }
            set {
                this.EMailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditEventsLabel {
            get {
                return this.EditEventsLabelField;
            }
            set {
                this.EditEventsLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EnabledRemoteArmDisarm {
            get {
                return this.EnabledRemoteArmDisarmField;
            }
            set {
                this.EnabledRemoteArmDisarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IFTTTEnable {
            get {
                return this.IFTTTEnableField;
            }
            set {
                this.IFTTTEnableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAdmin {
            get {
                return this.IsAdminField;
            }
            set {
                this.IsAdminField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsApproved {
            get {
                return this.IsApprovedField;
            }
            set {
                this.IsApprovedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLockedOut {
            get {
                return this.IsLockedOutField;
            }
            set {
                this.IsLockedOutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginName {
            get {
                return this.LoginNameField;
            }
            set {
                this.LoginNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MainUser {
            get {
                return this.MainUserField;
            }
            set {
                this.MainUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mobile {
            get {
                return this.MobileField;
            }
            set {
                this.MobileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.ExternalDevice[] OutputExternalDevices {
            get {
                return this.OutputExternalDevicesField;
            }
            set {
                this.OutputExternalDevicesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> OwnerUserID
        {
            get
            {
                return this.OwnerUserIDField;
            }
            set
            {
                this.OwnerUserIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneCulture {
            get {
                return this.PhoneCultureField;
            }
            set {
                this.PhoneCultureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCAlarmUserPermission[] RCAlarmUserPermissions {
            get {
                return this.RCAlarmUserPermissionsField;
            }
            set {
                this.RCAlarmUserPermissionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RemoteArmDisarm {
            get {
                return this.RemoteArmDisarmField;
            }
            set {
                this.RemoteArmDisarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.UserTypeEnum UserType {
            get {
                return this.UserTypeField;
            }
            set {
                this.UserTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RCAlarmUserPermission", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class RCAlarmUserPermission {
        
        private System.Nullable<bool> ArmField;
        
        private string CheckStateCommandField;
        
        private System.Nullable<int> DevicePINField;
        
        private HomeAutomation.DB.LINQ.ExternalDevice.DeviceRegimeEnum DeviceRegimeEnumField;
        
        private System.Nullable<bool> DisarmField;
        
        private string IMEIField;
        
        private string NameField;
        
        private string OffCommandField;
        
        private string OnCommandField;
        
        private System.Nullable<bool> PairedField;
        
        private System.Nullable<int> PartitionNumberField;
        
        private System.Nullable<bool> StayArmField;
        
        private System.Guid UserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Arm {
            get {
                return this.ArmField;
            }
            set {
                this.ArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CheckStateCommand {
            get {
                return this.CheckStateCommandField;
            }
            set {
                this.CheckStateCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DevicePIN {
            get {
                return this.DevicePINField;
            }
            set {
                this.DevicePINField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.ExternalDevice.DeviceRegimeEnum DeviceRegimeEnum {
            get {
                return this.DeviceRegimeEnumField;
            }
            set {
                this.DeviceRegimeEnumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Disarm {
            get {
                return this.DisarmField;
            }
            set {
                this.DisarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffCommand {
            get {
                return this.OffCommandField;
            }
            set {
                this.OffCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnCommand {
            get {
                return this.OnCommandField;
            }
            set {
                this.OnCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Paired {
            get {
                return this.PairedField;
            }
            set {
                this.PairedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PartitionNumber {
            get {
                return this.PartitionNumberField;
            }
            set {
                this.PartitionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StayArm {
            get {
                return this.StayArmField;
            }
            set {
                this.StayArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteControlSettingsRequest", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class RemoteControlSettingsRequest {
        
        private string IMEIField;
        
        private System.Guid UserIDField;
        
        private string UserNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }
}
