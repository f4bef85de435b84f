namespace NordaRex.Common.Administration.BLL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemSettingsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class SystemSettingsRequest {
        
        private bool BLLEndpointURLField;
        
        private bool ExpiredPushNotificationsField;
        
        private string FirebaseTokenField;
        
        private string PhoneIMEIField;
        
        private string PhoneIdentifierField;
        
        private System.Guid UserIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BLLEndpointURL {
            get {
                return this.BLLEndpointURLField;
            }
            set {
                this.BLLEndpointURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExpiredPushNotifications {
            get {
                return this.ExpiredPushNotificationsField;
            }
            set {
                this.ExpiredPushNotificationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirebaseToken {
            get {
                return this.FirebaseTokenField;
            }
            set {
                this.FirebaseTokenField = value;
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
        public string PhoneIdentifier {
            get {
                return this.PhoneIdentifierField;
            }
            set {
                this.PhoneIdentifierField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemSettingsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class SystemSettingsResponse {
        
        private string BLLEndpointURLField;
        
        private bool CreateNewPushNotificationField;
        
        private bool ExpiredPushNotificationsField;
        
        private ResponseStateEnum ResponseStateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BLLEndpointURL {
            get {
                return this.BLLEndpointURLField;
            }
            set {
                this.BLLEndpointURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreateNewPushNotification {
            get {
                return this.CreateNewPushNotificationField;
            }
            set {
                this.CreateNewPushNotificationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExpiredPushNotifications {
            get {
                return this.ExpiredPushNotificationsField;
            }
            set {
                this.ExpiredPushNotificationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DifferentSOTDataRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DifferentSOTDataRequest {
        
        private string ApplicationNameField;
        
        private string BackupURLField;

        private string PrimaryURLField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationName {
            get {
                return this.ApplicationNameField;
            }
            set {
                this.ApplicationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupURL {
            get {
                return this.BackupURLField;
            }
            set {
                this.BackupURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryURL {
            get {
                return this.PrimaryURLField;
            }
            set {
                this.PrimaryURLField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OpenTunnelRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class OpenTunnelRequest {
        
        private string IMEIField;
        
        private System.Nullable<bool> OpenTunnelOnDeviceField;
        
        private string SerialNumberField;

        private string SettingsField;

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
        public System.Nullable<bool> OpenTunnelOnDevice {
            get {
                return this.OpenTunnelOnDeviceField;
            }
            set {
                this.OpenTunnelOnDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Settings {
            get {
                return this.SettingsField;
            }
            set {
                this.SettingsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OpenTunnelResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class OpenTunnelResponse {
        
        private string HostIPField;
        
        private int PortIdField;
        
        private string ResponseResultField;
        
        private ResponseStateEnum ResponseStateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostIP {
            get {
                return this.HostIPField;
            }
            set {
                this.HostIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PortId {
            get {
                return this.PortIdField;
            }
            set {
                this.PortIdField = value;
            }
        }
        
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
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CloseTunnelRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class CloseTunnelRequest {
        
        private System.Nullable<bool> CloseTunnelOnDeviceField;
        
        private string ConnectedDeviceURLField;

        private string IMEIField;

        private string SerialNumberField;

        private string SessionIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CloseTunnelOnDevice {
            get {
                return this.CloseTunnelOnDeviceField;
            }
            set {
                this.CloseTunnelOnDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectedDeviceURL {
            get {
                return this.ConnectedDeviceURLField;
            }
            set {
                this.ConnectedDeviceURLField = value;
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
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                this.SessionIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OpenUDLTunnelRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class OpenUDLTunnelRequest {
        
        private string DestinationIMEIField;
        
        private string DestinationSerialNumberField;
        
        private string ModemIMEIField;
        
        private string ModemSerialNumberField;
        
        private string SettingsField;

        private string UDLRelayUrlField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationIMEI {
            get {
                return this.DestinationIMEIField;
            }
            set {
                this.DestinationIMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationSerialNumber {
            get {
                return this.DestinationSerialNumberField;
            }
            set {
                this.DestinationSerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemIMEI {
            get {
                return this.ModemIMEIField;
            }
            set {
                this.ModemIMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemSerialNumber {
            get {
                return this.ModemSerialNumberField;
            }
            set {
                this.ModemSerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Settings {
            get {
                return this.SettingsField;
            }
            set {
                this.SettingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UDLRelayUrl {
            get {
                return this.UDLRelayUrlField;
            }
            set {
                this.UDLRelayUrlField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceProfileRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ServiceProfileRequest {
        
        private string[] IMEIsField;
        
        private System.DateTime LastActiveSIMPeriodDayField;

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
        public System.DateTime LastActiveSIMPeriodDay {
            get {
                return this.LastActiveSIMPeriodDayField;
            }
            set {
                this.LastActiveSIMPeriodDayField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceProfileResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ServiceProfileResponse {
        
        private string ResponseMessageField;

        private ResponseStateEnum ResponseStateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseMessage {
            get {
                return this.ResponseMessageField;
            }
            set {
                this.ResponseMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceSiteNosRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceSiteNosRequest {
        
        private System.Nullable<bool> DNISEnabledField;
        
        private string IMEIField;
        
        private System.Nullable<bool> KeepDTMFSiteNoField;
        
        private string LineNoField;
        
        private bool SetLineNoField;
        
        private bool SetSiteNosField;
        
        private string SiteNoField;
        
        private string SiteNo1Field;
        
        private string SiteNo2Field;
        
        private string SiteNo3Field;

        private string SiteNo4Field;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DNISEnabled {
            get {
                return this.DNISEnabledField;
            }
            set {
                this.DNISEnabledField = value;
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
        public System.Nullable<bool> KeepDTMFSiteNo {
            get {
                return this.KeepDTMFSiteNoField;
            }
            set {
                this.KeepDTMFSiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineNo {
            get {
                return this.LineNoField;
            }
            set {
                this.LineNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetLineNo {
            get {
                return this.SetLineNoField;
            }
            set {
                this.SetLineNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetSiteNos {
            get {
                return this.SetSiteNosField;
            }
            set {
                this.SetSiteNosField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo {
            get {
                return this.SiteNoField;
            }
            set {
                this.SiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo1 {
            get {
                return this.SiteNo1Field;
            }
            set {
                this.SiteNo1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo2 {
            get {
                return this.SiteNo2Field;
            }
            set {
                this.SiteNo2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo3 {
            get {
                return this.SiteNo3Field;
            }
            set {
                this.SiteNo3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo4 {
            get {
                return this.SiteNo4Field;
            }
            set {
                this.SiteNo4Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceSiteNosResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceSiteNosResponse {
        
        private string[] ErrorResultsField;
        
        private ResponseStateEnum ResponseStateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ErrorResults {
            get {
                return this.ErrorResultsField;
            }
            set {
                this.ErrorResultsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WaitServerParameters", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class WaitServerParameters {
        
        private string AlarmCultureField;
        
        private System.DateTime AlarmFromDateField;
        
        private long AlarmLastAlarmIDField;
        
        private System.DateTime AlarmToDateField;
        
        private System.DateTime CameraFromDateField;
        
        private long CameraLastSnapshotIDField;
        
        private System.DateTime CameraToDateField;
        
        private System.Nullable<bool> GroupSnapshotsInVideoField;
        
        private System.Nullable<bool> HAClientRequestField;
        
        private string HAEndpointURLField;
        
        private string IMEIField;
        
        private string[] IgnoredLevelTypeCodesField;
        
        private bool ResultImmediatelyField;
        
        private int SessionIDField;
        
        private int WaitEventsMaskField;

        private WaitEventsEnum tempWaitEventsEnumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmCulture {
            get {
                return this.AlarmCultureField;
            }
            set {
                this.AlarmCultureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AlarmFromDate {
            get {
                return this.AlarmFromDateField;
            }
            set {
                this.AlarmFromDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AlarmLastAlarmID {
            get {
                return this.AlarmLastAlarmIDField;
            }
            set {
                this.AlarmLastAlarmIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AlarmToDate {
            get {
                return this.AlarmToDateField;
            }
            set {
                this.AlarmToDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CameraFromDate {
            get {
                return this.CameraFromDateField;
            }
            set {
                this.CameraFromDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CameraLastSnapshotID {
            get {
                return this.CameraLastSnapshotIDField;
            }
            set {
                this.CameraLastSnapshotIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CameraToDate {
            get {
                return this.CameraToDateField;
            }
            set {
                this.CameraToDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GroupSnapshotsInVideo {
            get {
                return this.GroupSnapshotsInVideoField;
            }
            set {
                this.GroupSnapshotsInVideoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HAClientRequest {
            get {
                return this.HAClientRequestField;
            }
            set {
                this.HAClientRequestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HAEndpointURL {
            get {
                return this.HAEndpointURLField;
            }
            set {
                this.HAEndpointURLField = value;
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
        public string[] IgnoredLevelTypeCodes {
            get {
                return this.IgnoredLevelTypeCodesField;
            }
            set {
                this.IgnoredLevelTypeCodesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResultImmediately {
            get {
                return this.ResultImmediatelyField;
            }
            set {
                this.ResultImmediatelyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                this.SessionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WaitEventsMask {
            get {
                return this.WaitEventsMaskField;
            }
            set {
                this.WaitEventsMaskField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public WaitEventsEnum tempWaitEventsEnum {
            get {
                return this.tempWaitEventsEnumField;
            }
            set {
                this.tempWaitEventsEnumField = value;
            }
        }
    }
}
