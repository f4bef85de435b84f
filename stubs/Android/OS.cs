// Stand-in for Android.OS, Android.Net, Android.Media, Android.Provider, Android.Telephony, Android.Preferences and Android.Text (Mono.Android): device facts of an API 28 phone, sounds as URIs only.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Android.OS
{
    public interface IParcelable : Android.Runtime.IJavaObject { }

    public enum BuildVersionCodes { M = 23, O = 26, P = 28 }

    public static class Build
    {
        /// <summary>
        /// Brand, Model and SdkInt are fixed values in this stub, unlike Android, which reports the
        /// real device.
        /// </summary>
        public static string Brand => "Android";
        public static string Model => "Stand-in Phone";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public static class Process
    {
        public static int MyPid() { return Environment.ProcessId; }

        // Killing our own process ends the app: the host drops every activity without callbacks.
        public static void KillProcess(int pid)
        {
            // Any pid other than this process's own is ignored in this stub. Android can also
            // signal other processes that run under the same user.
            if (pid == MyPid()) ActivityHost.Kill();
        }
    }

    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        internal int Count => map.Count;
        internal void Put(string key, object value) { map[key] = value; }
        internal T Value<T>(string key, T defaultValue) { return map.TryGetValue(key, out var v) && v is T t ? t : defaultValue; }

        public ICollection<string> KeySet() { return map.Keys.ToList(); }

        public Java.Lang.Object Get(string key)
        {
            if (!map.TryGetValue(key, out var v) || v == null) return null;
            return v as Java.Lang.Object ?? new Java.Lang.Object(v);
        }

        /// <summary>
        /// This stub returns ToString of any stored value. Android's getString gives null when the
        /// value under the key is not a String.
        /// </summary>
        public string GetString(string key) { return map.TryGetValue(key, out var v) ? v?.ToString() : null; }
        public string GetString(string key, string defaultValue) { return GetString(key) ?? defaultValue; }
        public void PutString(string key, string value) { map[key] = value; }
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) { return new Uri(uriString ?? throw new ArgumentNullException(nameof(uriString))); }
        public override string ToString() { return text; }
        public override bool Equals(object obj) { return obj is Uri u && u.text == text; }
        public override int GetHashCode() { return text.GetHashCode(); }
    }
}

namespace Android.Media
{
    public enum AudioContentType { Sonification = 4 }

    public enum AudioUsageKind { Alarm = 4, Notification = 5 }

    public sealed class AudioAttributes : Java.Lang.Object
    {
        public AudioContentType ContentType { get; private set; }
        public AudioUsageKind Usage { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly AudioAttributes built = new AudioAttributes();
            public Builder SetContentType(AudioContentType contentType) { built.ContentType = contentType; return this; }
            public Builder SetUsage(AudioUsageKind usage) { built.Usage = usage; return this; }
            public AudioAttributes Build() { return built; }
        }
    }

    // Plays nothing: a headless phone has no speaker.
    public sealed class MediaPlayer : Java.Lang.Object
    {
        int resid;
        public static MediaPlayer Create(Context context, int resid) { return new MediaPlayer { resid = resid }; }
        public void Start() { Android.Util.Log.Info("MediaPlayer", "play " + ActivityHost.ResourceName(resid)); }
    }

    [Flags]
    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4, All = 7 }

    public sealed class Ringtone : Java.Lang.Object
    {
        readonly Android.Net.Uri uri;
        internal Ringtone(Android.Net.Uri uri) { this.uri = uri; }
        /// <summary>
        /// The title here is just the URI's last path segment, while Android looks the title up
        /// through the media provider.
        /// </summary>
        public string GetTitle(Context context) { return uri.ToString().TrimEnd('/').Split('/').Last(); }
    }

    public static class RingtoneManager
    {
        public const string ActionRingtonePicker = "android.intent.action.RINGTONE_PICKER";
        public const string ExtraRingtoneExistingUri = "android.intent.extra.ringtone.EXISTING_URI";
        public const string ExtraRingtonePickedUri = "android.intent.extra.ringtone.PICKED_URI";
        public const string ExtraRingtoneShowDefault = "android.intent.extra.ringtone.SHOW_DEFAULT";
        public const string ExtraRingtoneShowSilent = "android.intent.extra.ringtone.SHOW_SILENT";
        public const string ExtraRingtoneTitle = "android.intent.extra.ringtone.TITLE";
        public const string ExtraRingtoneType = "android.intent.extra.ringtone.TYPE";

        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
        {
            return Android.Net.Uri.Parse("content://settings/system/" + (type == RingtoneType.Alarm ? "alarm_alert" : type == RingtoneType.Notification ? "notification_sound" : "ringtone"));
        }

        /// <summary>
        /// This stub returns the fixed settings URI from GetDefaultUri. Android returns the sound
        /// the user actually chose.
        /// </summary>
        public static Android.Net.Uri GetActualDefaultRingtoneUri(Context context, RingtoneType type) { return GetDefaultUri(type); }

        public static Ringtone GetRingtone(Context context, Android.Net.Uri ringtoneUri) { return ringtoneUri == null ? null : new Ringtone(ringtoneUri); }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name)
            {
                // Every name except android_id gives null in this stub, unlike Android, which
                // returns the stored setting.
                return name == AndroidId ? ActivityHost.AndroidId : null;
            }
        }
    }
}

namespace Android.Telephony
{
    public sealed class TelephonyManager : Java.Lang.Object
    {
        public string NetworkOperatorName => "Android";
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
        }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        TextVariationEmailAddress = 0x20,
        TextVariationPassword = 0x80,
        TextVariationVisiblePassword = 0x90,
        NumberVariationPassword = 0x10,
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount;
        }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
}
