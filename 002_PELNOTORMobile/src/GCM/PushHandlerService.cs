/*
 * Handles Google Cloud Messaging callbacks for the app through the Gcm.Client base class,
 * registering with the sender IDs held by PushHandlerBroadcastReceiver. When a registration ID
 * arrives, it either pushes just the new ID to the administration service (when the static
 * RenewPushRegistrationId flag is set) or builds a full NotificationChannel, adds it through
 * NordarexNotifications, reloads the channel list and shows a local confirmation. Incoming
 * messages are unpacked from the intent extras into alarm fields and passed to
 * CreateNotificationOnMessage. That method chooses flags, vibration, lights and sound by alarm
 * level and posts a notification whose id is the level offset plus the device UID. Most handlers
 * catch their exceptions and either log them or drop them.
 */
using System;
using System.ServiceModel;
using Android.App;
using Gcm.Client;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Util;
using PELNOTOR.Common.BLL;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using NotificationChannel = NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel;
using PELNOTOR.Mobile.FCM;
using System.Text;
using Android.Net;
using System.Globalization;

namespace PELNOTOR.Mobile.GCM
{
	/// <summary>
	/// The Service attribute makes Xamarin.Android add this class to the generated manifest as a
	/// service.
	/// </summary>
	[Service] //Must use the service tag
    public class PushHandlerService : PushHandlerServiceBase
	{
        private const int NotificationIconId = 17301647;

        /// <summary>
        /// The base constructor receives the static SENDER_IDS array. The two handlers below are
        /// attached to process-wide events, so they fire for unhandled exceptions anywhere in the
        /// app and not only in this service.
        /// </summary>
        public PushHandlerService() : base(PushHandlerBroadcastReceiver.SENDER_IDS)
        {
            // Writes the exception to the console, runs an empty busy loop, then writes it to the
            // Android log under the "nordaRex" tag.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                // trap the exception
                Console.WriteLine ("Exception caught through Mono " + e.ExceptionObject.ToString());
                // delay long enough for the stack trace to get to the log, it should finish in 3ms (on emulator), second/trace execution does it all in < 2ms
                for (int delay = 0; delay < 10000; ++delay)
                {
                }                
                Console.WriteLine ("Mono: Exception handling completed");
                Log.Error("nordaRex", "PushHandlerBroadcastReceiver: " + e.ExceptionObject.ToString());
            };

