namespace NordaRex.Common.Administration.BLL {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveProgramEventsDataRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class ActiveProgramEventsDataRequest : object {
        
        private int ProgramIDField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProgramID {
            get {
                return this.ProgramIDField;
            }
            set {
                this.ProgramIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveProgramEventsDataResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class ActiveProgramEventsDataResponse : object {
        
        private NordaRex.Common.Diagnostics.DAL.ActiveProgramEventData[] ActiveProgramEventDataArrField;
        
        private int ResponseCodeField;
        
        private string ResponseMessageField;
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Diagnostics.DAL.ActiveProgramEventData[] ActiveProgramEventDataArr {
            get {
                return this.ActiveProgramEventDataArrField;
            }
            set {
                this.ActiveProgramEventDataArrField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseCode {
            get {
                return this.ResponseCodeField;
            }
            set {
                this.ResponseCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseMessage {
            get {
                return this.ResponseMessageField;
            }
            set {
                this.ResponseMessageField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticNotificationChannelsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DiagnosticNotificationChannelsRequest : object {
        
        private bool AllChannelField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllChannel {
            get {
                return this.AllChannelField;
            }
            set {
                this.AllChannelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticNotificationChannelsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DiagnosticNotificationChannelsResponse : object {
        
        private NordaRex.Common.Diagnostics.DAL.DiagnosticNotificationChannelType[] DiagnosticNotificationChannelTypeArrField;
        
        private NordaRex.Common.Diagnostics.DAL.DiagnosticNotificationEventChannel[] DiagnosticNotificationEventChannelArrField;
        
        private NordaRex.Common.Diagnostics.DAL.DiagnosticNotificationUserChannel[] DiagnosticNotificationUserChannelArrField;
        
        private int ResponseCodeField;
        
        private string ResponseMessageField;
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Diagnostics.DAL.DiagnosticNotificationChannelType[] DiagnosticNotificationChannelTypeArr {
            get {
                return this.DiagnosticNotificationChannelTypeArrField;
            }
            set {
                this.DiagnosticNotificationChannelTypeArrField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Diagnostics.DAL.DiagnosticNotificationEventChannel[] DiagnosticNotificationEventChannelArr {
            get {
                return this.DiagnosticNotificationEventChannelArrField;
            }
            set {
                this.DiagnosticNotificationEventChannelArrField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Diagnostics.DAL.DiagnosticNotificationUserChannel[] DiagnosticNotificationUserChannelArr {
            get {
                return this.DiagnosticNotificationUserChannelArrField;
            }
            set {
                this.DiagnosticNotificationUserChannelArrField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseCode {
            get {
                return this.ResponseCodeField;
            }
            set {
                this.ResponseCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseMessage {
            get {
                return this.ResponseMessageField;
            }
            set {
                this.ResponseMessageField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BooleanResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class BooleanResponse : object {
        
        private string ResponseResultField;
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
        
        private bool UpdateRequireField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseResult {
            get {
                return this.ResponseResultField;
            }
            set {
                this.ResponseResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateRequire {
            get {
                return this.UpdateRequireField;
            }
            set {
                this.UpdateRequireField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InsertDiagnosticsDataRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class InsertDiagnosticsDataRequest : object {
        
        private NordaRex.Common.Diagnostics.DAL.DiagnosticData[] DiagnosticsDataField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Diagnostics.DAL.DiagnosticData[] DiagnosticsData {
            get {
                return this.DiagnosticsDataField;
            }
            set {
                this.DiagnosticsDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RFPairngModeRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class RFPairngModeRequest : object {
        
        private string IMEIField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicesForDeactivationRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DevicesForDeactivationRequest : object {
        
        private NordaRex.Common.Administration.BLL.DevicesForDeactivation[] DevicesForDeactivationsField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.DevicesForDeactivation[] DevicesForDeactivations {
            get {
                return this.DevicesForDeactivationsField;
            }
            set {
                this.DevicesForDeactivationsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicesForDeactivation", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DevicesForDeactivation : object {
        
        private NordaRex.Communication.Metadata.CMSReleaseTypeEnum CMSReleaseTypeEnumField;
        
        private System.DateTime DeactivateTimeField;
        
        private string IMEIField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Communication.Metadata.CMSReleaseTypeEnum CMSReleaseTypeEnum {
            get {
                return this.CMSReleaseTypeEnumField;
            }
            set {
                this.CMSReleaseTypeEnumField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DeactivateTime {
            get {
                return this.DeactivateTimeField;
            }
            set {
                this.DeactivateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicesForActivationRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DevicesForActivationRequest : object {
        
        private NordaRex.Common.Administration.BLL.DevicesForActivation[] DevicesForActivationsField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.DevicesForActivation[] DevicesForActivations {
            get {
                return this.DevicesForActivationsField;
            }
            set {
                this.DevicesForActivationsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicesForActivation", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DevicesForActivation : object {
        
        private System.Nullable<bool> ActivationInstalmentField;
        
        private string IMEIField;
        
        private System.Nullable<long> ServiceProfileIDField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ActivationInstalment {
            get {
                return this.ActivationInstalmentField;
            }
            set {
                this.ActivationInstalmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ServiceProfileID {
            get {
                return this.ServiceProfileIDField;
            }
            set {
                this.ServiceProfileIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicesForActivationResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DevicesForActivationResponse : object {
        
        private NordaRex.Common.Administration.BLL.BooleanResponse BooleanResponseField;
        
        private string[] NotActivatedIMEIsField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.BooleanResponse BooleanResponse {
            get {
                return this.BooleanResponseField;
            }
            set {
                this.BooleanResponseField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] NotActivatedIMEIs {
            get {
                return this.NotActivatedIMEIsField;
            }
            set {
                this.NotActivatedIMEIsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RepairedDevicesRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class RepairedDevicesRequest : object {
        
        private NordaRex.Common.Administration.BLL.RepairedDevice[] RepairedDevicesField;

        private System.Nullable<int> ProtocolIDField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.RepairedDevice[] RepairedDevices {
            get {
                return this.RepairedDevicesField;
            }
            set {
                this.RepairedDevicesField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ProtocolID {
            get {
                return this.ProtocolIDField;
            }
            set {
                this.ProtocolIDField = value;
            }
        }

    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RepairedDevice", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class RepairedDevice : object {
        
        private string PELNOTORCustomerField;
        
        private System.Nullable<int> MigrateToApplicationIDField;
        
        private string NewIMEIField;
        
        private string OrgIMEIField;
        
        private System.Nullable<bool> RemoveControllerUsersField;
        
        private NordaRex.Common.Administration.BLL.ServiceEnum ServiceEnumField;
        
        private System.Nullable<bool> StartRedirectionsField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PELNOTORCustomer {
            get {
                return this.PELNOTORCustomerField;
            }
            set {
                this.PELNOTORCustomerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MigrateToApplicationID {
            get {
                return this.MigrateToApplicationIDField;
            }
            set {
                this.MigrateToApplicationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewIMEI {
            get {
                return this.NewIMEIField;
            }
            set {
                this.NewIMEIField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrgIMEI {
            get {
                return this.OrgIMEIField;
            }
            set {
                this.OrgIMEIField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RemoveControllerUsers {
            get {
                return this.RemoveControllerUsersField;
            }
            set {
                this.RemoveControllerUsersField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ServiceEnum ServiceEnum {
            get {
                return this.ServiceEnumField;
            }
            set {
                this.ServiceEnumField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StartRedirections {
            get {
                return this.StartRedirectionsField;
            }
            set {
                this.StartRedirectionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicesRedirectionsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DevicesRedirectionsRequest : object {
        
        private string[] IMEIsField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IMEIs {
            get {
                return this.IMEIsField;
            }
            set {
                this.IMEIsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrepaymentDataRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class PrepaymentDataRequest : object {
        
        private NordaRex.Common.Administration.BLL.PrepaymentData[] PrepaymentsDataField;
        
        private System.Nullable<bool> ProcessNotoficationsField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.PrepaymentData[] PrepaymentsData {
            get {
                return this.PrepaymentsDataField;
            }
            set {
                this.PrepaymentsDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ProcessNotofications {
            get {
                return this.ProcessNotoficationsField;
            }
            set {
                this.ProcessNotoficationsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrepaymentData", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class PrepaymentData : object {
        
        private System.Nullable<System.DateTime> ExpirationDateField;
        
        private string IMEIField;
        
        private System.Nullable<int> InstallerNotifyDaysField;
        
        private string PELNOTORCustomerField;
        
        private System.Nullable<int> UserNotifyDaysField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ExpirationDate {
            get {
                return this.ExpirationDateField;
            }
            set {
                this.ExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> InstallerNotifyDays {
            get {
                return this.InstallerNotifyDaysField;
            }
            set {
                this.InstallerNotifyDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PELNOTORCustomer {
            get {
                return this.PELNOTORCustomerField;
            }
            set {
                this.PELNOTORCustomerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UserNotifyDays {
            get {
                return this.UserNotifyDaysField;
            }
            set {
                this.UserNotifyDaysField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExpiredPrepaymantsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class ExpiredPrepaymantsRequest : object {
        
        private System.DateTime NotifyDateTimeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime NotifyDateTime {
            get {
                return this.NotifyDateTimeField;
            }
            set {
                this.NotifyDateTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="JSONDealer", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class JSONDealer : object {
        
        private string CMSNameField;
        
        private System.Nullable<bool> CreateAssistantsPermissionField;
        
        private System.Nullable<bool> CreateInstallersPermissionField;
        
        private string DNISField;
        
        private string DNIS1Field;
        
        private string DealerCodeField;
        
        private string DealerCodeExtField;
        
        private string DealerNameField;
        
        private int DevicesCountField;
        
        private string EmailField;
        
        private string PasswordField;
        
        private string PhoneField;
        
        private string UserNameField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMSName {
            get {
                return this.CMSNameField;
            }
            set {
                this.CMSNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CreateAssistantsPermission {
            get {
                return this.CreateAssistantsPermissionField;
            }
            set {
                this.CreateAssistantsPermissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CreateInstallersPermission {
            get {
                return this.CreateInstallersPermissionField;
            }
            set {
                this.CreateInstallersPermissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNIS {
            get {
                return this.DNISField;
            }
            set {
                this.DNISField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNIS1 {
            get {
                return this.DNIS1Field;
            }
            set {
                this.DNIS1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerCode {
            get {
                return this.DealerCodeField;
            }
            set {
                this.DealerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerCodeExt {
            get {
                return this.DealerCodeExtField;
            }
            set {
                this.DealerCodeExtField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerName {
            get {
                return this.DealerNameField;
            }
            set {
                this.DealerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DevicesCount {
            get {
                return this.DevicesCountField;
            }
            set {
                this.DevicesCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return this.PhoneField;
            }
            set {
                this.PhoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CommonResult", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class CommonResult : object {
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private int ResultCodeField;
        
        private bool SuccessField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                this.ErrorStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResultCode {
            get {
                return this.ResultCodeField;
            }
            set {
                this.ResultCodeField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EditDealerRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class EditDealerRequest : object {
        
        private string CMSNameField;
        
        private string DealerCodeField;
        
        private NordaRex.Common.Administration.BLL.JSONDealer DealerUpdateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMSName {
            get {
                return this.CMSNameField;
            }
            set {
                this.CMSNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerCode {
            get {
                return this.DealerCodeField;
            }
            set {
                this.DealerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.JSONDealer DealerUpdate {
            get {
                return this.DealerUpdateField;
            }
            set {
                this.DealerUpdateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetDealersRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class GetDealersRequest : object {
        
        private string CMSNameField;
        
        private string DealerCodeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMSName {
            get {
                return this.CMSNameField;
            }
            set {
                this.CMSNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerCode {
            get {
                return this.DealerCodeField;
            }
            set {
                this.DealerCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DealersResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DealersResponse : object {
        
        private NordaRex.Common.Administration.BLL.JSONDealer[] DealersField;
        
        private NordaRex.Common.Administration.BLL.CommonResult ResultField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.JSONDealer[] Dealers {
            get {
                return this.DealersField;
            }
            set {
                this.DealersField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.CommonResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssignDevicesToDealerRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class AssignDevicesToDealerRequest : object {
        
        private string CMSNameField;
        
        private string DealerCodeField;
        
        private string[] ICCIDsField;
        
        private string[] SerialNumbersField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMSName {
            get {
                return this.CMSNameField;
            }
            set {
                this.CMSNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerCode {
            get {
                return this.DealerCodeField;
            }
            set {
                this.DealerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ICCIDs {
            get {
                return this.ICCIDsField;
            }
            set {
                this.ICCIDsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SerialNumbers {
            get {
                return this.SerialNumbersField;
            }
            set {
                this.SerialNumbersField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoveDevicesFromDealerRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class RemoveDevicesFromDealerRequest : object {
        
        private string CMSNameField;
        
        private string DealerCodeField;
        
        private string[] ICCIDsField;
        
        private string[] SerialNumbersField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMSName {
            get {
                return this.CMSNameField;
            }
            set {
                this.CMSNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerCode {
            get {
                return this.DealerCodeField;
            }
            set {
                this.DealerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ICCIDs {
            get {
                return this.ICCIDsField;
            }
            set {
                this.ICCIDsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SerialNumbers {
            get {
                return this.SerialNumbersField;
            }
            set {
                this.SerialNumbersField = value;
            }
        }
    }
}
