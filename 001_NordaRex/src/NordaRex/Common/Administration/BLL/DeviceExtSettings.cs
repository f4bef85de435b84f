/*
 * A serializable contract for a device's extended settings. It holds channel and GPRS
 * configuration, PIN strings, power and battery thresholds, LAN addressing, camera and end-user
 * text, and CMS release details. It also nests the CMS, client permission and dealer settings and
 * records mobile-app usage and prepay dates. Only DataMember properties are serialized, and the
 * nullable ones may arrive empty.
 */
using NordaRex.Common.Administration.BLL;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
    [DataContract(Name = "DeviceExtSettings", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DeviceExtSettings
    {
        [DataMember]
        public int  ChannelTypes{ get; set; }
        [DataMember]
        public string GPRSSettings { get; set; }
        [DataMember]
        public string GPRSAdemcoUrl { get; set; }
        [DataMember]
        public string GPRSUrl { get; set; }
        [DataMember]
        public string SMSModePins { get; set; }

        [DataMember]
        public bool EnableNotifications { get; set; }
        [DataMember]
        public string PINs { get; set; }
        /// <summary>
        /// Because these thresholds are nullable decimals, null stays distinct from 0.
        /// </summary>
        [DataMember]
        public decimal? MainPowerThreshold { get; set; }
        [DataMember]
        public decimal? BatteryThresholdVoltage { get; set; } //In Volts
        [DataMember]
        public decimal? BatteryCriticalThresholdVoltage { get; set; } // In VOlts

        /// <summary>
        /// The LAN values are plain strings; this class does not check their format.
        /// </summary>
        [DataMember]
        public string LANIP { get; set; }
        [DataMember]
        public string LANMAC { get; set; }
        [DataMember]
        public string LANMask { get; set; }
        [DataMember]
        public LANModeEnum LANMode { get; set; }

        ////Device Cameras
        [DataMember]
        public string CamerasInfo { get; set; }
        [DataMember]
        public string EndUserNames { get; set; }

        /// <summary>
        /// Алармено съобщение от РМ
        /// </summary>
        [DataMember]
        public string RCAlarmInfo { get; set; }
      
        /// <summary>
        /// Because the CMS enums are nullable, a missing state or type deserializes as null rather
        /// than the enum's zero member.
        /// </summary>
        [DataMember]
        public NordaRex.Communication.Metadata.CMSReleaseStateEnum? CMSReleaseState { get; set; }
        [DataMember]
        public NordaRex.Communication.Metadata.CMSReleaseTypeEnum? CMSReleaseType { get; set; }
        [DataMember]
        public DateTime? CMSReleaseTime { get; set; }
        /// <summary>
        /// Each nested contract may be null and must itself be serializable by the same serializer.
        /// </summary>
        [DataMember]
        public CMSSettings CMSSettings { get; set; }
        [DataMember]
        public ClientPermissions ClientPermissions { get; set; }
        /// <summary>
        /// Mobile app users using the device
        /// </summary>
        [DataMember]
        public bool UsedInMobileApps { get; set; }
        /// <summary>
        /// This date is kept separately from UsedInMobileApps; nothing here ties the two together.
        /// </summary>
        [DataMember]
        public DateTime? UsedInMobileAppsDate { get; set; }
        [DataMember]
        public DateTime? PrepayEndDate { get; set; }

        [DataMember]
        public DealerSettings DealerSettings { get; set; }
    }

}
