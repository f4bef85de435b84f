// Stand-in for Xamarin.Android.Support v4/v7 (Android.Support.*): fragments added by transactions run from the main looper, dialog fragments, the action bar with its tabs, SearchView.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        public interface IOnRequestPermissionsResultCallback : Android.Runtime.IJavaObject
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults);
        }
    }

    public class Fragment : Java.Lang.Object
    {
        internal bool Resumed;

        public FragmentActivity Activity { get; internal set; }
        public Android.Views.View View { get; internal set; }
        public string Tag { get; internal set; }
        public Bundle Arguments { get; set; }

        public virtual void OnAttach(Android.App.Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated(Android.Views.View view, Bundle savedInstanceState) { }
        public virtual void OnResume() { }
        public virtual void OnDestroyView() { }

        /// <summary>
        /// OnStart and OnActivityCreated are never run here, and every callback gets a null bundle;
        /// Android runs those steps too and passes saved state when it re-creates a fragment.
        /// </summary>
        internal virtual void Add(FragmentActivity activity, int containerId, string tag)
        {
            Activity = activity;
            Tag = tag;
            OnAttach(activity);
            OnCreate(null);
            ViewGroup container = containerId == 0 ? null : activity.FindViewById(containerId) as ViewGroup
                ?? throw new ArgumentException("No view found for id 0x" + containerId.ToString("x") + " for fragment " + GetType().Name);
            View = OnCreateView(new LayoutInflater(activity), container, null);
            if (View != null)
            {
                container?.AddView(View);
                OnViewCreated(View, null);
            }
            Shown();
            if (activity.State == Android.App.Activity.Life.Resumed) { Resumed = true; OnResume(); }
        }

        internal virtual void Shown() { }

        /// <summary>
        /// Only OnDestroyView runs when a fragment leaves here; Android's FragmentManager also
        /// takes it through OnPause, OnStop, OnDestroy and OnDetach.
        /// </summary>
        internal virtual void Remove()
        {
            if (View != null) OnDestroyView();
            View?.ParentGroup?.RemoveView(View);
            Resumed = false;
            Activity = null;
        }
    }

    public class DialogFragment : Fragment
    {
        bool dismissing;

        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) { return new Dialog(Activity); }

        public void Show(FragmentTransaction transaction, string tag) { transaction.Add(this, tag); transaction.Commit(); }

        public void Dismiss()
        {
            if (dismissing || Activity == null) return;
            dismissing = true;
            Dialog?.Dismiss();
            var activity = Activity;
            ActivityHost.Post(() => { if (Activity != null) activity.SupportFragmentManager.Detach(this); });
        }

        internal override void Add(FragmentActivity activity, int containerId, string tag)
        {
            Activity = activity;
            dismissing = false;
            // Added into a container view it is a plain fragment, as on Android (ShowsDialog is false then).
            Dialog = containerId != 0 ? null : OnCreateDialog(null) ?? new Dialog(activity);
            if (Dialog != null) Dialog.DismissEvent += (s, e) => Dismiss();
            base.Add(activity, containerId, tag);
        }

        internal override void Shown()
        {
            if (Dialog == null) return;
            if (View != null) Dialog.SetContentView(View);
            Dialog.SetCancelable(Cancelable);
            Dialog.Show();
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager fragments;

        public FragmentManager SupportFragmentManager => fragments ?? (fragments = new FragmentManager(this));

        protected override void OnResume()
        {
            base.OnResume();
            if (fragments == null) return;
            foreach (var f in fragments.Added.Where(f => !f.Resumed)) { f.Resumed = true; f.OnResume(); }
        }

        /// <summary>
        /// Fragments are only marked not resumed here and their OnPause is never called, whereas
        /// Android pauses each added fragment along with its activity.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            if (fragments != null) foreach (var f in fragments.Added) f.Resumed = false;
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        internal readonly List<Fragment> Added = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity) { this.activity = activity; }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }

        // Runs a committed transaction, as Android does from the main looper.
        internal void Run(List<Action> ops) { foreach (var op in ops) op(); }

        internal void Attach(Fragment f, int containerId, string tag)
        {
            if (Added.Contains(f)) throw new InvalidOperationException("Fragment already added: " + f.GetType().Name);
            Added.Add(f);
            f.Add(activity, containerId, tag);
        }

        internal void Detach(Fragment f)
        {
            if (!Added.Remove(f)) return;
            f.Remove();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();
        bool committed;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        internal bool IsEmpty => ops.Count == 0;

        public FragmentTransaction Add(int containerViewId, Fragment fragment) { ops.Add(() => manager.Attach(fragment, containerViewId, null)); return this; }
        public FragmentTransaction Add(Fragment fragment, string tag) { ops.Add(() => manager.Attach(fragment, 0, tag)); return this; }
        public FragmentTransaction Remove(Fragment fragment) { ops.Add(() => manager.Detach(fragment)); return this; }

        /// <summary>
        /// Always returns 0 here; Android's commit returns the back stack entry id, or a negative
        /// number when the transaction was not added to the back stack.
        /// </summary>
        public int Commit()
        {
            if (committed) throw new InvalidOperationException("commit already called");
            committed = true;
            var run = ops.ToList();
            ActivityHost.Post(() => manager.Run(run));
            return 0;
        }
    }
}

