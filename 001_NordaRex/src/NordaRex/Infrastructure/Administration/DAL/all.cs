namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;

    /// <summary>
    /// RCCurrentCardReader class
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RCCurrentCardReader", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public class RCCurrentCardReader {
        
        private int IDField;
        
        private int RCCurrentAlarmIDField;
        
        private string AddressField;
        
        private System.Nullable<char> TypeField;
        
        private System.Nullable<char> EnabledField;
        
        private System.Nullable<char> PartitionField;
        
        private System.Nullable<char> EolField;
        
        private System.Nullable<char> ZoneDoublingField;
        
        private System.Nullable<char> SleepArmingField;
        
        private System.Nullable<char> PanicButtonField;
        
        private System.Nullable<char> PanicNotificationField;
        
        private System.Nullable<char> PanicButtonInAppField;

        /// <summary>
        /// Gets or sets id of current card
        /// </summary>
        [DataMember]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets alarm id, which current card belongs to
        /// </summary>
        [DataMember]
        public int RCCurrentAlarmID {
            get {
                return this.RCCurrentAlarmIDField;
            }
            set {
                this.RCCurrentAlarmIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets address value
        /// </summary>
        [DataMember(Order = 2)]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets type of card reader
        /// </summary>
        [DataMember(Order = 3)]
        public System.Nullable<char> Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }

        /// <summary>
        /// Gets or sets enabled value
        /// </summary>
        [DataMember(Order = 4)]
        public System.Nullable<char> Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets partition value
        /// </summary>
        [DataMember(Order = 5)]
        public System.Nullable<char> Partition {
            get {
                return this.PartitionField;
            }
            set {
                this.PartitionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets eol value
        /// </summary>
        [DataMember(Order = 6)]
        public System.Nullable<char> Eol {
            get {
                return this.EolField;
            }
            set {
                this.EolField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets Zone doubling value
        /// </summary>
        [DataMember(Order = 7)]
        public System.Nullable<char> ZoneDoubling {
            get {
                return this.ZoneDoublingField;
            }
            set {
                this.ZoneDoublingField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets Sleep arming value
        /// </summary>
        [DataMember(Order = 8)]
        public System.Nullable<char> SleepArming {
            get {
                return this.SleepArmingField;
            }
            set {
                this.SleepArmingField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets panic button value
        /// </summary>
        [DataMember(Order = 9)]
        public System.Nullable<char> PanicButton {
            get {
                return this.PanicButtonField;
            }
            set {
                this.PanicButtonField = value;
            }
        }

        /// <summary>
        /// Gets or sets panic notification value
        /// </summary>
        [DataMember(Order = 10)]
        public System.Nullable<char> PanicNotification {
            get {
                return this.PanicNotificationField;
            }
            set {
                this.PanicNotificationField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets Pannic button in appv value
        /// </summary>
        [DataMember(Order = 11)]
        public System.Nullable<char> PanicButtonInApp {
            get {
                return this.PanicButtonInAppField;
            }
            set {
                this.PanicButtonInAppField = value;
            }
        }
    }
}

namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RCPendingAlarm", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public class RCPendingAlarm {
        
        private int IDField;
        
        private string IMEIField;
        
        private System.Guid UserIdField;
        
        private System.DateTime ArrangeDateField;
        
        private System.Nullable<System.DateTime> LastAttemptDateField;
        
        private int AttemptsField;
        
        private int StateField;
        
        private string EndpointURLsField;
        
        private string VERField;
        
        private string ConfVerField;
        
        private System.Nullable<int> RFZonesOffsetField;
        
        private System.Nullable<int> RFKeyfobsOffsetField;
        
        private System.Nullable<bool> LockoutField;
        
        private RCPendingAlarmPartition[] RCPendingAlarmPartitionsField;
        
        private RCPendingAlarmKeyfob[] RCPendingAlarmKeyfobsField;
        
        private RCPendingAlarmZone[] RCPendingAlarmZonesField;
        
        private RCPendingAlarmOutput[] RCPendingAlarmOutputsField;
        
        private RCPendingCardReader[] RCPendingCardReadersField;

        [DataMember]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [DataMember]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [DataMember]
        public System.Guid UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
        
        [DataMember(Order=3)]
        public System.DateTime ArrangeDate {
            get {
                return this.ArrangeDateField;
            }
            set {
                this.ArrangeDateField = value;
            }
        }
        
        [DataMember(Order=4)]
        public System.Nullable<System.DateTime> LastAttemptDate {
            get {
                return this.LastAttemptDateField;
            }
            set {
                this.LastAttemptDateField = value;
            }
        }
        
        [DataMember(Order=5)]
        public int Attempts {
            get {
                return this.AttemptsField;
            }
            set {
                this.AttemptsField = value;
            }
        }
        
        [DataMember(Order=6)]
        public int State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [DataMember(Order=7)]
        public string EndpointURLs {
            get {
                return this.EndpointURLsField;
            }
            set {
                this.EndpointURLsField = value;
            }
        }
        
        [DataMember(Order=8)]
        public string VER {
            get {
                return this.VERField;
            }
            set {
                this.VERField = value;
            }
        }
        
        [DataMember(Order=9)]
        public string ConfVer {
            get {
                return this.ConfVerField;
            }
            set {
                this.ConfVerField = value;
            }
        }
        
        [DataMember(Order=10)]
        public System.Nullable<int> RFZonesOffset {
            get {
                return this.RFZonesOffsetField;
            }
            set {
                this.RFZonesOffsetField = value;
            }
        }
        
        [DataMember(Order=11)]
        public System.Nullable<int> RFKeyfobsOffset {
            get {
                return this.RFKeyfobsOffsetField;
            }
            set {
                this.RFKeyfobsOffsetField = value;
            }
        }
        
        [DataMember(Order=12)]
        public System.Nullable<bool> Lockout {
            get {
                return this.LockoutField;
            }
            set {
                this.LockoutField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=13)]
        public RCPendingAlarmPartition[] RCPendingAlarmPartitions {
            get {
                return this.RCPendingAlarmPartitionsField;
            }
            set {
                this.RCPendingAlarmPartitionsField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=14)]
        public RCPendingAlarmKeyfob[] RCPendingAlarmKeyfobs {
            get {
                return this.RCPendingAlarmKeyfobsField;
            }
            set {
                this.RCPendingAlarmKeyfobsField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=15)]
        public RCPendingAlarmZone[] RCPendingAlarmZones {
            get {
                return this.RCPendingAlarmZonesField;
            }
            set {
                this.RCPendingAlarmZonesField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=16)]
        public RCPendingAlarmOutput[] RCPendingAlarmOutputs {
            get {
                return this.RCPendingAlarmOutputsField;
            }
            set {
                this.RCPendingAlarmOutputsField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=17)]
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

namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;

    /// <summary>
    /// RCPendingAlarmKeyfob class
    /// </summary>
    [DataContract(Name = "RCPendingAlarmKeyfob", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RCPendingAlarmKeyfob {
        
        private string HRKeyfobIDField;
        
        private int IDField;
        
        private int RCCurrentAlarmIDField;
        
        private string KeyfobNumberField;
        
        private string KeyfobTypeField;
        
        private System.Nullable<char> PartitionField;
        
        private System.Nullable<char> KeySwitchActionField;
        
        private string KeyfobIDField;

        [DataMember]
        public string HRKeyfobID {
            get {
                return this.HRKeyfobIDField;
            }
            set {
                this.HRKeyfobIDField = value;
            }
        }

        [DataMember]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }

        [DataMember]
        public int RCCurrentAlarmID {
            get {
                return this.RCCurrentAlarmIDField;
            }
            set {
                this.RCCurrentAlarmIDField = value;
            }
        }

        [DataMember(Order = 3)]
        public string KeyfobNumber {
            get {
                return this.KeyfobNumberField;
            }
            set {
                this.KeyfobNumberField = value;
            }
        }

        [DataMember(Order = 4)]
        public string KeyfobType {
            get {
                return this.KeyfobTypeField;
            }
            set {
                this.KeyfobTypeField = value;
            }
        }

        [DataMember(Order = 5)]
        public System.Nullable<char> Partition {
            get {
                return this.PartitionField;
            }
            set {
                this.PartitionField = value;
            }
        }

        [DataMember(Order = 6)]
        public System.Nullable<char> KeySwitchAction {
            get {
                return this.KeySwitchActionField;
            }
            set {
                this.KeySwitchActionField = value;
            }
        }

        [DataMember(Order = 7)]
        public string KeyfobID {
            get {
                return this.KeyfobIDField;
            }
            set {
                this.KeyfobIDField = value;
            }
        }
        
        private System.Nullable<char> EnabledField;
        
        /// <summary>
        /// Gets or sets enabled value
        /// </summary>
        [DataMember(Order=8)]
        public System.Nullable<char> Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
    }
}

namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;

    /// <summary>
    /// RCPendingAlarmOutput class
    /// </summary>
    [DataContract(Name = "RCPendingAlarmOutput", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RCPendingAlarmOutput {
        
        private int IDField;
        
        private int RCCurrentAlarmIDField;
        
        private string OutputNumberField;
        
        private System.Nullable<char> ActionField;
        
        private System.Nullable<char> AppControllField;
        
        private System.Nullable<char> KeyfobControllField;
        
        private string KeyfobmsField;

        /// <summary>
        /// Gets or sets id of alarm output
        /// </summary>
        [DataMember]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets currently running alarm id
        /// </summary>
        [DataMember]
        public int RCCurrentAlarmID {
            get {
                return this.RCCurrentAlarmIDField;
            }
            set {
                this.RCCurrentAlarmIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets output number
        /// </summary>
        [DataMember(Order=2)]
        public string OutputNumber {
            get {
                return this.OutputNumberField;
            }
            set {
                this.OutputNumberField = value;
            }
        }
        
        private System.Nullable<char> EnabledField;
        
        private System.Nullable<char> PartitionField;
        
        /// <summary>
        /// Gets or sets enabled value
        /// </summary>
        [DataMember(Order=3)]
        public System.Nullable<char> Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }

        /// <summary>
        /// Gets or sets partition value
        /// </summary>
        [DataMember(Order=4)]
        public System.Nullable<char> Partition {
            get {
                return this.PartitionField;
            }
            set {
                this.PartitionField = value;
            }
        }

        /// <summary>
        /// Gets or sets action value
        /// </summary>
        [DataMember(Order=5)]
        public System.Nullable<char> Action {
            get {
                return this.ActionField;
            }
            set {
                this.ActionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets app controll value
        /// </summary>
        [DataMember(Order=6)]
        public System.Nullable<char> AppControll {
            get {
                return this.AppControllField;
            }
            set {
                this.AppControllField = value;
            }
        }

        /// <summary>
        /// Gets or sets keyfob controll value
        /// </summary>
        [DataMember(Order=7)]
        public System.Nullable<char> KeyfobControll {
            get {
                return this.KeyfobControllField;
            }
            set {
                this.KeyfobControllField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets keyfobMS value
        /// </summary>
        [DataMember(Order=8)]
        public string Keyfobms {
            get {
                return this.KeyfobmsField;
            }
            set {
                this.KeyfobmsField = value;
            }
        }
    }
}

namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;

    /// <summary>
    /// RCPendingAlarmPartition class
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "RCPendingAlarmPartition", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RCPendingAlarmPartition {
        
        private int IDField;
        
        private int RCCurrentAlarmIDField;
        
        private System.Nullable<char> PartitionNumberField;
        
        private System.Nullable<char> EnabledField;
        
        private string ExitDelayField;
        
        private string EntryDelayField;
        
        private string AlarmCycleDurationField;
        
        private System.Nullable<char> CardReaderConsiderExitTimeField;
        
        private System.Nullable<char> CardReaderSirenOnArmDisarmField;
        
        private System.Nullable<char> KeyswitchConsiderExitTimeField;
        
        private System.Nullable<char> KeyswitchSirenOnArmDisarmField;
        
        private System.Nullable<char> RemoteConsiderExitTimeField;
        
        private System.Nullable<char> RemoteSirenOnArmDisarmField;
        
        private System.Nullable<char> TamperNotificationTypeField;

        /// <summary>
        /// Gets or sets id of partition
        /// </summary>
        [DataMember]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets id of alarm, which current partition belongs to
        /// </summary>
        [DataMember]
        public int RCCurrentAlarmID {
            get {
                return this.RCCurrentAlarmIDField;
            }
            set {
                this.RCCurrentAlarmIDField = value;
            }
        }

        /// <summary>
        /// Gets or sets partition number
        /// </summary>
        [DataMember(Order=2)]
        public System.Nullable<char> PartitionNumber {
            get {
                return this.PartitionNumberField;
            }
            set {
                this.PartitionNumberField = value;
            }
        }

        /// <summary>
        /// Gets or sets enabled value
        /// </summary>
        [DataMember(Order=3)]
        public System.Nullable<char> Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets exit delay value
        /// </summary>
        [DataMember(Order=4)]
        public string ExitDelay {
            get {
                return this.ExitDelayField;
            }
            set {
                this.ExitDelayField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets Entry delay value
        /// </summary>
        [DataMember(Order=5)]
        public string EntryDelay {
            get {
                return this.EntryDelayField;
            }
            set {
                this.EntryDelayField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets alarm cycle duration value
        /// </summary>
        [DataMember(Order=6)]
        public string AlarmCycleDuration {
            get {
                return this.AlarmCycleDurationField;
            }
            set {
                this.AlarmCycleDurationField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets card reader consider exit time value
        /// </summary>
        [DataMember(Order=7)]
        public System.Nullable<char> CardReaderConsiderExitTime {
            get {
                return this.CardReaderConsiderExitTimeField;
            }
            set {
                this.CardReaderConsiderExitTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets card reader siren on arming / disarming value
        /// </summary>
        [DataMember(Order=8)]
        public System.Nullable<char> CardReaderSirenOnArmDisarm {
            get {
                return this.CardReaderSirenOnArmDisarmField;
            }
            set {
                this.CardReaderSirenOnArmDisarmField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets keyswitch consider exit time value
        /// </summary>
        [DataMember(Order=9)]
        public System.Nullable<char> KeyswitchConsiderExitTime {
            get {
                return this.KeyswitchConsiderExitTimeField;
            }
            set {
                this.KeyswitchConsiderExitTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets keyswitch siren on arming / disarming value
        /// </summary>
        [DataMember(Order=10)]
        public System.Nullable<char> KeyswitchSirenOnArmDisarm {
            get {
                return this.KeyswitchSirenOnArmDisarmField;
            }
            set {
                this.KeyswitchSirenOnArmDisarmField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the remote form consider exit time value
        /// </summary>
        [DataMember(Order=11)]
        public System.Nullable<char> RemoteConsiderExitTime {
            get {
                return this.RemoteConsiderExitTimeField;
            }
            set {
                this.RemoteConsiderExitTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets remote siren on arm disarm value
        /// </summary>
        [DataMember(Order=12)]
        public System.Nullable<char> RemoteSirenOnArmDisarm {
            get {
                return this.RemoteSirenOnArmDisarmField;
            }
            set {
                this.RemoteSirenOnArmDisarmField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets tamper notification type value
        /// </summary>
        [DataMember(Order=13)]
        public System.Nullable<char> TamperNotificationType {
            get {
                return this.TamperNotificationTypeField;
            }
            set {
                this.TamperNotificationTypeField = value;
            }
        }
    }
}

namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;

    /// <summary>
    /// RCPendingAlarmZone class
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RCPendingAlarmZone", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public class RCPendingAlarmZone {
        
        private string HRSensorIDField;
        
        private int IDField;
        
        private int RCCurrentAlarmIDField;
        
        private string ZoneNumberField;
        
        private string ZoneTypeField;
        
        private System.Nullable<char> EnabledField;
        
        private System.Nullable<char> PartitionField;
        
        private System.Nullable<char> NotificationTypeField;
        
        private System.Nullable<char> KeySwitchActionField;
        
        private System.Nullable<char> KeySwitchArmingField;
        
        private System.Nullable<char> ReportAllDuringAlarmCycleField;
        
        private System.Nullable<char> ChimeField;
        
        private System.Nullable<int> HardwareTypeField;
        
        private string SensorIDField;
        
        private string SensorTypeField;
        
        private string RFSupervisionField;

        [DataMember]
        public string HRSensorID {
            get {
                return this.HRSensorIDField;
            }
            set {
                this.HRSensorIDField = value;
            }
        }

        [DataMember]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }

        [DataMember]
        public int RCCurrentAlarmID {
            get {
                return this.RCCurrentAlarmIDField;
            }
            set {
                this.RCCurrentAlarmIDField = value;
            }
        }

        [DataMember]
        public string ZoneNumber {
            get {
                return this.ZoneNumberField;
            }
            set {
                this.ZoneNumberField = value;
            }
        }

        [DataMember]
        public string ZoneType {
            get {
                return this.ZoneTypeField;
            }
            set {
                this.ZoneTypeField = value;
            }
        }

        [DataMember(Order = 5)]
        public System.Nullable<char> Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }

        [DataMember(Order = 6)]
        public System.Nullable<char> Partition {
            get {
                return this.PartitionField;
            }
            set {
                this.PartitionField = value;
            }
        }

        [DataMember(Order = 7)]
        public System.Nullable<char> NotificationType {
            get {
                return this.NotificationTypeField;
            }
            set {
                this.NotificationTypeField = value;
            }
        }

        [DataMember(Order = 8)]
        public System.Nullable<char> KeySwitchAction {
            get {
                return this.KeySwitchActionField;
            }
            set {
                this.KeySwitchActionField = value;
            }
        }

        [DataMember(Order = 9)]
        public System.Nullable<char> KeySwitchArming {
            get {
                return this.KeySwitchArmingField;
            }
            set {
                this.KeySwitchArmingField = value;
            }
        }

        [DataMember(Order = 10)]
        public System.Nullable<char> ReportAllDuringAlarmCycle {
            get {
                return this.ReportAllDuringAlarmCycleField;
            }
            set {
                this.ReportAllDuringAlarmCycleField = value;
            }
        }

        [DataMember(Order = 11)]
        public System.Nullable<char> Chime {
            get {
                return this.ChimeField;
            }
            set {
                this.ChimeField = value;
            }
        }

        [DataMember(Order = 12)]
        public System.Nullable<int> HardwareType {
            get {
                return this.HardwareTypeField;
            }
            set {
                this.HardwareTypeField = value;
            }
        }

        [DataMember(Order = 13)]
        public string SensorID {
            get {
                return this.SensorIDField;
            }
            set {
                this.SensorIDField = value;
            }
        }

        [DataMember(Order = 14)]
        public string SensorType {
            get {
                return this.SensorTypeField;
            }
            set {
                this.SensorTypeField = value;
            }
        }

        [DataMember(Order = 15)]
        public string RFSupervision {
            get {
                return this.RFSupervisionField;
            }
            set {
                this.RFSupervisionField = value;
            }
        }
    }
}

namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;

    /// <summary>
    /// RCPendingCardReader class
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "RCPendingCardReader", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public class RCPendingCardReader {
        
        private int IDField;
        
        private int RCCurrentAlarmIDField;
        
        private string AddressField;
        
        private System.Nullable<char> TypeField;
        
        private System.Nullable<char> EnabledField;
        
        private System.Nullable<char> PartitionField;
        
        private System.Nullable<char> EolField;
        
        private System.Nullable<char> ZoneDoublingField;
        
        private System.Nullable<char> SleepArmingField;
        
        private System.Nullable<char> PanicButtonField;
        
        private System.Nullable<char> PanicNotificationField;
        
        private System.Nullable<char> PanicButtonInAppField;

        /// <summary>
        /// Gets or sets id of current card
        /// </summary>
        [DataMember]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets alarm id, which current card belongs to
        /// </summary>
        [DataMember]
        public int RCCurrentAlarmID {
            get {
                return this.RCCurrentAlarmIDField;
            }
            set {
                this.RCCurrentAlarmIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets address value
        /// </summary>
        [DataMember(Order = 2)]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets type of card reader
        /// </summary>
        [DataMember(Order = 3)]
        public System.Nullable<char> Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }

        /// <summary>
        /// Gets or sets enabled value
        /// </summary>
        [DataMember(Order = 4)]
        public System.Nullable<char> Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }

        /// <summary>
        /// Gets or sets partition value
        /// </summary>
        [DataMember(Order = 5)]
        public System.Nullable<char> Partition {
            get {
                return this.PartitionField;
            }
            set {
                this.PartitionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets eol value
        /// </summary>
        [DataMember(Order = 6)]
        public System.Nullable<char> Eol {
            get {
                return this.EolField;
            }
            set {
                this.EolField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets Zone doubling value
        /// </summary>
        [DataMember(Order = 7)]
        public System.Nullable<char> ZoneDoubling {
            get {
                return this.ZoneDoublingField;
            }
            set {
                this.ZoneDoublingField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets Sleep arming value
        /// </summary>
        [DataMember(Order = 8)]
        public System.Nullable<char> SleepArming {
            get {
                return this.SleepArmingField;
            }
            set {
                this.SleepArmingField = value;
            }
        }

        /// <summary>
        /// Gets or sets panic button value
        /// </summary>
        [DataMember(Order = 9)]
        public System.Nullable<char> PanicButton {
            get {
                return this.PanicButtonField;
            }
            set {
                this.PanicButtonField = value;
            }
        }

        /// <summary>
        /// Gets or sets panic notification value
        /// </summary>
        [DataMember(Order = 10)]
        public System.Nullable<char> PanicNotification {
            get {
                return this.PanicNotificationField;
            }
            set {
                this.PanicNotificationField = value;
            }
        }

        /// <summary>
        /// Gets or sets Pannic button in appv value
        /// </summary>
        [DataMember(Order = 11)]
        public System.Nullable<char> PanicButtonInApp {
            get {
                return this.PanicButtonInAppField;
            }
            set {
                this.PanicButtonInAppField = value;
            }
        }
    }
}
namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;

    /// <summary>
    /// CamerasRequestSettings class
    /// </summary>
    [DataContract(Name = "CamerasRequestSettings", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CamerasRequestSettings {
        
        private CamerasRequest CamerasRequestField;
        
        private CamerasSetting[] CamerasSettingField;
        
        private bool MergeRequestField;

        [DataMember]
        public CamerasRequest CamerasRequest {
            get {
                return this.CamerasRequestField;
            }
            set {
                this.CamerasRequestField = value;
            }
        }
        
        [DataMember]
        public CamerasSetting[] CamerasSetting {
            get {
                return this.CamerasSettingField;
            }
            set {
                this.CamerasSettingField = value;
            }
        }
        
        [DataMember]
        public bool MergeRequest {
            get {
                return this.MergeRequestField;
            }
            set {
                this.MergeRequestField = value;
            }
        }
    }
}
namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "CamerasRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public class CamerasRequest {
        
        private int IDField;
        
        private string IMEIField;
        
        private System.Guid UserIdField;
        
        private System.DateTime ArrangeDateField;
        
        private System.Nullable<System.DateTime> LastAttemptDateField;
        
        private int AttemptsField;
        
        private int StateField;
        
        private string EndpointURLsField;
        
        private string VERField;
        
        private CamerasSetting[] CamerasSettingsField;

        /// <summary>
        /// Gets or sets id of the request
        /// </summary>
        [DataMember]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets IMEI of the current device
        /// </summary>
        [DataMember]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the id of the current user
        /// </summary>
        [DataMember]
        public System.Guid UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets date, when request was arranged
        /// </summary>
        [DataMember(Order=3)]
        public System.DateTime ArrangeDate {
            get {
                return this.ArrangeDateField;
            }
            set {
                this.ArrangeDateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets when last attempt to send was done
        /// </summary>
        [DataMember(Order=4)]
        public System.Nullable<System.DateTime> LastAttemptDate {
            get {
                return this.LastAttemptDateField;
            }
            set {
                this.LastAttemptDateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets attempts count to send
        /// </summary>
        [DataMember(Order=5)]
        public int Attempts {
            get {
                return this.AttemptsField;
            }
            set {
                this.AttemptsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the current state of the request
        /// </summary>
        [DataMember(Order=6)]
        public int State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets list of endpoint http://host1/;http://host2/;...
        /// </summary>
        [DataMember(Order=7)]
        public string EndpointURLs {
            get {
                return this.EndpointURLsField;
            }
            set {
                this.EndpointURLsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the version of the current alarm
        /// </summary>
        [DataMember(Order=8)]
        public string VER {
            get {
                return this.VERField;
            }
            set {
                this.VERField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets cameras to save from response
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=9)]
        public CamerasSetting[] CamerasSettings {
            get {
                return this.CamerasSettingsField;
            }
            set {
                this.CamerasSettingsField = value;
            }
        }
    }
}
