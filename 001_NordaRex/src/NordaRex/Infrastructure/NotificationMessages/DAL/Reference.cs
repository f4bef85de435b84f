namespace NordaRex.Infrastructure.NotificationMessages.DAL {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotifyMessage", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class NotifyMessage : object {
        
        private string AlarmLevelTypeCodeField;
        
        private string AlarmLevelTypeDescField;
        
        private string DesiredValueField;
        
        private string IMEIField;
        
        private string MessageField;
        
        private int[] NotificationChannelsIdField;
        
        private string SMSMessageField;
        
        private System.DateTime SetTimeField;
        
        private string SetTimeZoneField;
        
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmLevelTypeCode {
            get {
                return this.AlarmLevelTypeCodeField;
            }
            set {
                this.AlarmLevelTypeCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmLevelTypeDesc {
            get {
                return this.AlarmLevelTypeDescField;
            }
            set {
                this.AlarmLevelTypeDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesiredValue {
            get {
                return this.DesiredValueField;
            }
            set {
                this.DesiredValueField = value;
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
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] NotificationChannelsId {
            get {
                return this.NotificationChannelsIdField;
            }
            set {
                this.NotificationChannelsIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMSMessage {
            get {
                return this.SMSMessageField;
            }
            set {
                this.SMSMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SetTime {
            get {
                return this.SetTimeField;
            }
            set {
                this.SetTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SetTimeZone {
            get {
                return this.SetTimeZoneField;
            }
            set {
                this.SetTimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateChannelData", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class UpdateChannelData : object {
        
        private string PhoneIMEIField;
        
        private string RegistrationIDField;
        
        private UpdateChannelEnum UpdateChannelField;
        
        private System.Guid UserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneIMEI {
            get {
                return this.PhoneIMEIField;
            }
            set {
                this.PhoneIMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationID {
            get {
                return this.RegistrationIDField;
            }
            set {
                this.RegistrationIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateChannelEnum UpdateChannel {
            get {
                return this.UpdateChannelField;
            }
            set {
                this.UpdateChannelField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationLevelType", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class NotificationLevelType : object {
        
        private int IDField;
        
        private string IMEIField;
        
        private int LevelTypeField;
        
        private ClientNotificationTypeEnum TmpClientNotificationTypeField;
        
        private AlarmLevelTypeEnum TmpLevelTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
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
        public int LevelType {
            get {
                return this.LevelTypeField;
            }
            set {
                this.LevelTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClientNotificationTypeEnum TmpClientNotificationType {
            get {
                return this.TmpClientNotificationTypeField;
            }
            set {
                this.TmpClientNotificationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmLevelTypeEnum TmpLevelType {
            get {
                return this.TmpLevelTypeField;
            }
            set {
                this.TmpLevelTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationChannel", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class NotificationChannel : object {
        
        private string AddressField;
        
        private string[] AlarmLevelSoundsField;
        
        private string[] AlarmLevelTypesField;
        
        private string ApplicationIDField;
        
        private System.Nullable<int> CMSDistIDField;
        
        private System.Nullable<int> CMSIDField;
        
        private string DescriptionField;
        
        private bool EnableField;
        
        private System.Nullable<bool> ExpiredField;
        
        private System.Nullable<System.DateTime> ExpiredDateField;
        
        private string GSMOperatorNameField;
        
        private System.Guid GUIDField;
        
        private string IMEIField;
        
        private int IdField;
        
        private string[] MessageToChannelsField;
        
        private NotificationChannelAlarmLevelType[] NotificationChannelAlarmLevelTypesField;
        
        private NotificationMessageToChannel[] NotificationMessageToChannelsField;
        
        private string PhoneIMEIField;
        
        private string PhoneNoField;
        
        private System.Nullable<int> PhoneTypeField;
        
        private System.Nullable<int> PushMobileTypeField;
        
        private string SchedulerField;
        
        private string TimeZoneIDField;
        
        private NotificationTypeEnum TmpNotificationTypeField;
        
        private PushMobileTypeEnum TmpPushMobileTypeField;
        
        private int TypeField;
        
        private System.Nullable<System.Guid> UserIDField;
        
        private int VariableIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AlarmLevelSounds {
            get {
                return this.AlarmLevelSoundsField;
            }
            set {
                this.AlarmLevelSoundsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AlarmLevelTypes {
            get {
                return this.AlarmLevelTypesField;
            }
            set {
                this.AlarmLevelTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationID {
            get {
                return this.ApplicationIDField;
            }
            set {
                this.ApplicationIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CMSDistID {
            get {
                return this.CMSDistIDField;
            }
            set {
                this.CMSDistIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CMSID {
            get {
                return this.CMSIDField;
            }
            set {
                this.CMSIDField = value;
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
        public bool Enable {
            get {
                return this.EnableField;
            }
            set {
                this.EnableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Expired {
            get {
                return this.ExpiredField;
            }
            set {
                this.ExpiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ExpiredDate {
            get {
                return this.ExpiredDateField;
            }
            set {
                this.ExpiredDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GSMOperatorName {
            get {
                return this.GSMOperatorNameField;
            }
            set {
                this.GSMOperatorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GUID {
            get {
                return this.GUIDField;
            }
            set {
                this.GUIDField = value;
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
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] MessageToChannels {
            get {
                return this.MessageToChannelsField;
            }
            set {
                this.MessageToChannelsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationChannelAlarmLevelType[] NotificationChannelAlarmLevelTypes {
            get {
                return this.NotificationChannelAlarmLevelTypesField;
            }
            set {
                this.NotificationChannelAlarmLevelTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationMessageToChannel[] NotificationMessageToChannels {
            get {
                return this.NotificationMessageToChannelsField;
            }
            set {
                this.NotificationMessageToChannelsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneIMEI {
            get {
                return this.PhoneIMEIField;
            }
            set {
                this.PhoneIMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNo {
            get {
                return this.PhoneNoField;
            }
            set {
                this.PhoneNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PhoneType {
            get {
                return this.PhoneTypeField;
            }
            set {
                this.PhoneTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PushMobileType {
            get {
                return this.PushMobileTypeField;
            }
            set {
                this.PushMobileTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Scheduler {
            get {
                return this.SchedulerField;
            }
            set {
                this.SchedulerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeZoneID {
            get {
                return this.TimeZoneIDField;
            }
            set {
                this.TimeZoneIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationTypeEnum TmpNotificationType {
            get {
                return this.TmpNotificationTypeField;
            }
            set {
                this.TmpNotificationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PushMobileTypeEnum TmpPushMobileType {
            get {
                return this.TmpPushMobileTypeField;
            }
            set {
                this.TmpPushMobileTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VariableId {
            get {
                return this.VariableIdField;
            }
            set {
                this.VariableIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationChannelAlarmLevelType", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class NotificationChannelAlarmLevelType : object {
        
        private string AlarmLevelSoundField;
        
        private string AlarmLevelTypeCodeField;
        
        private int IDField;
        
        private NotificationChannel NotificationChannelField;
        
        private int NotificationChannelIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmLevelSound {
            get {
                return this.AlarmLevelSoundField;
            }
            set {
                this.AlarmLevelSoundField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmLevelTypeCode {
            get {
                return this.AlarmLevelTypeCodeField;
            }
            set {
                this.AlarmLevelTypeCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationChannel NotificationChannel {
            get {
                return this.NotificationChannelField;
            }
            set {
                this.NotificationChannelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NotificationChannelID {
            get {
                return this.NotificationChannelIDField;
            }
            set {
                this.NotificationChannelIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationMessageToChannel", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class NotificationMessageToChannel : object {
        
        private string DesiredValueField;
        
        private int IdField;
        
        private NotificationChannel NotificationChannelField;
        
        private int NotificationChannelIDField;
        
        private NotificationMessage NotificationMessageField;
        
        private int NotificationMessageIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesiredValue {
            get {
                return this.DesiredValueField;
            }
            set {
                this.DesiredValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationChannel NotificationChannel {
            get {
                return this.NotificationChannelField;
            }
            set {
                this.NotificationChannelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NotificationChannelID {
            get {
                return this.NotificationChannelIDField;
            }
            set {
                this.NotificationChannelIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationMessage NotificationMessage {
            get {
                return this.NotificationMessageField;
            }
            set {
                this.NotificationMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NotificationMessageID {
            get {
                return this.NotificationMessageIDField;
            }
            set {
                this.NotificationMessageIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationMessage", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class NotificationMessage : object {
        
        private string DesiredValueField;
        
        private string IMEIField;
        
        private int IdField;
        
        private NotificationMessageToChannel[] NotificationMessageToChannelsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesiredValue {
            get {
                return this.DesiredValueField;
            }
            set {
                this.DesiredValueField = value;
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
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationMessageToChannel[] NotificationMessageToChannels {
            get {
                return this.NotificationMessageToChannelsField;
            }
            set {
                this.NotificationMessageToChannelsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemMessagesRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class SystemMessagesRequest : object {
        
        private string IMEIField;
        
        private bool LoadDeletedField;
        
        private bool LoadDeletedOnlyField;
        
        private System.Nullable<System.Guid> UserIDField;
        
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
        public bool LoadDeleted {
            get {
                return this.LoadDeletedField;
            }
            set {
                this.LoadDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoadDeletedOnly {
            get {
                return this.LoadDeletedOnlyField;
            }
            set {
                this.LoadDeletedOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> UserID {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemMessage", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class SystemMessage : object {
        
        private bool DeletedField;
        
        private int IDField;
        
        private string IMEIField;
        
        private string MessageField;
        
        private System.DateTime MessageTimeField;
        
        private bool ProcessedField;
        
        private System.DateTime SetTimeField;
        
        private string TitleField;
        
        private ClientNotificationTypeEnum TypeField;
        
        private System.Nullable<System.Guid> UserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Deleted {
            get {
                return this.DeletedField;
            }
            set {
                this.DeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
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
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MessageTime {
            get {
                return this.MessageTimeField;
            }
            set {
                this.MessageTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Processed {
            get {
                return this.ProcessedField;
            }
            set {
                this.ProcessedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SetTime {
            get {
                return this.SetTimeField;
            }
            set {
                this.SetTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                this.TitleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClientNotificationTypeEnum Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> UserID {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemCountMessagesRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class SystemCountMessagesRequest : object {
        
        private string[] IMEIsField;
        
        private System.Nullable<System.Guid> UserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IMEIs {
            get {
                return this.IMEIsField;
            }
            set {
                this.IMEIsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> UserID {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemCountMessagesResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class SystemCountMessagesResponse : object {
        
        private string ResponseResultField;
        
        private SystemCountMessage[] SystemCountMessagesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseResult {
            get {
                return this.ResponseResultField;
            }
            set {
                this.ResponseResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SystemCountMessage[] SystemCountMessages {
            get {
                return this.SystemCountMessagesField;
            }
            set {
                this.SystemCountMessagesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemCountMessage", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMe" +
        "ssages.DAL")]
    public partial class SystemCountMessage : object {
        
        private int DeletedCountField;
        
        private string IMEIField;
        
        private int NewCountField;
        
        private int ProcessedCountField;
        
        private System.Nullable<System.Guid> UserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeletedCount {
            get {
                return this.DeletedCountField;
            }
            set {
                this.DeletedCountField = value;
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
        public int NewCount {
            get {
                return this.NewCountField;
            }
            set {
                this.NewCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProcessedCount {
            get {
                return this.ProcessedCountField;
            }
            set {
                this.ProcessedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
    }
}
