/*
 * Runs at app launch to set the translation culture, make sure the app's five per-category
 * notification channels exist, and then open NewLoginActivity. OnCreate does this in order:
 * culture first; then, on API 26 and above, it removes the old single channel and registers any
 * missing channels; then both SDK branches end by starting the login screen. Each channel id is a
 * fixed base plus an integer read from ClientPreferences, so the stored number decides which
 * channel is looked up and created. GetNotificationSound resolves a sound per category from a
 * cache, with system defaults as fallback.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Android.Util;
using Android.Support.V4.App;
using Android.Net;
using Android.Media;
using Android.Runtime;
using Android.Support.V4.Content;
using System;
using System.Globalization;
using System.Threading;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// NoHistory keeps the splash off the back stack, so pressing Back from the login screen does
    /// not return here. MainLauncher makes this activity the launcher entry point.
    /// </summary>
    [Activity(Theme = "@style/Theme.SplashTALVILIX", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Log.Info("nordaRex", "SplashScreen() was called.");

            // A culture saved in an earlier session wins. An empty result, including the empty
            // default when the key is absent, falls through to a culture derived from the current
            // thread culture name.
            string selectedCulture = ClientPreferences.GetStringProperty(this.ApplicationContext, "LAST_USER_CULTURE", "");
            if (string.IsNullOrEmpty(selectedCulture))
            {
                selectedCulture = NewLoginActivity.GetCurrentCulture(Thread.CurrentThread.CurrentCulture.Name);
            }
            // Translations.Language reads its strings through this culture, so it is set before
            // any screen shows text.
            Translations.Language.Culture = new CultureInfo(selectedCulture);

            // NotificationChannel exists only from API 26, so older versions skip channel setup
            // entirely.
            if((int)Android.OS.Build.VERSION.SdkInt >= 26)
            {
                // Runs before the new channels are registered, so the old unsuffixed channel is
                // gone before the per-category ones appear.
                DeleteLegacyChannel();

                List<NotificationChannel> channels = new List<NotificationChannel>();

                NotificationManager notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;

                // Each stored number is appended to its base id. With nothing stored it is 0, so
                // the alarm channel id becomes the base alarm id followed by 0; storing 3 would
                // target a channel ending in 3 instead.
                int alarmid = ClientPreferences.GetIntProperty(this.ApplicationContext, "com.pelnotor.mobile.notification.channel.alarm", 0);
                int troubleid = ClientPreferences.GetIntProperty(this.ApplicationContext, "com.pelnotor.mobile.notification.channel.trouble", 0);
                int warningid = ClientPreferences.GetIntProperty(this.ApplicationContext, "com.pelnotor.mobile.notification.channel.warning", 0);
                int infoid = ClientPreferences.GetIntProperty(this.ApplicationContext, "com.pelnotor.mobile.notification.channel.info", 0);
                int testid = ClientPreferences.GetIntProperty(this.ApplicationContext, "com.pelnotor.mobile.notification.channel.test", 0);

                // Android keeps a channel's sound, vibration and importance once it is created, so
                // each channel is built only when its suffixed id is not yet registered, and
                // existing channels are left untouched.
                if (notificationManager.GetNotificationChannel("com.pelnotor.mobile.notification.channel.alarm" + alarmid) == null)
                {
                    Android.Net.Uri notificationSound = Android.Net.Uri.Parse(string.Format("{0}://{1}/{2}", ContentResolver.SchemeAndroidResource, this.Application.ApplicationContext.PackageName, Resource.Raw.alarm));
                    
                    NotificationChannel alarm = new NotificationChannel("com.pelnotor.mobile.notification.channel.alarm" + alarmid, "Alarm Events", NotificationImportance.High);
                    alarm.EnableVibration(true);
                    alarm.EnableLights(true);
                    alarm.LockscreenVisibility = NotificationVisibility.Public;
                    // Usage Alarm tells the system to treat this sound as an alarm for routing and
                    // volume.
                    alarm.SetSound(notificationSound, new AudioAttributes.Builder().SetContentType(AudioContentType.Sonification).SetUsage(AudioUsageKind.Alarm).Build());

                    channels.Add(alarm);
                }

                if (notificationManager.GetNotificationChannel("com.pelnotor.mobile.notification.channel.trouble" + troubleid) == null)
                {
                    // Like the alarm channel, the trouble and warning channels vibrate and use the
                    // Alarm usage, but they play the default notification tone and do not enable
                    // lights.
                    NotificationChannel trouble = new NotificationChannel("com.pelnotor.mobile.notification.channel.trouble" + troubleid, "Trouble Events", NotificationImportance.High);

                    trouble.EnableVibration(true);
                    trouble.LockscreenVisibility = NotificationVisibility.Public;
                    trouble.SetSound(RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification), new AudioAttributes.Builder().SetContentType(AudioContentType.Sonification).SetUsage(AudioUsageKind.Alarm).Build());
                    
                    channels.Add(trouble);
                }

                if (notificationManager.GetNotificationChannel("com.pelnotor.mobile.notification.channel.warning" + warningid) == null)
                {
                    NotificationChannel warning = new NotificationChannel("com.pelnotor.mobile.notification.channel.warning" + warningid, "Warning Events", NotificationImportance.High);
                    warning.EnableVibration(true);
                    warning.LockscreenVisibility = NotificationVisibility.Public;
                    warning.SetSound(RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification), new AudioAttributes.Builder().SetContentType(AudioContentType.Sonification).SetUsage(AudioUsageKind.Alarm).Build());
                    channels.Add(warning);
                }

                if (notificationManager.GetNotificationChannel("com.pelnotor.mobile.notification.channel.info" + infoid) == null)
                {
                    // The info and test channels do not enable vibration or lights, and they use
                    // the ordinary Notification usage.
                    NotificationChannel info = new NotificationChannel("com.pelnotor.mobile.notification.channel.info" + infoid, "Info Events", NotificationImportance.High);
                    info.LockscreenVisibility = NotificationVisibility.Public;
                    info.SetSound(RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification), new AudioAttributes.Builder().SetContentType(AudioContentType.Sonification).SetUsage(AudioUsageKind.Notification).Build());
                    channels.Add(info);
                }

                if (notificationManager.GetNotificationChannel("com.pelnotor.mobile.notification.channel.test" + testid) == null)
                {
                    NotificationChannel test = new NotificationChannel("com.pelnotor.mobile.notification.channel.test" + testid, "Test Events", NotificationImportance.High);
                    test.LockscreenVisibility = NotificationVisibility.Public;
                    test.SetSound(RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification), new AudioAttributes.Builder().SetContentType(AudioContentType.Sonification).SetUsage(AudioUsageKind.Notification).Build());
                    channels.Add(test);
                }

                // All missing channels are registered in one batch. An empty list means every
                // channel already existed.
                if(channels.Count > 0)
                {
                    notificationManager.CreateNotificationChannels(channels);
                }
            }

            // API 23 introduced runtime permissions. Both branches end by starting
            // NewLoginActivity, the newer one through CheckPermission.
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                CheckPermission();
            }
            else
            {
                base.StartActivity(typeof(NewLoginActivity));
            }
        }

        /// <summary>
        /// Requests no permissions itself; it only starts NewLoginActivity.
        /// </summary>
        private void CheckPermission()
        {
            base.StartActivity(typeof(NewLoginActivity));
        }

        /// <summary>
        /// Passes the result straight to the base handler without acting on it.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Maps an exact base channel id, with no numeric suffix, to a category name; any other id,
        /// suffixed ids included, is treated as Test. A cached ringtone with a non-empty Uri is
        /// used as is. Otherwise Alarm falls back to the system default alarm sound and every other
        /// category to the default notification sound.
        /// </summary>
        private Android.Net.Uri GetNotificationSound(string channelId)
        {
            Android.Net.Uri notificationSound;

            NordarexCache rcache = new NordarexCache(true);

            string type = string.Empty;
            if (channelId == "com.pelnotor.mobile.notification.channel.alarm")
            {
                type = "Alarm";
            }
            else if (channelId == "com.pelnotor.mobile.notification.channel.trouble")
            {
                type = "Trouble";
            }
            else if (channelId == "com.pelnotor.mobile.notification.channel.warning")
            {
                type = "Warning";
            }
            else if (channelId == "com.pelnotor.mobile.notification.channel.info")
            {
                type = "Info";
            }
            else
            {
                type = "Test";
            }

            NotificationRingtone ringtone = rcache.GetRingtoneByType(type);
            if (ringtone != null && !string.IsNullOrEmpty(ringtone.Uri))
            {
                notificationSound = Android.Net.Uri.Parse(ringtone.Uri);
            }
            else
            {
                if (type.Equals("Alarm"))
                {
                    notificationSound = RingtoneManager.GetDefaultUri(RingtoneType.Alarm);
                }
                else
                {
                    notificationSound = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
                }
            }

            return notificationSound;
        }

        /// <summary>
        /// Ends the app's own process at once by its pid, skipping normal activity shutdown.
        /// </summary>
        private void KillTheApplication()
        {
            int pid = Android.OS.Process.MyPid();
            Android.OS.Process.KillProcess(pid);
        }

        /// <summary>
        /// Removes the older single channel, which had no category or suffix. Any exception is
        /// logged under the nordaRex tag and swallowed, so OnCreate goes on to create the new
        /// channels.
        /// </summary>
        private void DeleteLegacyChannel()
        {
            try
            {
                NotificationManager notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;
                if (notificationManager.GetNotificationChannel("com.pelnotor.mobile.notification.events") != null)
                {
                    notificationManager.DeleteNotificationChannel("com.pelnotor.mobile.notification.events");
                }
            }
            catch (Exception ex)
            {
                Log.Error("nordaRex", ex.ToString());
            }
        }
    }
}
