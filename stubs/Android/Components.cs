// Stand-in for the Xamarin components Firebase (Messaging, Iid), Gcm.Client and Plugin.DeviceInfo: the services run when the host starts them with the system's intents.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Iid
{
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
        public string Token => ActivityHost.FirebaseToken;
    }

    // Started with the action com.google.firebase.INSTANCE_ID_EVENT: OnTokenRefresh runs.
    public class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh() { }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent?.Action == "com.google.firebase.INSTANCE_ID_EVENT") OnTokenRefresh();
            return StartCommandResult.NotSticky;
        }
    }
}

namespace Firebase.Messaging
{
    // A push message as delivered in the intent's extras: every extra is a data entry.
    public sealed class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(Bundle bundle)
        {
            Data = bundle == null ? new Dictionary<string, string>() : bundle.KeySet().ToDictionary(k => k, k => bundle.GetString(k));
        }

        public IDictionary<string, string> Data { get; }
    }

    // Started with the action com.google.firebase.MESSAGING_EVENT: OnMessageReceived runs with the intent's extras.
    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent?.Action == "com.google.firebase.MESSAGING_EVENT") OnMessageReceived(new RemoteMessage(intent.Extras));
            return StartCommandResult.NotSticky;
        }
    }
}

namespace Gcm.Client
{
    // Hands every GCM intent it receives to the push service TIntentService.
    public abstract class PushHandlerBroadcastReceiverBase<TIntentService> : BroadcastReceiver where TIntentService : PushHandlerServiceBase
    {
        public override void OnReceive(Context context, Intent intent)
        {
            intent.Component = typeof(TIntentService);
            ActivityHost.StartService(intent);
        }
    }

    // REGISTRATION intents (extras registration_id, unregistered or error) and RECEIVE intents (the message) reach the overrides.
    public abstract class PushHandlerServiceBase : IntentService
    {
        const string ActionRegistration = "com.google.android.c2dm.intent.REGISTRATION";
        const string ActionReceive = "com.google.android.c2dm.intent.RECEIVE";

        /// <summary>
        /// The sender ids are dropped here, so nothing uses them to register with GCM.
        /// </summary>
        protected PushHandlerServiceBase(params string[] senderIds) { }

        protected abstract void OnMessage(Context context, Intent intent);
        protected abstract void OnError(Context context, string errorId);
        protected abstract void OnRegistered(Context context, string registrationId);
        protected abstract void OnUnRegistered(Context context, string registrationId);
        protected virtual bool OnRecoverableError(Context context, string errorId) { return true; }

        protected override void OnHandleIntent(Intent intent)
        {
            var context = ApplicationContext;
            if (intent.Action == ActionRegistration)
            {
                string error = intent.GetStringExtra("error");
                // The return value of OnRecoverableError is ignored and nothing is retried.
                if (intent.GetStringExtra("registration_id") is string id) OnRegistered(context, id);
                else if (intent.GetStringExtra("unregistered") is string gone) OnUnRegistered(context, gone);
                else if (error == "SERVICE_NOT_AVAILABLE") OnRecoverableError(context, error);
                else if (error != null) OnError(context, error);
            }
            else if (intent.Action == ActionReceive && intent.GetStringExtra("message_type") != "deleted_messages")
                OnMessage(context, intent);
        }
    }
}

namespace Plugin.DeviceInfo.Abstractions
{
    public enum Platform { Android, iOS, WindowsPhone, Windows }

    public interface IDeviceInfo
    {
        string Model { get; }
        Platform Platform { get; }
        string Version { get; }
    }
}

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static Abstractions.IDeviceInfo Current { get; } = new Device();

        sealed class Device : Abstractions.IDeviceInfo
        {
            public string Model => Build.Model;
            public Abstractions.Platform Platform => Abstractions.Platform.Android;
            /// <summary>
            /// Android's version is always reported as "9" in this stub, whereas the real plugin
            /// reads it from the device's build.
            /// </summary>
            public string Version => "9";
        }
    }
}
