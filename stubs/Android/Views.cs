// Stand-in for Android.Views, Android.Views.InputMethods and the platform ids Android.Resource (Mono.Android): a view tree inflated from the app's layout XML, menus from its menu XML, events raised in code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum WindowFeatures { CustomTitle = 7, NoTitle = 1, ActionBar = 8 }

    [Flags]
    public enum SoftInput { AdjustPan = 32 }

    public enum SurfaceOrientation { Rotation0 = 0, Rotation180 = 2 }

    public enum Keycode { Back = 4 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, PointerDown = 5, PointerUp = 6, Pointer1Up = 6, Pointer2Down = 261, Pointer2Up = 262 }

    public sealed class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public enum KeyEventActions { Down = 0, Up = 1 }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float x, y;
        MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }
        /// <summary>
        /// Only the action and position are kept: downTime, eventTime and metaState are dropped, so
        /// this MotionEvent carries no times or meta state, unlike Android's.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) { return new MotionEvent(action, x, y); }
        public MotionEventActions Action { get; }
        public float GetX() { return x; }
        public float GetY() { return y; }
    }

    public class GestureDetector : Java.Lang.Object
    {
        readonly IOnGestureListener listener;
        MotionEvent down;

        public GestureDetector(Context context, IOnGestureListener listener) { this.listener = listener; }

        public bool IsLongpressEnabled { get; set; } = true;

        public interface IOnGestureListener : Android.Runtime.IJavaObject
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        // A down then an up: a tap where the finger stayed put, else a fling.
        public bool OnTouchEvent(MotionEvent e)
        {
            // Unlike Android's detector there is no touch slop, timing or velocity tracking,
            // OnShowPress, OnLongPress and OnScroll are never called, and IsLongpressEnabled and
            // Move events are ignored: an up within 10 pixels of the down on both axes is a tap,
            // else a fling with ten times the distance as velocity, e.g. down (100,100) and up
            // (300,105) give velocities 2000 and 50.
            switch (e.Action)
            {
                case MotionEventActions.Down: down = e; return listener.OnDown(e);
                case MotionEventActions.Up:
                    if (down == null) return false;
                    var start = down; down = null;
                    if (Math.Abs(e.GetX() - start.GetX()) < 10 && Math.Abs(e.GetY() - start.GetY()) < 10) return listener.OnSingleTapUp(e);
                    return listener.OnFling(start, e, (e.GetX() - start.GetX()) * 10, (e.GetY() - start.GetY()) * 10);
                default: return false;
            }
        }
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        bool IsVisible { get; }
    }

    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem FindItem(int id);
    }

    public sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(int id, string title) { ItemId = id; Title = title; }
        public int ItemId { get; }
        internal readonly string Title;
        public Java.Lang.ICharSequence TitleFormatted => new Java.Lang.CharSequence(Title ?? "");
        public bool IsVisible { get; internal set; } = true;
        internal Context Context;
        internal Type ActionViewClass;
        internal View ActionView;
    }

    public sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly Context Context;
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        internal Menu(Context context) { Context = context; }
        public IMenuItem FindItem(int id) { return Items.FirstOrDefault(i => i.ItemId == id); }
    }

    // Menus come from Resources/menu/NAME.xml: <item android:id android:title android:visible app:actionViewClass>.
    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        internal MenuInflater(Context context) { this.context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            // Every item element anywhere in the file lands in this one menu, so items of a nested
            // submenu end up flat beside the others; Android builds a submenu for them and also
            // reads attributes such as showAsAction and orderInCategory, which are ignored here.
            string file = ActivityHost.ResourceFile(menuRes) ?? throw new Android.Content.Res.Resources.NotFoundException("menu resource 0x" + menuRes.ToString("x"));
            var m = (Menu)menu;
            foreach (var e in XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var attrs = new XmlAttributeSet(e);
                var item = new MenuItem(LayoutInflater.ParseId(attrs.Android("id")) ?? 0, ActivityHost.ResolveText(attrs.Android("title")));
                item.IsVisible = attrs.Android("visible") != "false";
                item.Context = context;
                string actionView = attrs.Any("actionViewClass");
                if (actionView != null) item.ActionViewClass = LayoutInflater.FindViewType(actionView);
                m.Items.Add(item);
            }
        }
    }

    public class View : Java.Lang.Object
    {
        internal ViewGroup ParentGroup;
        IOnTouchListener touchListener;
        bool focused;

        public View(Context context) { Context = context; Enabled = true; }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
            if (!(attrs is XmlAttributeSet a)) return;
            Id = LayoutInflater.ParseId(a.Android("id")) ?? -1;
            switch (a.Android("visibility")) { case "invisible": Visibility = ViewStates.Invisible; break; case "gone": Visibility = ViewStates.Gone; break; }
            if (a.Android("enabled") == "false") Enabled = false;
            if (a.Android("tag") != null) Tag = ActivityHost.ResolveText(a.Android("tag"));
            ContentDescription = ActivityHost.ResolveText(a.Android("contentDescription"));
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public bool Enabled { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public string ContentDescription { get; set; }
        public bool IsFocused => focused;
        /// <summary>
        /// Top is always 0 here, and Width and Height are not measured from content: wrap_content,
        /// match_parent and a fixed 0 all take the parent's size, whereas Android reports the
        /// laid-out position and measured size.
        /// </summary>
        public int Top => 0;
        public int Width => Measure(true);
        public int Height => Measure(false);
        internal Drawable Background;
        public Android.OS.IBinder WindowToken => RootView is DecorView d && d.LaidOut ? d.Token : null;

        public ViewStates Visibility { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        internal View RootView { get { View v = this; while (v.ParentGroup != null) v = v.ParentGroup; return v; } }

        // Laid out views measure what their layout params ask for: a fixed size, else the parent's (the screen at the top).
        int Measure(bool width)
        {
            if (!(RootView is DecorView d) || !d.LaidOut || Visibility == ViewStates.Gone) return 0;
            int size = LayoutParameters == null ? 0 : width ? LayoutParameters.Width : LayoutParameters.Height;
            if (size > 0) return size;
            if (ParentGroup == null) return width ? DisplayMetrics.Screen.WidthPixels : DisplayMetrics.Screen.HeightPixels;
            return ParentGroup.Measure(width);
        }

        // The click a user's tap makes: the Click handlers run (whatever Enabled says, as on Android).
        public virtual bool PerformClick()
        {
            var handler = Click;
            if (handler == null) return false;
            handler(this, EventArgs.Empty);
            return true;
        }

        public void SetOnTouchListener(IOnTouchListener l) { touchListener = l; }
        public void SetOnKeyListener(IOnKeyListener l) { KeyListener = l; }
        internal IOnKeyListener KeyListener;

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (Enabled && touchListener != null && touchListener.OnTouch(this, e)) return true;
            var handler = Touch;
            if (handler != null)
            {
                var args = new TouchEventArgs(true, e);
                handler(this, args);
                if (args.Handled) return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e) { return false; }

        public bool RequestFocus()
        {
            // Any visible, enabled view can take focus here; Android also requires the view to be
            // focusable.
            if (Visibility != ViewStates.Visible || !Enabled) return false;
            var old = RootView.FindFocus();
            if (old == this) return true;
            if (old != null) old.SetFocused(false);
            SetFocused(true);
            return true;
        }

        void SetFocused(bool value)
        {
            focused = value;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true, value));
        }

        internal virtual View FindFocus() { return focused ? this : null; }

        public View FindViewById(int id) { return id == -1 ? null : FindViewTraversal(id); }
        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }
        internal virtual View FindViewTraversal(int id) { return Id == id ? this : null; }
        internal virtual T FindFirst<T>() where T : View { return this as T; }

        public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }
        public void SetBackgroundResource(int resid) { Background = new Drawable { ResourceId = resid }; }
        public void SetBackgroundDrawable(Drawable d) { Background = d; }
        public void Invalidate() { }
        /// <summary>
        /// The empty body drops the padding, unlike Android, which applies it to the view.
        /// </summary>
        public virtual void SetPadding(int left, int top, int right, int bottom) { }

        // Called once the inflater has added all the children this element has in the layout.
        protected virtual void OnFinishInflate() { }
        internal void FinishInflate() { OnFinishInflate(); }

        // One line per visible view for ActivityHost.DescribeScreen.
        internal virtual void Describe(StringBuilder sb, int depth)
        {
            if (Visibility != ViewStates.Visible) return;
            string extra = DescribeSelf();
            string name = Id != -1 ? ActivityHost.ResourceName(Id) : null;
            if (name == null && extra == null && !(this is ViewGroup)) return;
            sb.Append(new string(' ', depth * 2)).Append(GetType().Name);
            if (name != null) sb.Append(" #").Append(name.Substring(name.IndexOf('/') + 1));
            if (!Enabled) sb.Append(" (disabled)");
            if (extra != null) sb.Append(' ').Append(extra);
            sb.AppendLine();
        }

        internal virtual string DescribeSelf() { return null; }

        public interface IOnTouchListener : Android.Runtime.IJavaObject { bool OnTouch(View v, MotionEvent e); }
        public interface IOnKeyListener : Android.Runtime.IJavaObject { bool OnKey(View v, Keycode keyCode, KeyEvent e); }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; }
            public bool Handled { get; set; }
            public bool HasFocus { get; }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public virtual int ChildCount => children.Count;
        public virtual View GetChildAt(int index) { return index >= 0 && index < children.Count ? children[index] : null; }

        public void AddView(View child) { AddView(child, -1); }

        public void AddView(View child, int index)
        {
            if (child.ParentGroup != null) throw new InvalidOperationException("The specified child already has a parent. You must call RemoveView() on the child's parent first.");
            if (child.LayoutParameters == null) child.LayoutParameters = GenerateDefaultLayoutParams();
            child.ParentGroup = this;
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
        }

        public void RemoveView(View view)
        {
            if (children.Remove(view)) view.ParentGroup = null;
        }

        public void RemoveAllViews()
        {
            foreach (var c in children) c.ParentGroup = null;
            children.Clear();
        }

        internal IEnumerable<View> Children => children;

        internal virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new LayoutParams(attrs); }
        internal virtual LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent); }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var c in children.ToList())
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }

        internal override T FindFirst<T>()
        {
            return this as T ?? children.Select(c => c.FindFirst<T>()).FirstOrDefault(v => v != null);
        }

        internal override View FindFocus()
        {
            return base.FindFocus() ?? children.Select(c => c.FindFocus()).FirstOrDefault(v => v != null);
        }

        internal override void Describe(StringBuilder sb, int depth)
        {
            if (Visibility != ViewStates.Visible) return;
            bool shown = Id != -1 && ActivityHost.ResourceName(Id) != null;
            if (shown) base.Describe(sb, depth);
            foreach (var c in children.ToList()) c.Describe(sb, shown ? depth + 1 : depth);
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }

            internal LayoutParams(IAttributeSet attrs)
            {
                var a = (XmlAttributeSet)attrs;
                Width = Dimension(a.Android("layout_width"));
                Height = Dimension(a.Android("layout_height"));
            }

            public int Width { get; set; }
            public int Height { get; set; }

            // "match_parent", "wrap_content", "12dp", "40px", "@dimen/x"... in pixels of a 3.0-density screen.
            static int Dimension(string value)
            {
                // Only px is taken as raw pixels and the density is fixed at 3: pt, in and mm are
                // scaled as if they were dp, e.g. "10pt" gives (int)(10 × 3 + 0.5) = 30 where
                // Android gives 10 × xdpi / 72; a missing @dimen gives 0 rather than Android's
                // NotFoundException.
                if (value == null) return WrapContent;
                if (value == "match_parent" || value == "fill_parent") return MatchParent;
                if (value == "wrap_content") return WrapContent;
                if (value.StartsWith("@dimen/")) value = ActivityHost.Value("dimen/" + value.Substring(7)) ?? "0";
                string number = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
                float.TryParse(number, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float n);
                return value.EndsWith("px") ? (int)n : (int)(n * DisplayMetrics.Screen.Density + 0.5f);
            }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            internal MarginLayoutParams(IAttributeSet attrs) : base(attrs) { }

            /// <summary>
            /// The empty body drops the margins, unlike Android, which stores them for the parent's
            /// layout.
            /// </summary>
            public void SetMargins(int left, int top, int right, int bottom) { }
        }
    }

    // The root of a window: an activity's or a dialog's content sits in it.
    sealed class DecorView : FrameLayout
    {
        internal bool LaidOut;
        internal readonly Android.OS.IBinder Token = new Android.OS.Binder();
        internal DecorView(Context context) : base(context) { }

        internal override void Describe(StringBuilder sb, int depth) { foreach (var c in Children.ToList()) c.Describe(sb, depth); }
    }

    public class Window : Java.Lang.Object
    {
        internal readonly DecorView Decor;
        internal Window(Context context) { Decor = new DecorView(context); }

        /// <summary>
        /// Always true and without effect here; Android returns whether the feature is supported
        /// and throws once content has been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) { return true; }

        internal void SetContentView(View view)
        {
            Decor.RemoveAllViews();
            Decor.AddView(view);
        }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        internal static readonly WindowManagerImpl Instance = new WindowManagerImpl();
        public Display DefaultDisplay { get; } = new Display();
    }

    public sealed class Display : Java.Lang.Object
    {
        internal Display() { }
        /// <summary>
        /// The display is always unrotated here; Android reports the screen's current rotation.
        /// </summary>
        public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;
        public void GetMetrics(DisplayMetrics outMetrics) { DisplayMetrics.SetTo(outMetrics); }
    }

    // Layouts come from Resources/layout/NAME.xml. An element names an Android.Widget/Android.Views class, or a custom
    // view by full class name (created with its (Context, IAttributeSet) constructor); the view reads its attributes.
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View built = Android.Resource.Layout.Build(context, resource);
            if (built != null)
            {
                if (root != null && attachToRoot) { root.AddView(built); return root; }
                return built;
            }
            string file = ActivityHost.ResourceFile(resource) ?? throw new Android.Content.Res.Resources.NotFoundException("layout resource 0x" + resource.ToString("x") + " (" + (ActivityHost.ResourceName(resource) ?? "unknown") + ") not found under " + ActivityHost.ResourcesPath);
            var element = XDocument.Load(file).Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                AddChildren(element, root);
                return root;
            }
            var view = CreateView(element, root);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        View CreateView(XElement e, ViewGroup parent)
        {
            string name = e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName;
            var attrs = new XmlAttributeSet(e);
            Type type = FindViewType(name);
            View view;
            // An unknown element name does not fail here as on Android, which throws an
            // InflateException for a class it cannot find; the stub logs a warning and uses a
            // FrameLayout, or a plain View when the element has no children.
            if (type == null)
            {
                Log.Warn("LayoutInflater", "no view class " + name + ": using " + (e.HasElements ? "FrameLayout" : "View"));
                view = e.HasElements ? new FrameLayout(context, attrs) : new View(context, attrs);
            }
            else
            {
                // Inflation errors surface as InvalidOperationException here rather than Android's
                // InflateException, though the messages follow Android's wording.
                var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) })
                    ?? throw new InvalidOperationException("Binary XML: " + type.FullName + " has no (Context, IAttributeSet) constructor");
                try { view = (View)ctor.Invoke(new object[] { context, attrs }); }
                catch (TargetInvocationException ex) { throw new InvalidOperationException("Binary XML: error inflating class " + name, ex.InnerException); }
            }
            if (parent != null) view.LayoutParameters = parent.GenerateLayoutParams(attrs);
            if (view is ViewGroup group) AddChildren(e, group);
            view.FinishInflate();
            return view;
        }

        void AddChildren(XElement e, ViewGroup group)
        {
            foreach (var child in e.Elements())
            {
                switch (child.Name.LocalName)
                {
                    // A requestFocus tag is skipped, so the parent does not take focus on
                    // inflation as it would on Android.
                    case "requestFocus": continue;
                    case "include":
                        // Of the include tag's own attributes only android:id is applied, and only
                        // when exactly one view was added (not for a merge root that adds
                        // several); Android also lets the tag's layout_* attributes override those
                        // of the included root.
                        int? layout = ParseResource((string)child.Attribute("layout"));
                        if (layout == null) throw new InvalidOperationException("<include> without a valid layout: " + child.Attribute("layout"));
                        int before = group.ChildCount;
                        Inflate(layout.Value, group, true);
                        int? id = ParseId(new XmlAttributeSet(child).Android("id"));
                        if (id != null && group.ChildCount == before + 1) group.GetChildAt(before).Id = id.Value;
                        continue;
                    default:
                        group.AddView(CreateView(child, group));
                        continue;
                }
            }
        }

        // "@+id/x", "@id/x" (the app's Resource.Id.x) or "@android:id/x" (Android.Resource.Id); other ids get a number of their own.
        internal static int? ParseId(string value)
        {
            if (value == null) return null;
            if (value.StartsWith("@android:id/"))
                return Android.Resource.Id.Names.TryGetValue(value.Substring(12), out int platform) ? platform : Synthetic("android:" + value);
            string name = value.StartsWith("@+id/") ? value.Substring(5) : value.StartsWith("@id/") ? value.Substring(4) : value;
            return ActivityHost.ResourceId("id", name) ?? Synthetic(name);
        }

        // "@layout/x", "@drawable/x", "@mipmap/x"... to the app's resource id.
        internal static int? ParseResource(string value)
        {
            if (value == null || !value.StartsWith("@") || !value.Contains('/')) return null;
            string[] parts = value.Substring(1).Split('/');
            return ActivityHost.ResourceId(parts[0].TrimStart('+'), parts[1]);
        }

        static readonly Dictionary<string, int> synthetic = new Dictionary<string, int>();

        static int Synthetic(string name)
        {
            lock (synthetic)
            {
                if (!synthetic.TryGetValue(name, out int id)) synthetic[name] = id = 0x7EFF0000 + synthetic.Count;
                return id;
            }
        }

        static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>();

        // A bare name is an Android.Widget / Android.Views / Android.Webkit class; a dotted one a class of that full
        // name in any loaded assembly (case aside, as Xamarin lower-cases namespaces for Java).
        internal static Type FindViewType(string name)
        {
            lock (viewTypes)
            {
                if (viewTypes.TryGetValue(name, out var known)) return known;
                var mine = typeof(View).Assembly.GetTypes().Where(t => typeof(View).IsAssignableFrom(t) && t.IsPublic);
                Type found;
                if (!name.Contains('.'))
                    found = mine.FirstOrDefault(t => t.Name == name && (t.Namespace == "Android.Widget" || t.Namespace == "Android.Views" || t.Namespace == "Android.Webkit"));
                else
                    found = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                        .SelectMany(a => { try { return a.GetExportedTypes(); } catch (Exception) { return new Type[0]; } })
                        .FirstOrDefault(t => typeof(View).IsAssignableFrom(t) && string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase));
                return viewTypes[name] = found;
            }
        }
    }

    sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly XElement element;
        internal XmlAttributeSet(XElement element) { this.element = element; }

        public string GetAttributeValue(string namespaceUri, string name) { return (string)element.Attribute(XName.Get(name, namespaceUri ?? "")); }
        internal string Android(string name) { return GetAttributeValue(AndroidNs, name); }
        internal string Any(string name) { return (string)element.Attributes().FirstOrDefault(a => a.Name.LocalName == name); }
    }
}

