namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientPermission", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class ClientPermission : object {
        
        private bool AlarmSettingsPermissionField;
        
        private bool AllowDNISField;
        
        private bool AssignToDealerField;
        
        private HomeAutomation.DB.LINQ.AvailableCulture[] AvailableCulturesField;
        
        private bool CameraSettingsPermissionField;
        
        private bool ChangeSIMProfileField;
        
        private bool EditGPRSSettingsField;
        
        private bool EditSOTSiteNoField;
        
        private bool EndUserSettingsPermissionField;
        
        private bool LANSettingsPermissionField;
        
        private bool PrepaymentsField;
        
        private bool RCAlarmSettingsPermissionField;
        
        private bool ReleaseDevicesField;
        
        private bool RemoteSettingsPermissionField;
        
        private bool ReportToCMSField;
        
        private bool SendATTemplateCommandsField;
        
        private string UserCultureField;
        
        private System.Guid UserGuidField;
        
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
        public HomeAutomation.DB.LINQ.AvailableCulture[] AvailableCultures {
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
        public bool EndUserSettingsPermission {
            get {
                return this.EndUserSettingsPermissionField;
            }
            set {
                this.EndUserSettingsPermissionField = value;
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
        public string UserCulture {
            get {
                return this.UserCultureField;
            }
            set {
                this.UserCultureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserGuid {
            get {
                return this.UserGuidField;
            }
            set {
                this.UserGuidField = value;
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
}
