namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExternalDeviceV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ExternalDeviceV2 : object {
        
        private string CheckStateCommandField;
        
        private int ControllerIDField;
        
        private int DevicePINField;
        
        private int DeviceStateField;
        
        private long DeviceStateDateField;
        
        private int DeviceStateExtField;
        
        private bool EnabledField;
        
        private int IDField;
        
        private string NameField;
        
        private bool OffAddAlarmUserNumberField;
        
        private bool OffAddPartitionNumberField;
        
        private string OffCommandField;
        
        private string OffEventsField;
        
        private bool OffPINRequiredField;
        
        private bool OnAddAlarmUserNumberField;
        
        private bool OnAddPartitionNumberField;
        
        private string OnCommandField;
        
        private string OnEventsField;
        
        private bool OnPINRequiredField;
        
        private string OnStayCommandField;
        
        private string PartitionNumberField;
        
        private int PartitionTroublesMaskField;
        
        private int RegimeField;
        
        private NordaRex.Common.Administration.BLL.RemoteControlPermissionV2[] RemoteControlPermissionsField;
        
        private int SField;
        
        private NordaRex.Common.Administration.BLL.ZoneInfoV2[] ZonesInfoField;
        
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
        public int ControllerID {
            get {
                return this.ControllerIDField;
            }
            set {
                this.ControllerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DevicePIN {
            get {
                return this.DevicePINField;
            }
            set {
                this.DevicePINField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceState {
            get {
                return this.DeviceStateField;
            }
            set {
                this.DeviceStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DeviceStateDate {
            get {
                return this.DeviceStateDateField;
            }
            set {
                this.DeviceStateDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceStateExt {
            get {
                return this.DeviceStateExtField;
            }
            set {
                this.DeviceStateExtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OffAddAlarmUserNumber {
            get {
                return this.OffAddAlarmUserNumberField;
            }
            set {
                this.OffAddAlarmUserNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OffAddPartitionNumber {
            get {
                return this.OffAddPartitionNumberField;
            }
            set {
                this.OffAddPartitionNumberField = value;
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
        public string OffEvents {
            get {
                return this.OffEventsField;
            }
            set {
                this.OffEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OffPINRequired {
            get {
                return this.OffPINRequiredField;
            }
            set {
                this.OffPINRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnAddAlarmUserNumber {
            get {
                return this.OnAddAlarmUserNumberField;
            }
            set {
                this.OnAddAlarmUserNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnAddPartitionNumber {
            get {
                return this.OnAddPartitionNumberField;
            }
            set {
                this.OnAddPartitionNumberField = value;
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
        public string OnEvents {
            get {
                return this.OnEventsField;
            }
            set {
                this.OnEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnPINRequired {
            get {
                return this.OnPINRequiredField;
            }
            set {
                this.OnPINRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnStayCommand {
            get {
                return this.OnStayCommandField;
            }
            set {
                this.OnStayCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartitionNumber {
            get {
                return this.PartitionNumberField;
            }
            set {
                this.PartitionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PartitionTroublesMask {
            get {
                return this.PartitionTroublesMaskField;
            }
            set {
                this.PartitionTroublesMaskField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Regime {
            get {
                return this.RegimeField;
            }
            set {
                this.RegimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.RemoteControlPermissionV2[] RemoteControlPermissions {
            get {
                return this.RemoteControlPermissionsField;
            }
            set {
                this.RemoteControlPermissionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int S {
            get {
                return this.SField;
            }
            set {
                this.SField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ZoneInfoV2[] ZonesInfo {
            get {
                return this.ZonesInfoField;
            }
            set {
                this.ZonesInfoField = value;
            }
        }
    }
}
namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteControlPermissionV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class RemoteControlPermissionV2 : object {
        
        private bool ArmField;
        
        private bool DisarmField;
        
        private int ExternalDeviceIdField;
        
        private int IdField;
        
        private bool PairedField;
        
        private bool StayArmField;
        
        private System.Guid UserIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Arm {
            get {
                return this.ArmField;
            }
            set {
                this.ArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Disarm {
            get {
                return this.DisarmField;
            }
            set {
                this.DisarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExternalDeviceId {
            get {
                return this.ExternalDeviceIdField;
            }
            set {
                this.ExternalDeviceIdField = value;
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
        public bool Paired {
            get {
                return this.PairedField;
            }
            set {
                this.PairedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StayArm {
            get {
                return this.StayArmField;
            }
            set {
                this.StayArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
    }
}
namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZoneInfoV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class ZoneInfoV2 : object {
        
        private string ZoneIDField;
        
        private int ZoneRSSIField;
        
        private int ZoneStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZoneID {
            get {
                return this.ZoneIDField;
            }
            set {
                this.ZoneIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ZoneRSSI {
            get {
                return this.ZoneRSSIField;
            }
            set {
                this.ZoneRSSIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ZoneState {
            get {
                return this.ZoneStateField;
            }
            set {
                this.ZoneStateField = value;
            }
        }
    }
}
namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceDataV2Request", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class DeviceDataV2Request : object {
        
        private string IMEIField;
        
        private string SerialNumberField;
        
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
    }
}
namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientDeviceDataV2Response", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class ClientDeviceDataV2Response : object {
        
        private bool AllowRemotePermissionsField;
        
        private string BackupCardNoField;
        
        private string CardNoField;
        
        private int ChannelTypesEnumField;
        
        private int ChannelTypesMaskField;
        
        private string ClientNameField;
        
        private bool ConnectedField;
        
        private string ConnectedEndpointUrlsField;
        
        private string ConnectedProxyUrlsField;
        
        private long ConnectedSinceField;
        
        private bool ControlExternalDevicesField;
        
        private int ControllerClientIDField;
        
        private string ControllerNameField;
        
        private string DescriptionField;
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private bool FailoverField;
        
        private string GPRSAdemcoUrlField;
        
        private string HSCodeField;
        
        private bool HasCameraField;
        
        private string IMEIField;
        
        private bool IsRCAlarmField;
        
        private string KeybusModeField;
        
        private string MIDLetVersionField;
        
        private int PINVerificationField;
        
        private bool PairedRequiredField;
        
        private bool PanicButtonInMobileField;
        
        private bool PrepaymentField;
        
        private long PrepaymentExpirationDateField;
        
        private int PrepaymentNotifyDaysField;
        
        private int SOrderField;
        
        private string SerialNumberField;
        
        private string SiteNoField;
        
        private string SiteNo1Field;
        
        private string SiteNo2Field;
        
        private string SiteNo3Field;
        
        private string SiteNo4Field;
        
        private bool SuccessField;
        
        private int SystemMessagesCountAllField;
        
        private int SystemMessagesCountDeletedField;
        
        private int SystemMessagesCountNewField;
        
        private string SystemNoField;
        
        private string TimeZoneIDField;
        
        private bool UILabelEnableField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowRemotePermissions {
            get {
                return this.AllowRemotePermissionsField;
            }
            set {
                this.AllowRemotePermissionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupCardNo {
            get {
                return this.BackupCardNoField;
            }
            set {
                this.BackupCardNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardNo {
            get {
                return this.CardNoField;
            }
            set {
                this.CardNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChannelTypesEnum {
            get {
                return this.ChannelTypesEnumField;
            }
            set {
                this.ChannelTypesEnumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChannelTypesMask {
            get {
                return this.ChannelTypesMaskField;
            }
            set {
                this.ChannelTypesMaskField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                this.ClientNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Connected {
            get {
                return this.ConnectedField;
            }
            set {
                this.ConnectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectedEndpointUrls {
            get {
                return this.ConnectedEndpointUrlsField;
            }
            set {
                this.ConnectedEndpointUrlsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectedProxyUrls {
            get {
                return this.ConnectedProxyUrlsField;
            }
            set {
                this.ConnectedProxyUrlsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ConnectedSince {
            get {
                return this.ConnectedSinceField;
            }
            set {
                this.ConnectedSinceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ControlExternalDevices {
            get {
                return this.ControlExternalDevicesField;
            }
            set {
                this.ControlExternalDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ControllerClientID {
            get {
                return this.ControllerClientIDField;
            }
            set {
                this.ControllerClientIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ControllerName {
            get {
                return this.ControllerNameField;
            }
            set {
                this.ControllerNameField = value;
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
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                this.ErrorStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Failover {
            get {
                return this.FailoverField;
            }
            set {
                this.FailoverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRSAdemcoUrl {
            get {
                return this.GPRSAdemcoUrlField;
            }
            set {
                this.GPRSAdemcoUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HSCode {
            get {
                return this.HSCodeField;
            }
            set {
                this.HSCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasCamera {
            get {
                return this.HasCameraField;
            }
            set {
                this.HasCameraField = value;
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
        public bool IsRCAlarm {
            get {
                return this.IsRCAlarmField;
            }
            set {
                this.IsRCAlarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeybusMode {
            get {
                return this.KeybusModeField;
            }
            set {
                this.KeybusModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MIDLetVersion {
            get {
                return this.MIDLetVersionField;
            }
            set {
                this.MIDLetVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PINVerification {
            get {
                return this.PINVerificationField;
            }
            set {
                this.PINVerificationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PairedRequired {
            get {
                return this.PairedRequiredField;
            }
            set {
                this.PairedRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PanicButtonInMobile {
            get {
                return this.PanicButtonInMobileField;
            }
            set {
                this.PanicButtonInMobileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Prepayment {
            get {
                return this.PrepaymentField;
            }
            set {
                this.PrepaymentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PrepaymentExpirationDate {
            get {
                return this.PrepaymentExpirationDateField;
            }
            set {
                this.PrepaymentExpirationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PrepaymentNotifyDays {
            get {
                return this.PrepaymentNotifyDaysField;
            }
            set {
                this.PrepaymentNotifyDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SOrder {
            get {
                return this.SOrderField;
            }
            set {
                this.SOrderField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SystemMessagesCountAll {
            get {
                return this.SystemMessagesCountAllField;
            }
            set {
                this.SystemMessagesCountAllField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SystemMessagesCountDeleted {
            get {
                return this.SystemMessagesCountDeletedField;
            }
            set {
                this.SystemMessagesCountDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SystemMessagesCountNew {
            get {
                return this.SystemMessagesCountNewField;
            }
            set {
                this.SystemMessagesCountNewField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemNo {
            get {
                return this.SystemNoField;
            }
            set {
                this.SystemNoField = value;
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
        public bool UILabelEnable {
            get {
                return this.UILabelEnableField;
            }
            set {
                this.UILabelEnableField = value;
            }
        }
    }
}
namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerEventsV2Request", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class ServerEventsV2Request : object {
        
        private string AlarmCultureField;
        
        private bool BeforeDateField;
        
        private string CameraIDField;
        
        private int CountField;
        
        private long DateTimeField;
        
        private bool GroupSnapshotsInVideoField;
        
        private string IMEIField;
        
        private string[] IgnoredLevelTypeCodesField;
        
        private string SerialNumberField;
        
        private int WaitEventsMaskField;
        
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
        public bool BeforeDate {
            get {
                return this.BeforeDateField;
            }
            set {
                this.BeforeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CameraID {
            get {
                return this.CameraIDField;
            }
            set {
                this.CameraIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Count {
            get {
                return this.CountField;
            }
            set {
                this.CountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DateTime {
            get {
                return this.DateTimeField;
            }
            set {
                this.DateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GroupSnapshotsInVideo {
            get {
                return this.GroupSnapshotsInVideoField;
            }
            set {
                this.GroupSnapshotsInVideoField = value;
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
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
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
    }
}
namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerEventsV2Response", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class ServerEventsV2Response : object {
        
        private NordaRex.Common.Administration.BLL.AlarmMessageV2Response AlarmMessageResponseField;
        
        private NordaRex.Common.Administration.BLL.DBCameraSnapshotV2Response DBCameraSnapshotResponseField;
        
        private NordaRex.Common.Administration.BLL.CameraSettingV2[] DeviceCameraSettingsField;
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private int ResponseEventsMaskField;
        
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.AlarmMessageV2Response AlarmMessageResponse {
            get {
                return this.AlarmMessageResponseField;
            }
            set {
                this.AlarmMessageResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.DBCameraSnapshotV2Response DBCameraSnapshotResponse {
            get {
                return this.DBCameraSnapshotResponseField;
            }
            set {
                this.DBCameraSnapshotResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.CameraSettingV2[] DeviceCameraSettings {
            get {
                return this.DeviceCameraSettingsField;
            }
            set {
                this.DeviceCameraSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                this.ErrorStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseEventsMask {
            get {
                return this.ResponseEventsMaskField;
            }
            set {
                this.ResponseEventsMaskField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
    }
}
namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraSettingV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class CameraSettingV2 : object {
        
        private int CameraIDField;
        
        private string CameraNameField;
        
        private int[] CameraZonesField;
        
        private bool EnebledField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraID {
            get {
                return this.CameraIDField;
            }
            set {
                this.CameraIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CameraName {
            get {
                return this.CameraNameField;
            }
            set {
                this.CameraNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] CameraZones {
            get {
                return this.CameraZonesField;
            }
            set {
                this.CameraZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enebled {
            get {
                return this.EnebledField;
            }
            set {
                this.EnebledField = value;
            }
        }
    }
}
namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientContactV2Request", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class ClientContactV2Request : object {
        
        private NordaRex.Common.Administration.BLL.LogoDimensionV2 BackgroundLogoDimensionField;
        
        private NordaRex.Common.Administration.BLL.LogoDimensionV2 LogoDimensionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.LogoDimensionV2 BackgroundLogoDimension {
            get {
                return this.BackgroundLogoDimensionField;
            }
            set {
                this.BackgroundLogoDimensionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.LogoDimensionV2 LogoDimension {
            get {
                return this.LogoDimensionField;
            }
            set {
                this.LogoDimensionField = value;
            }
        }
    }
}
namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogoDimensionV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class LogoDimensionV2 : object {
        
        private int BottomOffsetField;
        
        private int HeightField;
        
        private int TopOffsetField;
        
        private int WidthField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BottomOffset {
            get {
                return this.BottomOffsetField;
            }
            set {
                this.BottomOffsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Height {
            get {
                return this.HeightField;
            }
            set {
                this.HeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TopOffset {
            get {
                return this.TopOffsetField;
            }
            set {
                this.TopOffsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Width {
            get {
                return this.WidthField;
            }
            set {
                this.WidthField = value;
            }
        }
    }
}
namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientContactV2Response", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class ClientContactV2Response : object {
        
        private NordaRex.Common.Administration.BLL.ClientContactV2[] ClientContactsField;
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ClientContactV2[] ClientContacts {
            get {
                return this.ClientContactsField;
            }
            set {
                this.ClientContactsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                this.ErrorStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
    }
}
