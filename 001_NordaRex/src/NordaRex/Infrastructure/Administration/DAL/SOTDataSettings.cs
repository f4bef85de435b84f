using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace NordaRex.Infrastructure.Administration.DAL
{
    [DebuggerStepThrough]
    [DataContract(Name = "SOTDataSettings", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class SOTDataSettings
    {
        [DataMember]
        public TimeSpan? BatteryCriticalDelay
        {
            get;
            set;
        }

        [DataMember]
        public bool? BatteryCriticalLowAutoshutdown
        {
            get;
            set;
        }

        [DataMember]
        public decimal? BatteryCriticalThresholdVoltage
        {
            get;
            set;
        }

        [DataMember]
        public decimal? BatteryRestoreHysteresisVoltage
        {
            get;
            set;
        }

        [DataMember]
        public decimal? BatteryThresholdVoltage
        {
            get;
            set;
        }
        [DataMember]
        public string[] ClientEndpointURLs
        {
            get;
            set;
        }

        [DataMember]
        public ConfigRequestStateEnum ConfigRequestStateEnum
        {
            get;
            set;
        }

        [DataMember]
        public string GPRSAdemcoUrl
        {
            get;
            set;
        }

        [DataMember]
        public GPRSKeyValue[] GPRSAdemcoUrls
        {
            get;
            set;
        }

        [DataMember]
        public string[] GPRSAdemcoUrlsSelected
        {
            get;
            set;
        }

        [DataMember]
        public int? GPRSHeartbeatInterval
        {
            get;
            set;
        }

        [DataMember]
        public TimeSpan? MainPowerLowThresholdInterval
        {
            get;
            set;
        }

        [DataMember]
        public string OutPinsSettings
        {
            get;
            set;
        }

        [DataMember]
        public bool SetBatteryCriticalDelay
        {
            get;
            set;
        }

        [DataMember]
        public bool SetBatteryCriticalLowAutoshutdown
        {
            get;
            set;
        }

        [DataMember]
        public bool SetBatteryCriticalThresholdVoltage
        {
            get;
            set;
        }

        [DataMember]
        public bool SetBatteryRestoreHysteresisVoltage
        {
            get;
            set;
        }

        [DataMember]
        public bool SetBatteryThresholdVoltage
        {
            get;
            set;
        }

        [DataMember]
        public bool SetGPRSAdemcoUrl
        {
            get;
            set;
        }

        [DataMember]
        public bool SetGPRSHeartbeatInterval
        {
            get;
            set;
        }

        [DataMember]
        public bool SetMainPowerLowThresholdInterval
        {
            get;
            set;
        }

        [DataMember]
        public bool SetSiteNo
        {
            get;
            set;
        }

        [DataMember]
        public string SiteNo
        {
            get;
            set;
        }
    }
}
