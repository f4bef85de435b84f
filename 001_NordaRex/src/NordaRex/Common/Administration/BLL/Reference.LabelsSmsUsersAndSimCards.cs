namespace NordaRex.Common.Administration.BLL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetGPIOResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class SetGPIOResponse {
        
        private ResponseStateEnum ResponseStateField;
        
        private SetGPIOResult SetGPIOResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SetGPIOResult SetGPIOResult {
            get {
                return this.SetGPIOResultField;
            }
            set {
                this.SetGPIOResultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetGPIOResult", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class SetGPIOResult {
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private int ResultCodeField;
        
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
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                this.ErrorStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResultCode {
            get {
                return this.ResultCodeField;
            }
            set {
                this.ResultCodeField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="MigrationCodesRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class MigrationCodesRequest {
        
        private string IMEIField;
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MigrationCodesResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class MigrationCodesResponse {
        
        private NordaRex.Communication.Metadata.MigrationCode MigrationCodeField;
        
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Communication.Metadata.MigrationCode MigrationCode {
            get {
                return this.MigrationCodeField;
            }
            set {
                this.MigrationCodeField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LabelInformationRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class LabelInformationRequest {
        
        private bool DefaultSIMField;
        
        private string IMEIField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultSIM {
            get {
                return this.DefaultSIMField;
            }
            set {
                this.DefaultSIMField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LabelInformationResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class LabelInformationResponse {
        
        private NordaRex.Communication.Metadata.MigrationCode MigrationCodeField;
        
        private ResponseStateEnum ResponseStateField;
        
        private string SIMCardIPField;
        
        private string SIMCardNoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Communication.Metadata.MigrationCode MigrationCode {
            get {
                return this.MigrationCodeField;
            }
            set {
                this.MigrationCodeField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SIMCardIP {
            get {
                return this.SIMCardIPField;
            }
            set {
                this.SIMCardIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SIMCardNo {
            get {
                return this.SIMCardNoField;
            }
            set {
                this.SIMCardNoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SMSAlarm", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class SMSAlarm {
        
        private string AlarmField;
        
        private System.DateTime DateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Alarm {
            get {
                return this.AlarmField;
            }
            set {
                this.AlarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Date {
            get {
                return this.DateField;
            }
            set {
                this.DateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SMSAlarmsRequestExt", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class SMSAlarmsRequestExt {
        
        private string IMEIField;
        
        private SMSAlarm SMSAlarmField;
        
        private SMSSentStateEnum SMSSentStateEnumField;
        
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
        public SMSAlarm SMSAlarm {
            get {
                return this.SMSAlarmField;
            }
            set {
                this.SMSAlarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SMSSentStateEnum SMSSentStateEnum {
            get {
                return this.SMSSentStateEnumField;
            }
            set {
                this.SMSSentStateEnumField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SMSAlarmsResponseExt", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class SMSAlarmsResponseExt {
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private ResponseStateEnum ResponseStateField;
        
        private int ResultCodeField;
        
        private SMSSentStateEnum SMSSentStateEnumField;
        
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
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResultCode {
            get {
                return this.ResultCodeField;
            }
            set {
                this.ResultCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SMSSentStateEnum SMSSentStateEnum {
            get {
                return this.SMSSentStateEnumField;
            }
            set {
                this.SMSSentStateEnumField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MainApplicationUsersResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class MainApplicationUsersResponse {
        
        private ResponseStateEnum ResponseStateField;
        
        private UserData[] UsersDataField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserData[] UsersData {
            get {
                return this.UsersDataField;
            }
            set {
                this.UsersDataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserData", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class UserData {
        
        private AppInfo[] AppInfosField;
        
        private string ClientNameField;
        
        private string CultureField;
        
        private System.Guid MainUserIDField;
        
        private System.Guid UserIDField;
        
        private string UserNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AppInfo[] AppInfos {
            get {
                return this.AppInfosField;
            }
            set {
                this.AppInfosField = value;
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
        public string Culture {
            get {
                return this.CultureField;
            }
            set {
                this.CultureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MainUserID {
            get {
                return this.MainUserIDField;
            }
            set {
                this.MainUserIDField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserDevicesResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class UserDevicesResponse {
        
        private int LastDeviceIDField;
        
        private ResponseStateEnum ResponseStateField;
        
        private UserDevice[] UserDevicesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastDeviceID {
            get {
                return this.LastDeviceIDField;
            }
            set {
                this.LastDeviceIDField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserDevice[] UserDevices {
            get {
                return this.UserDevicesField;
            }
            set {
                this.UserDevicesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserDevice", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class UserDevice {
        
        private string AccountNoField;
        
        private string AppNameField;
        
        private string CardNoField;
        
        private bool ConnectedField;
        
        private System.Nullable<System.DateTime> CreateTimeField;
        
        private string DNISField;
        
        private string DealerCodeField;
        
        private string DealerNameField;
        
        private System.Nullable<System.DateTime> FirstMigrationField;
        
        private string HSCodeField;
        
        private string HSDescriptionField;
        
        private int HeartbeatSecondsField;
        
        private int IDField;
        
        private string IMEIField;
        
        private System.Nullable<System.DateTime> LastActivationField;
        
        private System.Nullable<System.DateTime> LastCommunicationField;
        
        private System.Nullable<System.DateTime> LastMigrationField;
        
        private System.Guid MainUserIDField;
        
        private string NameField;
        
        private string OperatorCodeField;
        
        private System.Guid OwnerUserIDField;
        
        private string PhoneNoField;
        
        private System.Nullable<int> SIMBackupModeField;
        
        private System.Nullable<System.DateTime> SIMBackupModeDateField;
        
        private System.Nullable<NordaRex.Communication.Metadata.SIMBackupModeType> SIMBackupModeTypeTmpField;
        
        private System.Nullable<System.DateTime> SIMSetTimeField;
        
        private string SerialNoField;
        
        private bool UsedInMobileAppsField;
        
        private System.Nullable<System.DateTime> UsedInMobileAppsDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNo {
            get {
                return this.AccountNoField;
            }
            set {
                this.AccountNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppName {
            get {
                return this.AppNameField;
            }
            set {
                this.AppNameField = value;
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
        public bool Connected {
            get {
                return this.ConnectedField;
            }
            set {
                this.ConnectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreateTime {
            get {
                return this.CreateTimeField;
            }
            set {
                this.CreateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNIS {
            get {
                return this.DNISField;
            }
            set {
                this.DNISField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerCode {
            get {
                return this.DealerCodeField;
            }
            set {
                this.DealerCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerName {
            get {
                return this.DealerNameField;
            }
            set {
                this.DealerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FirstMigration {
            get {
                return this.FirstMigrationField;
            }
            set {
                this.FirstMigrationField = value;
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
        public string HSDescription {
            get {
                return this.HSDescriptionField;
            }
            set {
                this.HSDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HeartbeatSeconds {
            get {
                return this.HeartbeatSecondsField;
            }
            set {
                this.HeartbeatSecondsField = value;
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
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastActivation {
            get {
                return this.LastActivationField;
            }
            set {
                this.LastActivationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastCommunication {
            get {
                return this.LastCommunicationField;
            }
            set {
                this.LastCommunicationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastMigration {
            get {
                return this.LastMigrationField;
            }
            set {
                this.LastMigrationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MainUserID {
            get {
                return this.MainUserIDField;
            }
            set {
                this.MainUserIDField = value;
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
        public string OperatorCode {
            get {
                return this.OperatorCodeField;
            }
            set {
                this.OperatorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerUserID {
            get {
                return this.OwnerUserIDField;
            }
            set {
                this.OwnerUserIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNo {
            get {
                return this.PhoneNoField;
            }
            set {
                this.PhoneNoField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SIMBackupModeDate {
            get {
                return this.SIMBackupModeDateField;
            }
            set {
                this.SIMBackupModeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<NordaRex.Communication.Metadata.SIMBackupModeType> SIMBackupModeTypeTmp {
            get {
                return this.SIMBackupModeTypeTmpField;
            }
            set {
                this.SIMBackupModeTypeTmpField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SIMSetTime {
            get {
                return this.SIMSetTimeField;
            }
            set {
                this.SIMSetTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNo {
            get {
                return this.SerialNoField;
            }
            set {
                this.SerialNoField = value;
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
        public System.Nullable<System.DateTime> UsedInMobileAppsDate {
            get {
                return this.UsedInMobileAppsDateField;
            }
            set {
                this.UsedInMobileAppsDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateDevicesSIMCardRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class UpdateDevicesSIMCardRequest {
        
        private DeviceSIMCardOffer[] DeviceSIMCardOffersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceSIMCardOffer[] DeviceSIMCardOffers {
            get {
                return this.DeviceSIMCardOffersField;
            }
            set {
                this.DeviceSIMCardOffersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceSIMCardOffer", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class DeviceSIMCardOffer {
        
        private System.Nullable<bool> DefaultSIMField;
        
        private string IMEIField;
        
        private string OfferCardNoField;
        
        private System.Nullable<int> SlotIdxField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DefaultSIM {
            get {
                return this.DefaultSIMField;
            }
            set {
                this.DefaultSIMField = value;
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
        public string OfferCardNo {
            get {
                return this.OfferCardNoField;
            }
            set {
                this.OfferCardNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SlotIdx {
            get {
                return this.SlotIdxField;
            }
            set {
                this.SlotIdxField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateDevicesSIMCardResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class UpdateDevicesSIMCardResponse {
        
        private DeviceSIMCardConflict[] DeviceSIMCardConflictsField;
        
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceSIMCardConflict[] DeviceSIMCardConflicts {
            get {
                return this.DeviceSIMCardConflictsField;
            }
            set {
                this.DeviceSIMCardConflictsField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceSIMCardConflict", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class DeviceSIMCardConflict {
        
        private string ExistCardNoField;
        
        private string IMEIField;
        
        private string OfferCardNoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExistCardNo {
            get {
                return this.ExistCardNoField;
            }
            set {
                this.ExistCardNoField = value;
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
        public string OfferCardNo {
            get {
                return this.OfferCardNoField;
            }
            set {
                this.OfferCardNoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateSIMCardRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL" +
        "")]
    public class UpdateSIMCardRequest {
        
        private string CardNoField;
        
        private System.Nullable<bool> DefaultSIMField;
        
        private string IMEIField;
        
        private string PhoneNoField;
        
        private System.Nullable<int> SlotIdxField;
        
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
        public System.Nullable<bool> DefaultSIM {
            get {
                return this.DefaultSIMField;
            }
            set {
                this.DefaultSIMField = value;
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
        public string PhoneNo {
            get {
                return this.PhoneNoField;
            }
            set {
                this.PhoneNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SlotIdx {
            get {
                return this.SlotIdxField;
            }
            set {
                this.SlotIdxField = value;
            }
        }
    }
}
