namespace NordaRex.Infrastructure.Administration.DAL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RCPendingAlarmsProperties", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL" +
        "")]
    public class RCPendingAlarmsProperties {
        
        private RCPendingAlarm RCPendingAlarmField;
        
        private RCPendingAlarmKeyfob[] RCPendingAlarmKeyfobsField;
        
        private RCPendingAlarmOutput[] RCPendingAlarmOutputsField;
        
        private RCPendingAlarmPartition[] RCPendingAlarmPartitionsField;
        
        private RCPendingAlarmZone[] RCPendingAlarmZonesField;
        
        private RCPendingCardReader[] RCPendingCardReadersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCPendingAlarm RCPendingAlarm {
            get {
                return this.RCPendingAlarmField;
            }
            set {
                this.RCPendingAlarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCPendingAlarmKeyfob[] RCPendingAlarmKeyfobs {
            get {
                return this.RCPendingAlarmKeyfobsField;
            }
            set {
                this.RCPendingAlarmKeyfobsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCPendingAlarmOutput[] RCPendingAlarmOutputs {
            get {
                return this.RCPendingAlarmOutputsField;
            }
            set {
                this.RCPendingAlarmOutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCPendingAlarmPartition[] RCPendingAlarmPartitions {
            get {
                return this.RCPendingAlarmPartitionsField;
            }
            set {
                this.RCPendingAlarmPartitionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCPendingAlarmZone[] RCPendingAlarmZones {
            get {
                return this.RCPendingAlarmZonesField;
            }
            set {
                this.RCPendingAlarmZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RCPendingCardReader[] RCPendingCardReaders {
            get {
                return this.RCPendingCardReadersField;
            }
            set {
                this.RCPendingCardReadersField = value;
            }
        }
    }
}
