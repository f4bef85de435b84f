namespace NordaRex.Common.Administration.BLL
{
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GeneralDeviceData", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class GeneralDeviceData
    {
        
        private bool AllowRemotePermissionsField;
        
        private string BackupCardNoField;
        
        private string BackupCardPIN1Field;
        
        private string BackupPhoneNoField;
        
        private System.Nullable<System.DateTime> BackupSimCardVerificationTimeField;
        
        private string CardNoField;
        
        private string CardPIN1Field;
        
        private NordaRex.Common.Administration.BLL.ChannelTypesEnum ChannelTypesEnumField;
        
        private int ChannelTypesMaskField;
        
        private string ClientNameField;
        
        private bool ConnectedField;
        
        private string ConnectedEndpointUrlsField;
        
        private string ConnectedProxyUrlsField;
        
        private System.DateTime ConnectedSinceField;
        
        private bool ControlExternalDevicesField;
        
        private int ControllerClientIDField;
        
        private string ControllerNameField;
        
        private bool DefaultSIMActiveField;
        
        private string DescriptionField;
        
        private string DisconnectServersField;
        
        private int DisconnectionsField;
        
        private bool FailoverField;
        
        private string FirmwareField;
        
        private string GPRSAdemcoUrlField;
        
        private string HSCodeField;

        private bool HasCameraField;
        
        private string IMEIField;
        
        private string KeybusModeField;
        
        private System.Nullable<System.DateTime> LastActivationField;
        
        private System.DateTime LastCommunicationField;
        
        private System.Nullable<System.DateTime> LastMigrationField;
        
        private string LastOperatorCodeField;
        
        private string LastResponseField;
        
        private System.DateTime LastResponseTimeField;
        
        private System.DateTime LastRestartField;
        
        private string LastSignalLevelField;
        
        private System.DateTime LastSignalLevelDateField;
        
        private string MIDLetVersionField;
        
        private NordaRex.Communication.Metadata.PINVerificationEnum PINVerificationField;
        
        private bool PairedRequiredField;
        
        private System.Nullable<bool> PanicButtonInMobileField;
        
        private string PhoneNoField;
        
        private bool PrepaymentField;
        
        private System.Nullable<System.DateTime> PrepaymentExpirationDateField;
        
        private System.Nullable<int> PrepaymentNotifyDaysField;
        
        private string RestartReasonField;
        
        private int RestartsField;
        
        private int SOrderField;
        
        private string SerialNumberField;
        
        private System.DateTime SimCardVerificationTimeField;
        
        private string SiteNoField;
        
        private string SiteNo1Field;
        
        private string SiteNo2Field;
        
        private string SiteNo3Field;
        
        private string SiteNo4Field;
        
        private string StateField;
        
        private NordaRex.Infrastructure.Administration.DAL.ConfigRequestState SyncStateField;

        private System.Nullable<int> SystemMessagesCountAllField;
        
        private System.Nullable<int> SystemMessagesCountDeletedField;
        
        private System.Nullable<int> SystemMessagesCountNewField;
        
        private string SystemNoField;
        
        private string TimeZoneIDField;
        
        private NordaRex.Common.Administration.BLL.SOTEventTypes sotEventTypesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowRemotePermissions
        {
            get
            {
                return this.AllowRemotePermissionsField;
            }
            set
            {
                this.AllowRemotePermissionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupCardNo
        {
            get
            {
                return this.BackupCardNoField;
            }
            set
            {
                this.BackupCardNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupCardPIN1
        {
            get
            {
                return this.BackupCardPIN1Field;
            }
            set
            {
                this.BackupCardPIN1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupPhoneNo
        {
            get
            {
                return this.BackupPhoneNoField;
            }
            set
            {
                this.BackupPhoneNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BackupSimCardVerificationTime
        {
            get
            {
                return this.BackupSimCardVerificationTimeField;
            }
            set
            {
                this.BackupSimCardVerificationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardNo
        {
            get
            {
                return this.CardNoField;
            }
            set
            {
                this.CardNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardPIN1
        {
            get
            {
                return this.CardPIN1Field;
            }
            set
            {
                this.CardPIN1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ChannelTypesEnum ChannelTypesEnum
        {
            get
            {
                return this.ChannelTypesEnumField;
            }
            set
            {
                this.ChannelTypesEnumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChannelTypesMask
        {
            get
            {
                return this.ChannelTypesMaskField;
            }
            set
            {
                this.ChannelTypesMaskField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName
        {
            get
            {
                return this.ClientNameField;
            }
            set
            {
                this.ClientNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Connected
        {
            get
            {
                return this.ConnectedField;
            }
            set
            {
                this.ConnectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectedEndpointUrls
        {
            get
            {
                return this.ConnectedEndpointUrlsField;
            }
            set
            {
                this.ConnectedEndpointUrlsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectedProxyUrls
        {
            get
            {
                return this.ConnectedProxyUrlsField;
            }
            set
            {
                this.ConnectedProxyUrlsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ConnectedSince
        {
            get
            {
                return this.ConnectedSinceField;
            }
            set
            {
                this.ConnectedSinceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ControlExternalDevices
        {
            get
            {
                return this.ControlExternalDevicesField;
            }
            set
            {
                this.ControlExternalDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ControllerClientID
        {
            get
            {
                return this.ControllerClientIDField;
            }
            set
            {
                this.ControllerClientIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ControllerName
        {
            get
            {
                return this.ControllerNameField;
            }
            set
            {
                this.ControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultSIMActive
        {
            get
            {
                return this.DefaultSIMActiveField;
            }
            set
            {
                this.DefaultSIMActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisconnectServers
        {
            get
            {
                return this.DisconnectServersField;
            }
            set
            {
                this.DisconnectServersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Disconnections
        {
            get
            {
                return this.DisconnectionsField;
            }
            set
            {
                this.DisconnectionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Failover
        {
            get
            {
                return this.FailoverField;
            }
            set
            {
                this.FailoverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Firmware
        {
            get
            {
                return this.FirmwareField;
            }
            set
            {
                this.FirmwareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRSAdemcoUrl
        {
            get
            {
                return this.GPRSAdemcoUrlField;
            }
            set
            {
                this.GPRSAdemcoUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HSCode
        {
            get
            {
                return this.HSCodeField;
            }
            set
            {
                this.HSCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasCamera
        {
            get
            {
                return this.HasCameraField;
            }
            set
            {
                this.HasCameraField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI
        {
            get
            {
                return this.IMEIField;
            }
            set
            {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeybusMode
        {
            get
            {
                return this.KeybusModeField;
            }
            set
            {
                this.KeybusModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastActivation
        {
            get
            {
                return this.LastActivationField;
            }
            set
            {
                this.LastActivationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastCommunication
        {
            get
            {
                return this.LastCommunicationField;
            }
            set
            {
                this.LastCommunicationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastMigration
        {
            get
            {
                return this.LastMigrationField;
            }
            set
            {
                this.LastMigrationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastOperatorCode
        {
            get
            {
                return this.LastOperatorCodeField;
            }
            set
            {
                this.LastOperatorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastResponse
        {
            get
            {
                return this.LastResponseField;
            }
            set
            {
                this.LastResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastResponseTime
        {
            get
            {
                return this.LastResponseTimeField;
            }
            set
            {
                this.LastResponseTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastRestart
        {
            get
            {
                return this.LastRestartField;
            }
            set
            {
                this.LastRestartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastSignalLevel
        {
            get
            {
                return this.LastSignalLevelField;
            }
            set
            {
                this.LastSignalLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastSignalLevelDate
        {
            get
            {
                return this.LastSignalLevelDateField;
            }
            set
            {
                this.LastSignalLevelDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MIDLetVersion
        {
            get
            {
                return this.MIDLetVersionField;
            }
            set
            {
                this.MIDLetVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Communication.Metadata.PINVerificationEnum PINVerification
        {
            get
            {
                return this.PINVerificationField;
            }
            set
            {
                this.PINVerificationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PairedRequired
        {
            get
            {
                return this.PairedRequiredField;
            }
            set
            {
                this.PairedRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PanicButtonInMobile
        {
            get
            {
                return this.PanicButtonInMobileField;
            }
            set
            {
                this.PanicButtonInMobileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNo
        {
            get
            {
                return this.PhoneNoField;
            }
            set
            {
                this.PhoneNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Prepayment
        {
            get
            {
                return this.PrepaymentField;
            }
            set
            {
                this.PrepaymentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PrepaymentExpirationDate
        {
            get
            {
                return this.PrepaymentExpirationDateField;
            }
            set
            {
                this.PrepaymentExpirationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PrepaymentNotifyDays
        {
            get
            {
                return this.PrepaymentNotifyDaysField;
            }
            set
            {
                this.PrepaymentNotifyDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RestartReason
        {
            get
            {
                return this.RestartReasonField;
            }
            set
            {
                this.RestartReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Restarts
        {
            get
            {
                return this.RestartsField;
            }
            set
            {
                this.RestartsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SOrder
        {
            get
            {
                return this.SOrderField;
            }
            set
            {
                this.SOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber
        {
            get
            {
                return this.SerialNumberField;
            }
            set
            {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SimCardVerificationTime
        {
            get
            {
                return this.SimCardVerificationTimeField;
            }
            set
            {
                this.SimCardVerificationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo
        {
            get
            {
                return this.SiteNoField;
            }
            set
            {
                this.SiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo1
        {
            get
            {
                return this.SiteNo1Field;
            }
            set
            {
                this.SiteNo1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo2
        {
            get
            {
                return this.SiteNo2Field;
            }
            set
            {
                this.SiteNo2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo3
        {
            get
            {
                return this.SiteNo3Field;
            }
            set
            {
                this.SiteNo3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo4
        {
            get
            {
                return this.SiteNo4Field;
            }
            set
            {
                this.SiteNo4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State
        {
            get
            {
                return this.StateField;
            }
            set
            {
                this.StateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Infrastructure.Administration.DAL.ConfigRequestState SyncState
        {
            get
            {
                return this.SyncStateField;
            }
            set
            {
                this.SyncStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SystemMessagesCountAll
        {
            get
            {
                return this.SystemMessagesCountAllField;
            }
            set
            {
                this.SystemMessagesCountAllField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SystemMessagesCountDeleted
        {
            get
            {
                return this.SystemMessagesCountDeletedField;
            }
            set
            {
                this.SystemMessagesCountDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SystemMessagesCountNew
        {
            get
            {
                return this.SystemMessagesCountNewField;
            }
            set
            {
                this.SystemMessagesCountNewField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemNo
        {
            get
            {
                return this.SystemNoField;
            }
            set
            {
                this.SystemNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeZoneID
        {
            get
            {
                return this.TimeZoneIDField;
            }
            set
            {
                this.TimeZoneIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.SOTEventTypes sotEventTypes
        {
            get
            {
                return this.sotEventTypesField;
            }
            set
            {
                this.sotEventTypesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CMSSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class CMSSettings
    {
        
        private string AccountNo1ComposedField;
        
        private string AccountNoComposedField;
        
        private string CMSRedirectionField;
        
        private bool CloudUserField;
        
        private string CloudUserNameField;
        
        private bool DNISChannelEnabledField;
        
        private bool DNISEnabledField;
        
        private System.Nullable<System.DateTime> DealerOnlineDateField;
        
        private bool DynamicRedirectionField;
        
        private bool KeepDTMFSiteNoField;
        
        private string RRLLLField;
        
        private bool ReportToCMSField;
        
        private bool SaveDTMFSiteNoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNo1Composed
        {
            get
            {
                return this.AccountNo1ComposedField;
            }
            set
            {
                this.AccountNo1ComposedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNoComposed
        {
            get
            {
                return this.AccountNoComposedField;
            }
            set
            {
                this.AccountNoComposedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMSRedirection
        {
            get
            {
                return this.CMSRedirectionField;
            }
            set
            {
                this.CMSRedirectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CloudUser
        {
            get
            {
                return this.CloudUserField;
            }
            set
            {
                this.CloudUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CloudUserName
        {
            get
            {
                return this.CloudUserNameField;
            }
            set
            {
                this.CloudUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DNISChannelEnabled
        {
            get
            {
                return this.DNISChannelEnabledField;
            }
            set
            {
                this.DNISChannelEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DNISEnabled
        {
            get
            {
                return this.DNISEnabledField;
            }
            set
            {
                this.DNISEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DealerOnlineDate
        {
            get
            {
                return this.DealerOnlineDateField;
            }
            set
            {
                this.DealerOnlineDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DynamicRedirection
        {
            get
            {
                return this.DynamicRedirectionField;
            }
            set
            {
                this.DynamicRedirectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KeepDTMFSiteNo
        {
            get
            {
                return this.KeepDTMFSiteNoField;
            }
            set
            {
                this.KeepDTMFSiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RRLLL
        {
            get
            {
                return this.RRLLLField;
            }
            set
            {
                this.RRLLLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportToCMS
        {
            get
            {
                return this.ReportToCMSField;
            }
            set
            {
                this.ReportToCMSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaveDTMFSiteNo
        {
            get
            {
                return this.SaveDTMFSiteNoField;
            }
            set
            {
                this.SaveDTMFSiteNoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientPermissions", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ClientPermissions
    {
        
        private bool AllowDNISField;
        
        private bool AssignToDealerField;
        
        private bool ChangeSIMProfileField;
        
        private bool EditCameraPropertiesField;
        
        private bool EditEndUsersField;
        
        private bool EditGPRSSettingsField;
        
        private bool EditRCAlarmPropertiesField;
        
        private bool EditSOTDeviceSettingsField;
        
        private bool EditSOTSiteNoField;
        
        private bool PrepaymentsField;
        
        private bool ReleaseDevicesField;
        
        private bool ReportToCMSField;
        
        private bool VouchersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowDNIS
        {
            get
            {
                return this.AllowDNISField;
            }
            set
            {
                this.AllowDNISField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AssignToDealer
        {
            get
            {
                return this.AssignToDealerField;
            }
            set
            {
                this.AssignToDealerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChangeSIMProfile
        {
            get
            {
                return this.ChangeSIMProfileField;
            }
            set
            {
                this.ChangeSIMProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditCameraProperties
        {
            get
            {
                return this.EditCameraPropertiesField;
            }
            set
            {
                this.EditCameraPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditEndUsers
        {
            get
            {
                return this.EditEndUsersField;
            }
            set
            {
                this.EditEndUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditGPRSSettings
        {
            get
            {
                return this.EditGPRSSettingsField;
            }
            set
            {
                this.EditGPRSSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditRCAlarmProperties
        {
            get
            {
                return this.EditRCAlarmPropertiesField;
            }
            set
            {
                this.EditRCAlarmPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditSOTDeviceSettings
        {
            get
            {
                return this.EditSOTDeviceSettingsField;
            }
            set
            {
                this.EditSOTDeviceSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditSOTSiteNo
        {
            get
            {
                return this.EditSOTSiteNoField;
            }
            set
            {
                this.EditSOTSiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Prepayments
        {
            get
            {
                return this.PrepaymentsField;
            }
            set
            {
                this.PrepaymentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReleaseDevices
        {
            get
            {
                return this.ReleaseDevicesField;
            }
            set
            {
                this.ReleaseDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportToCMS
        {
            get
            {
                return this.ReportToCMSField;
            }
            set
            {
                this.ReportToCMSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Vouchers
        {
            get
            {
                return this.VouchersField;
            }
            set
            {
                this.VouchersField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DealerSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DealerSettings
    {
        
        private string CodeField;
        
        private string CodeExtField;

        private string DNISField;
        
        private string DNIS1Field;
        
        private int IDField;
        
        private string NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code
        {
            get
            {
                return this.CodeField;
            }
            set
            {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodeExt
        {
            get
            {
                return this.CodeExtField;
            }
            set
            {
                this.CodeExtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNIS
        {
            get
            {
                return this.DNISField;
            }
            set
            {
                this.DNISField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNIS1
        {
            get
            {
                return this.DNIS1Field;
            }
            set
            {
                this.DNIS1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
    }
}