            // Raised for unhandled exceptions that pass through the Android runtime. Handled is
            // never set on e, so this handler only logs and does not change what happens next.
            AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                // trap the exception
                Console.WriteLine ("Exception caught through AndroidEnvironment " + e.Exception.ToString());
                // delay long enough for the stack trace to get to the log, it should finish in 3ms (on emulator), second/trace execution does it all in < 2ms
                for (int delay = 0; delay < 10000; ++delay)
                {
                }              
                Console.WriteLine ("AndroidEnvironment: Exception handling completed");
                Log.Error("nordaRex", "PushHandlerBroadcastReceiver: " + e.Exception.ToString());
            };            
        }

		//This is the method that will be called when the push notification network registration is
		//successful and it has retrieved the RegistrationId.
		//You should send this RegistrationId along with your push channel name
		//to your server to register for Push Notifications with your Push Notification Server
		protected override void OnRegistered (Context context, string registrationId)
		{
			// Any failure on either path is only logged, and the registration ID is not passed on
			// anywhere else.
			try
			{
                // The device ID is read up front because both branches send it as PhoneIMEI.
                string phoneIMEI = DeviceIdentifier.DeviceId(this.ApplicationContext);

                // The flag is cleared before the service call. Later registration callbacks
                // therefore take the full channel path unless something sets the flag again.
                if (PushHandlerService.RenewPushRegistrationId)
                {
                    PushHandlerService.RenewPushRegistrationId = false;
                    string commonAdministrationService = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                    // The client is built with a basic HTTP binding pointing at the administration
                    // URL stored in preferences.
                    CommonAdministrationServiceClient client = new CommonAdministrationServiceClient(CommonAdministrationClient.CreateBasicHttpBinding(), new EndpointAddress(commonAdministrationService));

                    // Only the registration ID, the device ID and the Android channel type are
                    // sent on this path. The existing channel record is updated rather than
                    // rebuilt.
                    UpdateChannelData updateChannelData = new UpdateChannelData
                    {
                        RegistrationID = registrationId,
                        PhoneIMEI = phoneIMEI,
                        UpdateChannel = UpdateChannelEnum.Android
                    };
                    // No completion handler is attached here, so this method never sees the result
                    // of the update.
                    client.UpdatePushNotificationChannelsAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), updateChannelData);
                }
                else
                {
	                // The telephony manager is needed only for the network operator name stored on
	                // the channel.
	                var telephonyManager = (TelephonyManager)GetSystemService (Context.TelephonyService);
					Log.Verbose ("PushSharp-GCM", "GCM Registered: " + registrationId);
	                string userName = ClientPreferences.GetUserName(this.ApplicationContext);
	                string userPassword = ClientPreferences.GetPassword(this.ApplicationContext);
	                string notificationPhone = PushClient.GetNotificationPhone(this.ApplicationContext);
	                int notificationMode = PushClient.GetNotificationMode (this.ApplicationContext);
	                string commonAdministrationService = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
	                // SMSBackupNo works as a one-shot override. If it is set, it is cleared, and
	                // this registration uses mode 2 with the backup number as its phone.
	                string smsBackupNo = ClientPreferences.GetStringProperty (this, "SMSBackupNo", "");
	                if (!string.IsNullOrEmpty (smsBackupNo)) {
	                    ClientPreferences.SetStringProperty (this, "SMSBackupNo", "");
	                    // With the override, PushMobileType below becomes 3. Without it, the
	                    // stored mode gives 1 or 2.
	                    notificationMode = 2;
	                    notificationPhone = smsBackupNo;
	                }
	                NotificationChannel notificationChannel = new NotificationChannel();
	                // IMEI comes from a static value on CommonAdministrationClient, while
	                // PhoneIMEI comes from DeviceIdentifier, so the two fields can differ.
	                notificationChannel.IMEI = CommonAdministrationClient.IMEI;
					// The description is the upper-cased brand followed by the model. For example,
					// brand "acme" and model "X1" become "ACME X1".
					String manufacturerDescription = (Android.OS.Build.Brand.ToUpper() + " " + Android.OS.Build.Model).Trim();                    
					notificationChannel.Description = manufacturerDescription;
					// The channel address is the GCM registration ID, which is where the server
					// sends pushes.
					notificationChannel.Address = registrationId;
					notificationChannel.Type = (int)NotificationTypeEnum.GoogleCloudMessaging;
					notificationChannel.PushMobileType = notificationMode + 1;  // this converts the 0/1 to 1/2 which is for time being.
					notificationChannel.GSMOperatorName = telephonyManager.NetworkOperatorName;
	                notificationChannel.PhoneNo = notificationPhone;
	                notificationChannel.PhoneIMEI = phoneIMEI;
					notificationChannel.PhoneType = (int)PhoneTypeEnum.Smart;
	                // When no user settings are cached, the channel is sent with Guid.Empty as its
	                // user.
	                notificationChannel.UserID = NordarexCache.UserSettings == null ? Guid.Empty : NordarexCache.UserSettings.ID;
					// Sends the alarm level types currently selected in
					// ClientNotificationLevelTypesAdapter.
					notificationChannel.AlarmLevelTypes = ClientNotificationLevelTypesAdapter.SelectedNotificationTypes.ToArray();

	                NordarexNotifications notificationClient = new NordarexNotifications(ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext));
	                // The handler is subscribed before the add call so that its completion is
	                // seen.
	                notificationClient.OnAddNotificationChannel += notificationClient_OnAddNotificationChannel;
							
					notificationClient.AddNotificationChannel(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), notificationChannel);						
					AlarmSettingsListeners.Instance.LoginUserName = ClientPreferences.GetUserName(this.ApplicationContext);
					AlarmSettingsListeners.Instance.LoginPassword = ClientPreferences.GetPassword(this.ApplicationContext);
					// The channel list is requested here right away, and again in
					// notificationClient_OnAddNotificationChannel once the add completes.
					AlarmSettingsListeners.Instance.GetNotificationChannels ("all", commonAdministrationService);

                    // Posts the local "registered" notification with the fixed id 0.
                    this.CreateNotification("Alarm Registered...", "The device has been registered");
                }
			}
			catch (Exception e)
			{
				Log.Error("nordaRex", "OnRegistered in PushHandlerService exception: " + e.ToString());
			}
		}

        /// <summary>
        /// The event arguments are not read. The handler stores the saved credentials on the
        /// AlarmSettingsListeners singleton and reloads all channels from the stored URL.
        /// </summary>
        void notificationClient_OnAddNotificationChannel(AddNotificationChannelCompletedEventArgs e)
        {
            string commonAdministrationService = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
            AlarmSettingsListeners.Instance.LoginUserName = ClientPreferences.GetUserName(this.ApplicationContext);
            AlarmSettingsListeners.Instance.LoginPassword = ClientPreferences.GetPassword(this.ApplicationContext);
            AlarmSettingsListeners.Instance.GetNotificationChannels("all", commonAdministrationService);
        }

        /// <summary>
        /// This static flag is shared by every instance. OnRegistered reads it and resets it to
        /// false.
        /// </summary>
        public static bool RenewPushRegistrationId;
			
		/// <summary>
		/// Logs the unregistered ID at verbose level. Any exception raised here is swallowed
		/// without logging.
		/// </summary>
		protected override void OnUnRegistered (Context context, string registrationId)
		{
			//Receive notice that the device was unregistered

			try
			{
				var telephonyManager = (TelephonyManager)GetSystemService (Context.TelephonyService);
				string phoneIMEI = DeviceIdentifier.DeviceId(this.ApplicationContext);
				
				Log.Verbose ("PushSharp-GCM", "GCM Unregistered: " + registrationId);

				string userName = ClientPreferences.GetUserName(this.ApplicationContext);				
                string userPassword = ClientPreferences.GetPassword(this.ApplicationContext);
                string commonAdministrationService = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
				
				CommonAdministrationServiceClient client = CommonAdministrationClient.CreateCommonAdministrationServiceClient (commonAdministrationService);				
			}
			catch (Exception e)
			{
			}
		}
		
		/// <summary>
		/// Exceptions, including parse failures of the extras, are swallowed, and no notification
		/// is shown in that case.
		/// </summary>
		protected override void OnMessage (Context context, Intent intent)
		{
            try
            {

                //Received a push notification message				
                var msgText = new StringBuilder();

                Log.Info("PushSharp-GCM", "GCM Message Received");

                // Defaults are used for any key the message does not carry. For example, with no
                // TIME the alarm time later falls back to DateTime.Now.
                int deviceUID = 0;
                string deviceIMEI = string.Empty;
                Guid userID = Guid.Empty;
                string deviceNAME = string.Empty;
                string alarmMSG = string.Empty;
                string alarmTIME = string.Empty;
                string alarmLEVEL = string.Empty;

                // If the intent or its extras are null, all the defaults stay. A notification is
                // still posted with level "", which shows "Info" and uses id offset 600000.
                if (intent != null && intent.Extras != null)
                {
                    // Keys are matched exactly and case-sensitively, and unknown keys are ignored.
                    foreach (var key in intent.Extras.KeySet())
                    {
                        switch (key)
                        {
                            case "IMEI":
                                deviceIMEI = intent.Extras.Get(key).ToString();
                                break;
                            case "USERID":
                                // A USERID that is not a valid Guid throws FormatException, which
                                // ends the method before any notification is posted.
                                userID = new Guid(intent.Extras.Get(key).ToString());
                                break;
                            case "UID":
                                // UID must be an integer string, and it is later added to the
                                // level offset to form the notification id.
                                deviceUID = Int32.Parse(intent.Extras.Get(key).ToString());
                                break;
                            case "DEVICE":
                                deviceNAME = intent.Extras.Get(key).ToString();
                                break;
                            case "MSG":
                                alarmMSG = intent.Extras.Get(key).ToString();
                                break;
                            case "TIME":
                                alarmTIME = intent.Extras.Get(key).ToString();
                                break;
                            case "LEVEL":
                                alarmLEVEL = intent.Extras.Get(key).ToString();
                                break;
                        }
                    }
                }

                // The preferences file is private and named after the package. Commit writes it
                // synchronously before the notification is built.
                ISharedPreferencesEditor prefEditor = GetSharedPreferences(context.PackageName, FileCreationMode.Private).Edit();
                prefEditor.PutString("last_msg", msgText.ToString());
                prefEditor.Commit();
                this.CreateNotificationOnMessage(context, userID, deviceIMEI, deviceUID, deviceNAME, alarmMSG, alarmTIME, alarmLEVEL);
            }
			catch (Exception e)
			{
			}
		}
		
		/// <summary>
		/// Logs a warning and returns the base class result unchanged.
		/// </summary>
		protected override bool OnRecoverableError (Context context, string errorId)
		{
			//Some recoverable error happened
			
			Log.Warn ("PushSharp-GCM", "Recoverable Error: " + errorId);			
			return base.OnRecoverableError (context, errorId);
		}

		/// <summary>
		/// Only logs the error. No notification or retry is started here.
		/// </summary>
		protected override void OnError (Context context, string errorId)
		{
            Log.Error ("PushSharp-GCM", "GCM Error: " + errorId);
		}

        private void CreateNotification(string title, string desc)
        {
            try
            {
                // The cache instance is used only to look up a custom "Alarm" ringtone.
                NordarexCache nordarexCache = new NordarexCache(true);

                NotificationManager notifyManager = GetSystemService(Context.NotificationService) as NotificationManager;
                Notification notification = new Notification.Builder(this)
                    .SetSmallIcon(NotificationIconId)
                    .SetTicker(title)
                    .SetContentTitle(title)
                    .SetContentText(desc)
                    .Build();
                // AutoCancel removes the notification when the user taps it.
                notification.Flags |= NotificationFlags.AutoCancel;
                // SetLatestEventInfo is removed from API 23 (M) onward, so it is called only on
                // older versions.
                if ((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.M)
                    notification.SetLatestEventInfo(this,
                        title,
                        desc,
                        null);
                notification.Number = 1;
                // Vibration pattern: wait 1000 ms, then vibrate for 2000 ms.
                notification.Vibrate = new[] { 1000L, 2000L };
                NotificationRingtone ringtone = nordarexCache.GetRingtoneByType("Alarm");
                // A stored ringtone URI wins. Otherwise the system default alarm sound is used.
                if (ringtone != null && !String.IsNullOrEmpty(ringtone.Uri))
                {
                    notification.Sound = Android.Net.Uri.Parse(ringtone.Uri);
                }
                else
                {
                    notification.Sound = Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Alarm);
                }
                // The fixed id 0 means each new registration notification replaces the previous
                // one. It also matches the id of an "Alarm" message from device UID 0 (offset 0 +
                // 0).
                notifyManager.Notify(0, notification);
            }
            catch (Exception exc)
            {

            }
        }


        private void CreateNotificationOnMessage(Context context, Guid userID, string deviceIMEI, int deviceUID, string deviceNAME, string alarmMSG, string alarmTIME, string alarmLEVEL)
        {
            try
            {
                NotificationManager notifyManager = GetSystemService(Context.NotificationService) as NotificationManager;

                // Tapping the notification opens NewLoginActivity with the alarm details as
                // extras.
                Intent intent = new Intent(this, typeof(NewLoginActivity));
                DateTime alarmTimeDT = DateTime.Now;
                if (!String.IsNullOrEmpty(alarmTIME))
                {
                    // TIME is read as .NET ticks (100 ns units since 0001-01-01). A non-numeric
                    // value throws and is logged by the catch below.
                    long ticks = long.Parse(alarmTIME);
                    alarmTimeDT = new DateTime(ticks);
                }
                // SingleTop with ClearTop reuses an existing NewLoginActivity instead of stacking
                // a new one.
                intent.SetFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
                intent.PutExtra("UserID", userID.ToString());
                intent.PutExtra("IMEI", deviceIMEI);
                intent.PutExtra("ControllerName", deviceNAME);
                intent.PutExtra("Notification", true);
                // The alarm time is formatted with invariant culture so the receiving activity can
                // parse it regardless of locale.
                intent.PutExtra("AlarmTime", alarmTimeDT.ToString(DateTimeFormatInfo.InvariantInfo));
                // Levels are case-sensitive, and any unrecognised level is shown as "Info".
                string alarmLEVELTYPE = this.GetAlarmTypeMessage(alarmLEVEL);

                Notification notification = new Notification.Builder(this)
                    .SetSmallIcon(NotificationIconId)
                    .SetTicker(alarmLEVELTYPE + " " + alarmMSG)
                    .SetContentTitle(alarmLEVELTYPE + " " + deviceNAME)
                    .SetContentText(alarmMSG)
                    .Build();
                // Only the exact level "Alarm" gets the long vibration and the optional Insistent
                // flag. Insistent repeats the sound until the notification is cancelled or opened.
                if (alarmLEVEL == "Alarm")
                {
                    if (ClientPreferences.GetRepeatAlarmNotification(this.ApplicationContext))
                    {
                        notification.Flags |= NotificationFlags.Insistent | NotificationFlags.AutoCancel | NotificationFlags.ShowLights;
                    }
                    else
                    {
                        notification.Flags |= NotificationFlags.AutoCancel | NotificationFlags.ShowLights;
                    }

                    // The LED blinks 300 ms on and 300 ms off.
                    notification.LedOffMS = 300;
                    notification.LedOnMS = 300;
                    notification.Defaults |= NotificationDefaults.Lights;
                    // The first 0 means no delay, and vibration then alternates 1000 ms on with
                    // 2000 ms off.
                    notification.Vibrate = new[] { 0L, 1000L, 2000L, 1000L, 2000L, 1000L, 2000L, 1000L, 2000L, 1000L, 2000L };
                    notification.Sound = Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Alarm);
                }
                else
                {
                    notification.Flags |= NotificationFlags.AutoCancel | NotificationFlags.ShowLights;
                    notification.LedOffMS = 300;
                    notification.LedOnMS = 300;
                    // Shorter pattern for other levels: no delay, then three 1000 ms pulses with
                    // 2000 ms gaps.
                    notification.Vibrate = new[] { 0L, 1000L, 2000L, 1000L, 2000L, 1000L };
                    notification.Sound = Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification);
                }

                NordarexCache nordarexCache = new NordarexCache(true);

                // The ringtone is looked up by the raw level string. A stored URI overrides the
                // sound chosen above, otherwise the default alarm or notification sound applies.
                NotificationRingtone ringtone = nordarexCache.GetRingtoneByType(alarmLEVEL);

                if (ringtone != null && !String.IsNullOrEmpty(ringtone.Uri))
                {
                    notification.Sound = Android.Net.Uri.Parse(ringtone.Uri);
                }
                else if (alarmLEVEL.Equals("Alarm"))
                {
                    notification.Sound = Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Alarm);
                }
                else
                {
                    notification.Sound = Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification);
                }

                // Same pre-M fallback as in CreateNotification, here carrying the same pending
                // intent as ContentIntent.
                if ((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.M)
                    notification.SetLatestEventInfo(this,
                        alarmLEVELTYPE + " " + deviceNAME,
                        alarmMSG,
                        PendingIntent.GetActivity(this, GetAlarmTypeOffset(alarmLEVEL) + deviceUID, intent, PendingIntentFlags.UpdateCurrent));

                // The request code matches the notification id, so each notification keeps its own
                // pending intent and extras.
                notification.ContentIntent = PendingIntent.GetActivity(this, GetAlarmTypeOffset(alarmLEVEL) + deviceUID, intent, PendingIntentFlags.UpdateCurrent);

                int _type = GetAlarmTypeOffset(alarmLEVEL);
                // The id is the level offset plus the device UID. For example, "Warning" with UID
                // 42 gives 100042, so a newer message of the same level from the same device
                // replaces the old one. Ids stay in separate level bands only while the UID is
                // below 100000.
                notifyManager.Notify(_type + deviceUID, notification);
            }
            catch (Exception exc)
            {
                Log.Error("nordaRex", "CreateNotificationOnMessage in ClientPushService exception: " + exc.ToString());
            }
        }

        /// <summary>
        /// Maps the six known levels to themselves and everything else, including "", to "Info".
        /// </summary>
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

        /// <summary>
        /// Offsets are spaced 100000 apart. An unknown level shows "Info" text but uses 600000, so
        /// it gets a different id band from a real "Info" (200000).
        /// </summary>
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
    }
}
