using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;

namespace PELNOTOR.Mobile.FCM
{
    /// <summary>
    /// Push-registration state (registration id, notification mode and phone, registration at login), kept in the app's preferences.
    /// </summary>
    public static class PushClient
    {
        const string TAG = "PushClient";

        // The same preferences file as ClientPreferences; MyFirebaseIIDService stores the token there as "Firebase.Token".
        const string APPSETTINGS = "pelnotor.mobile.appsettings";
        const string REGISTRATIONID = "Firebase.Token";
        const string NOTIFICATIONPHONE = "pelnotor.mobile.push.notificationphone";
        const string NOTIFICATIONMODE = "pelnotor.mobile.push.notificationmode";
        const string REGISTRATIONSTATINLOGIN = "pelnotor.mobile.push.registrationstatinlogin";

        // Firebase Cloud Messaging needs API level 14 or higher.
        const int MinimumSdkLevel = 14;

        /// <summary>
        /// Throws InvalidOperationException when the device cannot take push messages.
        /// </summary>
        public static void CheckDevice(Context context)
        {
            int sdkLevel = (int)Build.VERSION.SdkInt;
            if (sdkLevel < MinimumSdkLevel)
            {
                throw new InvalidOperationException("Device must be at least API Level " + MinimumSdkLevel + " (instead of " + sdkLevel + ")");
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when a push service is not declared with the intent filter Firebase starts it with.
        /// </summary>
        public static void CheckManifest(Context context)
        {
            CheckService(typeof(MyFirebaseIIDService), "com.google.firebase.INSTANCE_ID_EVENT");
            CheckService(typeof(MyFirebaseMessagingService), "com.google.firebase.MESSAGING_EVENT");
        }

        static void CheckService(Type serviceType, string action)
        {
            if (serviceType.GetCustomAttribute<ServiceAttribute>() == null ||
                !serviceType.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions != null && f.Actions.Contains(action)))
            {
                throw new InvalidOperationException("No service " + serviceType.Name + " with the intent filter " + action + " in the manifest");
            }
        }

        /// <summary>
        /// The registration id (the Firebase token) stored for this device; empty when the device is not registered.
        /// </summary>
        public static string GetRegistrationId(Context context)
        {
            lock (ClientPreferences.ClientPreferencesLockObject)
            {
                var preferences = GetPreferences(context);
                if (preferences != null)
                {
                    return preferences.GetString(REGISTRATIONID, "");
                }
                return "";
            }
        }

        /// <summary>
        /// Forgets the stored registration id; the server's channel is removed by the caller.
        /// </summary>
        public static void UnRegister(Context context)
        {
            lock (ClientPreferences.ClientPreferencesLockObject)
            {
                var preferences = GetPreferences(context);
                if (preferences != null)
                {
                    var editor = preferences.Edit();
                    editor.Remove(REGISTRATIONID);
                    editor.Commit();
                }
            }
            Log.Info(TAG, "Unregistered");
        }

        public static string GetNotificationPhone(Context context)
        {
            lock (ClientPreferences.ClientPreferencesLockObject)
            {
                var preferences = GetPreferences(context);
                if (preferences != null)
                {
                    return preferences.GetString(NOTIFICATIONPHONE, "");
                }
                return "";
            }
        }

        public static bool SetNotificationPhone(Context context, string phone)
        {
            lock (ClientPreferences.ClientPreferencesLockObject)
            {
                var preferences = GetPreferences(context);
                if (preferences != null)
                {
                    var editor = preferences.Edit();
                    editor.PutString(NOTIFICATIONPHONE, phone);
                    editor.Commit();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 0: notification only (the default); 1 and 2 (SMS backup) add the phone. The server's PushMobileType is one above it.
        /// </summary>
        public static int GetNotificationMode(Context context)
        {
            lock (ClientPreferences.ClientPreferencesLockObject)
            {
                var preferences = GetPreferences(context);
                if (preferences != null)
                {
                    return preferences.GetInt(NOTIFICATIONMODE, 0);
                }
                return 0;
            }
        }

        public static bool SetNotificationMode(Context context, int mode)
        {
            lock (ClientPreferences.ClientPreferencesLockObject)
            {
                var preferences = GetPreferences(context);
                if (preferences != null)
                {
                    var editor = preferences.Edit();
                    editor.PutInt(NOTIFICATIONMODE, mode);
                    editor.Commit();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Whether registration is offered at login; true until set otherwise.
        /// </summary>
        public static bool GetRegistrationStatInLogin(Context context)
        {
            lock (ClientPreferences.ClientPreferencesLockObject)
            {
                var preferences = GetPreferences(context);
                if (preferences != null)
                {
                    return preferences.GetBoolean(REGISTRATIONSTATINLOGIN, true);
                }
                return true;
            }
        }

        public static bool SetRegistrationStatInLogin(Context context, bool status)
        {
            lock (ClientPreferences.ClientPreferencesLockObject)
            {
                var preferences = GetPreferences(context);
                if (preferences != null)
                {
                    var editor = preferences.Edit();
                    editor.PutBoolean(REGISTRATIONSTATINLOGIN, status);
                    editor.Commit();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns null for a null context, like ClientPreferences.
        /// </summary>
        static ISharedPreferences GetPreferences(Context context)
        {
            if (context != null)
            {
                return context.GetSharedPreferences(APPSETTINGS, FileCreationMode.Private);
            }
            return null;
        }
    }
}