namespace Android.Support.V4.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        // A color of Resources/values (colors.xml), as ARGB.
        public static int GetColor(Context context, int id)
        {
            string name = ActivityHost.ResourceName(id);
            string value = name == null ? null : ActivityHost.Value(name);
            while (value != null && value.StartsWith("@color/")) value = ActivityHost.Value("color/" + value.Substring(7));
            if (value == null) throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return Android.Graphics.Color.ParseColor(value).ToArgb();
        }
    }
}

namespace Android.Support.V4.View
{
    public static class MenuItemCompat
    {
        // The item's action view (app:actionViewClass in the menu XML), made with the activity's context the first time.
        public static Android.Views.View GetActionView(IMenuItem item)
        {
            var m = item as MenuItem;
            if (m?.ActionViewClass == null) return null;
            return m.ActionView ?? (m.ActionView = (Android.Views.View)Activator.CreateInstance(m.ActionViewClass, m.Context));
        }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar actionBar;

        public ActionBar SupportActionBar => actionBar ?? (actionBar = new ActionBar(this));

        // With an action bar the options menu is built as soon as the activity shows.
        internal override void CreateMenuOnStart()
        {
            ActivityHost.Post(() => { if (!IsFinishing && State != Life.Destroyed) EnsureOptionsMenu(); });
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        public const int NavigationModeTabs = 2;

        readonly AppCompatActivity activity;
        readonly List<Tab> tabs = new List<Tab>();

        internal ActionBar(AppCompatActivity activity) { this.activity = activity; }

        public int NavigationMode { get; set; }
        public Tab SelectedTab { get; private set; }
        public int TabCount => tabs.Count;

        /// <summary>
        /// Both display setters ignore their argument in this stub; on Android they show or hide
        /// the up arrow and the home icon in the action bar.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetDisplayShowHomeEnabled(bool showHome) { }

        public Tab NewTab() { return new Tab(); }
        public Tab GetTabAt(int index) { return tabs[index]; }

        public void AddTab(Tab tab)
        {
            tabs.Add(tab);
            if (SelectedTab == null) SelectTab(tab);
        }

        // The listeners get a transaction that is committed once they return, as the support library does.
        public void SelectTab(Tab tab)
        {
            var ft = activity.SupportFragmentManager.BeginTransaction();
            if (SelectedTab == tab) tab.Listener?.OnTabReselected(tab, ft);
            else
            {
                var old = SelectedTab;
                SelectedTab = tab;
                if (old != null) old.Listener?.OnTabUnselected(old, ft);
                tab.Listener?.OnTabSelected(tab, ft);
            }
            if (!ft.IsEmpty) ft.Commit();
        }

        public interface ITabListener : Android.Runtime.IJavaObject
        {
            void OnTabReselected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
            void OnTabSelected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
            void OnTabUnselected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
        }

        public class Tab : Java.Lang.Object
        {
            internal ITabListener Listener;

            public string Text { get; private set; }

            public Tab SetText(string text) { Text = text; return this; }
            public Tab SetTabListener(ITabListener listener) { Listener = listener; return this; }
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : Android.Views.ViewGroup
    {
        public Toolbar(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class SearchView : Android.Widget.LinearLayout
    {
        public SearchView(Context context) : base(context) { }

        public bool Iconified { get; set; } = true;
        public string Query { get; private set; } = "";

        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public event EventHandler<CloseEventArgs> Close;

        // Types the query; with submit, the QueryTextSubmit handlers run.
        public void SetQuery(string query, bool submit)
        {
            // The submit handlers run even for an empty query, and there is no query-change event;
            // Android's SearchView submits only a query with non-blank text and reports each text
            // change to its listener.
            Query = query ?? "";
            if (submit) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(true, Query));
        }

        // The close (x) button: the query is cleared and the Close handlers run.
        public void PerformClose()
        {
            Query = "";
            Close?.Invoke(this, new CloseEventArgs(true));
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }

        public class CloseEventArgs : EventArgs
        {
            public CloseEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }
}
