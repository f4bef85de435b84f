namespace NordaRex.Common.Administration.BLL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoucherNumberV2Response", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class VoucherNumberV2Response {
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private bool SuccessField;
        
        private VoucherNumberV2Info VoucherNumberInfoField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VoucherNumberV2Info VoucherNumberInfo {
            get {
                return this.VoucherNumberInfoField;
            }
            set {
                this.VoucherNumberInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoucherNumberV2Info", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class VoucherNumberV2Info {
        
        private bool ActivatedField;
        
        private double AmountField;
        
        private string DescriptionField;
        
        private bool InuseField;
        
        private string NumberField;
        
        private int TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Activated {
            get {
                return this.ActivatedField;
            }
            set {
                this.ActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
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
        public bool Inuse {
            get {
                return this.InuseField;
            }
            set {
                this.InuseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceSettingsV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceSettingsV2 {
        
        private string DeviceNameField;
        
        private string IMEIField;
        
        private string SerialNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceName {
            get {
                return this.DeviceNameField;
            }
            set {
                this.DeviceNameField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceSettingsUpdatedV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceSettingsUpdatedV2 {
        
        private bool DeviceNameUpdatedField;
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeviceNameUpdated {
            get {
                return this.DeviceNameUpdatedField;
            }
            set {
                this.DeviceNameUpdatedField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModemTrafficRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ModemTrafficRequest {
        
        private string IMEIField;
        
        private int ReceivedFromDeviceField;
        
        private string SNField;
        
        private int SentToDeviceField;
        
        private string SessionIdField;
        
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
        public int ReceivedFromDevice {
            get {
                return this.ReceivedFromDeviceField;
            }
            set {
                this.ReceivedFromDeviceField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SentToDevice {
            get {
                return this.SentToDeviceField;
            }
            set {
                this.SentToDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                this.SessionIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModemTrafficResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ModemTrafficResponse {
        
        private int ErrorCodeField;
        
        private string ErrorMsgField;
        
        private bool SuccessField;
        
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
        public string ErrorMsg {
            get {
                return this.ErrorMsgField;
            }
            set {
                this.ErrorMsgField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdminPermissionsV2Response", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class AdminPermissionsV2Response {
        
        private AdminPermissionsV2 AdminPermissionsField;
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AdminPermissionsV2 AdminPermissions {
            get {
                return this.AdminPermissionsField;
            }
            set {
                this.AdminPermissionsField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdminPermissionsV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class AdminPermissionsV2 {
        
        private bool AlarmSettingsPermissionField;
        
        private bool AllowDNISField;
        
        private bool AssignToDealerField;
        
        private AvailableCultureV2[] AvailableCulturesField;
        
        private bool CameraSettingsPermissionField;
        
        private bool ChangeSIMProfileField;
        
        private string CultureField;
        
        private bool EditGPRSSettingsField;
        
        private bool EditSOTSiteNoField;
        
        private string EmailField;
        
        private bool EndUserSettingsPermissionField;
        
        private System.Guid IDField;
        
        private bool LANSettingsPermissionField;
        
        private bool PrepaymentsField;
        
        private bool RCAlarmSettingsPermissionField;
        
        private bool ReleaseDevicesField;
        
        private bool RemoteSettingsPermissionField;
        
        private bool ReportToCMSField;
        
        private bool SendATTemplateCommandsField;
        
        private string UserNameField;
        
        private string[] UserRolesField;
        
        private bool VouchersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmSettingsPermission {
            get {
                return this.AlarmSettingsPermissionField;
            }
            set {
                this.AlarmSettingsPermissionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowDNIS {
            get {
                return this.AllowDNISField;
            }
            set {
                this.AllowDNISField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AssignToDealer {
            get {
                return this.AssignToDealerField;
            }
            set {
                this.AssignToDealerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AvailableCultureV2[] AvailableCultures {
            get {
                return this.AvailableCulturesField;
            }
            set {
                this.AvailableCulturesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CameraSettingsPermission {
            get {
                return this.CameraSettingsPermissionField;
            }
            set {
                this.CameraSettingsPermissionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChangeSIMProfile {
            get {
                return this.ChangeSIMProfileField;
            }
            set {
                this.ChangeSIMProfileField = value;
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
        public bool EditGPRSSettings {
            get {
                return this.EditGPRSSettingsField;
            }
            set {
                this.EditGPRSSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditSOTSiteNo {
            get {
                return this.EditSOTSiteNoField;
            }
            set {
                this.EditSOTSiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndUserSettingsPermission {
            get {
                return this.EndUserSettingsPermissionField;
            }
            set {
                this.EndUserSettingsPermissionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LANSettingsPermission {
            get {
                return this.LANSettingsPermissionField;
            }
            set {
                this.LANSettingsPermissionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Prepayments {
            get {
                return this.PrepaymentsField;
            }
            set {
                this.PrepaymentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RCAlarmSettingsPermission {
            get {
                return this.RCAlarmSettingsPermissionField;
            }
            set {
                this.RCAlarmSettingsPermissionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReleaseDevices {
            get {
                return this.ReleaseDevicesField;
            }
            set {
                this.ReleaseDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RemoteSettingsPermission {
            get {
                return this.RemoteSettingsPermissionField;
            }
            set {
                this.RemoteSettingsPermissionField = value;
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
        public bool SendATTemplateCommands {
            get {
                return this.SendATTemplateCommandsField;
            }
            set {
                this.SendATTemplateCommandsField = value;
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
        public string[] UserRoles {
            get {
                return this.UserRolesField;
            }
            set {
                this.UserRolesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Vouchers {
            get {
                return this.VouchersField;
            }
            set {
                this.VouchersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceDashboardDataV2Request", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceDashboardDataV2Request {
        
        private string IMEIField;
        
        private bool LoadDeviceExtSettingsField;
        
        private bool LoadDeviceOnlineSettingsField;
        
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
        public bool LoadDeviceExtSettings {
            get {
                return this.LoadDeviceExtSettingsField;
            }
            set {
                this.LoadDeviceExtSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoadDeviceOnlineSettings {
            get {
                return this.LoadDeviceOnlineSettingsField;
            }
            set {
                this.LoadDeviceOnlineSettingsField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceDashboardDataV2Response", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceDashboardDataV2Response {
        
        private DeviceCommonSettingsV2 DeviceCommonSettingsField;
        
        private DeviceExtSettingsV2 DeviceExtSettingsField;
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private ClientDeviceDataV2Response GeneralDeviceDataField;
        
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceCommonSettingsV2 DeviceCommonSettings {
            get {
                return this.DeviceCommonSettingsField;
            }
            set {
                this.DeviceCommonSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceExtSettingsV2 DeviceExtSettings {
            get {
                return this.DeviceExtSettingsField;
            }
            set {
                this.DeviceExtSettingsField = value;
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
        public ClientDeviceDataV2Response GeneralDeviceData {
            get {
                return this.GeneralDeviceDataField;
            }
            set {
                this.GeneralDeviceDataField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceCommonSettingsV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceCommonSettingsV2 {
        
        private int ActiveChanelField;
        
        private string ActiveSIMSlotField;
        
        private bool ConnectedField;
        
        private string CurrentOpertorNameField;
        
        private bool DeviceOnlineField;
        
        private string DeviceVersionField;
        
        private int GPRSModeField;
        
        private int GPRSMode2Field;
        
        private string GPRSPassField;
        
        private int GPRSStateField;
        
        private string GPRSUserField;
        
        private string GPRS_APNField;
        
        private string GPRS_APN2Field;
        
        private int GSMStateField;
        
        private HardwareSpecification HardwareSpecificationField;
        
        private string LANGatewayField;
        
        private string LANIpField;
        
        private string LANMacField;
        
        private string LANMaskField;
        
        private int LANModeField;
        
        private long LastCommunicationField;
        
        private string Operator12NameField;
        
        private string Operator1NameField;
        
        private string Operator22NameField;
        
        private string Operator2NameField;
        
        private string Operator32NameField;
        
        private string Operator3NameField;
        
        private int PinOrderMaskField;
        
        private string RSSI_BERField;
        
        private int SIMStateField;
        
        private string SignalLevelField;
        
        private string SiteNoField;
        
        private double VoltageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ActiveChanel {
            get {
                return this.ActiveChanelField;
            }
            set {
                this.ActiveChanelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveSIMSlot {
            get {
                return this.ActiveSIMSlotField;
            }
            set {
                this.ActiveSIMSlotField = value;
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
        public string CurrentOpertorName {
            get {
                return this.CurrentOpertorNameField;
            }
            set {
                this.CurrentOpertorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeviceOnline {
            get {
                return this.DeviceOnlineField;
            }
            set {
                this.DeviceOnlineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceVersion {
            get {
                return this.DeviceVersionField;
            }
            set {
                this.DeviceVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GPRSMode {
            get {
                return this.GPRSModeField;
            }
            set {
                this.GPRSModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GPRSMode2 {
            get {
                return this.GPRSMode2Field;
            }
            set {
                this.GPRSMode2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRSPass {
            get {
                return this.GPRSPassField;
            }
            set {
                this.GPRSPassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GPRSState {
            get {
                return this.GPRSStateField;
            }
            set {
                this.GPRSStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRSUser {
            get {
                return this.GPRSUserField;
            }
            set {
                this.GPRSUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRS_APN {
            get {
                return this.GPRS_APNField;
            }
            set {
                this.GPRS_APNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRS_APN2 {
            get {
                return this.GPRS_APN2Field;
            }
            set {
                this.GPRS_APN2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GSMState {
            get {
                return this.GSMStateField;
            }
            set {
                this.GSMStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HardwareSpecification HardwareSpecification {
            get {
                return this.HardwareSpecificationField;
            }
            set {
                this.HardwareSpecificationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LANGateway {
            get {
                return this.LANGatewayField;
            }
            set {
                this.LANGatewayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LANIp {
            get {
                return this.LANIpField;
            }
            set {
                this.LANIpField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LANMac {
            get {
                return this.LANMacField;
            }
            set {
                this.LANMacField = value;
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
        public long LastCommunication {
            get {
                return this.LastCommunicationField;
            }
            set {
                this.LastCommunicationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator12Name {
            get {
                return this.Operator12NameField;
            }
            set {
                this.Operator12NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator1Name {
            get {
                return this.Operator1NameField;
            }
            set {
                this.Operator1NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator22Name {
            get {
                return this.Operator22NameField;
            }
            set {
                this.Operator22NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator2Name {
            get {
                return this.Operator2NameField;
            }
            set {
                this.Operator2NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator32Name {
            get {
                return this.Operator32NameField;
            }
            set {
                this.Operator32NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator3Name {
            get {
                return this.Operator3NameField;
            }
            set {
                this.Operator3NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PinOrderMask {
            get {
                return this.PinOrderMaskField;
            }
            set {
                this.PinOrderMaskField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RSSI_BER {
            get {
                return this.RSSI_BERField;
            }
            set {
                this.RSSI_BERField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SIMState {
            get {
                return this.SIMStateField;
            }
            set {
                this.SIMStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignalLevel {
            get {
                return this.SignalLevelField;
            }
            set {
                this.SignalLevelField = value;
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
        public double Voltage {
            get {
                return this.VoltageField;
            }
            set {
                this.VoltageField = value;
            }
        }
    }
}
