/*
 * Android service that listens for the Firebase instance-ID token event and registers the device's
 * push token with the administration service. OnTokenRefresh stores the new token in client
 * preferences, sets the static RenewPushRegistrationId flag and calls SendRegistrationToServer.
 * That method has two paths. When the flag is set, it clears it and sends only the new
 * registration ID for this phone. When the flag is false, it builds a full notification channel
 * record, adds it through the notifications client, reloads the channel list and shows a local
 * confirmation notification. Errors in sending and in showing notifications are logged and
 * swallowed.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Telephony;
using Android.Util;
using Firebase.Iid;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Translations;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using NotificationChannel = NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel;
using System;
using System.Linq;
using System.ServiceModel;

namespace PELNOTOR.Mobile.FCM
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        // Static and shared by every caller. TokenRefresh sets it to true and
        // SendRegistrationToServer reads and clears it, so it picks the update-only branch once
        // per refresh.
        public static bool RenewPushRegistrationId = false;
        const string TAG = "MyFirebaseIIDService";

        public override void OnTokenRefresh()
        {
            TokenRefresh();
        }

        public void TokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Log.Debug(TAG, "Refreshed token received");

            // The token is saved under "Firebase.Token" before the send because
            // SendRegistrationToServer reads the token from preferences, not from this method.
            ClientPreferences.SetStringProperty(this.ApplicationContext, "Firebase.Token", refreshedToken);
            // Setting the flag before the call makes the send below take the registration-ID
            // update branch rather than the full channel registration.
            MyFirebaseIIDService.RenewPushRegistrationId = true;

            MyFirebaseIIDService.SendRegistrationToServer(this);
        }

        // Read by the static completion handler to know which service URL to reload channels from.
        // Only the full-registration path assigns it; the renew branch declares a local variable
        // of the same name, which leaves this field unchanged.
        private static string endpointUrl;

        public static void SendRegistrationToServer(Context context)
        {
            try
            {
                // Prefers the stored token. The current Firebase token is only the default used
                // when nothing has been stored yet.
                string deviceToken = ClientPreferences.GetStringProperty(context.ApplicationContext, "Firebase.Token", FirebaseInstanceId.Instance.Token);
                string phoneId = DeviceIdentifier.DeviceId(context.ApplicationContext);

                if (MyFirebaseIIDService.RenewPushRegistrationId)
                {
                    // The flag is cleared before the service call, so a later call takes the
                    // full-registration path even if this update throws.
                    RenewPushRegistrationId = false;
                    var endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(context.ApplicationContext);
                    var commonAdministrationServiceClient = new CommonAdministrationServiceClient(CommonAdministrationClient.CreateBasicHttpBinding(), new EndpointAddress(endpointUrl));

                    UpdateChannelData cd = new UpdateChannelData
                    {
                        RegistrationID = deviceToken,
                        PhoneIMEI = phoneId,
                        UpdateChannel = UpdateChannelEnum.UpdateRegistrationID
                    };
                    // Sends only the registration ID and phone identifier with the
                    // UpdateRegistrationID action. The return below skips channel creation
                    // entirely.
                    commonAdministrationServiceClient.UpdatePushNotificationChannelsAsync(ClientPreferences.GetUserName(context.ApplicationContext), ClientPreferences.GetPassword(context.ApplicationContext), cd);
                    return;
                }

                TelephonyManager manager = (TelephonyManager)context.GetSystemService(Context.TelephonyService);
                Log.Verbose(TAG, "GCM Registered");
                string u = ClientPreferences.GetUserName(context.ApplicationContext);
                string p = ClientPreferences.GetPassword(context.ApplicationContext);
                string phoneNo = PushClient.GetNotificationPhone(context.ApplicationContext);
                int pushMode = PushClient.GetNotificationMode(context.ApplicationContext);
                string serviceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(context.ApplicationContext);

                string smsNo = ClientPreferences.GetStringProperty(context.ApplicationContext, "SMSBackupNo", "");

                // A pending SMS backup number is used once. It is cleared in preferences, then it
                // overrides both the phone number and the push mode for this registration.
                if (!string.IsNullOrEmpty(smsNo))
                {
                    ClientPreferences.SetStringProperty(context.ApplicationContext, "SMSBackupNo", "");

                    // Forced mode 2 is stored as PushMobileType 3 below, because the mode is sent
                    // offset by one.
                    pushMode = 2;
                    phoneNo = smsNo;
                }

                NotificationChannel channel = new NotificationChannel();
                channel.IMEI = CommonAdministrationClient.IMEI;

                // For example, Brand "abc" and Model "X1" give "ABC X1". Trim drops the leftover
                // space if either part is empty.
                string channelDescription = (Build.Brand.ToUpper() + " " + Build.Model).Trim();

                channel.Description = channelDescription;
                channel.Address = deviceToken;
                channel.Type = (int)NotificationTypeEnum.GoogleCloudMessaging;
                channel.PushMobileType = pushMode + 1;
                channel.GSMOperatorName = manager.NetworkOperatorName;
                channel.PhoneNo = phoneNo;
                channel.PhoneIMEI = phoneId;
                channel.PhoneType = (int)PhoneTypeEnum.Smart;
                // Guid.Empty is sent when no user settings are cached yet.
                channel.UserID = NordarexCache.UserSettings == null ? Guid.Empty : NordarexCache.UserSettings.ID;
                channel.AlarmLevelTypes = ClientNotificationLevelTypesAdapter.SelectedNotificationTypes.ToArray();

                serviceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(context.ApplicationContext);
                // Copied into the static field before AddNotificationChannel runs, so the
                // completion handler reloads from the same URL.
                endpointUrl = serviceUrl;

                // The listener singleton gets the credentials before the add call. They are set
                // again before the channel list is fetched.
                AlarmSettingsListeners.Instance.LoginUserName = ClientPreferences.GetUserName(context.ApplicationContext);
                AlarmSettingsListeners.Instance.LoginPassword = ClientPreferences.GetPassword(context.ApplicationContext);

                NordarexNotifications notificationClient = new NordarexNotifications(ClientPreferences.GetCommonAdministrationServiceUrl(context.ApplicationContext));
                // The handler is attached before the add call so that completing the add triggers
                // a channel reload.
                notificationClient.OnAddNotificationChannel += new AddNotificationChannelHandler(notificationClient_OnAddNotificationChannel);
                notificationClient.AddNotificationChannel(ClientPreferences.GetUserName(context.ApplicationContext), ClientPreferences.GetPassword(context.ApplicationContext), channel);

                AlarmSettingsListeners.Instance.LoginUserName = ClientPreferences.GetUserName(context.ApplicationContext);
                AlarmSettingsListeners.Instance.LoginPassword = ClientPreferences.GetPassword(context.ApplicationContext);
                // The channel list is requested right away here, and again from the completion
                // handler once the add finishes.
                AlarmSettingsListeners.Instance.GetNotificationChannels("all", serviceUrl);

                CreatePushNotificationFromTheApplication(Language.text_push_notification, Language.push_notification_registered, context);
            }
            catch (Exception ex)
            {
                Log.Error(TAG, ex.ToString());
            }
        }

        // Ignores the event arguments and reloads all channels from the URL saved in the static
        // endpointUrl field.
        static void notificationClient_OnAddNotificationChannel(AddNotificationChannelCompletedEventArgs e)
        {
            AlarmSettingsListeners.Instance.GetNotificationChannels("all", endpointUrl);
        }

        // Builds and posts a local info notification. Its sound comes from a notification channel
        // on Android O and later, and from a ringtone on older versions.
        public static void CreatePushNotificationFromTheApplication(string title, string desc, Context context)
        {
            try
            {
                // The cache is used only on the pre-O branch, to look up the "Info" ringtone.
                NordarexCache nordaRexCache = new NordarexCache(true);
                NotificationManager nManager = context.GetSystemService(Context.NotificationService) as NotificationManager;

                Notification simpleNotification = new Notification.Builder(context)
                    .SetSmallIcon(17301647)
                    .SetTicker(title)
                    .SetContentTitle(title)
                    .SetContentText(desc)
                    .Build();

                // From O onward, sound is taken from the channel, so the first notification is
                // rebuilt with a channel ID and no sound is set on it.
                if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.O)
                {
                    // The channel ID is the prefix plus a stored counter that defaults to 0. A
                    // counter of 2, for example, gives
                    // "com.pelnotor.mobile.notification.channel.info2". The preference key is the
                    // same string as the prefix.
                    int currentNotifcationChannelRefreshCount = ClientPreferences.GetIntProperty(context, "com.pelnotor.mobile.notification.channel.info", 0);
                    long milliseconds = 0;

                    DateTime dt = DateTime.Now;
                    dt = dt.ToUniversalTime();

                    // Milliseconds since the Unix epoch, in UTC, which is the unit SetWhen
                    // expects.
                    milliseconds = (long)(dt - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;

                    simpleNotification = new Notification.Builder(context)
                        .SetSmallIcon(17301647)
                        .SetBadgeIconType(NotificationBadgeIconType.Large)
                        .SetTicker(title)
                        .SetContentTitle(title)
                        .SetContentText(desc)
                        .SetWhen(milliseconds)
                        .SetShowWhen(true)
                        .SetChannelId("com.pelnotor.mobile.notification.channel.info" + currentNotifcationChannelRefreshCount)
                        .Build();
                }
                else
                {
                    // A non-empty custom ringtone URI wins; otherwise the system default
                    // notification sound is used.
                    NotificationRingtone oRingtone = nordaRexCache.GetRingtoneByType("Info");
                    if (oRingtone != null && !String.IsNullOrEmpty(oRingtone.Uri))
                    {
                        // Custom SOUND PATH4
                        simpleNotification.Sound = Android.Net.Uri.Parse(oRingtone.Uri);
                    }
                    else
                    {
                        simpleNotification.Sound = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
                    }
                }

                // AutoCancel removes the notification when it is tapped. ShowLights, together with
                // the LED timings, blinks 300 ms on and 300 ms off.
                simpleNotification.Flags = NotificationFlags.AutoCancel | NotificationFlags.ShowLights;

                simpleNotification.LedOffMS = 300;
                simpleNotification.LedOnMS = 300;
                simpleNotification.Defaults = Android.App.NotificationDefaults.Lights;

                // SetLatestEventInfo is called only below API level M, because the method does not
                // exist from M onward.
                if ((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.M)
                    simpleNotification.SetLatestEventInfo(context, title, desc, null);
                simpleNotification.Number = 1;
                // The pattern waits 0 ms, then alternates 1000 ms of vibration with 2000 ms of
                // pause, giving five vibrations.
                simpleNotification.Vibrate = new long[] { 0, 1000, 2000, 1000, 2000, 1000, 2000, 1000, 2000, 1000, 2000 };
                
                // The fixed ID 0 means each call replaces the previous notification this app
                // posted with ID 0.
                nManager.Notify(0, simpleNotification);
            }
            catch (Exception ex)
            {
                Log.Error(TAG, ex.ToString());
            }
        }
    }
}
