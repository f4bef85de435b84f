using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ExternalDevice", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class ExternalDevice
    {
        private DeviceStateEnum DeviceStateField;
        private System.DateTime DeviceStateDateField;
        private DeviceStateExtEnum DeviceStateExtField;
        private PartitionTroubleEnum PartitionTroubleEnumTmpField;
        private int PartitionTroublesMaskField;
        private ZoneInfo[] ZonesInfoField;
        private DeviceRegimeEnum tempDeviceRegimeEnumField;
        private int IDField;
        private int ControllerIDField;
        private string NameField;
        private int RegimeField;
        private int? DevicePINField;
        private string CheckStateCommandField;
        private string OnStayCommandField;
        private string OnCommandField;
        private bool? OnPINRequiredField;
        private string OnEventsField;
        private string OffCommandField;
        private bool? OffPINRequiredField;
        private string OffEventsField;
        private bool EnabledField;
        private int SField;
        private string PartitionNumberField;
        private bool? OnAddAlarmUserNumberField;
        private bool? OnAddPartitionNumberField;
        private bool? OffAddAlarmUserNumberField;
        private bool? OffAddPartitionNumberField;
        private RemoteControlPermission[] RemoteControlPermissionsField;

        [DataMember]
        public DeviceStateEnum DeviceState
        {
            get { return DeviceStateField; }
            set { DeviceStateField = value; }
        }

        [DataMember]
        public System.DateTime DeviceStateDate
        {
            get { return DeviceStateDateField; }
            set { DeviceStateDateField = value; }
        }

        [DataMember]
        public DeviceStateExtEnum DeviceStateExt
        {
            get { return DeviceStateExtField; }
            set { DeviceStateExtField = value; }
        }

        [DataMember]
        public PartitionTroubleEnum PartitionTroubleEnumTmp
        {
            get { return PartitionTroubleEnumTmpField; }
            set { PartitionTroubleEnumTmpField = value; }
        }

        [DataMember]
        public int PartitionTroublesMask
        {
            get { return PartitionTroublesMaskField; }
            set { PartitionTroublesMaskField = value; }
        }

        [DataMember]
        public ZoneInfo[] ZonesInfo
        {
            get { return ZonesInfoField; }
            set { ZonesInfoField = value; }
        }

        [DataMember]
        public DeviceRegimeEnum tempDeviceRegimeEnum
        {
            get { return tempDeviceRegimeEnumField; }
            set { tempDeviceRegimeEnumField = value; }
        }

        [DataMember(Order = 7)]
        public int ID
        {
            get { return IDField; }
            set { IDField = value; }
        }

        [DataMember(Order = 8)]
        public int ControllerID
        {
            get { return ControllerIDField; }
            set { ControllerIDField = value; }
        }

        [DataMember(Order = 9)]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }

        [DataMember(Order = 10)]
        public int Regime
        {
            get { return RegimeField; }
            set { RegimeField = value; }
        }

        [DataMember(Order = 11)]
        public int? DevicePIN
        {
            get { return DevicePINField; }
            set { DevicePINField = value; }
        }

        [DataMember(Order = 12)]
        public string CheckStateCommand
        {
            get { return CheckStateCommandField; }
            set { CheckStateCommandField = value; }
        }

        [DataMember(Order = 13)]
        public string OnStayCommand
        {
            get { return OnStayCommandField; }
            set { OnStayCommandField = value; }
        }

        [DataMember(Order = 14)]
        public string OnCommand
        {
            get { return OnCommandField; }
            set { OnCommandField = value; }
        }

        [DataMember(Order = 15)]
        public bool? OnPINRequired
        {
            get { return OnPINRequiredField; }
            set { OnPINRequiredField = value; }
        }

        [DataMember(Order = 16)]
        public string OnEvents
        {
            get { return OnEventsField; }
            set { OnEventsField = value; }
        }

        [DataMember(Order = 17)]
        public string OffCommand
        {
            get { return OffCommandField; }
            set { OffCommandField = value; }
        }

        [DataMember(Order = 18)]
        public bool? OffPINRequired
        {
            get { return OffPINRequiredField; }
            set { OffPINRequiredField = value; }
        }

        [DataMember(Order = 19)]
        public string OffEvents
        {
            get { return OffEventsField; }
            set { OffEventsField = value; }
        }

        [DataMember(Order = 20)]
        public bool Enabled
        {
            get { return EnabledField; }
            set { EnabledField = value; }
        }

        [DataMember(Order = 21)]
        public int S
        {
            get { return SField; }
            set { SField = value; }
        }

        [DataMember(Order = 22)]
        public string PartitionNumber
        {
            get { return PartitionNumberField; }
            set { PartitionNumberField = value; }
        }

        [DataMember(Order = 23)]
        public bool? OnAddAlarmUserNumber
        {
            get { return OnAddAlarmUserNumberField; }
            set { OnAddAlarmUserNumberField = value; }
        }

        [DataMember(Order = 24)]
        public bool? OnAddPartitionNumber
        {
            get { return OnAddPartitionNumberField; }
            set { OnAddPartitionNumberField = value; }
        }

        [DataMember(Order = 25)]
        public bool? OffAddAlarmUserNumber
        {
            get { return OffAddAlarmUserNumberField; }
            set { OffAddAlarmUserNumberField = value; }
        }

        [DataMember(Order = 26)]
        public bool? OffAddPartitionNumber
        {
            get { return OffAddPartitionNumberField; }
            set { OffAddPartitionNumberField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 27)]
        public RemoteControlPermission[] RemoteControlPermissions
        {
            get { return RemoteControlPermissionsField; }
            set { RemoteControlPermissionsField = value; }
        }

        public ExternalDevice()
        {
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ExternalDevice.DeviceRegimeEnum", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
        public enum DeviceRegimeEnum
        {
            [EnumMember] None        = 0,
            [EnumMember] Push        = 1,
            [EnumMember] Toggle      = 2,
            [EnumMember] Alarm       = 3,
            [EnumMember] ExtLatch    = 4,
            [EnumMember] ExtPush     = 5,
            RCAlarm_Regime          = 4,      // alarm partition of an RC alarm controller (the app lays out regime 3 and 4 as partitions)
        };

        [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ExternalDevice.DeviceStateEnum", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
        public enum DeviceStateEnum
        {
            [EnumMember] NONE   = 0,
            [EnumMember] ON     = 1,
            [EnumMember] OFF    = 2,
            [EnumMember] STAYON = 3,
        }


        [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ExternalDevice.DeviceStateExtEnum", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
        public enum DeviceStateExtEnum
        {
            [EnumMember] RCAlarm_Unknown = 0,           // Состояние на стороне сервера пока неизвестно
            [EnumMember] RCAlarm_Disabled = 1,          // Запрещено (Не работает)
            [EnumMember] RCAlarm_Disarmed = 2,          // Мониторинг не ведется
            [EnumMember] RCAlarm_WaitExitTime = 3,      // Мониторинг с задержкой запланирован. Отсчитывается время задержки. В этот период клиент может уйти не вызвав тревогу.
            [EnumMember] RCAlarm_StayArmed = 4,         // Мониторинг включен частично
            [EnumMember] RCAlarm_FullArmed = 5,         // Мониторинг полный
            [EnumMember] RCAlarm_WaitEntryTime = 6,     // Нарушенна охраняемая зона с задержкой. Отсчитывается время задержки. В этот период можно отключить мониторинг вызвав тревогу
            [EnumMember] RCAlarm_NotReady = 7,          // Не готово (для AJAX)
            [EnumMember] RCAlarm_InAlarm = 8,           // В тревоге (отображается в специальном окне, лучше в отдельном цвете)
            [EnumMember] RCAlarm_WaitingConfirmation = 9      // Не готово: ожидание подтверждения не охранр:(для AJAX)
        }

        [DataContract(Name = "ExternalDevice.PartitionTroubleEnum", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
        [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        public enum PartitionTroubleEnum
        {
            [EnumMember] Battery,
            [EnumMember] MainPower,
            [EnumMember] Panic,
            [EnumMember] Medical,
            [EnumMember] Fire,
            [EnumMember] ServiceRequired
        }
    }
}
