using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace NordaRex.Infrastructure.Administration.DAL
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RCCurrentAlarm", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public class RCCurrentAlarm
    {
        [DataMember]
        public int ID
        {
            get;
            set;
        }

        [DataMember]
        public string IMEI
        {
            get;
            set;
        }

        [DataMember]
        public System.Guid UserId
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public System.DateTime ArrangeDate
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public System.Nullable<System.DateTime> LastAttemptDate
        {
            get;
            set;
        }

        [DataMember(Order = 5)]
        public int Attempts
        {
            get;
            set;
        }

        [DataMember(Order = 6)]
        public int State
        {
            get;
            set;
        }

        [DataMember(Order = 7)]
        public string EndpointURLs
        {
            get;
            set;
        }

        [DataMember(Order = 8)]
        public string VER
        {
            get;
            set;
        }

        [DataMember(Order = 9)]
        public string ConfVer
        {
            get;
            set;
        }

        [DataMember(Order = 10)]
        public System.Nullable<int> RFZonesOffset
        {
            get;
            set;
        }

        [DataMember(Order = 11)]
        public System.Nullable<int> RFKeyfobsOffset
        {
            get;
            set;
        }

        [DataMember(Order = 12)]
        public System.Nullable<bool> Lockout
        {
            get;
            set;
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        public RCCurrentAlarmPartition[] RCCurrentAlarmPartitions
        {
            get;
            set;
        }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        public RCCurrentAlarmUser[] RCCurrentAlarmUsers
        {
            get;
            set;
        }

        [DataMember(EmitDefaultValue = false, Order = 15)]
        public RCCurrentAlarmKeyfob[] RCCurrentAlarmKeyfobs
        {
            get;
            set;
        }

        [DataMember(EmitDefaultValue = false, Order = 16)]
        public RCCurrentAlarmZone[] RCCurrentAlarmZones
        {
            get;
            set;
        }

        [DataMember(EmitDefaultValue = false, Order = 17)]
        public RCCurrentAlarmOutput[] RCCurrentAlarmOutputs
        {
            get;
            set;
        }

        [DataMember(EmitDefaultValue = false, Order = 18)]
        public RCCurrentCardReader[] RCCurrentCardReaders
        {
            get;
            set;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RCCurrentAlarmKeyfob", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public class RCCurrentAlarmKeyfob
    {
        [DataMember]
        public string HRKeyfobID
        {
            get;
            set;
        }

        [DataMember]
        public int ID
        {
            get;
            set;
        }

        [DataMember]
        public int RCCurrentAlarmID
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public string KeyfobNumber
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public string KeyfobType
        {
            get;
            set;
        }

        [DataMember(Order = 5)]
        public System.Nullable<char> Partition
        {
            get;
            set;
        }

        [DataMember(Order = 6)]
        public System.Nullable<char> KeySwitchAction
        {
            get;
            set;
        }

        [DataMember(Order = 7)]
        public string KeyfobID
        {
            get;
            set;
        }

        [DataMember(Order = 8)]
        public System.Nullable<char> Enabled
        {
            get;
            set;
        }
    }

    [DebuggerStepThrough]
    [DataContract(Name = "RCCurrentAlarmOutput", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class RCCurrentAlarmOutput
    {
        [DataMember]
        public int ID
        {
            get;
            set;
        }

        [DataMember]
        public int RCCurrentAlarmID
        {
            get;
            set;
        }

        [DataMember(Order = 2)]
        public string OutputNumber
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public System.Nullable<char> Enabled
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public System.Nullable<char> Partition
        {
            get;
            set;
        }

        [DataMember(Order = 5)]
        public System.Nullable<char> Action
        {
            get;
            set;
        }

        [DataMember(Order = 6)]
        public System.Nullable<char> AppControll
        {
            get;
            set;
        }

        [DataMember(Order = 7)]
        public System.Nullable<char> KeyfobControll
        {
            get;
            set;
        }

        [DataMember(Order = 8)]
        public string Keyfobms
        {
            get;
            set;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RCCurrentAlarmPartition", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public class RCCurrentAlarmPartition
    {
        [DataMember]
        public int ID
        {
            get;
            set;
        }

        [DataMember]
        public int RCCurrentAlarmID
        {
            get;
            set;
        }

        [DataMember(Order = 2)]
        public System.Nullable<char> PartitionNumber
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public System.Nullable<char> Enabled
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public string ExitDelay
        {
            get;
            set;
        }

        [DataMember(Order = 5)]
        public string EntryDelay
        {
            get;
            set;
        }

        [DataMember(Order = 6)]
        public string AlarmCycleDuration
        {
            get;
            set;
        }

        [DataMember(Order = 7)]
        public System.Nullable<char> CardReaderConsiderExitTime
        {
            get;
            set;
        }

        [DataMember(Order = 8)]
        public System.Nullable<char> CardReaderSirenOnArmDisarm
        {
            get;
            set;
        }

        [DataMember(Order = 9)]
        public System.Nullable<char> KeyswitchConsiderExitTime
        {
            get;
            set;
        }

        [DataMember(Order = 10)]
        public System.Nullable<char> KeyswitchSirenOnArmDisarm
        {
            get;
            set;
        }

        [DataMember(Order = 11)]
        public System.Nullable<char> RemoteConsiderExitTime
        {
            get;
            set;
        }

        [DataMember(Order = 12)]
        public System.Nullable<char> RemoteSirenOnArmDisarm
        {
            get;
            set;
        }

        [DataMember(Order = 13)]
        public System.Nullable<char> TamperNotificationType
        {
            get;
            set;
        }
    }

    [DataContract(Name = "RCCurrentAlarmUser", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    public class RCCurrentAlarmUser
    {
        [DataMember]
        public int ID
        {
            get;
            set;
        }

        [DataMember]
        public int RCCurrentAlarmID
        {
            get;
            set;
        }

        [DataMember]
        public string UserNumber
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public string CardNumber
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public System.Nullable<char> CardReader1Pair
        {
            get;
            set;
        }

        [DataMember(Order = 5)]
        public System.Nullable<char> CardReader2Pair
        {
            get;
            set;
        }

        [DataMember(Order = 6)]
        public System.Nullable<char> CardReader3Pair
        {
            get;
            set;
        }

        [DataMember(Order = 7)]
        public System.Nullable<char> CardReader4Pair
        {
            get;
            set;
        }

        [DataMember(Order = 8)]
        public System.Nullable<bool> SetPIN
        {
            get;
            set;
        }
    }

    [DataContract(Name = "RCCurrentAlarmZone", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class RCCurrentAlarmZone
    {
        [DataMember]
        public string HRSensorID
        {
            get;
            set;
        }

        [DataMember]
        public int ID
        {
            get;
            set;
        }

        [DataMember]
        public int RCCurrentAlarmID
        {
            get;
            set;
        }

        [DataMember]
        public string ZoneNumber
        {
            get;
            set;
        }

        [DataMember]
        public string ZoneType
        {
            get;
            set;
        }

        [DataMember(Order = 5)]
        public System.Nullable<char> Enabled
        {
            get;
            set;
        }

        [DataMember(Order = 6)]
        public System.Nullable<char> Partition
        {
            get;
            set;
        }

        [DataMember(Order = 7)]
        public System.Nullable<char> NotificationType
        {
            get;
            set;
        }

        [DataMember(Order = 8)]
        public System.Nullable<char> KeySwitchAction
        {
            get;
            set;
        }

        [DataMember(Order = 9)]
        public System.Nullable<char> KeySwitchArming
        {
            get;
            set;
        }

        [DataMember(Order = 10)]
        public System.Nullable<char> ReportAllDuringAlarmCycle
        {
            get;
            set;
        }

        [DataMember(Order = 11)]
        public System.Nullable<char> Chime
        {
            get;
            set;
        }

        [DataMember(Order = 12)]
        public System.Nullable<int> HardwareType
        {
            get;
            set;
        }

        [DataMember(Order = 13)]
        public string SensorID
        {
            get;
            set;
        }

        [DataMember(Order = 14)]
        public string SensorType
        {
            get;
            set;
        }

        [DataMember(Order = 15)]
        public string RFSupervision
        {
            get;
            set;
        }
    }
}
