namespace NordaRex.Communication.Metadata {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MasterDealerDeviceInfo", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MasterDealerDeviceInfo : object {
        
        private System.Nullable<System.DateTime> ADField;
        
        private string CKeyField;
        
        private string CMSField;
        
        private int ErrorField;
        
        private string IMEIField;
        
        private System.Nullable<System.DateTime> MDField;
        
        private string MKeyField;
        
        private string SNField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AD {
            get {
                return this.ADField;
            }
            set {
                this.ADField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CKey {
            get {
                return this.CKeyField;
            }
            set {
                this.CKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMS {
            get {
                return this.CMSField;
            }
            set {
                this.CMSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Error {
            get {
                return this.ErrorField;
            }
            set {
                this.ErrorField = value;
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
        public System.Nullable<System.DateTime> MD {
            get {
                return this.MDField;
            }
            set {
                this.MDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MKey {
            get {
                return this.MKeyField;
            }
            set {
                this.MKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SN {
            get {
                return this.SNField;
            }
            set {
                this.SNField = value;
            }
        }
    }
}
namespace NordaRex.Common.Diagnostics.DAL {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticData", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DiagnosticData {
        
        private System.Nullable<int> appIdField;
        
        private string appNameField;
        
        private string channelDescriptionField;
        
        private System.Nullable<int> channelIdField;
        
        private System.DateTime dateField;
        
        private System.Nullable<int> eventCountsField;
        
        private int eventOrRestoreField;
        
        private int eventTypeIdField;
        
        private string infoField;
        
        private System.Nullable<bool> manualEventField;
        
        private System.Nullable<int> programIdField;
        
        private string programNameField;
        
        private string serverDescriptionField;
        
        private string serverIPField;
        
        private int severityField;
        
        private string shortInfoField;
        
        private bool uploadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AppId {
            get {
                return this.appIdField;
            }
            set {
                this.appIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppName {
            get {
                return this.appNameField;
            }
            set {
                this.appNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChannelDescription {
            get {
                return this.channelDescriptionField;
            }
            set {
                this.channelDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ChannelId {
            get {
                return this.channelIdField;
            }
            set {
                this.channelIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EventCounts {
            get {
                return this.eventCountsField;
            }
            set {
                this.eventCountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventOrRestore {
            get {
                return this.eventOrRestoreField;
            }
            set {
                this.eventOrRestoreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventTypeId {
            get {
                return this.eventTypeIdField;
            }
            set {
                this.eventTypeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ManualEvent {
            get {
                return this.manualEventField;
            }
            set {
                this.manualEventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ProgramId {
            get {
                return this.programIdField;
            }
            set {
                this.programIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProgramName {
            get {
                return this.programNameField;
            }
            set {
                this.programNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerDescription {
            get {
                return this.serverDescriptionField;
            }
            set {
                this.serverDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerIP {
            get {
                return this.serverIPField;
            }
            set {
                this.serverIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortInfo {
            get {
                return this.shortInfoField;
            }
            set {
                this.shortInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Uploaded {
            get {
                return this.uploadedField;
            }
            set {
                this.uploadedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationData", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ApplicationData {
        
        private int appIDField;
        
        private string appNameField;
        
        private int diagnosticModeIDField;
        
        private string pelnoTorCustomerField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AppID {
            get {
                return this.appIDField;
            }
            set {
                this.appIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppName {
            get {
                return this.appNameField;
            }
            set {
                this.appNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DiagnosticModeID {
            get {
                return this.diagnosticModeIDField;
            }
            set {
                this.diagnosticModeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PELNOTORCustomer {
            get {
                return this.pelnoTorCustomerField;
            }
            set {
                this.pelnoTorCustomerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationEventData", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ApplicationEventData {
        
        private int appIDField;
        
        private int countField;
        
        private int eventTypeIDField;
        
        private System.DateTime firstEventField;
        
        private System.DateTime lastEventField;
        
        private bool notificationsErrorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AppID {
            get {
                return this.appIDField;
            }
            set {
                this.appIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventTypeID {
            get {
                return this.eventTypeIDField;
            }
            set {
                this.eventTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FirstEvent {
            get {
                return this.firstEventField;
            }
            set {
                this.firstEventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastEvent {
            get {
                return this.lastEventField;
            }
            set {
                this.lastEventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationsError {
            get {
                return this.notificationsErrorField;
            }
            set {
                this.notificationsErrorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveServerEventData", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Diagnostics.DAL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ActiveServerEventData {
        
        private System.Nullable<int> eventCountsField;
        
        private System.DateTime eventTimeField;
        
        private int eventTypeIDField;
        
        private int iDField;
        
        private string infoField;
        
        private System.Nullable<bool> manualEventField;
        
        private bool notificationChannelsField;
        
        private bool notificationSentField;
        
        private string serverIPField;
        
        private System.DateTime setTimeField;
        
        private int severityIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EventCounts {
            get {
                return this.eventCountsField;
            }
            set {
                this.eventCountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EventTime {
            get {
                return this.eventTimeField;
            }
            set {
                this.eventTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventTypeID {
            get {
                return this.eventTypeIDField;
            }
            set {
                this.eventTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ManualEvent {
            get {
                return this.manualEventField;
            }
            set {
                this.manualEventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationChannels {
            get {
                return this.notificationChannelsField;
            }
            set {
                this.notificationChannelsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationSent {
            get {
                return this.notificationSentField;
            }
            set {
                this.notificationSentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerIP {
            get {
                return this.serverIPField;
            }
            set {
                this.serverIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SetTime {
            get {
                return this.setTimeField;
            }
            set {
                this.setTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SeverityID {
            get {
                return this.severityIDField;
            }
            set {
                this.severityIDField = value;
            }
        }
    }
}
