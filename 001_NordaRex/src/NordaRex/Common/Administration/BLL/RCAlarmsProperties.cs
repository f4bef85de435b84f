namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RCAlarmsProperties", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class RCAlarmsProperties : object {
        
        private int[] DSCRFSensorTypesField;
        
        private NordaRex.Common.Administration.BLL.RFSupervision[] DSCRFSupervisionsField;
        
        private NordaRex.Common.Administration.BLL.EOLType[] EOLMainPanelTypesField;
        
        private NordaRex.Common.Administration.BLL.EOLType[] EOLTypesField;
        
        private bool EmbeddedRFField;
        
        private bool EnableBypassField;
        
        private bool EnableZonesStateField;
        
        private HomeAutomation.DB.LINQ.ExternalDevice[] ExternalDevicesField;
        
        private int[] HONEYWELLRFSensorTypesField;
        
        private NordaRex.Common.Administration.BLL.RFSupervision[] HoneywellRFSupervisionsField;
        
        private NordaRex.Common.Administration.BLL.KeySwitchActionType[] KeySwitchActionTypesField;
        
        private NordaRex.Common.Administration.BLL.KeySwitchArmingType[] KeySwitchArmingTypesField;
        
        private int[] M2MRFSensorTypesField;
        
        private NordaRex.Common.Administration.BLL.RFSupervision[] M2MRFSupervisionsField;
        
        private NordaRex.Common.Administration.BLL.NotificationActionType[] NotificationActionTypesField;
        
        private NordaRex.Common.Administration.BLL.OutputActionType[] OutputActionTypesField;
        
        private int[] PARADOXRFSensorTypesField;
        
        private NordaRex.Common.Administration.BLL.RFSupervision[] ParadoxRFSupervisionsField;
        
        private NordaRex.Common.Administration.BLL.PeripheralType[] PeripheralTypesField;
        
        private HomeAutomation.Configuration.RCAlarmOfflineSettings RCAlarmOfflineSettingsField;
        
        private NordaRex.Infrastructure.Administration.DAL.RCCurrentAlarmsProperties RCCurrentAlarmsPropertiesField;
        
        private NordaRex.Infrastructure.Administration.DAL.RCPendingAlarmsProperties RCPendingAlarmsPropertiesField;
        
        private NordaRex.Common.Administration.BLL.RFSensorType[] RFSensorTypesField;
        
        private NordaRex.Common.Administration.BLL.ZoneType[] RFZoneTypesField;
        
        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
        
        private NordaRex.Infrastructure.Administration.DAL.SOTDataSettings SOTDataSettingsField;
        
        private NordaRex.Common.Administration.BLL.ZoneType[] ZoneTypesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] DSCRFSensorTypes {
            get {
                return this.DSCRFSensorTypesField;
            }
            set {
                this.DSCRFSensorTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.RFSupervision[] DSCRFSupervisions {
            get {
                return this.DSCRFSupervisionsField;
            }
            set {
                this.DSCRFSupervisionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.EOLType[] EOLMainPanelTypes {
            get {
                return this.EOLMainPanelTypesField;
            }
            set {
                this.EOLMainPanelTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.EOLType[] EOLTypes {
            get {
                return this.EOLTypesField;
            }
            set {
                this.EOLTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmbeddedRF {
            get {
                return this.EmbeddedRFField;
            }
            set {
                this.EmbeddedRFField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableBypass {
            get {
                return this.EnableBypassField;
            }
            set {
                this.EnableBypassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableZonesState {
            get {
                return this.EnableZonesStateField;
            }
            set {
                this.EnableZonesStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.ExternalDevice[] ExternalDevices {
            get {
                return this.ExternalDevicesField;
            }
            set {
                this.ExternalDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] HONEYWELLRFSensorTypes {
            get {
                return this.HONEYWELLRFSensorTypesField;
            }
            set {
                this.HONEYWELLRFSensorTypesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.RFSupervision[] HoneywellRFSupervisions {
            get {
                return this.HoneywellRFSupervisionsField;
            }
            set {
                this.HoneywellRFSupervisionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.KeySwitchActionType[] KeySwitchActionTypes {
            get {
                return this.KeySwitchActionTypesField;
            }
            set {
                this.KeySwitchActionTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.KeySwitchArmingType[] KeySwitchArmingTypes {
            get {
                return this.KeySwitchArmingTypesField;
            }
            set {
                this.KeySwitchArmingTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] M2MRFSensorTypes {
            get {
                return this.M2MRFSensorTypesField;
            }
            set {
                this.M2MRFSensorTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.RFSupervision[] M2MRFSupervisions {
            get {
                return this.M2MRFSupervisionsField;
            }
            set {
                this.M2MRFSupervisionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.NotificationActionType[] NotificationActionTypes {
            get {
                return this.NotificationActionTypesField;
            }
            set {
                this.NotificationActionTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.OutputActionType[] OutputActionTypes {
            get {
                return this.OutputActionTypesField;
            }
            set {
                this.OutputActionTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] PARADOXRFSensorTypes {
            get {
                return this.PARADOXRFSensorTypesField;
            }
            set {
                this.PARADOXRFSensorTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.RFSupervision[] ParadoxRFSupervisions {
            get {
                return this.ParadoxRFSupervisionsField;
            }
            set {
                this.ParadoxRFSupervisionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.PeripheralType[] PeripheralTypes {
            get {
                return this.PeripheralTypesField;
            }
            set {
                this.PeripheralTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.RCAlarmOfflineSettings RCAlarmOfflineSettings {
            get {
                return this.RCAlarmOfflineSettingsField;
            }
            set {
                this.RCAlarmOfflineSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Infrastructure.Administration.DAL.RCCurrentAlarmsProperties RCCurrentAlarmsProperties {
            get {
                return this.RCCurrentAlarmsPropertiesField;
            }
            set {
                this.RCCurrentAlarmsPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Infrastructure.Administration.DAL.RCPendingAlarmsProperties RCPendingAlarmsProperties {
            get {
                return this.RCPendingAlarmsPropertiesField;
            }
            set {
                this.RCPendingAlarmsPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.RFSensorType[] RFSensorTypes {
            get {
                return this.RFSensorTypesField;
            }
            set {
                this.RFSensorTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ZoneType[] RFZoneTypes {
            get {
                return this.RFZoneTypesField;
            }
            set {
                this.RFZoneTypesField = value;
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
        public NordaRex.Infrastructure.Administration.DAL.SOTDataSettings SOTDataSettings {
            get {
                return this.SOTDataSettingsField;
            }
            set {
                this.SOTDataSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ZoneType[] ZoneTypes {
            get {
                return this.ZoneTypesField;
            }
            set {
                this.ZoneTypesField = value;
            }
        }
    }
}
