/*
 * Gives the app a stable device id. It returns the value cached under "uuid" in the client
 * preferences if there is one; otherwise it reads the Android ID from Settings.Secure and stores
 * it there.
 */
using System.Text;
using Android.Content;
using Android.OS;
using Android.Telephony;
using Android.Net;

namespace PELNOTOR.Mobile
{
    public static class DeviceIdentifier
    {
        public static string DeviceId(Android.Content.Context context)
        {
            string uuid = string.Empty;
            // uuid starts empty, so this branch always runs.
            if (string.IsNullOrEmpty(uuid))
            {
                uuid = ClientPreferences.GetStringProperty(context, "uuid", "");
                if (string.IsNullOrEmpty(uuid))
                {
                    // An empty result is stored too, so the lookup repeats on each call until it
                    // returns a value.
                    uuid = Android.Provider.Settings.Secure.GetString(context.ContentResolver,
                                Android.Provider.Settings.Secure.AndroidId);
                    ClientPreferences.SetStringProperty(context, "uuid", uuid);
                }
            }

            return uuid;
        }
    }

    public class HAUserValidationRequest
    {
        public string PhoneID { get; set; }
        public string PhoneDescription { get; set; }
    }
}
