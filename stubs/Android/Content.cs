// Stand-in for Android.Content, Android.Content.PM and Android.Content.Res (Mono.Android): contexts, intents, shared preferences in files under ActivityHost.DataDir.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.OS;

namespace Android.Content
{
    // One app per host: every context reaches the same package, preferences, system services and activity stack.
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string WindowService = "window";

        public virtual Context ApplicationContext => ActivityHost.App;
        public virtual string PackageName => ActivityHost.PackageName;
        public virtual PM.PackageManager PackageManager => PM.PackageManager.Instance;
        public virtual PM.ApplicationInfo ApplicationInfo => PM.ApplicationInfo.Instance;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual Res.Resources Resources => Res.Resources.Instance;

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Get(name);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            // Only the four names handled by ActivityHost give a service; any other name gives
            // null, unlike Android, which returns a service for many more.
            return ActivityHost.GetSystemService(name);
        }

        public virtual void StartActivity(Intent intent)
        {
            ActivityHost.StartActivity(null, intent, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }
    }

    public class ContextWrapper : Context { }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public string Label { get; set; }
        public string Permission { get; set; }
    }

    public sealed class ContentResolver : Java.Lang.Object
    {
        public const string SchemeAndroidResource = "android.resource";
        internal static readonly ContentResolver Instance = new ContentResolver();
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTask = 0x8000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
    }

    public enum FileCreationMode { Private = 0 }

    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnCancelListener
    {
        void OnCancel(IDialogInterface dialog);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSendto = "android.intent.action.SENDTO";

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        // The activity, service or receiver class this intent names (null for an implicit intent).
        public Type Component { get; set; }
        public ActivityFlags Flags { get; set; }
        public Bundle Extras => extras.Count == 0 ? null : extras;

        readonly Bundle extras = new Bundle();

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }

        public Intent PutExtra(string name, string value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, bool value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, long value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, double value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { extras.Put(name, value); return this; }

        public string GetStringExtra(string name) { return extras.GetString(name); }
        public bool GetBooleanExtra(string name, bool defaultValue) { return extras.Value(name, defaultValue); }
        public int GetIntExtra(string name, int defaultValue) { return extras.Value(name, defaultValue); }
        public long GetLongExtra(string name, long defaultValue) { return extras.Value(name, defaultValue); }
        public double GetDoubleExtra(string name, double defaultValue) { return extras.Value(name, defaultValue); }
        public Java.Lang.Object GetParcelableExtra(string name) { return extras.Get(name); }

        public override string ToString()
        {
            return "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Data != null ? "dat=" + Data + " " : "")
                + (Component != null ? "cmp=" + Component.FullName + " " : "") + (extras.Count > 0 ? "(has extras) " : "") + "}";
        }
    }

    public interface ISharedPreferences
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
    }

    // One instance per file name, kept in DataDir/shared_prefs/NAME.xml in Android's own <map> format.
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal static SharedPreferences Get(string name)
        {
            string path = Path.Combine(ActivityHost.DataDir, "shared_prefs", name + ".xml");
            lock (open)
            {
                if (!open.TryGetValue(path, out var prefs)) open[path] = prefs = new SharedPreferences(path);
                return prefs;
            }
        }

        internal static void ForgetAll() { lock (open) open.Clear(); }

        SharedPreferences(string path)
        {
            this.path = path;
            if (!File.Exists(path)) return;
            foreach (var e in XDocument.Load(path).Root.Elements())
            {
                string key = (string)e.Attribute("name");
                string v = (string)e.Attribute("value");
                switch (e.Name.LocalName)
                {
                    case "string": values[key] = e.Value; break;
                    case "int": values[key] = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "long": values[key] = long.Parse(v, CultureInfo.InvariantCulture); break;
                    // Float and string-set entries in the file are skipped, so they are lost on
                    // the next save, whereas Android keeps them.
                    case "boolean": values[key] = bool.Parse(v); break;
                }
            }
        }

        public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object>(values); } }
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        public ISharedPreferencesEditor Edit() { return new Editor(this); }
        public bool GetBoolean(string key, bool defValue) { return Read(key, defValue); }
        public int GetInt(string key, int defValue) { return Read(key, defValue); }
        public long GetLong(string key, long defValue) { return Read(key, defValue); }
        public string GetString(string key, string defValue) { return Read(key, defValue); }

        T Read<T>(string key, T defValue)
        {
            lock (values)
            {
                if (!values.TryGetValue(key, out var v)) return defValue;
                if (v is T t) return t;
                throw new InvalidCastException("Preference " + key + " is a " + v.GetType().Name + ", not a " + typeof(T).Name);
            }
        }

        void Save(bool clear, Dictionary<string, object> changes)
        {
            lock (values)
            {
                if (clear) values.Clear();
                foreach (var c in changes)
                    if (c.Value == null) values.Remove(c.Key); else values[c.Key] = c.Value;
                var map = new XElement("map", values.Select(kv => kv.Value is string s
                    ? new XElement("string", new XAttribute("name", kv.Key), s)
                    : new XElement(kv.Value is int ? "int" : kv.Value is long ? "long" : "boolean", new XAttribute("name", kv.Key),
                        new XAttribute("value", Convert.ToString(kv.Value, CultureInfo.InvariantCulture).ToLowerInvariant()))));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XDocument(new XDeclaration("1.0", "utf-8", "yes"), map).Save(path);
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            bool clear;

            internal Editor(SharedPreferences prefs) { this.prefs = prefs; }

            public ISharedPreferencesEditor Clear() { clear = true; return this; }
            /// <summary>
            /// Commit writes the whole map to the file right away and reports true even if nothing
            /// changed, because no write result is checked.
            /// </summary>
            public bool Commit() { prefs.Save(clear, changes); clear = false; changes.Clear(); return true; }
            /// <summary>
            /// Apply runs the same synchronous write as Commit in this stub, unlike Android, where
            /// apply updates memory at once and writes to disk in the background.
            /// </summary>
            public void Apply() { Commit(); }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutLong(string key, long value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor Remove(string key) { changes[key] = null; return this; }
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }

    public enum ScreenOrientation { Landscape = 0, Portrait = 1 }

    [Flags]
    public enum PackageInfoFlags { Signatures = 0x40 }

    public sealed class ApplicationInfo : Java.Lang.Object
    {
        internal static readonly ApplicationInfo Instance = new ApplicationInfo();
    }

    public sealed class Signature : Java.Lang.Object
    {
        readonly byte[] bytes;
        internal Signature(byte[] bytes) { this.bytes = bytes; }
        public byte[] ToByteArray() { return (byte[])bytes.Clone(); }
    }

    public sealed class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public int VersionCode { get; internal set; }
        public string VersionName { get; internal set; }
        public Signature[] Signatures { get; internal set; }
    }

    // Package facts come from the app's AndroidManifest.xml (package, versionCode, versionName, label) when the host finds it.
    public sealed class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }

        /// <summary>
        /// The info argument is ignored: the label always comes from the host's manifest.
        /// </summary>
        public string GetApplicationLabel(ApplicationInfo info) { return ActivityHost.Manifest.Label; }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Only the app's own package is known, so any other package name throws
            // NameNotFoundException, whereas Android answers for every installed package.
            if (packageName != ActivityHost.PackageName) throw new NameNotFoundException(packageName);
            var m = ActivityHost.Manifest;
            return new PackageInfo
            {
                PackageName = packageName,
                VersionCode = m.VersionCode,
                VersionName = m.VersionName,
                Signatures = (flags & PackageInfoFlags.Signatures) != 0 ? new[] { new Signature(System.Text.Encoding.UTF8.GetBytes("stand-in signature " + packageName)) } : null,
            };
        }
    }
}

namespace Android.Content.Res
{
    public sealed partial class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();
        public Android.Util.DisplayMetrics DisplayMetrics => Android.Util.DisplayMetrics.Screen;
    }
}
