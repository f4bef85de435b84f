// Stand-in for Android.App and Android.Appwidget (Mono.Android): activities with their lifecycle driven by ActivityHost, dialogs, notifications, services.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public string Theme { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Resource { get; set; }
    }

    public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

    public class Application : ContextWrapper
    {
        public static Context Context => ActivityHost.App;
    }

    public class Activity : ContextWrapper
    {
        internal enum Life { New, Created, Started, Resumed, Paused, Stopped, Destroyed }

        internal Life State = Life.New;
        internal Activity ResultTo;        // who gets OnActivityResult when this one finishes
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool AttachedToWindow;
        internal Menu OptionsMenu;         // the created options menu, null until OnCreateOptionsMenu returned true
        string title;

        public Activity()
        {
            Window = new Window(this);
        }

        public Intent Intent { get; set; }
        public Window Window { get; }
        public Activity Parent { get; internal set; }
        public Application Application => ActivityHost.App;
        public bool IsFinishing { get; internal set; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public MenuInflater MenuInflater => new MenuInflater(this);
        public IWindowManager WindowManager => WindowManagerImpl.Instance;
        public View CurrentFocus => Window.Decor.FindFocus();

        public string Title
        {
            get { return title ?? (Attribute.GetCustomAttribute(GetType(), typeof(ActivityAttribute)) as ActivityAttribute)?.Label; }
            set { title = value; }
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        protected virtual Dialog OnCreateDialog(int id) { return null; }
        public virtual void OnAttachedToWindow() { }
        public virtual void OnBackPressed() { Finish(); }
        public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
        public virtual bool OnTouchEvent(MotionEvent e) { return false; }
        public virtual bool DispatchTouchEvent(MotionEvent ev) { return Window.Decor.DispatchTouchEvent(ev) || OnTouchEvent(ev); }

        public void SetContentView(int layoutResID) { Window.Decor.RemoveAllViews(); LayoutInflater.Inflate(layoutResID, Window.Decor, true); }
        public void SetContentView(View view) { Window.SetContentView(view); }
        public View FindViewById(int id) { return Window.Decor.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }
        public bool RequestWindowFeature(WindowFeatures featureId) { return Window.RequestFeature(featureId); }

        // An activity of an earlier start (an ended process) runs nothing more.
        readonly object process = ActivityHost.Process;
        public void RunOnUiThread(Action action) { if (process == ActivityHost.Process) ActivityHost.RunOnMainThread(action); }
        public void RunOnUiThread(Java.Lang.IRunnable action) { RunOnUiThread(action.Run); }

        public override void StartActivity(Intent intent) { ActivityHost.StartActivity(this, intent, -1); }
        public virtual void StartActivityForResult(Intent intent, int requestCode) { ActivityHost.StartActivity(this, intent, requestCode); }

        public void SetResult(Result resultCode) { SetResult(resultCode, null); }
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public virtual void Finish()
        {
            if (Parent != null) { Parent.Finish(); return; }
            if (IsFinishing) return;
            IsFinishing = true;
            ActivityHost.Post(() => ActivityHost.DoFinish(this));
        }

        /// <summary>
        /// This stub ignores nonRoot and always reports true. Android returns false and leaves the
        /// task in place when nonRoot is false and the activity is not the root of its task.
        /// </summary>
        public bool MoveTaskToBack(bool nonRoot) { ActivityHost.MoveTaskToBack(); return true; }

        public void ShowDialog(int id)
        {
            // OnCreateDialog runs on every ShowDialog call in this stub, giving a fresh dialog
            // each time. Android creates the dialog only once per id, keeps it, and calls
            // OnPrepareDialog before each later showing.
            Dialog dialog = OnCreateDialog(id);
            if (dialog == null) throw new ArgumentException("no dialog with id " + id + " is managed by this activity");
            dialog.Show();
        }

        // The lifecycle the system runs: each step calls the app's override once, in Android's order.
        // Targets: Created, Resumed, Paused, Stopped, Destroyed. A finishing activity never moves up again.
        internal void MoveTo(Life target, Action beforeResume = null)
        {
            bool up = target == Life.Resumed || target == Life.Paused;
            while (State != target && State != Life.Destroyed)
            {
                if (up && IsFinishing && State != Life.New) return;
                switch (State)
                {
                    case Life.New:
                        // OnCreate always gets null here, so saved state never comes back. Android
                        // passes the Bundle from OnSaveInstanceState when it recreates an
                        // activity.
                        OnCreate(null);
                        State = Life.Created;
                        break;
                    case Life.Created:
                        if (target == Life.Destroyed) { OnDestroy(); State = Life.Destroyed; }
                        else if (up) { OnStart(); State = Life.Started; }
                        else return;
                        break;
                    case Life.Started:
                    case Life.Paused:
                        if (target == Life.Resumed)
                        {
                            beforeResume?.Invoke();
                            OnResume();
                            State = Life.Resumed;
                            if (!AttachedToWindow) { AttachedToWindow = true; Window.Decor.LaidOut = true; OnAttachedToWindow(); CreateMenuOnStart(); }
                        }
                        else if (target == Life.Paused) return;
                        else { OnStop(); State = Life.Stopped; }
                        break;
                    case Life.Resumed:
                        OnPause(); State = Life.Paused;
                        break;
                    case Life.Stopped:
                        if (target == Life.Destroyed) { OnDestroy(); State = Life.Destroyed; }
                        else if (up) { OnStart(); State = Life.Started; }
                        else return;
                        break;
                }
            }
        }

        internal void DeliverResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }

        // Activities with an action bar build their menu once shown; the others only when the menu key is pressed.
        internal virtual void CreateMenuOnStart() { }

        // Builds the options menu if it does not exist yet; returns null when OnCreateOptionsMenu declines (returns false).
        internal Menu EnsureOptionsMenu()
        {
            if (OptionsMenu != null) return OptionsMenu;
            var menu = new Menu(this);
            if (OnCreateOptionsMenu(menu)) OptionsMenu = menu;
            return OptionsMenu;
        }

        internal bool SelectMenuItem(IMenuItem item) { return OnOptionsItemSelected(item); }

        // The menu key: builds the options menu if it is not there (OnCreateOptionsMenu runs again while it declines).
        public void OpenOptionsMenu() { EnsureOptionsMenu(); }

        public override Java.Lang.Object GetSystemService(string name)
        {
            return name == WindowService ? WindowManagerImpl.Instance : base.GetSystemService(name);
        }
    }

    // Tab content given by an Intent runs as a child activity (Parent = this tab activity) whose views sit in the tab content frame.
    public class TabActivity : Activity
    {
        TabHost tabHost;

        public TabHost TabHost
        {
            get
            {
                if (tabHost == null)
                {
                    tabHost = FindViewById(Android.Resource.Id.Tabhost) as TabHost ?? Window.Decor.FindFirst<TabHost>();
                    if (tabHost == null) throw new InvalidOperationException("Your content must have a TabHost whose id attribute is 'android.R.id.tabhost'");
                    tabHost.Group = this;
                }
                return tabHost;
            }
        }

        // The activity of the current tab (ActivityGroup.CurrentActivity).
        public Activity CurrentActivity => tabHost?.CurrentChild;

        protected override void OnResume() { base.OnResume(); tabHost?.CurrentChild?.MoveTo(Life.Resumed); }
        protected override void OnPause() { base.OnPause(); tabHost?.CurrentChild?.MoveTo(Life.Paused); }
        protected override void OnStop() { base.OnStop(); tabHost?.CurrentChild?.MoveTo(Life.Stopped); }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (tabHost != null) foreach (var child in tabHost.Children) child.MoveTo(Life.Destroyed);
        }
    }

    public class Service : ContextWrapper
    {
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) { return StartCommandResult.Sticky; }
    }

    public enum StartCommandResult { NotSticky = 2, Sticky = 1 }

    [Flags]
    public enum StartCommandFlags { None = 0 }

    // The work runs at once on the caller's thread (Android uses a worker thread).
    public abstract class IntentService : Service
    {
        protected IntentService() { }
        protected abstract void OnHandleIntent(Intent intent);

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            OnHandleIntent(intent);
            return StartCommandResult.NotSticky;
        }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        View content;

        public Dialog(Context context)
        {
            Context = context;
            Window = new Window(context);
        }

        public Context Context { get; }
        public Window Window { get; }
        bool showing;

        // A dialog goes with its activity: once that is destroyed, the dialog is gone too.
        public bool IsShowing => showing && !(Context is Activity a && a.State == Activity.Life.Destroyed);

        // Up and in front of the user: its activity is the one on screen (or it belongs to no activity).
        internal bool OnScreen => IsShowing && (!(Context is Activity a) || a == ActivityHost.Current || a.Parent == ActivityHost.Current);
        public bool Cancelable { get; private set; } = true;
        // Stand-in: the title given to SetTitle, for a test to read.
        public string TitleText { get; private set; }

        public event EventHandler DismissEvent;

        public void SetTitle(string title) { TitleText = title; }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        public void SetContentView(View view) { content = view; Window.SetContentView(view); }
        public View FindViewById(int id) { return Window.Decor.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }

        public virtual void Show()
        {
            if (IsShowing) return;
            showing = true;
            Window.Decor.LaidOut = true;
            ActivityHost.Record(this);
        }

        public void Hide() { showing = false; }

        public void Dismiss()
        {
            if (!showing) return;
            showing = false;
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            if (!IsShowing) return;
            (Context as IDialogInterfaceOnCancelListener)?.OnCancel(this);
            Dismiss();
        }
    }

    public enum DialogButtonType { Negative = -2, Neutral = -3, Positive = -1 }

    public class AlertDialog : Dialog
    {
        readonly Dictionary<DialogButtonType, Button> buttons = new Dictionary<DialogButtonType, Button>();

        protected AlertDialog(Context context) : base(context) { }

        // Stand-in: the message given to SetMessage, for a test to read.
        public string MessageText { get; private set; }

        public void SetMessage(string message) { MessageText = message; }

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) { SetButton(DialogButtonType.Positive, text, handler); }

        internal void SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(Context) { Text = text };
            button.Click += (s, e) =>
            {
                handler?.Invoke(this, new DialogClickEventArgs((int)which));
                Dismiss();
            };
            buttons[which] = button;
        }

        // The button a user would tap: GetButton((int)DialogButtonType.Positive).PerformClick() runs its handler and dismisses the dialog.
        public Button GetButton(int whichButton)
        {
            buttons.TryGetValue((DialogButtonType)whichButton, out var b);
            return b;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context) { dialog = new AlertDialog(context); }

            public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }
            public Builder SetMessage(string message) { dialog.SetMessage(message); return this; }
            /// <summary>
            /// The icon id is dropped in this stub, while Android shows that icon in the dialog's
            /// title area.
            /// </summary>
            public Builder SetIcon(int iconId) { return this; }
            public Builder SetCancelable(bool cancelable) { dialog.SetCancelable(cancelable); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(DialogButtonType.Positive, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(DialogButtonType.Negative, text, handler); return this; }
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public bool Indeterminate { get; set; }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var d = new ProgressDialog(context) { Indeterminate = indeterminate };
            d.SetTitle(title);
            d.SetMessage(message);
            d.Show();
            return d;
        }
    }

    // Pressing the positive button reports the date set with UpdateDate (initially the one given).
    public class DatePickerDialog : AlertDialog
    {
        int year, month, day;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            UpdateDate(year, monthOfYear, dayOfMonth);
            SetButton(DialogButtonType.Positive, "OK", (s, e) => callBack?.Invoke(this, new DateSetEventArgs(this.year, this.month, this.day)));
            SetButton(DialogButtonType.Negative, "Cancel", null);
        }

        public void UpdateDate(int year, int month, int dayOfMonth) { this.year = year; this.month = month; day = dayOfMonth; }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int monthOfYear, int dayOfMonth) { Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; }
            public int Year { get; }
            public int MonthOfYear { get; }
            public int DayOfMonth { get; }
        }
    }

    // Pressing the positive button reports the time set with UpdateTime (initially the one given).
    public class TimePickerDialog : AlertDialog
    {
        int hour, minute;

        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            UpdateTime(hourOfDay, minute);
            SetButton(DialogButtonType.Positive, "OK", (s, e) => callBack?.Invoke(this, new TimeSetEventArgs(hour, this.minute)));
            SetButton(DialogButtonType.Negative, "Cancel", null);
        }

        public void UpdateTime(int hourOfDay, int minuteOfHour) { hour = hourOfDay; minute = minuteOfHour; }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }

    [Flags]
    public enum NotificationDefaults { Lights = 4 }

    [Flags]
    public enum NotificationFlags { Insistent = 4, AutoCancel = 16, ShowLights = 1 }

    public enum NotificationBadgeIconType { Large = 2 }

    public enum NotificationImportance { None = 0, High = 4 }

    public enum NotificationVisibility { Public = 1 }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 0x8000000 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent) { Intent = intent; }

        // Stand-in: the intent this pending intent would start.
        public Intent Intent { get; }

        /// <summary>
        /// The requestCode and flags are ignored, so each call makes a new pending intent. Android
        /// matches an existing one by request code and intent, and with UpdateCurrent replaces its
        /// extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return new PendingIntent(intent); }

        // What tapping the notification does: the intent starts (from outside any activity); pump to see it.
        public void Send() { ActivityHost.StartActivity(null, Intent, -1); }
    }

    public class Notification : Java.Lang.Object
    {
        public const string ExtraText = "android.text";
        public const string ExtraTitle = "android.title";

        public Notification() { }
        public Notification(int icon, string tickerText) { Icon = icon; TickerText = tickerText; }

        public int Icon { get; set; }
        public string TickerText { get; set; }
        public string ChannelId { get; internal set; }
        public long When { get; set; }
        public Bundle Extras { get; } = new Bundle();
        public PendingIntent ContentIntent { get; set; }
        public NotificationDefaults Defaults { get; set; }
        public NotificationFlags Flags { get; set; }
        public int LedOffMS { get; set; }
        public int LedOnMS { get; set; }
        public int Number { get; set; }
        public Android.Net.Uri Sound { get; set; }
        public long[] Vibrate { get; set; }

        // Gone from the platform since API 23 (M): there the call fails as the missing Java method does.
        public void SetLatestEventInfo(Context context, string contentTitle, string contentText, PendingIntent contentIntent)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M) throw new MissingMethodException("android.app.Notification", "setLatestEventInfo");
            Extras.PutString(ExtraTitle, contentTitle);
            Extras.PutString(ExtraText, contentText);
            ContentIntent = contentIntent;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();

            /// <summary>
            /// The context, and the values given to SetBadgeIconType and SetShowWhen, are ignored
            /// here, while Android's builder carries them into the notification it builds.
            /// </summary>
            public Builder(Context context) { }

            public Builder SetBadgeIconType(NotificationBadgeIconType icon) { return this; }
            public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
            public Builder SetContentText(string text) { n.Extras.PutString(ExtraText, text); return this; }
            public Builder SetContentTitle(string title) { n.Extras.PutString(ExtraTitle, title); return this; }
            public Builder SetShowWhen(bool show) { return this; }
            public Builder SetSmallIcon(int icon) { n.Icon = icon; return this; }
            public Builder SetTicker(string tickerText) { n.TickerText = tickerText; return this; }
            public Builder SetWhen(long when) { n.When = when; return this; }
            public Notification Build() { return n; }
        }
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public NotificationVisibility LockscreenVisibility { get; set; }
        public Android.Net.Uri Sound { get; private set; }

        /// <summary>
        /// Lights and vibration settings are dropped by this stub. Android records them on the
        /// channel, where ShouldShowLights and ShouldVibrate read them back.
        /// </summary>
        public void EnableLights(bool lights) { }
        public void EnableVibration(bool vibration) { }
        /// <summary>
        /// The audio attributes are ignored here, while Android keeps them with the sound on the
        /// channel.
        /// </summary>
        public void SetSound(Android.Net.Uri sound, Android.Media.AudioAttributes audioAttributes) { Sound = sound; }
    }

    // The app's one notification manager: posted notifications are kept by the host, channels in the data folder's
    // notification_channels.xml (the system keeps them across the app's starts).
    public sealed class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        readonly string file = Path.Combine(ActivityHost.DataDir, "notification_channels.xml");

        internal NotificationManager()
        {
            if (!File.Exists(file)) return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                var c = new NotificationChannel((string)e.Attribute("id"), (string)e.Attribute("name"), (NotificationImportance)(int)e.Attribute("importance")) { LockscreenVisibility = (NotificationVisibility)(int)e.Attribute("visibility") };
                if (e.Attribute("sound") != null) c.SetSound(Android.Net.Uri.Parse((string)e.Attribute("sound")), null);
                channels[c.Id] = c;
            }
        }

        void Save()
        {
            new XElement("channels", channels.Values.Select(c => new XElement("channel", new XAttribute("id", c.Id), new XAttribute("name", c.Name), new XAttribute("importance", (int)c.Importance),
                new XAttribute("visibility", (int)c.LockscreenVisibility), c.Sound == null ? null : new XAttribute("sound", c.Sound.ToString())))).Save(file);
        }

        public IList<NotificationChannel> NotificationChannels { get { lock (channels) return channels.Values.ToList(); } }

        /// <summary>
        /// A channel whose id is already present stays as it was, and the new one is dropped.
        /// Android instead updates the existing channel's name and description from the one passed
        /// in.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) { lock (channels) if (channels.TryAdd(channel.Id, channel)) Save(); }
        public void CreateNotificationChannels(IList<NotificationChannel> channels) { foreach (var c in channels) CreateNotificationChannel(c); }
        public void DeleteNotificationChannel(string channelId) { lock (channels) if (channels.Remove(channelId)) Save(); }
        public NotificationChannel GetNotificationChannel(string channelId) { lock (channels) return channels.TryGetValue(channelId, out var c) ? c : null; }

        public void Notify(int id, Notification notification) { ActivityHost.Record(new ActivityHost.PostedNotification(id, notification)); }
    }
}

namespace Android.Appwidget
{
    public sealed class AppWidgetManager : Java.Lang.Object
    {
        public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";
        internal AppWidgetManager() { }
    }

    public class AppWidgetProvider : Android.Content.BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // OnUpdate always gets an empty id array here, while Android passes the widget ids
            // carried in the intent's extras.
            if (intent.Action == AppWidgetManager.ActionAppwidgetUpdate) OnUpdate(context, new AppWidgetManager(), new int[0]);
        }

        public virtual void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds) { }
    }
}
