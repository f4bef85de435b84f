using Android.App;
using Gcm.Client;
using Android.Content;
using Android.Util;

namespace PELNOTOR.Mobile.GCM
{
	/// <summary>
	/// Only senders holding the GCM SEND permission can deliver to this receiver, and each filter
	/// is limited to the "pelnotor.mobile" category.
	/// </summary>
	[BroadcastReceiver(Permission="com.google.android.c2dm.permission.SEND")]
	[IntentFilter(new string[]{"com.google.android.c2dm.intent.RECEIVE"}, Categories = new string[]{"pelnotor.mobile"})]
	[IntentFilter(new string[]{"com.google.android.c2dm.intent.REGISTRATION"}, Categories = new string[]{"pelnotor.mobile"})]
    [IntentFilter(new string[]{"com.google.android.gcm.intent.RETRY"}, Categories = new string[] { "pelnotor.mobile" })]
    public class PushHandlerBroadcastReceiver : PushHandlerBroadcastReceiverBase<PushHandlerService>
    {
        // This corresponds to the project.number from the google-services.json file downloaded from Google/Firebase
        // If you were using GCM without Firebase, this was previously your "Sender ID" (project number) from the Google API Console

        public static string[] SENDER_IDS = new string[] { "YOUR_GCM_SENDER_ID" };

        // Log tag kept for this receiver; the service writes its own log lines with the same
        // literal.
        public const string TAG = "PushSharp-GCM";
    }
}
