namespace NordaRex.Common.Administration.BLL {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceExtSettingsV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DeviceExtSettingsV2 {
        
        private float BatteryCriticalThresholdVoltageField;
        
        private float BatteryThresholdVoltageField;
        
        private int CMSReleaseStateField;
        
        private long CMSReleaseTimeField;
        
        private int CMSReleaseTypeField;
        
        private CMSSettingsV2 CMSSettingsField;
        
        private string CamerasInfoField;
        
        private int ChannelTypesField;
        
        private DealerSettingsV2 DealerSettingsField;
        
        private bool EnableNotificationsField;
        
        private string EndUserNamesField;
        
        private string GPRSAdemcoUrlField;
        
        private string GPRSSettingsField;
        
        private string GPRSUrlField;
        
        private string LANIPField;
        
        private string LANMACField;
        
        private string LANMaskField;
        
        private int LANModeField;
        
        private float MainPowerThresholdField;
        
        private string PINsField;
        
        private long PrepayEndDateField;
        
        private string RCAlarmInfoField;
        
        private string SMSModePinsField;

        private bool UsedInMobileAppsField;

        private long UsedInMobileAppsDateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public float BatteryCriticalThresholdVoltage {
            get {
                return this.BatteryCriticalThresholdVoltageField;
            }
            set {
                this.BatteryCriticalThresholdVoltageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public float BatteryThresholdVoltage {
            get {
                return this.BatteryThresholdVoltageField;
            }
            set {
                this.BatteryThresholdVoltageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CMSReleaseState {
            get {
                return this.CMSReleaseStateField;
            }
            set {
                this.CMSReleaseStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CMSReleaseTime {
            get {
                return this.CMSReleaseTimeField;
            }
            set {
                this.CMSReleaseTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CMSReleaseType {
            get {
                return this.CMSReleaseTypeField;
            }
            set {
                this.CMSReleaseTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CMSSettingsV2 CMSSettings {
            get {
                return this.CMSSettingsField;
            }
            set {
                this.CMSSettingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CamerasInfo {
            get {
                return this.CamerasInfoField;
            }
            set {
                this.CamerasInfoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChannelTypes {
            get {
                return this.ChannelTypesField;
            }
            set {
                this.ChannelTypesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DealerSettingsV2 DealerSettings {
            get {
                return this.DealerSettingsField;
            }
            set {
                this.DealerSettingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableNotifications {
            get {
                return this.EnableNotificationsField;
            }
            set {
                this.EnableNotificationsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndUserNames {
            get {
                return this.EndUserNamesField;
            }
            set {
                this.EndUserNamesField = value;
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
        public string GPRSSettings {
            get {
                return this.GPRSSettingsField;
            }
            set {
                this.GPRSSettingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRSUrl {
            get {
                return this.GPRSUrlField;
            }
            set {
                this.GPRSUrlField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LANIP {
            get {
                return this.LANIPField;
            }
            set {
                this.LANIPField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LANMAC {
            get {
                return this.LANMACField;
            }
            set {
                this.LANMACField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LANMask {
            get {
                return this.LANMaskField;
            }
            set {
                this.LANMaskField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LANMode {
            get {
                return this.LANModeField;
            }
            set {
                this.LANModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public float MainPowerThreshold {
            get {
                return this.MainPowerThresholdField;
            }
            set {
                this.MainPowerThresholdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PINs {
            get {
                return this.PINsField;
            }
            set {
                this.PINsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PrepayEndDate {
            get {
                return this.PrepayEndDateField;
            }
            set {
                this.PrepayEndDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RCAlarmInfo {
            get {
                return this.RCAlarmInfoField;
            }
            set {
                this.RCAlarmInfoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMSModePins {
            get {
                return this.SMSModePinsField;
            }
            set {
                this.SMSModePinsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsedInMobileApps {
            get {
                return this.UsedInMobileAppsField;
            }
            set {
                this.UsedInMobileAppsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UsedInMobileAppsDate {
            get {
                return this.UsedInMobileAppsDateField;
            }
            set {
                this.UsedInMobileAppsDateField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CMSSettingsV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CMSSettingsV2 {

        private string AccountNo1ComposedField;

        private string AccountNoComposedField;

        private string CMSRedirectionField;

        private bool CloudUserField;

        private string CloudUserNameField;

        private bool DNISChannelEnabledField;

        private bool DNISEnabledField;

        private long DealerOnlineDateField;

        private bool DynamicRedirectionField;

        private bool KeepDTMFSiteNoField;

        private string RRLLLField;

        private bool ReportToCMSField;

        private bool SaveDTMFSiteNoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNo1Composed {
            get {
                return this.AccountNo1ComposedField;
            }
            set {
                this.AccountNo1ComposedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNoComposed {
            get {
                return this.AccountNoComposedField;
            }
            set {
                this.AccountNoComposedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMSRedirection {
            get {
                return this.CMSRedirectionField;
            }
            set {
                this.CMSRedirectionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CloudUser {
            get {
                return this.CloudUserField;
            }
            set {
                this.CloudUserField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CloudUserName {
            get {
                return this.CloudUserNameField;
            }
            set {
                this.CloudUserNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DNISChannelEnabled {
            get {
                return this.DNISChannelEnabledField;
            }
            set {
                this.DNISChannelEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DNISEnabled {
            get {
                return this.DNISEnabledField;
            }
            set {
                this.DNISEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DealerOnlineDate {
            get {
                return this.DealerOnlineDateField;
            }
            set {
                this.DealerOnlineDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DynamicRedirection {
            get {
                return this.DynamicRedirectionField;
            }
            set {
                this.DynamicRedirectionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KeepDTMFSiteNo {
            get {
                return this.KeepDTMFSiteNoField;
            }
            set {
                this.KeepDTMFSiteNoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RRLLL {
            get {
                return this.RRLLLField;
            }
            set {
                this.RRLLLField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportToCMS {
            get {
                return this.ReportToCMSField;
            }
            set {
                this.ReportToCMSField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaveDTMFSiteNo {
            get {
                return this.SaveDTMFSiteNoField;
            }
            set {
                this.SaveDTMFSiteNoField = value;
            }
        }
    }



    [System.Runtime.Serialization.DataContractAttribute(Name = "SOTDeviceSettingsRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SOTDeviceSettingsRequest
    {
        private string IMEIField;
        private bool LoadOnlineField;
        private string SerialNumberField;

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
        public bool LoadOnline
        {
            get
            {
                return this.LoadOnlineField;
            }
            set
            {
                this.LoadOnlineField = value;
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
    }


    [System.Runtime.Serialization.DataContractAttribute(Name = "SOTDeviceSettingsV2Response", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SOTDeviceSettingsV2Response
    {
        private int ErrorCodeField;
        private string ErrorStringField;
        private SOTDeviceSettingsV2 SOTDeviceSettingsField;
        private bool SuccessField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode
        {
            get
            {
                return this.ErrorCodeField;
            }
            set
            {
                this.ErrorCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString
        {
            get
            {
                return this.ErrorStringField;
            }
            set
            {
                this.ErrorStringField = value;
            }
        }

 
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SOTDeviceSettingsV2 SOTDeviceSettings
        {
            get
            {
                return this.SOTDeviceSettingsField;
            }
            set
            {
                this.SOTDeviceSettingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success
        {
            get
            {
                return this.SuccessField;
            }
            set
            {
                this.SuccessField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "SOTDeviceSettingsV2", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SOTDeviceSettingsV2
    {
        private string AdemcoServerField;
        private int AlarmProtocolField;
        private bool ApplyOnlineField;
        private bool ConnectedField;
        private string ControllerNameField;
        private bool? DTMFInputStateSupportedField;
        private DeviceCOMV2[] DeviceCOMsField;
        private DeviceOutPinV2[] DeviceOutPinsField;
        private DevicePinV2[] DevicePinsField;
        private EventTypeV2[] EventTypesField;
        private bool? KeepDTMFSiteNoField;
        private bool? KeyswitchesAllowedField;
        private KeyswitchSettingsV2[] KeyswitchesSettingsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdemcoServer
        {
            get
            {
                return this.AdemcoServerField;
            }
            set
            {
                this.AdemcoServerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AlarmProtocol
        {
            get
            {
                return this.AlarmProtocolField;
            }
            set
            {
                this.AlarmProtocolField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyOnline
        {
            get
            {
                return this.ApplyOnlineField;
            }
            set
            {
                this.ApplyOnlineField = value;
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
        public bool? DTMFInputStateSupported
        {
            get
            {
                return this.DTMFInputStateSupportedField;
            }
            set
            {
                this.DTMFInputStateSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceCOMV2[] DeviceCOMs
        {
            get
            {
                return this.DeviceCOMsField;
            }
            set
            {
                this.DeviceCOMsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceOutPinV2[] DeviceOutPins
        {
            get
            {
                return this.DeviceOutPinsField;
            }
            set
            {
                this.DeviceOutPinsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DevicePinV2[] DevicePins
        {
            get
            {
                return this.DevicePinsField;
            }
            set
            {
                this.DevicePinsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventTypeV2[] EventTypes
        {
            get
            {
                return this.EventTypesField;
            }
            set
            {
                this.EventTypesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? KeepDTMFSiteNo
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
        public bool? KeyswitchesAllowed
        {
            get
            {
                return this.KeyswitchesAllowedField;
            }
            set
            {
                this.KeyswitchesAllowedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KeyswitchSettingsV2[] KeyswitchesSettings
        {
            get
            {
                return this.KeyswitchesSettingsField;
            }
            set
            {
                this.KeyswitchesSettingsField = value;
            }
        }

        private bool SaveDTMFSiteNoField;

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

        private string SiteNoField;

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

        private string SiteNo1Field;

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

        private string SiteNo2Field;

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

        private string SiteNo3Field;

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

        private string SiteNo4Field;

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
    }


    [System.Runtime.Serialization.DataContractAttribute(Name="DealerSettingsV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DealerSettingsV2 {
        
        private string codeField;
        
        private string codeExtField;
        
        private string dNISField;
        
        private string dNIS1Field;
        
        private int iDField;
        
        private string nameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodeExt {
            get {
                return this.codeExtField;
            }
            set {
                this.codeExtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNIS {
            get {
                return this.dNISField;
            }
            set {
                this.dNISField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNIS1 {
            get {
                return this.dNIS1Field;
            }
            set {
                this.dNIS1Field = value;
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
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceCOMV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DeviceCOMV2 {
        
        private int? COMEventField;
        
        private int COMLabelField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? COMEvent {
            get {
                return this.COMEventField;
            }
            set {
                this.COMEventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int COMLabel {
            get {
                return this.COMLabelField;
            }
            set {
                this.COMLabelField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceOutPinV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceOutPinV2 {
        
        private int DevicePINField;
        
        private bool DisabledField;
        
        private bool LatchedOutputField;
        
        private int MillisecondsField;
        
        private string OFFCodeField;
        
        private string ONCodeField;
        
        private int OutIdxField;
        
        private string OutPinLabelField;
        
        private string PeripheralNameField;
        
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
        public bool Disabled {
            get {
                return this.DisabledField;
            }
            set {
                this.DisabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LatchedOutput {
            get {
                return this.LatchedOutputField;
            }
            set {
                this.LatchedOutputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Milliseconds {
            get {
                return this.MillisecondsField;
            }
            set {
                this.MillisecondsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OFFCode {
            get {
                return this.OFFCodeField;
            }
            set {
                this.OFFCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ONCode {
            get {
                return this.ONCodeField;
            }
            set {
                this.ONCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OutIdx {
            get {
                return this.OutIdxField;
            }
            set {
                this.OutIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutPinLabel {
            get {
                return this.OutPinLabelField;
            }
            set {
                this.OutPinLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PeripheralName {
            get {
                return this.PeripheralNameField;
            }
            set {
                this.PeripheralNameField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicePinV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DevicePinV2 {
        
        private int DevicePINField;
        
        private bool DisabledField;
        
        private int IdxField;
        
        private string LabelField;
        
        private string OFFCodeField;
        
        private string ONCodeField;
        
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
        public bool Disabled {
            get {
                return this.DisabledField;
            }
            set {
                this.DisabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Idx {
            get {
                return this.IdxField;
            }
            set {
                this.IdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label {
            get {
                return this.LabelField;
            }
            set {
                this.LabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OFFCode {
            get {
                return this.OFFCodeField;
            }
            set {
                this.OFFCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ONCode {
            get {
                return this.ONCodeField;
            }
            set {
                this.ONCodeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventTypeV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class EventTypeV2 {
        
        private bool EditFromMobileAppField;
        
        private string EventNameField;
        
        private int IdField;
        
        private int SField;
        
        private bool SaveDTMFSiteNoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditFromMobileApp {
            get {
                return this.EditFromMobileAppField;
            }
            set {
                this.EditFromMobileAppField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventName {
            get {
                return this.EventNameField;
            }
            set {
                this.EventNameField = value;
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
        public int S {
            get {
                return this.SField;
            }
            set {
                this.SField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaveDTMFSiteNo {
            get {
                return this.SaveDTMFSiteNoField;
            }
            set {
                this.SaveDTMFSiteNoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KeyswitchSettingsV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class KeyswitchSettingsV2 {
        
        private bool? KeyswitchDTMFStateInField;
        
        private int KeyswitchDevicePINField;
        
        private int KeyswitchIntlField;
        
        private int KeyswitchLevelField;
        
        private int? KeyswitchModeField;
        
        private string KeyswitchNameField;
        
        private int KeyswitchOutIdxField;
        
        private int KeyswitchPartitionField;
        
        private int KeyswitchStateInField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? KeyswitchDTMFStateIn {
            get {
                return this.KeyswitchDTMFStateInField;
            }
            set {
                this.KeyswitchDTMFStateInField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KeyswitchDevicePIN {
            get {
                return this.KeyswitchDevicePINField;
            }
            set {
                this.KeyswitchDevicePINField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KeyswitchIntl {
            get {
                return this.KeyswitchIntlField;
            }
            set {
                this.KeyswitchIntlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KeyswitchLevel {
            get {
                return this.KeyswitchLevelField;
            }
            set {
                this.KeyswitchLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? KeyswitchMode {
            get {
                return this.KeyswitchModeField;
            }
            set {
                this.KeyswitchModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyswitchName {
            get {
                return this.KeyswitchNameField;
            }
            set {
                this.KeyswitchNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KeyswitchOutIdx {
            get {
                return this.KeyswitchOutIdxField;
            }
            set {
                this.KeyswitchOutIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KeyswitchPartition {
            get {
                return this.KeyswitchPartitionField;
            }
            set {
                this.KeyswitchPartitionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KeyswitchStateIn {
            get {
                return this.KeyswitchStateInField;
            }
            set {
                this.KeyswitchStateInField = value;
            }
        }
    }
}
