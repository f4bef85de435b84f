/*
 * Android service for Firebase messaging events that turns a data message into a local alarm
 * notification. OnMessageReceived reads the optional payload keys IMEI, USERID, UID, DEVICE, MSG,
 * TIME and LEVEL, writes a "last_msg" preference, and passes the values to
 * CreateNotificationOnMessage. That method builds an intent back into the login activity that
 * carries the alarm details. It picks a channel (Android O and later) or a sound (older versions)
 * from the level, and sets insistence, lights and vibration from the level and the repeat-alarm
 * preference. It then posts the notification under an ID made of a level offset plus the device
 * UID. Exceptions in either method are logged and dropped, so no notification appears.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Util;
using Firebase.Messaging;
using System;
using System.Text;
using Android.Net;

namespace PELNOTOR.Mobile.FCM
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        const string TAG = "==PELNOTOR FCM==";

        public override void OnMessageReceived(RemoteMessage message)
        {

            try
            {
                Log.Info(TAG, "GCM Message Received");

                var msgRecieved = new StringBuilder();
                // These defaults stay in place when a key is absent: UID 0, an empty GUID and
                // empty strings.
                int uid = 0;
                string deviceIMEI = string.Empty;
                Guid userID = Guid.Empty;
                string deviceNAME = string.Empty;
                string alarmMSG = string.Empty;
                string alarmTIME = string.Empty;
                string alarmLEVEL = string.Empty;

                // A message with no data keeps all the defaults, and a notification is still
                // created with an empty level.
                if (message != null && message.Data != null)
                {
                    if (message.Data.ContainsKey("IMEI"))
                    {
                        deviceIMEI = message.Data["IMEI"];
                    }

                    if (message.Data.ContainsKey("USERID"))
                    {
                        // A malformed USERID makes the Guid constructor throw. The exception is
                        // caught below and no notification is shown.
                        userID = new Guid(message.Data["USERID"]);
                    }

                    if (message.Data.ContainsKey("UID"))
                    {
                        // A non-numeric or out-of-range UID throws here in the same way and also
                        // ends processing.
                        uid = int.Parse(message.Data["UID"]);
                    }

                    if (message.Data.ContainsKey("DEVICE"))
                    {
                        deviceNAME = message.Data["DEVICE"];
                    }

                    if (message.Data.ContainsKey("MSG"))
                    {
                        alarmMSG = message.Data["MSG"];
                    }

                    if (message.Data.ContainsKey("TIME"))
                    {
                        alarmTIME = message.Data["TIME"];
                    }

                    if (message.Data.ContainsKey("LEVEL"))
                    {
                        alarmLEVEL = message.Data["LEVEL"];
                    }
                }

                // Create an ISharedPreferencesEditor from the SharedPreferences command and then save  
                // the last msg received.  

                ISharedPreferencesEditor editor = GetSharedPreferences(ApplicationContext.PackageName, FileCreationMode.Private).Edit();
                editor.PutString("last_msg", msgRecieved.ToString());
                editor.Commit();

                CreateNotificationOnMessage(userID, deviceIMEI, uid, deviceNAME, alarmMSG, alarmTIME, alarmLEVEL);
            }
            catch (Exception ex)
            {
                Log.Error(TAG, ex.ToString());
            }
        }

        private void CreateNotificationOnMessage(Guid userID, string deviceIMEI, int deviceUID, string deviceNAME, string alarmMSG, string alarmTIME, string alarmLEVEL)
        {
            try
            {
                NordarexCache nordaRexCache = new NordarexCache(true);

                // Instantiate the builder and set notification elements:  
                NotificationManager nManager = GetSystemService(Context.NotificationService) as NotificationManager;
                // Tapping the notification opens the login activity with the alarm details as
                // extras.
                var resultIntent = new Intent(this, typeof(NewLoginActivity));

                DateTime JavaCurrentDate = DateTime.Now;
                // A missing TIME keeps the local current time. Otherwise the value is parsed as a
                // long and used as .NET ticks. A parse failure, or a value outside the DateTime
                // tick range, throws and is caught below.
                if (!String.IsNullOrEmpty(alarmTIME))
                {
                    var currentDate = long.Parse(alarmTIME);
                    JavaCurrentDate = new DateTime(currentDate);
                }

                // ClearTop with SingleTop reuses an existing instance of the activity at the top
                // of the task instead of stacking a new one.
                resultIntent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                resultIntent.PutExtra("UserID", userID.ToString());
                resultIntent.PutExtra("IMEI", deviceIMEI);
                resultIntent.PutExtra("ControllerName", deviceNAME);
                resultIntent.PutExtra("Notification", true);
                // Formatting with the invariant culture keeps the time string the same whatever
                // the device locale is.
                resultIntent.PutExtra("AlarmTime", JavaCurrentDate.ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo));

                // Any level other than the six known ones, including the empty string, is titled
                // "Info".
                string alarmType = GetAlarmTypeMessage(alarmLEVEL);
                Notification simpleNotification = new Notification.Builder(this)
                    .SetSmallIcon(17301647)
                    .SetTicker(alarmType + " " + alarmMSG)
                    .SetContentTitle(alarmType + " " + deviceNAME)
                    .SetContentText(alarmMSG)
                    .Build();

                // From O onward, sound and importance come from the channel, so the notification
                // is rebuilt with a level-specific channel ID.
                if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.O)
                {
                    long milliseconds = 0;

                    DateTime dt = DateTime.Now;
                    dt = dt.ToUniversalTime();

                    milliseconds = (long)(dt - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                    string channelPrefix = string.Empty;

                    // Any level that matches none of these strings falls to the info prefix. This
                    // includes a missing level (empty string) and "System".
                    if (alarmLEVEL.Equals("Alarm"))
                    {
                        channelPrefix = "com.pelnotor.mobile.notification.channel.alarm";
                    }
                    else if (alarmLEVEL.Equals("Info"))
                    {
                        channelPrefix = "com.pelnotor.mobile.notification.channel.info";
                    }
                    else if (alarmLEVEL.Equals("Warning"))
                    {
                        channelPrefix = "com.pelnotor.mobile.notification.channel.warning";
                    }
                    else if (alarmLEVEL.Equals("Trouble"))
                    {
                        channelPrefix = "com.pelnotor.mobile.notification.channel.trouble";
                    }
                    else if (alarmLEVEL.Equals("Test"))
                    {
                        channelPrefix = "com.pelnotor.mobile.notification.channel.test";
                    }
                    else
                    {
                        channelPrefix = "com.pelnotor.mobile.notification.channel.info";
                    }

                    // The channel ID is the prefix plus a counter stored under the prefix key,
                    // defaulting to 0. For example, "Warning" with counter 1 gives
                    // "com.pelnotor.mobile.notification.channel.warning1".
                    int currentNotifcationChannelRefreshCount = ClientPreferences.GetIntProperty(this.ApplicationContext, channelPrefix, 0);

                    simpleNotification = new Notification.Builder(this)
                        .SetSmallIcon(17301647)
                        .SetBadgeIconType(NotificationBadgeIconType.Large)
                        .SetTicker(alarmType + " " + alarmMSG)
                        .SetContentTitle(alarmType + " " + deviceNAME)
                        .SetContentText(alarmMSG)
                        .SetWhen(milliseconds)
                        .SetShowWhen(true)
                        .SetChannelId(channelPrefix + currentNotifcationChannelRefreshCount)
                        .Build();
                }
                else
                {
                    // Before O, sound is chosen in order: a custom ringtone URI for the level,
                    // then an app resource sound for Alarm, then the system default.
                    NotificationRingtone oRingtone = nordaRexCache.GetRingtoneByType(alarmLEVEL);
                    if (oRingtone != null && !String.IsNullOrEmpty(oRingtone.Uri))
                    {
                        // Custom SOUND PATH4
                        simpleNotification.Sound = Android.Net.Uri.Parse(oRingtone.Uri);
                    }
                    else
                    {
                        if (alarmLEVEL.Equals("Alarm"))
                        {
                            // Builds an android.resource URI from the package name and a resource
                            // ID.
                            var soundUri = Android.Net.Uri.Parse(string.Format("{0}://{1}/{2}", ContentResolver.SchemeAndroidResource, ApplicationContext.PackageName, 2131099648));
                            simpleNotification.Sound = soundUri;
                        }
                        else
                        {
                            simpleNotification.Sound = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
                        }

                    }
                }

                // SET ALARM TYPE SOUND RINGTONE
                if (alarmLEVEL == "Alarm")
                {
                    // Alarm always gets lights, a five-pulse vibration and the Lights default. The
                    // Insistent flag, which repeats the sound until the notification is handled,
                    // is added only when the repeat preference is on.
                    if (ClientPreferences.GetRepeatAlarmNotification(this.ApplicationContext))
                    {
                        // REPEAT ALARM SOUND TO THE USER UNTIL HE OPENS THE NOTIFICATION
                        simpleNotification.Flags = NotificationFlags.AutoCancel | NotificationFlags.ShowLights | NotificationFlags.Insistent;
                    }
                    else
                    {
                        simpleNotification.Flags = NotificationFlags.AutoCancel | NotificationFlags.ShowLights;
                    }

                    simpleNotification.LedOffMS = 300;
                    simpleNotification.LedOnMS = 300;
                    simpleNotification.Defaults = NotificationDefaults.Lights;
                    simpleNotification.Vibrate = new long[] { 0, 1000, 2000, 1000, 2000, 1000, 2000, 1000, 2000, 1000, 2000 };
                }
                else
                {
                    // For other levels, Insistent is added only for Trouble and Warning while the
                    // repeat preference is on. Info, Test, System and unknown levels never repeat.
                    if (ClientPreferences.GetRepeatAlarmNotification(this.ApplicationContext))
                    {
                        if (alarmLEVEL == "Trouble" || alarmLEVEL == "Warning")
                        {
                            // REPEAT TROUBLE/WARNING SOUND TO THE USER UNTIL HE OPENS THE NOTIFICATION
                            simpleNotification.Flags = NotificationFlags.AutoCancel | NotificationFlags.ShowLights | NotificationFlags.Insistent;
                        }
                        else
                        {
                            simpleNotification.Flags = NotificationFlags.AutoCancel | NotificationFlags.ShowLights;
                        }
                    }
                    else
                    {
                        simpleNotification.Flags = NotificationFlags.AutoCancel | NotificationFlags.ShowLights;
                    }

                    simpleNotification.LedOffMS = 300;
                    simpleNotification.LedOnMS = 300;
                    // This shorter pattern gives three 1000 ms vibrations separated by 2000 ms
                    // pauses.
                    simpleNotification.Vibrate = new long[] { 0, 1000, 2000, 1000, 2000, 1000 };
                }

                if ((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.M)
                {
                    // SetLatestEventInfo is called only below API level M, where it still exists.
                    simpleNotification.SetLatestEventInfo(this, alarmType + " " + deviceNAME, alarmMSG, PendingIntent.GetActivity(this, 0, resultIntent, PendingIntentFlags.UpdateCurrent));
                }
                // Request code 0 with UpdateCurrent reuses one PendingIntent for this activity and
                // updates its extras to those of the latest message.
                simpleNotification.ContentIntent = PendingIntent.GetActivity(this, 0, resultIntent, PendingIntentFlags.UpdateCurrent);
                int alarmTypeOffset = GetAlarmTypeOffset(alarmLEVEL);

                // The ID is the level offset plus the UID. For example, Warning with UID 7 gives
                // 100007, so a later message with the same level and UID replaces the earlier
                // notification. IDs stay distinct per level while UIDs are below 100000.
                nManager.Notify(alarmTypeOffset + deviceUID, simpleNotification);
            }
            catch (Exception ex)
            {
                Log.Error("nordaRex", "CreateNotificationOnMessage in ClientPushService exception: " + ex.ToString());
            }
        }

        // Gives each level its own block of 100000 notification IDs. Unknown or empty levels share
        // the last block, 600000.
        private int GetAlarmTypeOffset(string alarmLEVEL)
        {
            switch (alarmLEVEL)
            {
                case "Alarm":
                    return 0;
                case "Warning":
                    return 100000;
                case "Info":
                    return 200000;
                case "Test":
                    return 300000;
                case "System":
                    return 400000;
                case "Trouble":
                    return 500000;
                default:
                    return 600000;
            }
        }

        // Known levels map to themselves; anything else, including an empty or missing level, maps
        // to "Info".
        private string GetAlarmTypeMessage(string alarmLEVEL)
        {
            switch (alarmLEVEL)
            {
                case "Alarm":
                    return "Alarm";
                case "Warning":
                    return "Warning";
                case "Info":
                    return "Info";
                case "Test":
                    return "Test";
                case "System":
                    return "System";
                case "Trouble":
                    return "Trouble";
                default:
                    return "Info";
            }
        }
    }
}
