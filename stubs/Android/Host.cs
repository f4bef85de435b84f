// Stand-in for the Android system around the app (activity manager, main looper, resources, system services): ActivityHost runs the app headlessly and records what it shows.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class ActivityHost
    {
        // ---- configuration ----

        static string resourcesPath, dataDir;

        // The app's Resources folder (layout/, menu/, drawable/, values/...). Default: the first "Resources" (or "*/Resources")
        // folder holding layout/, searching upward from the program's base directory, then from the working directory.
        public static string ResourcesPath
        {
            get { return resourcesPath ?? (resourcesPath = FindResources()); }
            set { resourcesPath = value; values = null; manifest = null; }
        }

        // Where the app's files live: shared_prefs/NAME.xml, and Documents/ for the files it keeps in
        // Environment.SpecialFolder.Personal (Xamarin's app files folder; on Linux that is HOME/Documents, so Start sets HOME
        // to DATADIR). Default: BASEDIR/android-data. A new data folder is a fresh install: the system's notification channels
        // of the app (notification_channels.xml) and its FCM token go with it (they outlive app starts, as on Android).
        public static string DataDir
        {
            get { return dataDir ?? Path.Combine(AppContext.BaseDirectory, "android-data"); }
            set { dataDir = value; Android.Content.SharedPreferences.ForgetAll(); notificationManager = new NotificationManager(); }
        }

        // The app's generated Resource class (Resource.Layout, .Id, ...). Default: the type named Resource in the app assembly.
        public static Type ResourceClass
        {
            get { return resourceClass; }
            set { resourceClass = value; resources = null; }
        }

        static Type resourceClass;

        // Settings.Secure.ANDROID_ID of this phone.
        public static string AndroidId { get; set; } = "5f3c9a1e7b2d4c68";

        // FirebaseInstanceId.Instance.Token of this phone: made when none is set (or after null), then kept in the data folder's
        // preferences as Firebase keeps it.
        public static string FirebaseToken
        {
            get { return Android.Content.SharedPreferences.Get("com.google.android.gms.appid").GetString("token", null) ?? (FirebaseToken = "stand-in-fcm-token:" + Guid.NewGuid().ToString("N")); }
            set { Android.Content.SharedPreferences.Get("com.google.android.gms.appid").Edit().PutString("token", value).Commit(); }
        }

        // ---- state ----

        static readonly object gate = new object();
        static readonly Queue<Action> queue = new Queue<Action>();
        static readonly List<Activity> stack = new List<Activity>();
        static readonly List<string> toasts = new List<string>();
        static readonly List<Dialog> dialogs = new List<Dialog>();
        static readonly List<PostedNotification> notifications = new List<PostedNotification>();
        static readonly List<ExternalStart> external = new List<ExternalStart>();
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static Thread mainThread;
        static Application app;
        static NotificationManager notificationManager = new NotificationManager();
        static bool killed;

        public static Assembly AppAssembly { get; private set; }
        internal static Application App => app ?? (app = new Application());
        internal static string PackageName => Manifest.Package;

        // ---- starting the app ----

        // Starts the app afresh with the activity marked [Activity(MainLauncher = true)] in the assembly.
        public static Activity StartMainLauncher(Assembly appAssembly)
        {
            var launcher = appAssembly.GetTypes().FirstOrDefault(t => (t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher ?? false));
            if (launcher == null) throw new InvalidOperationException("no [Activity(MainLauncher = true)] in " + appAssembly.GetName().Name);
            return Start(launcher);
        }

        // Starts the app afresh (empty activity stack, empty records) with this activity; the calling thread becomes the main thread.
        // Returns once the queued work is done, with Current the activity then on screen.
        public static Activity Start(Type activityType, Intent intent = null)
        {
            Reset();
            AppAssembly = activityType.Assembly;
            intent = intent ?? new Intent();
            intent.Component = activityType;
            Post(() => DoStart(null, intent, -1));
            Pump();
            return Current;
        }

        static void Reset()
        {
            current = new LooperContext();
            EnterMain();
            lock (gate)
            {
                queue.Clear();
                stack.Clear();
                toasts.Clear();
                dialogs.Clear();
                notifications.Clear();
                external.Clear();
                services.Clear();
            }
            killed = false;
            IsInBackground = false;
            Directory.CreateDirectory(Path.Combine(DataDir, "Documents"));
            Environment.SetEnvironmentVariable("HOME", DataDir);
            app = null;
            Android.Content.SharedPreferences.ForgetAll();
            notificationManager = new NotificationManager();
            Android.Runtime.AndroidEnvironment.ClearHandlers();
        }

        // ---- the screen ----

        // The activity on top of the stack (a TabActivity's own tab is its CurrentActivity).
        public static Activity Current { get { lock (gate) return stack.LastOrDefault(); } }

        // The activity stack, bottom first.
        public static IReadOnlyList<Activity> Activities { get { lock (gate) return stack.ToList(); } }

        // True after the app moved its task to the back (MoveTaskToBack) or was killed.
        public static bool IsInBackground { get; private set; }

        // The activity that gets keys and menus: the current tab's activity inside a TabActivity, else Current.
        public static Activity Focused
        {
            get
            {
                var top = Current;
                return (top as TabActivity)?.CurrentActivity ?? top;
            }
        }

        // The view with this id on screen: in the newest showing dialog first, then in the current activity (tab content included). Null if absent.
        public static T FindView<T>(int id) where T : View
        {
            foreach (var d in Dialogs.Reverse())
                if (d.OnScreen && d.FindViewById(id) is T v) return v;
            return Current?.FindViewById(id) as T;
        }

        // Presses the back key: the newest showing dialog is cancelled if it allows it; else the focused view's key listener
        // sees the key (down, then up) and, unless it consumes it, the focused activity's OnBackPressed runs.
        public static void Back()
        {
            EnterMain();
            var dialog = Dialogs.LastOrDefault(d => d.OnScreen);
            if (dialog != null) { if (dialog.Cancelable) dialog.Cancel(); Pump(); return; }
            var activity = Focused ?? throw new InvalidOperationException("no activity on screen");
            var view = activity.CurrentFocus;
            bool consumed = false;
            if (view?.KeyListener != null)
                foreach (var action in new[] { KeyEventActions.Down, KeyEventActions.Up })
                    consumed |= view.KeyListener.OnKey(view, Keycode.Back, new KeyEvent(action, Keycode.Back));
            if (!consumed) activity.OnBackPressed();
            Pump();
        }

        // Presses the menu key: the focused activity's options menu is created if needed (OnCreateOptionsMenu).
        public static void PressMenu()
        {
            EnterMain();
            (Focused ?? throw new InvalidOperationException("no activity on screen")).OpenOptionsMenu();
            Pump();
        }

        // Picks an options-menu item (or the action bar's up arrow, Android.Resource.Id.Home) of the focused activity.
        // Returns false when the menu has no such visible item.
        public static bool SelectMenuItem(int itemId)
        {
            EnterMain();
            var target = Focused ?? throw new InvalidOperationException("no activity on screen");
            IMenuItem item = itemId == Android.Resource.Id.Home ? new MenuItem(itemId, null) : target.EnsureOptionsMenu()?.FindItem(itemId);
            if (item == null || !item.IsVisible) return false;
            target.SelectMenuItem(item);
            Pump();
            return true;
        }

        // ---- records ----

        public sealed class PostedNotification
        {
            internal PostedNotification(int id, Notification notification) { Id = id; Notification = notification; }
            public int Id { get; }
            public Notification Notification { get; }
        }

        public sealed class ExternalStart
        {
            internal ExternalStart(Intent intent, Activity caller, int requestCode) { Intent = intent; Caller = caller; RequestCode = requestCode; }
            public Intent Intent { get; }
            public Activity Caller { get; }
            public int RequestCode { get; }
        }

        // Texts of the toasts shown, oldest first.
        public static IReadOnlyList<string> Toasts { get { lock (gate) return toasts.ToList(); } }
        // Dialogs shown (AlertDialog, ProgressDialog, dialog fragments' dialogs...), oldest first; IsShowing tells which are up.
        public static IReadOnlyList<Dialog> Dialogs { get { lock (gate) return dialogs.ToList(); } }
        // Notifications posted with NotificationManager.Notify, oldest first.
        public static IReadOnlyList<PostedNotification> Notifications { get { lock (gate) return notifications.ToList(); } }
        // Intents that left the app (browser ACTION_VIEW, ringtone picker...), oldest first.
        public static IReadOnlyList<ExternalStart> ExternalIntents { get { lock (gate) return external.ToList(); } }

        internal static void Record(string toast) { lock (gate) toasts.Add(toast); Android.Util.Log.Info("Toast", toast); }
        internal static void Record(Dialog dialog) { lock (gate) { dialogs.Remove(dialog); dialogs.Add(dialog); } }
        internal static void Record(PostedNotification n) { lock (gate) notifications.Add(n); }

        // Answers an intent that left the app with StartActivityForResult (ringtone picker...): the caller's OnActivityResult runs.
        public static void ReplyToExternal(ExternalStart start, Result resultCode, Intent data)
        {
            EnterMain();
            if (start.RequestCode < 0) throw new InvalidOperationException("that intent was not started for a result");
            start.Caller.DeliverResult(start.RequestCode, resultCode, data);
            Pump();
        }

        // ---- services and receivers, created and called as the system does ----

        // Starts a service of the app, by class or by intent-filter action: created once (OnCreate), then OnStartCommand.
        public static Service StartService(Intent intent)
        {
            var type = intent.Component ?? Resolve(intent.Action, typeof(Service));
            if (type == null) throw new InvalidOperationException("no service of the app handles " + intent);
            Service service;
            lock (gate) services.TryGetValue(type, out service);
            if (service == null)
            {
                service = (Service)Activator.CreateInstance(type);
                lock (gate) services[type] = service;
                service.OnCreate();
            }
            service.OnStartCommand(intent, StartCommandFlags.None, 1);
            return service;
        }

        // Delivers a broadcast to the app's receivers, by class or by intent-filter action: a new receiver each time, OnReceive.
        public static void SendBroadcast(Intent intent)
        {
            var types = intent.Component != null ? new[] { intent.Component } : ResolveAll(intent.Action, typeof(BroadcastReceiver)).ToArray();
            if (types.Length == 0) throw new InvalidOperationException("no receiver of the app handles " + intent);
            foreach (var t in types) ((BroadcastReceiver)Activator.CreateInstance(t)).OnReceive(App, intent);
        }

        static Type Resolve(string action, Type baseType) { return ResolveAll(action, baseType).FirstOrDefault(); }

        static IEnumerable<Type> ResolveAll(string action, Type baseType)
        {
            if (action == null || AppAssembly == null) return Enumerable.Empty<Type>();
            return AppAssembly.GetTypes().Where(t => baseType.IsAssignableFrom(t) && !t.IsAbstract
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(action)));
        }

        // ---- the main looper ----

        // Runs the queued main-thread work (RunOnUiThread from other threads, activity starts and finishes...) until none is left.
        public static void Pump()
        {
            EnterMain();
            while (true)
            {
                Action next;
                lock (gate)
                {
                    if (queue.Count == 0) return;
                    next = queue.Dequeue();
                }
                try { next(); }
                catch (Exception e) when (!(e is ThreadInterruptedException))
                {
                    if (!Android.Runtime.AndroidEnvironment.RaiseUnhandled(e)) throw;
                }
            }
        }

        // Pumps until the condition holds (true) or the time is up (false).
        public static bool PumpUntil(Func<bool> condition, TimeSpan timeout)
        {
            var clock = Stopwatch.StartNew();
            while (true)
            {
                Pump();
                if (condition()) return true;
                var left = timeout - clock.Elapsed;
                if (left <= TimeSpan.Zero) return false;
                lock (gate)
                    if (queue.Count == 0) Monitor.Wait(gate, left < TimeSpan.FromMilliseconds(50) ? left : TimeSpan.FromMilliseconds(50));
            }
        }

        // The thread driving the host is the main thread. As on Android, its SynchronizationContext posts to the main looper,
        // so await continuations and WCF Completed events started there come back through Pump (do not await on it).
        static void EnterMain()
        {
            mainThread = Thread.CurrentThread;
            if (SynchronizationContext.Current != current) SynchronizationContext.SetSynchronizationContext(current);
        }

        static LooperContext current = new LooperContext();
        internal static object Process => current;

        // A start is a new process: work that the previous start's awaits post back to their old looper is dropped.
        sealed class LooperContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { if (current == this) ActivityHost.Post(() => d(state)); }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (current != this) return;
                if (Thread.CurrentThread == mainThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    ActivityHost.Post(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() { return this; }
        }

        internal static void Post(Action action)
        {
            lock (gate)
            {
                queue.Enqueue(action);
                Monitor.PulseAll(gate);
            }
        }

        internal static void RunOnMainThread(Action action)
        {
            if (Thread.CurrentThread == mainThread) action();
            else Post(action);
        }

        // ---- the activity manager ----

        internal static void StartActivity(Activity from, Intent intent, int requestCode)
        {
            Post(() => DoStart(from, intent, requestCode));
        }

        static void DoStart(Activity from, Intent intent, int requestCode)
        {
            if (killed) return;
            Type type = intent.Component ?? Resolve(intent.Action, typeof(Activity));
            if (type == null)
            {
                lock (gate) external.Add(new ExternalStart(intent, from, requestCode));
                Android.Util.Log.Info("ActivityManager", "START " + intent + " (outside the app)");
                return;
            }
            IsInBackground = false;
            var flags = intent.Flags;
            if ((flags & ActivityFlags.ClearTask) != 0 && (flags & ActivityFlags.NewTask) != 0)
            {
                foreach (var a in Activities.AsEnumerable().Reverse()) Destroy(a);
            }
            else if ((flags & ActivityFlags.ClearTop) != 0 || (flags & ActivityFlags.SingleTop) != 0)
            {
                var all = Activities;
                int i = (flags & ActivityFlags.ClearTop) != 0 ? all.ToList().FindLastIndex(a => a.GetType() == type) : (all.LastOrDefault()?.GetType() == type ? all.Count - 1 : -1);
                if (i >= 0)
                {
                    for (int j = all.Count - 1; j > i; j--) Destroy(all[j]);
                    var existing = all[i];
                    if ((flags & ActivityFlags.SingleTop) != 0)
                    {
                        existing.MoveTo(Activity.Life.Resumed);
                        return;
                    }
                    Destroy(existing);
                }
            }

            var previous = Current;
            if (previous?.State == Activity.Life.Resumed) previous.MoveTo(Activity.Life.Paused);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            if (requestCode >= 0) { activity.ResultTo = from; activity.RequestCode = requestCode; }
            lock (gate) stack.Add(activity);
            activity.MoveTo(Activity.Life.Resumed);
            if (previous != null && !activity.IsFinishing && Activities.Contains(previous))
            {
                previous.MoveTo(Activity.Life.Stopped);
                if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory ?? false)
                {
                    previous.IsFinishing = true;
                    Destroy(previous);
                }
            }
        }

        static void Destroy(Activity a)
        {
            a.IsFinishing = true;
            lock (gate) stack.Remove(a);
            a.MoveTo(Activity.Life.Destroyed);
        }

        internal static void DoFinish(Activity a)
        {
            var all = Activities;
            int i = all.ToList().IndexOf(a);
            if (i < 0 || killed) { a.MoveTo(Activity.Life.Destroyed); return; }
            a.MoveTo(Activity.Life.Paused);
            lock (gate) stack.Remove(a);
            var next = Current;
            if (i == all.Count - 1 && next != null && !IsInBackground)
            {
                var to = a.ResultTo;
                Action deliver = null;
                if (to != null && a.RequestCode >= 0 && to.State != Activity.Life.Destroyed)
                    deliver = () => to.DeliverResult(a.RequestCode, a.ResultCode, a.ResultData);
                next.MoveTo(Activity.Life.Resumed, deliver);
            }
            a.MoveTo(Activity.Life.Destroyed);
        }

        internal static void MoveTaskToBack()
        {
            IsInBackground = true;
            Post(() => Current?.MoveTo(Activity.Life.Stopped));
        }

        internal static void Kill()
        {
            killed = true;
            IsInBackground = true;
            lock (gate)
            {
                stack.Clear();
                queue.Clear();
            }
        }

        internal static Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case Context.NotificationService: return notificationManager;
                case Context.TelephonyService: return new Android.Telephony.TelephonyManager();
                case Context.InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case Context.WindowService: return WindowManagerImpl.Instance;
                default: return null;
            }
        }

        // ---- the screen as text ----

        // What a user sees: the activity (and tab) on top, its title, showing dialogs and the visible views with their ids and texts.
        public static string DescribeScreen()
        {
            var sb = new StringBuilder();
            var top = Current;
            if (top == null) sb.AppendLine("(no activity)");
            else
            {
                sb.Append("== ").Append(top.GetType().Name);
                if (top is TabActivity ta && ta.CurrentActivity != null) sb.Append(" / tab ").Append(ta.TabHost.CurrentTabTag).Append(": ").Append(ta.CurrentActivity.GetType().Name);
                sb.AppendLine(Focused?.Title != null ? "  \"" + Focused.Title + "\"" : "");
                var bar = (Focused as Android.Support.V7.App.AppCompatActivity)?.SupportActionBar;
                if (bar != null && bar.TabCount > 0) // the action bar's tabs, the selected one in brackets
                    sb.Append("  tabs: ").AppendLine(string.Join(" | ", Enumerable.Range(0, bar.TabCount).Select(i => bar.GetTabAt(i) == bar.SelectedTab ? "[" + bar.GetTabAt(i).Text + "]" : bar.GetTabAt(i).Text)));
                top.Window.Decor.Describe(sb, 1);
                var menu = Focused?.OptionsMenu;
                if (menu != null && menu.Items.Any(i => i.IsVisible))
                    sb.Append("  menu: ").AppendLine(string.Join(", ", menu.Items.Where(i => i.IsVisible).Select(i => i.Title + " #" + ResourceName(i.ItemId)?.Split('/').Last())));
            }
            foreach (var d in Dialogs.Where(d => d.OnScreen))
            {
                sb.Append("== dialog ").Append(d.GetType().Name);
                if (d.TitleText != null) sb.Append(" \"").Append(d.TitleText).Append('"');
                sb.AppendLine();
                if (d is AlertDialog ad)
                {
                    if (ad.MessageText != null) sb.Append("  message: ").AppendLine(ad.MessageText);
                    foreach (DialogButtonType b in new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral })
                        if (ad.GetButton((int)b) != null) sb.Append("  [").Append(b).Append(": ").Append(ad.GetButton((int)b).Text).AppendLine("]");
                }
                d.Window.Decor.Describe(sb, 1);
            }
            return sb.ToString();
        }

        // ---- resources ----

        internal sealed class ManifestInfo
        {
            public string Package = "", Label = "", VersionName = "1.0";
            public int VersionCode = 1;
        }

        static ManifestInfo manifest;
        static Dictionary<string, string> values;
        static Dictionary<int, string> resources;

        // The package, version and label from AndroidManifest.xml (in Properties/ beside Resources/).
        internal static ManifestInfo Manifest
        {
            get
            {
                if (manifest != null) return manifest;
                var m = new ManifestInfo { Package = AppAssembly?.GetName().Name.ToLowerInvariant() ?? "app" };
                string file = ResourcesPath == null ? null : Path.Combine(Path.GetDirectoryName(ResourcesPath.TrimEnd('/', '\\')), "Properties", "AndroidManifest.xml");
                if (file != null && File.Exists(file))
                {
                    XNamespace android = "http://schemas.android.com/apk/res/android";
                    var root = XDocument.Load(file).Root;
                    m.Package = (string)root.Attribute("package") ?? m.Package;
                    m.VersionName = (string)root.Attribute(android + "versionName") ?? m.VersionName;
                    if (int.TryParse((string)root.Attribute(android + "versionCode"), out int code)) m.VersionCode = code;
                    m.Label = ResolveText((string)root.Element("application")?.Attribute(android + "label")) ?? "";
                }
                return manifest = m;
            }
        }

        static string FindResources()
        {
            foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
            {
                var candidates = new[] { dir }.Concat(SafeSubdirs(dir));
                foreach (var c in candidates)
                {
                    string r = Path.Combine(c.FullName, "Resources");
                    if (Directory.Exists(Path.Combine(r, "layout"))) return r;
                }
            }
            return null;
        }

        static IEnumerable<DirectoryInfo> SafeSubdirs(DirectoryInfo d)
        {
            try { return d.GetDirectories(); } catch (IOException) { return new DirectoryInfo[0]; } catch (UnauthorizedAccessException) { return new DirectoryInfo[0]; }
        }

        static Type ResourceType
        {
            get
            {
                if (resourceClass != null) return resourceClass;
                bool IsResource(Type t) => t.Name == "Resource" && t.GetNestedType("Layout") != null && t.Assembly != typeof(ActivityHost).Assembly;
                var fromApp = AppAssembly == null ? null : SafeTypes(AppAssembly).FirstOrDefault(IsResource);
                return resourceClass = fromApp ?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(SafeTypes).FirstOrDefault(IsResource);
            }
        }

        static IEnumerable<Type> SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        // "layout/NAME", "id/NAME", "drawable/NAME"... for an id of the app's Resource class (or android:id/NAME for the platform's).
        public static string ResourceName(int id)
        {
            if (resources == null)
            {
                var map = new Dictionary<int, string>();
                var rc = ResourceType;
                if (rc != null)
                    foreach (var nested in rc.GetNestedTypes())
                        foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                            map.TryAdd((int)f.GetValue(null), nested.Name.ToLowerInvariant() + "/" + f.Name);
                foreach (var kv in Android.Resource.Id.Names) map.TryAdd(kv.Value, "android:id/" + kv.Key);
                resources = map;
            }
            return resources.TryGetValue(id, out var name) ? name : null;
        }

        // The id of "@+id/NAME", "@drawable/NAME"... (type and name), or null.
        internal static int? ResourceId(string type, string name)
        {
            var nested = ResourceType?.GetNestedTypes().FirstOrDefault(t => t.Name.Equals(type, StringComparison.OrdinalIgnoreCase));
            var f = nested?.GetField(name, BindingFlags.Public | BindingFlags.Static);
            return f?.FieldType == typeof(int) ? (int?)(int)f.GetValue(null) : null;
        }

        // The file behind a layout, menu, drawable or raw id: Resources/TYPE*/NAME.* (name case aside: aapt lower-cases file names).
        internal static string ResourceFile(int id)
        {
            string name = ResourceName(id);
            if (name == null || ResourcesPath == null) return null;
            string[] parts = name.Split('/');
            foreach (var dir in Directory.GetDirectories(ResourcesPath, parts[0] + "*").OrderBy(d => d.Length))
            {
                var file = Directory.GetFiles(dir).OrderBy(f => f).FirstOrDefault(f => string.Equals(Path.GetFileName(f).Split('.')[0], parts[1], StringComparison.OrdinalIgnoreCase));
                if (file != null) return file;
            }
            return null;
        }

        // "@string/NAME" from Resources/values/*.xml; any other text as it is.
        internal static string ResolveText(string text)
        {
            if (text == null || !text.StartsWith("@string/")) return text;
            return Value("string/" + text.Substring(8)) ?? text;
        }

        // A value from Resources/values/*.xml, by "string/NAME" or "color/NAME".
        internal static string Value(string key)
        {
            if (values == null)
            {
                var map = new Dictionary<string, string>();
                string dir = ResourcesPath == null ? null : Path.Combine(ResourcesPath, "values");
                if (dir != null && Directory.Exists(dir))
                    foreach (var file in Directory.GetFiles(dir, "*.xml"))
                        foreach (var e in XDocument.Load(file).Root.Elements().Where(e => e.Attribute("name") != null))
                            map[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e.Value;
                values = map;
            }
            return values.TryGetValue(key, out var v) ? v : null;
        }
    }
}
