namespace NordaRex.Common.Administration.BLL {
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MigrationApplicationSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class MigrationApplicationSettings
    {
        
        private bool ApplyCMSRedirectField;
        
        private bool ApplyCameraField;
        
        private bool ApplyGPRSSettingsField;
        
        private bool ApplyGPSField;
        
        private bool ApplyRCAlarmField;
        
        private bool ApplyRContrField;
        
        private bool ApplySOTField;
        
        private NordaRex.Common.Administration.BLL.AttachDealerSettings AttachDealerSettingsField;
        
        private bool AttachIMEIsToUsersField;
        
        private System.Nullable<bool> CMSBillingField;
        
        private string[] ConfigKeysField;
        
        private System.Nullable<bool> DetachFromDealerField;
        
        private bool DetachIMEIsFromUsersField;
        
        private string PELNOTORCustomerField;
        
        private System.Nullable<System.Guid> PELNOTORCustomerGuidField;
        
        private System.Nullable<bool> PELNOTORSimCardsField;
        
        private string[] MonitorKeysField;
        
        private string NewSiteNoField;
        
        private System.Nullable<bool> ReleaseFromCMSField;
        
        private string SIMCardHSField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyCMSRedirect {
            get {
                return this.ApplyCMSRedirectField;
            }
            set {
                this.ApplyCMSRedirectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyCamera {
            get {
                return this.ApplyCameraField;
            }
            set {
                this.ApplyCameraField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyGPRSSettings {
            get {
                return this.ApplyGPRSSettingsField;
            }
            set {
                this.ApplyGPRSSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyGPS {
            get {
                return this.ApplyGPSField;
            }
            set {
                this.ApplyGPSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyRCAlarm {
            get {
                return this.ApplyRCAlarmField;
            }
            set {
                this.ApplyRCAlarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyRContr {
            get {
                return this.ApplyRContrField;
            }
            set {
                this.ApplyRContrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplySOT {
            get {
                return this.ApplySOTField;
            }
            set {
                this.ApplySOTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.AttachDealerSettings AttachDealerSettings {
            get {
                return this.AttachDealerSettingsField;
            }
            set {
                this.AttachDealerSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AttachIMEIsToUsers {
            get {
                return this.AttachIMEIsToUsersField;
            }
            set {
                this.AttachIMEIsToUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CMSBilling {
            get {
                return this.CMSBillingField;
            }
            set {
                this.CMSBillingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ConfigKeys {
            get {
                return this.ConfigKeysField;
            }
            set {
                this.ConfigKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DetachFromDealer {
            get {
                return this.DetachFromDealerField;
            }
            set {
                this.DetachFromDealerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DetachIMEIsFromUsers {
            get {
                return this.DetachIMEIsFromUsersField;
            }
            set {
                this.DetachIMEIsFromUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PELNOTORCustomer {
            get {
                return this.PELNOTORCustomerField;
            }
            set {
                this.PELNOTORCustomerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> PELNOTORCustomerGuid {
            get {
                return this.PELNOTORCustomerGuidField;
            }
            set {
                this.PELNOTORCustomerGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PELNOTORSimCards {
            get {
                return this.PELNOTORSimCardsField;
            }
            set {
                this.PELNOTORSimCardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] MonitorKeys {
            get {
                return this.MonitorKeysField;
            }
            set {
                this.MonitorKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewSiteNo {
            get {
                return this.NewSiteNoField;
            }
            set {
                this.NewSiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReleaseFromCMS {
            get {
                return this.ReleaseFromCMSField;
            }
            set {
                this.ReleaseFromCMSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SIMCardHS {
            get {
                return this.SIMCardHSField;
            }
            set {
                this.SIMCardHSField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttachDealerSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class AttachDealerSettings
    {
        
        private bool DNISEnabledField;
        
        private string DealerDNISField;
        
        private int DealerIDField;
        
        private System.Nullable<int> SIMBackupModeField;
        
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
        public string DealerDNIS {
            get {
                return this.DealerDNISField;
            }
            set {
                this.DealerDNISField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DealerID {
            get {
                return this.DealerIDField;
            }
            set {
                this.DealerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SIMBackupMode {
            get {
                return this.SIMBackupModeField;
            }
            set {
                this.SIMBackupModeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientConfigurationResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ClientConfigurationResponse
    {
        
        private NordaRex.Common.Administration.BLL.BooleanResponse BooleanResponseField;
        
        private string[] ConfigurationCommandsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.BooleanResponse BooleanResponse {
            get {
                return this.BooleanResponseField;
            }
            set {
                this.BooleanResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ConfigurationCommands {
            get {
                return this.ConfigurationCommandsField;
            }
            set {
                this.ConfigurationCommandsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceTestCommand", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceTestCommand
    {
        
        private string CommandField;
        
        private string ErrorResponseField;
        
        private string SuccessResponseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Command {
            get {
                return this.CommandField;
            }
            set {
                this.CommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorResponse {
            get {
                return this.ErrorResponseField;
            }
            set {
                this.ErrorResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuccessResponse {
            get {
                return this.SuccessResponseField;
            }
            set {
                this.SuccessResponseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegisterDeviceRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class RegisterDeviceRequest
    {
        
        private string AdditionalHAConfigurationURLField;
        
        private string ApplicationNameField;
        
        private string HardwareSpecificationCodeField;
        
        private string IMEIField;
        
        private string MIDLetVersionField;
        
        private bool SaveSettingsInDBField;
        
        private string SerialNumberField;
        
        private bool UnregisterField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalHAConfigurationURL {
            get {
                return this.AdditionalHAConfigurationURLField;
            }
            set {
                this.AdditionalHAConfigurationURLField = value;
            }
        }
        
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
        public string HardwareSpecificationCode {
            get {
                return this.HardwareSpecificationCodeField;
            }
            set {
                this.HardwareSpecificationCodeField = value;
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
        public string MIDLetVersion {
            get {
                return this.MIDLetVersionField;
            }
            set {
                this.MIDLetVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaveSettingsInDB {
            get {
                return this.SaveSettingsInDBField;
            }
            set {
                this.SaveSettingsInDBField = value;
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
        public bool Unregister {
            get {
                return this.UnregisterField;
            }
            set {
                this.UnregisterField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegisterDeviceResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class RegisterDeviceResponse
    {
        
        private NordaRex.Common.Administration.BLL.BooleanResponse BooleanResponseField;
        
        private string[] ErrorsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.BooleanResponse BooleanResponse {
            get {
                return this.BooleanResponseField;
            }
            set {
                this.BooleanResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Errors {
            get {
                return this.ErrorsField;
            }
            set {
                this.ErrorsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GPIOTestResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class GPIOTestResponse
    {
        
        private NordaRex.ExternalApplications.SOT.DAL.SOTDataManagerGPIOTestResult GPIOTestResultField;
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
        
        private NordaRex.ExternalApplications.SOT.DAL.SOTDevicesTestMessage[] SOTDevicesTestMessagesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.ExternalApplications.SOT.DAL.SOTDataManagerGPIOTestResult GPIOTestResult {
            get {
                return this.GPIOTestResultField;
            }
            set {
                this.GPIOTestResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.ExternalApplications.SOT.DAL.SOTDevicesTestMessage[] SOTDevicesTestMessages {
            get {
                return this.SOTDevicesTestMessagesField;
            }
            set {
                this.SOTDevicesTestMessagesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetPatrolSettingsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class SetPatrolSettingsResponse
    {
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
        
        private bool SetPatrolSettingsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetPatrolSettings {
            get {
                return this.SetPatrolSettingsField;
            }
            set {
                this.SetPatrolSettingsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceRegionsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceRegionsResponse
    {
        
        private HomeAutomation.Configuration.RegionsResponse RegionsResponseField;
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.RegionsResponse RegionsResponse {
            get {
                return this.RegionsResponseField;
            }
            set {
                this.RegionsResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicePOIResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DevicePOIResponse
    {
        
        private HomeAutomation.Configuration.POIResponse POIResponseField;
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.POIResponse POIResponse {
            get {
                return this.POIResponseField;
            }
            set {
                this.POIResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceGOIsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceGOIsResponse
    {
        
        private HomeAutomation.Configuration.GOIsResponse GOIsResponseField;
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.GOIsResponse GOIsResponse {
            get {
                return this.GOIsResponseField;
            }
            set {
                this.GOIsResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolEventsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class PatrolEventsRequest
    {
        
        private int ClientIDField;
        
        private HomeAutomation.Configuration.DeviceLocation DeviceLocationField;
        
        private string IMEIField;
        
        private int LastAlarmUpdateIDField;
        
        private int LastRequestUpdateIDField;
        
        private int[] RegionsIDField;
        
        private int WaitPeriodInSecondField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ClientID {
            get {
                return this.ClientIDField;
            }
            set {
                this.ClientIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.DeviceLocation DeviceLocation {
            get {
                return this.DeviceLocationField;
            }
            set {
                this.DeviceLocationField = value;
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
        public int LastAlarmUpdateID {
            get {
                return this.LastAlarmUpdateIDField;
            }
            set {
                this.LastAlarmUpdateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastRequestUpdateID {
            get {
                return this.LastRequestUpdateIDField;
            }
            set {
                this.LastRequestUpdateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] RegionsID {
            get {
                return this.RegionsIDField;
            }
            set {
                this.RegionsIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WaitPeriodInSecond {
            get {
                return this.WaitPeriodInSecondField;
            }
            set {
                this.WaitPeriodInSecondField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WaitPatrolEventsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class WaitPatrolEventsResponse
    {
        
        private HomeAutomation.Configuration.PatrolAlarmEventsResponse PatrolAlarmEventsResponseField;
        
        private HomeAutomation.Configuration.PatrolRequestsResponse PatrolRequestsResponseField;
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.PatrolAlarmEventsResponse PatrolAlarmEventsResponse {
            get {
                return this.PatrolAlarmEventsResponseField;
            }
            set {
                this.PatrolAlarmEventsResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.PatrolRequestsResponse PatrolRequestsResponse {
            get {
                return this.PatrolRequestsResponseField;
            }
            set {
                this.PatrolRequestsResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }
}
