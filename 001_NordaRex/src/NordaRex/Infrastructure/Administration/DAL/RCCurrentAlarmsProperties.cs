namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RCCurrentAlarmsProperties", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL" +
        "")]
    public class RCCurrentAlarmsProperties {
        
        private RCCurrentAlarm RCCurrentAlarmField;
        
        private RCCurrentAlarmKeyfob[] RCCurrentAlarmKeyfobsField;
        
        private RCCurrentAlarmOutput[] RCCurrentAlarmOutputsField;
        
        private RCCurrentAlarmPartition[] RCCurrentAlarmPartitionsField;
        
        private RCCurrentAlarmUser[] RCCurrentAlarmUsersField;
        
        private RCCurrentAlarmZone[] RCCurrentAlarmZonesField;
        
        private RCCurrentCardReader[] RCCurrentCardReadersField;
        
        private SOTDataSettings SOTDataSettingsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCCurrentAlarm RCCurrentAlarm {
            get {
                return this.RCCurrentAlarmField;
            }
            set {
                this.RCCurrentAlarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCCurrentAlarmKeyfob[] RCCurrentAlarmKeyfobs {
            get {
                return this.RCCurrentAlarmKeyfobsField;
            }
            set {
                this.RCCurrentAlarmKeyfobsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCCurrentAlarmOutput[] RCCurrentAlarmOutputs {
            get {
                return this.RCCurrentAlarmOutputsField;
            }
            set {
                this.RCCurrentAlarmOutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCCurrentAlarmPartition[] RCCurrentAlarmPartitions {
            get {
                return this.RCCurrentAlarmPartitionsField;
            }
            set {
                this.RCCurrentAlarmPartitionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCCurrentAlarmUser[] RCCurrentAlarmUsers {
            get {
                return this.RCCurrentAlarmUsersField;
            }
            set {
                this.RCCurrentAlarmUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCCurrentAlarmZone[] RCCurrentAlarmZones {
            get {
                return this.RCCurrentAlarmZonesField;
            }
            set {
                this.RCCurrentAlarmZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCCurrentCardReader[] RCCurrentCardReaders {
            get {
                return this.RCCurrentCardReadersField;
            }
            set {
                this.RCCurrentCardReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SOTDataSettings SOTDataSettings {
            get {
                return this.SOTDataSettingsField;
            }
            set {
                this.SOTDataSettingsField = value;
            }
        }
    }
}
