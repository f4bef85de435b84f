namespace NordaRex.Common.Administration.BLL {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOTDeviceSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class SOTDeviceSettings {

        private string AdemcoServerField;

        private AlarmProtocolEnum AlarmProtocolField;

        private bool ApplyOnlineField;

        private bool ConnectedField;

        private string ControllerNameField;

        private System.Nullable<bool> DTMFInputStateSupportedField;

        private DeviceCOM[] DeviceCOMsField;

        private DeviceOutPin[] DeviceOutPinsField;

        private DevicePin[] DevicePinsField;

        private NordaRex.Communication.Metadata.EventType[] EventTypesField;

        private string[] GPRSAdemcoSelectedServersField;

        private string[] GPRSSelectedServersField;

        private string GPRSServerField;

        private string[] GPRSServersField;

        private NordaRex.Infrastructure.Administration.DAL.GPRSKeyValue[] GPRSServersDictField;

        private System.Nullable<bool> KeepDTMFSiteNoField;

        private System.Nullable<bool> KeyswitchesAllowedField;

        private KeyswitchSettings[] KeyswitchesSettingsField;

        private bool SaveDTMFSiteNoField;

        private string SiteNoField;

        private string SiteNo1Field;

        private string SiteNo2Field;

        private string SiteNo3Field;

        private string SiteNo4Field;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdemcoServer {
            get {
                return this.AdemcoServerField;
            }
            set {
                this.AdemcoServerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmProtocolEnum AlarmProtocol {
            get {
                return this.AlarmProtocolField;
            }
            set {
                this.AlarmProtocolField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyOnline {
            get {
                return this.ApplyOnlineField;
            }
            set {
                this.ApplyOnlineField = value;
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
        public string ControllerName {
            get {
                return this.ControllerNameField;
            }
            set {
                this.ControllerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DTMFInputStateSupported {
            get {
                return this.DTMFInputStateSupportedField;
            }
            set {
                this.DTMFInputStateSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceCOM[] DeviceCOMs {
            get {
                return this.DeviceCOMsField;
            }
            set {
                this.DeviceCOMsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceOutPin[] DeviceOutPins {
            get {
                return this.DeviceOutPinsField;
            }
            set {
                this.DeviceOutPinsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DevicePin[] DevicePins {
            get {
                return this.DevicePinsField;
            }
            set {
                this.DevicePinsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Communication.Metadata.EventType[] EventTypes {
            get {
                return this.EventTypesField;
            }
            set {
                this.EventTypesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] GPRSAdemcoSelectedServers {
            get {
                return this.GPRSAdemcoSelectedServersField;
            }
            set {
                this.GPRSAdemcoSelectedServersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] GPRSSelectedServers {
            get {
                return this.GPRSSelectedServersField;
            }
            set {
                this.GPRSSelectedServersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRSServer {
            get {
                return this.GPRSServerField;
            }
            set {
                this.GPRSServerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] GPRSServers {
            get {
                return this.GPRSServersField;
            }
            set {
                this.GPRSServersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Infrastructure.Administration.DAL.GPRSKeyValue[] GPRSServersDict {
            get {
                return this.GPRSServersDictField;
            }
            set {
                this.GPRSServersDictField = value;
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
        public System.Nullable<bool> KeyswitchesAllowed {
            get {
                return this.KeyswitchesAllowedField;
            }
            set {
                this.KeyswitchesAllowedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KeyswitchSettings[] KeyswitchesSettings {
            get {
                return this.KeyswitchesSettingsField;
            }
            set {
                this.KeyswitchesSettingsField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceCOM", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceCOM {
        
        private System.Nullable<int> COMBaudRateField;
        
        private System.Nullable<int> COMEventField;
        
        private COMLabelEnum COMLabelField;
        
        private string COMModeField;
        
        private string COMUDL1Field;
        
        private string COMUDL2Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> COMBaudRate {
            get {
                return this.COMBaudRateField;
            }
            set {
                this.COMBaudRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> COMEvent {
            get {
                return this.COMEventField;
            }
            set {
                this.COMEventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public COMLabelEnum COMLabel {
            get {
                return this.COMLabelField;
            }
            set {
                this.COMLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COMMode {
            get {
                return this.COMModeField;
            }
            set {
                this.COMModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COMUDL1 {
            get {
                return this.COMUDL1Field;
            }
            set {
                this.COMUDL1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COMUDL2 {
            get {
                return this.COMUDL2Field;
            }
            set {
                this.COMUDL2Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceOutPin", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceOutPin {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicePin", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DevicePin {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KeyswitchSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class KeyswitchSettings {
        
        private System.Nullable<bool> KeyswitchDTMFStateInField;
        
        private int KeyswitchDevicePINField;
        
        private int KeyswitchIntlField;
        
        private int KeyswitchLevelField;
        
        private System.Nullable<int> KeyswitchModeField;
        
        private string KeyswitchNameField;
        
        private int KeyswitchOutIdxField;
        
        private int KeyswitchPartitionField;
        
        private int KeyswitchStateInField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> KeyswitchDTMFStateIn {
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
        public System.Nullable<int> KeyswitchMode {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DeviceSettings", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceSettings
    {

        private string DeviceNameField;

        private string IMEIField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceName
        {
            get
            {
                return this.DeviceNameField;
            }
            set
            {
                this.DeviceNameField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DeviceSettingsUpdated", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceSettingsUpdated
    {

        private bool DeviceNameUpdatedField;

        private ResponseStateEnum ResponseStateField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeviceNameUpdated
        {
            get
            {
                return this.DeviceNameUpdatedField;
            }
            set
            {
                this.DeviceNameUpdatedField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState
        {
            get
            {
                return this.ResponseStateField;
            }
            set
            {
                this.ResponseStateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ValidUserRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ValidUserRequest
    {

        private bool HAAuthenticationField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HAAuthentication
        {
            get
            {
                return this.HAAuthenticationField;
            }
            set
            {
                this.HAAuthenticationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ValidUserResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ValidUserResponse
    {

        private ResponseStateEnum ResponseStateField;

        private string SystemSettingsVersionField;

        private bool ValidAuthenticationField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState
        {
            get
            {
                return this.ResponseStateField;
            }
            set
            {
                this.ResponseStateField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemSettingsVersion
        {
            get
            {
                return this.SystemSettingsVersionField;
            }
            set
            {
                this.SystemSettingsVersionField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValidAuthentication
        {
            get
            {
                return this.ValidAuthenticationField;
            }
            set
            {
                this.ValidAuthenticationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "AdminUserSettingsResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class AdminUserSettingsResponse
    {

        private HomeAutomation.DB.LINQ.AvailableCulture[] AvailableCulturesField;

        private string CultureField;

        private string EMailField;

        private bool IsApprovedField;

        private bool IsLockedOutField;

        private NordaRex.Infrastructure.Administration.DAL.Client LoginClientField;

        private ResponseStateEnum ResponseStateField;

        private System.Guid UserGuidField;

        private string UserNameField;

        private string[] UserRolesField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.AvailableCulture[] AvailableCultures
        {
            get
            {
                return this.AvailableCulturesField;
            }
            set
            {
                this.AvailableCulturesField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Culture
        {
            get
            {
                return this.CultureField;
            }
            set
            {
                this.CultureField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMail
        {
            get
            {
                return this.EMailField;
            }
            set
            {
                this.EMailField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsApproved
        {
            get
            {
                return this.IsApprovedField;
            }
            set
            {
                this.IsApprovedField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLockedOut
        {
            get
            {
                return this.IsLockedOutField;
            }
            set
            {
                this.IsLockedOutField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Infrastructure.Administration.DAL.Client LoginClient
        {
            get
            {
                return this.LoginClientField;
            }
            set
            {
                this.LoginClientField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState
        {
            get
            {
                return this.ResponseStateField;
            }
            set
            {
                this.ResponseStateField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserGuid
        {
            get
            {
                return this.UserGuidField;
            }
            set
            {
                this.UserGuidField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                this.UserNameField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] UserRoles
        {
            get
            {
                return this.UserRolesField;
            }
            set
            {
                this.UserRolesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "AdminUserSettingsRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class AdminUserSettingsRequest
    {

        private string UserNameField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                this.UserNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "InsertOrUpdateAdminUserSettingsResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class InsertOrUpdateAdminUserSettingsResponse
    {

        private InsertOrUpdateAdminUserStateEnum InsertOrUpdateAdminUserStateEnumField;

        private NordaRex.Infrastructure.Administration.DAL.Client LoginClientField;

        private ResponseStateEnum ResponseStateField;

        private System.Guid UserGuidField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InsertOrUpdateAdminUserStateEnum InsertOrUpdateAdminUserStateEnum
        {
            get
            {
                return this.InsertOrUpdateAdminUserStateEnumField;
            }
            set
            {
                this.InsertOrUpdateAdminUserStateEnumField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Infrastructure.Administration.DAL.Client LoginClient
        {
            get
            {
                return this.LoginClientField;
            }
            set
            {
                this.LoginClientField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState
        {
            get
            {
                return this.ResponseStateField;
            }
            set
            {
                this.ResponseStateField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserGuid
        {
            get
            {
                return this.UserGuidField;
            }
            set
            {
                this.UserGuidField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "InfrastructureClient", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class InfrastructureClient
    {

        private string ClientNameField;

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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DeviceApplication", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceApplication
    {

        private string ApplicationNameField;

        private bool DefaultApplicationField;

        private System.Nullable<int> HeartbeatIntervalSecondsField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationName
        {
            get
            {
                return this.ApplicationNameField;
            }
            set
            {
                this.ApplicationNameField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultApplication
        {
            get
            {
                return this.DefaultApplicationField;
            }
            set
            {
                this.DefaultApplicationField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> HeartbeatIntervalSeconds
        {
            get
            {
                return this.HeartbeatIntervalSecondsField;
            }
            set
            {
                this.HeartbeatIntervalSecondsField = value;
            }
        }
    }
}