namespace Android.Content.Res
{
    public sealed partial class Resources
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.OS
{
    public interface IBinder : Android.Runtime.IJavaObject { }
    sealed class Binder : Java.Lang.Object, IBinder { }
}

namespace Java.Lang
{
    public interface ICharSequence : Android.Runtime.IJavaObject { }

    sealed class CharSequence : Object, ICharSequence
    {
        internal CharSequence(string s) : base(s) { }
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    [Flags]
    public enum ShowFlags { Implicit = 1, Forced = 2 }

    public enum ImeAction { Go = 2, Search = 3 }

    // There is no soft keyboard: showing and hiding it only tells whether it would be up.
    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { return windowToken != null; }
        public bool ShowSoftInput(View view, ShowFlags flags) { return view != null; }
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
    }
}

namespace Android
{
    // Android's own resources (android.R) that the app and its layouts name.
    public sealed class Resource
    {
        public sealed class Drawable
        {
            public const int IcDialogAlert = 17301543;
        }

        public sealed class Id
        {
            public const int Home = 16908332;
            public const int Tabcontent = 16908305;
            public const int TabContentView = Tabcontent;
            public const int Tabhost = 16908306;
            public const int Tabs = 16908307;
            public const int Text1 = 16908308;

            internal static readonly Dictionary<string, int> Names = new Dictionary<string, int>
            {
                { "home", Home }, { "tabcontent", Tabcontent }, { "tabhost", Tabhost }, { "tabs", Tabs }, { "text1", Text1 },
            };
        }

        public sealed class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;

            // Android's built-in row layouts: one TextView with the id text1.
            internal static Android.Views.View Build(Context context, int resource)
            {
                // Both ids build a plain TextView with id text1 and no layout params; Android's
                // SimpleSpinnerDropDownItem layout is a CheckedTextView.
                if (resource != SimpleSpinnerItem && resource != SimpleSpinnerDropDownItem) return null;
                return new TextView(context) { Id = Id.Text1 };
            }
        }
    }
}
