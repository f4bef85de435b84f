/*
 * Wraps a server AlarmLevelType with row state for the notification list: ringtone and its label,
 * checked flag, channel id and whether that channel is enabled.
 */
using System.Diagnostics.CodeAnalysis;
using HomeAutomation.DB.LINQ;

namespace PELNOTOR.Mobile
{
    public class AlarmLevelTypeExtended
    {
        public AlarmLevelType AlarmLevelType { get; set; }
        public string NotificationRingTone { get; set; }
        public string NotificationRingToneDescription { get; set; }
        public bool IsChecked { get; set; }
        public string ChannelId { get; set; }
        public bool ChannelIdEnabled { get; set; }
    }
}
