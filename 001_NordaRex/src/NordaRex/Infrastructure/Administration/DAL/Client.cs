namespace NordaRex.Infrastructure.Administration.DAL {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Client", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL" +
        "")]
    public class Client {
        
        private int IdField;
        
        private System.Guid UserIdField;
        
        private string NameField;
        
        private string CultureField;
        
        private System.Nullable<System.Guid> TemplateOwnerField;
        
        private System.Nullable<System.Guid> TemplateMainAdminField;
        
        private string TemplateRoleField;
        
        private string TemplateTimeZoneIdField;
        
        private string DefaultFilterField;
        
        private bool AllDeviceField;
        
        private bool ATCommandsField;
        
        private bool OTAPCreateField;
        
        private bool OTAPSelectField;
        
        private bool RestartDeviceField;
        
        private bool ClipDeviceField;
        
        private bool GoToSiteField;
        
        private bool XMLImportField;
        
        private bool SMSCommandsField;
        
        private bool CommandsStateField;
        
        private bool GoToAdminSiteField;
        
        private bool AttachClientIMEIsField;
        
        private bool SendATTemplateField;
        
        private bool EditDeviceSettingsField;
        
        private bool AllApplicationVersionField;
        
        private bool AllCommandsField;
        
        private bool MoveControllersField;
        
        private bool SimCardsField;
        
        private bool SimCardsWithoutOwnerField;
        
        private bool ShowExceptionsField;
        
        private string DevicesHiddenColumnsField;
        
        private bool EditSOTDeviceSettingsField;
        
        private bool EditGPSDeviceSettingsField;
        
        private string ProxyEndpointsField;
        
        private string DefaultEndpointURLField;
        
        private string BackupEndpointURLsField;
        
        private string DefaultHAConfigurationURLField;
        
        private string DefaultVideoVerificationURLField;
        
        private bool CommunicationEventsField;
        
        private bool SelectApplicationField;
        
        private bool CheckSimCardField;
        
        private bool GPRSSettingsField;
        
        private bool RFLidSettingsField;
        
        private System.Nullable<int> RFSysNoField;
        
        private string DefaultAppField;
        
        private bool VirtualTunnelField;
        
        private bool DispatchSettingsField;
        
        private bool MigrationPermissionField;
        
        private bool EditEndUsersField;
        
        private bool EditDevicePropertiesField;
        
        private bool EditSOTPropertiesField;
        
        private bool EditGPSPropertiesField;
        
        private bool SyncDevicePropertiesField;
        
        private bool SyncSOTPropertiesField;
        
        private bool SyncGPSPropertiesField;
        
        private bool ClientAndApplicationHandlerField;
        
        private bool EditCameraPropertiesField;
        
        private bool SyncCameraPropertiesField;
        
        private bool EditElectrometerPropertiesField;
        
        private bool SyncElectrometerPropertiesField;
        
        private bool EditRCAlarmPropertiesField;
        
        private bool SyncRCAlarmPropertiesField;
        
        private bool EditRemoteAccessUsersField;
        
        private bool DIYEditSettingsField;
        
        private bool ReceiversEditSettingsField;
        
        private bool EditSOTSiteNoField;
        
        private bool EditCMSDevicesField;
        
        private bool GoToClientField;
        
        private bool CreateCMSField;
        
        private bool CreateInstallersField;
        
        private bool JoinDevicesField;
        
        private bool AttachDevicesField;
        
        private bool EditMigrationCodesField;
        
        private bool IgnoreAppFilterField;
        
        private bool JoinMultipleDevicesField;
        
        private bool AttachMultipleDevicesField;
        
        private bool AllowDNISField;
        
        private bool EnableDealersField;
        
        private bool AssignToDealerField;
        
        private bool EditSupportContactsField;
        
        private bool ReleaseDevicesField;
        
        private bool PrepaymentsField;
        
        private bool VouchersField;
        
        private bool ChangeSIMProfileField;
        
        private bool ImportDevicesField;
        
        private bool AdvancedSettingsShortcutField;
        
        private System.Nullable<int> MinPeriodicalTestField;
        
        private string AllowedIPsField;
        
        private bool ReportToCMSField;
        
        private bool AllowAlarmInjectionField;
        
        private bool EditSIMBackupModeField;
        
        private bool UseDistributorVouchersField;
        
        private bool EditHeartbeatsField;
        
        private bool SetFailoverModeField;
        
        private bool EditSystemLockoutField;
        
        private bool AlarmToCommunicatorField;
        
        private bool EnableUDLLicensesField;
        
        private bool EditSMSBackupModeField;
        
        private bool MigrateDealerToDealerField;
        
        private bool AcceptDealersFromOtherCMSField;
        
        private bool EditClientPermissionsField;
        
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
        public System.Guid UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string Culture {
            get {
                return this.CultureField;
            }
            set {
                this.CultureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.Nullable<System.Guid> TemplateOwner {
            get {
                return this.TemplateOwnerField;
            }
            set {
                this.TemplateOwnerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.Nullable<System.Guid> TemplateMainAdmin {
            get {
                return this.TemplateMainAdminField;
            }
            set {
                this.TemplateMainAdminField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string TemplateRole {
            get {
                return this.TemplateRoleField;
            }
            set {
                this.TemplateRoleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string TemplateTimeZoneId {
            get {
                return this.TemplateTimeZoneIdField;
            }
            set {
                this.TemplateTimeZoneIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string DefaultFilter {
            get {
                return this.DefaultFilterField;
            }
            set {
                this.DefaultFilterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool AllDevice {
            get {
                return this.AllDeviceField;
            }
            set {
                this.AllDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public bool ATCommands {
            get {
                return this.ATCommandsField;
            }
            set {
                this.ATCommandsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public bool OTAPCreate {
            get {
                return this.OTAPCreateField;
            }
            set {
                this.OTAPCreateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public bool OTAPSelect {
            get {
                return this.OTAPSelectField;
            }
            set {
                this.OTAPSelectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public bool RestartDevice {
            get {
                return this.RestartDeviceField;
            }
            set {
                this.RestartDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public bool ClipDevice {
            get {
                return this.ClipDeviceField;
            }
            set {
                this.ClipDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public bool GoToSite {
            get {
                return this.GoToSiteField;
            }
            set {
                this.GoToSiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public bool XMLImport {
            get {
                return this.XMLImportField;
            }
            set {
                this.XMLImportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public bool SMSCommands {
            get {
                return this.SMSCommandsField;
            }
            set {
                this.SMSCommandsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public bool CommandsState {
            get {
                return this.CommandsStateField;
            }
            set {
                this.CommandsStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public bool GoToAdminSite {
            get {
                return this.GoToAdminSiteField;
            }
            set {
                this.GoToAdminSiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public bool AttachClientIMEIs {
            get {
                return this.AttachClientIMEIsField;
            }
            set {
                this.AttachClientIMEIsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public bool SendATTemplate {
            get {
                return this.SendATTemplateField;
            }
            set {
                this.SendATTemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public bool EditDeviceSettings {
            get {
                return this.EditDeviceSettingsField;
            }
            set {
                this.EditDeviceSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public bool AllApplicationVersion {
            get {
                return this.AllApplicationVersionField;
            }
            set {
                this.AllApplicationVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public bool AllCommands {
            get {
                return this.AllCommandsField;
            }
            set {
                this.AllCommandsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public bool MoveControllers {
            get {
                return this.MoveControllersField;
            }
            set {
                this.MoveControllersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public bool SimCards {
            get {
                return this.SimCardsField;
            }
            set {
                this.SimCardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public bool SimCardsWithoutOwner {
            get {
                return this.SimCardsWithoutOwnerField;
            }
            set {
                this.SimCardsWithoutOwnerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public bool ShowExceptions {
            get {
                return this.ShowExceptionsField;
            }
            set {
                this.ShowExceptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public string DevicesHiddenColumns {
            get {
                return this.DevicesHiddenColumnsField;
            }
            set {
                this.DevicesHiddenColumnsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=30)]
        public bool EditSOTDeviceSettings {
            get {
                return this.EditSOTDeviceSettingsField;
            }
            set {
                this.EditSOTDeviceSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=31)]
        public bool EditGPSDeviceSettings {
            get {
                return this.EditGPSDeviceSettingsField;
            }
            set {
                this.EditGPSDeviceSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=32)]
        public string ProxyEndpoints {
            get {
                return this.ProxyEndpointsField;
            }
            set {
                this.ProxyEndpointsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=33)]
        public string DefaultEndpointURL {
            get {
                return this.DefaultEndpointURLField;
            }
            set {
                this.DefaultEndpointURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=34)]
        public string BackupEndpointURLs {
            get {
                return this.BackupEndpointURLsField;
            }
            set {
                this.BackupEndpointURLsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=35)]
        public string DefaultHAConfigurationURL {
            get {
                return this.DefaultHAConfigurationURLField;
            }
            set {
                this.DefaultHAConfigurationURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=36)]
        public string DefaultVideoVerificationURL {
            get {
                return this.DefaultVideoVerificationURLField;
            }
            set {
                this.DefaultVideoVerificationURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=37)]
        public bool CommunicationEvents {
            get {
                return this.CommunicationEventsField;
            }
            set {
                this.CommunicationEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=38)]
        public bool SelectApplication {
            get {
                return this.SelectApplicationField;
            }
            set {
                this.SelectApplicationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=39)]
        public bool CheckSimCard {
            get {
                return this.CheckSimCardField;
            }
            set {
                this.CheckSimCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=40)]
        public bool GPRSSettings {
            get {
                return this.GPRSSettingsField;
            }
            set {
                this.GPRSSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=41)]
        public bool RFLidSettings {
            get {
                return this.RFLidSettingsField;
            }
            set {
                this.RFLidSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=42)]
        public System.Nullable<int> RFSysNo {
            get {
                return this.RFSysNoField;
            }
            set {
                this.RFSysNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=43)]
        public string DefaultApp {
            get {
                return this.DefaultAppField;
            }
            set {
                this.DefaultAppField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=44)]
        public bool VirtualTunnel {
            get {
                return this.VirtualTunnelField;
            }
            set {
                this.VirtualTunnelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=45)]
        public bool DispatchSettings {
            get {
                return this.DispatchSettingsField;
            }
            set {
                this.DispatchSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=46)]
        public bool MigrationPermission {
            get {
                return this.MigrationPermissionField;
            }
            set {
                this.MigrationPermissionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=47)]
        public bool EditEndUsers {
            get {
                return this.EditEndUsersField;
            }
            set {
                this.EditEndUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=48)]
        public bool EditDeviceProperties {
            get {
                return this.EditDevicePropertiesField;
            }
            set {
                this.EditDevicePropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=49)]
        public bool EditSOTProperties {
            get {
                return this.EditSOTPropertiesField;
            }
            set {
                this.EditSOTPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=50)]
        public bool EditGPSProperties {
            get {
                return this.EditGPSPropertiesField;
            }
            set {
                this.EditGPSPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=51)]
        public bool SyncDeviceProperties {
            get {
                return this.SyncDevicePropertiesField;
            }
            set {
                this.SyncDevicePropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=52)]
        public bool SyncSOTProperties {
            get {
                return this.SyncSOTPropertiesField;
            }
            set {
                this.SyncSOTPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=53)]
        public bool SyncGPSProperties {
            get {
                return this.SyncGPSPropertiesField;
            }
            set {
                this.SyncGPSPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=54)]
        public bool ClientAndApplicationHandler {
            get {
                return this.ClientAndApplicationHandlerField;
            }
            set {
                this.ClientAndApplicationHandlerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=55)]
        public bool EditCameraProperties {
            get {
                return this.EditCameraPropertiesField;
            }
            set {
                this.EditCameraPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=56)]
        public bool SyncCameraProperties {
            get {
                return this.SyncCameraPropertiesField;
            }
            set {
                this.SyncCameraPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=57)]
        public bool EditElectrometerProperties {
            get {
                return this.EditElectrometerPropertiesField;
            }
            set {
                this.EditElectrometerPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=58)]
        public bool SyncElectrometerProperties {
            get {
                return this.SyncElectrometerPropertiesField;
            }
            set {
                this.SyncElectrometerPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=59)]
        public bool EditRCAlarmProperties {
            get {
                return this.EditRCAlarmPropertiesField;
            }
            set {
                this.EditRCAlarmPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=60)]
        public bool SyncRCAlarmProperties {
            get {
                return this.SyncRCAlarmPropertiesField;
            }
            set {
                this.SyncRCAlarmPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=61)]
        public bool EditRemoteAccessUsers {
            get {
                return this.EditRemoteAccessUsersField;
            }
            set {
                this.EditRemoteAccessUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=62)]
        public bool DIYEditSettings {
            get {
                return this.DIYEditSettingsField;
            }
            set {
                this.DIYEditSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=63)]
        public bool ReceiversEditSettings {
            get {
                return this.ReceiversEditSettingsField;
            }
            set {
                this.ReceiversEditSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=64)]
        public bool EditSOTSiteNo {
            get {
                return this.EditSOTSiteNoField;
            }
            set {
                this.EditSOTSiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=65)]
        public bool EditCMSDevices {
            get {
                return this.EditCMSDevicesField;
            }
            set {
                this.EditCMSDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=66)]
        public bool GoToClient {
            get {
                return this.GoToClientField;
            }
            set {
                this.GoToClientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=67)]
        public bool CreateCMS {
            get {
                return this.CreateCMSField;
            }
            set {
                this.CreateCMSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=68)]
        public bool CreateInstallers {
            get {
                return this.CreateInstallersField;
            }
            set {
                this.CreateInstallersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=69)]
        public bool JoinDevices {
            get {
                return this.JoinDevicesField;
            }
            set {
                this.JoinDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=70)]
        public bool AttachDevices {
            get {
                return this.AttachDevicesField;
            }
            set {
                this.AttachDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=71)]
        public bool EditMigrationCodes {
            get {
                return this.EditMigrationCodesField;
            }
            set {
                this.EditMigrationCodesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=72)]
        public bool IgnoreAppFilter {
            get {
                return this.IgnoreAppFilterField;
            }
            set {
                this.IgnoreAppFilterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=73)]
        public bool JoinMultipleDevices {
            get {
                return this.JoinMultipleDevicesField;
            }
            set {
                this.JoinMultipleDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=74)]
        public bool AttachMultipleDevices {
            get {
                return this.AttachMultipleDevicesField;
            }
            set {
                this.AttachMultipleDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=75)]
        public bool AllowDNIS {
            get {
                return this.AllowDNISField;
            }
            set {
                this.AllowDNISField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=76)]
        public bool EnableDealers {
            get {
                return this.EnableDealersField;
            }
            set {
                this.EnableDealersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=77)]
        public bool AssignToDealer {
            get {
                return this.AssignToDealerField;
            }
            set {
                this.AssignToDealerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=78)]
        public bool EditSupportContacts {
            get {
                return this.EditSupportContactsField;
            }
            set {
                this.EditSupportContactsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=79)]
        public bool ReleaseDevices {
            get {
                return this.ReleaseDevicesField;
            }
            set {
                this.ReleaseDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=80)]
        public bool Prepayments {
            get {
                return this.PrepaymentsField;
            }
            set {
                this.PrepaymentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=81)]
        public bool Vouchers {
            get {
                return this.VouchersField;
            }
            set {
                this.VouchersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=82)]
        public bool ChangeSIMProfile {
            get {
                return this.ChangeSIMProfileField;
            }
            set {
                this.ChangeSIMProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=83)]
        public bool ImportDevices {
            get {
                return this.ImportDevicesField;
            }
            set {
                this.ImportDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=84)]
        public bool AdvancedSettingsShortcut {
            get {
                return this.AdvancedSettingsShortcutField;
            }
            set {
                this.AdvancedSettingsShortcutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=85)]
        public System.Nullable<int> MinPeriodicalTest {
            get {
                return this.MinPeriodicalTestField;
            }
            set {
                this.MinPeriodicalTestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=86)]
        public string AllowedIPs {
            get {
                return this.AllowedIPsField;
            }
            set {
                this.AllowedIPsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=87)]
        public bool ReportToCMS {
            get {
                return this.ReportToCMSField;
            }
            set {
                this.ReportToCMSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=88)]
        public bool AllowAlarmInjection {
            get {
                return this.AllowAlarmInjectionField;
            }
            set {
                this.AllowAlarmInjectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=89)]
        public bool EditSIMBackupMode {
            get {
                return this.EditSIMBackupModeField;
            }
            set {
                this.EditSIMBackupModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=90)]
        public bool UseDistributorVouchers {
            get {
                return this.UseDistributorVouchersField;
            }
            set {
                this.UseDistributorVouchersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=91)]
        public bool EditHeartbeats {
            get {
                return this.EditHeartbeatsField;
            }
            set {
                this.EditHeartbeatsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=92)]
        public bool SetFailoverMode {
            get {
                return this.SetFailoverModeField;
            }
            set {
                this.SetFailoverModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=93)]
        public bool EditSystemLockout {
            get {
                return this.EditSystemLockoutField;
            }
            set {
                this.EditSystemLockoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=94)]
        public bool AlarmToCommunicator {
            get {
                return this.AlarmToCommunicatorField;
            }
            set {
                this.AlarmToCommunicatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=95)]
        public bool EnableUDLLicenses {
            get {
                return this.EnableUDLLicensesField;
            }
            set {
                this.EnableUDLLicensesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=96)]
        public bool EditSMSBackupMode {
            get {
                return this.EditSMSBackupModeField;
            }
            set {
                this.EditSMSBackupModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=97)]
        public bool MigrateDealerToDealer {
            get {
                return this.MigrateDealerToDealerField;
            }
            set {
                this.MigrateDealerToDealerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=98)]
        public bool AcceptDealersFromOtherCMS {
            get {
                return this.AcceptDealersFromOtherCMSField;
            }
            set {
                this.AcceptDealersFromOtherCMSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=99)]
        public bool EditClientPermissions {
            get {
                return this.EditClientPermissionsField;
            }
            set {
                this.EditClientPermissionsField = value;
            }
        }
    }
}
