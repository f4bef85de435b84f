// Stand-in for Android.Widget (Mono.Android): widgets that keep their state and raise their events; list rows made by the adapter on demand; toasts recorded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    /// <summary>
    /// Imitates Android widgets for running activities without a device: views keep their state in
    /// fields and raise their events straight away, list and spinner rows come from the adapter
    /// when asked for, scroll and selection callbacks are posted to the host's looper, and a
    /// toast's text is handed to the host instead of being drawn.
    /// </summary>
    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        /// <summary>
        /// The context and duration are ignored, and Show only passes the text to
        /// ActivityHost.Record; Android's toast draws the text on screen for a short or long time
        /// set by the duration.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(text); }
        public void Show() { ActivityHost.Record(text); }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            if ((attrs as XmlAttributeSet)?.Android("orientation") == "vertical") Orientation = Orientation.Vertical;
        }

        public Orientation Orientation { get; set; }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new LayoutParams(attrs); }
        internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(Orientation == Orientation.Horizontal ? WrapContentSize : MatchParentSize, WrapContentSize);
        }

        const int WrapContentSize = ViewGroup.LayoutParams.WrapContent, MatchParentSize = ViewGroup.LayoutParams.MatchParent;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            internal LayoutParams(IAttributeSet attrs) : base(attrs) { }
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TextView : View
    {
        string text = "";
        IOnEditorActionListener editorActionListener;

        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var a = attrs as XmlAttributeSet;
            if (a == null) return;
            text = ActivityHost.ResolveText(a.Android("text")) ?? "";
            Hint = ActivityHost.ResolveText(a.Android("hint"));
            InputType = ParseInputType(a.Android("inputType"));
        }

        public string Text
        {
            get { return text; }
            set
            {
                string before = text;
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, before.Length, text.Length));
            }
        }

        public string Hint { get; set; }
        public InputTypes InputType { get; set; }
        public float TextSize { get; set; } = 14;
        public PaintFlags PaintFlags { get; set; }
        public Color CurrentTextColor { get; private set; } = Color.Black;

        public event EventHandler<TextChangedEventArgs> TextChanged;

        /// <summary>
        /// The buffer type is ignored here; Android uses it to decide whether the stored text is
        /// plain, spannable or editable.
        /// </summary>
        public void SetText(string text, BufferType type) { Text = text; }
        public void SetRawInputType(InputTypes type) { InputType = type; }
        public void SetTextColor(Color color) { CurrentTextColor = color; }
        public void SetOnEditorActionListener(IOnEditorActionListener l) { editorActionListener = l; }

        // The IME action key (Done, Go, Search...) pressed in this field.
        public void OnEditorAction(ImeAction actionCode) { editorActionListener?.OnEditorAction(this, actionCode, null); }

        internal override string DescribeSelf() { return "\"" + text + "\"" + (text.Length == 0 && Hint != null ? " (hint \"" + Hint + "\")" : ""); }

        static InputTypes ParseInputType(string value)
        {
            if (value == null) return InputTypes.Null;
            InputTypes t = InputTypes.Null;
            foreach (var part in value.Split('|'))
                switch (part.Trim())
                {
                    case "text": t |= InputTypes.ClassText; break;
                    case "textPassword": t |= InputTypes.ClassText | InputTypes.TextVariationPassword; break;
                    case "textVisiblePassword": t |= InputTypes.ClassText | InputTypes.TextVariationVisiblePassword; break;
                    case "textEmailAddress": t |= InputTypes.ClassText | InputTypes.TextVariationEmailAddress; break;
                    case "number": t |= InputTypes.ClassNumber; break;
                    case "numberPassword": t |= InputTypes.ClassNumber | InputTypes.NumberVariationPassword; break;
                    case "phone": t |= InputTypes.ClassPhone; break;
                    default: t |= InputTypes.ClassText; break;
                }
            return t;
        }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        public interface IOnEditorActionListener : Android.Runtime.IJavaObject
        {
            bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e);
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            isChecked = (attrs as XmlAttributeSet)?.Android("checked") == "true";
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;


        // A tap toggles, then the Click handlers run.
        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        internal override string DescribeSelf() { return (isChecked ? "[x] " : "[ ] ") + base.DescribeSelf(); }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            int? src = Android.Views.LayoutInflater.ParseResource((attrs as XmlAttributeSet)?.Android("src"));
            if (src != null) SetImageResource(src.Value);
        }

        public Drawable Drawable { get; private set; }

        public void SetImageResource(int resId) { Drawable = new Drawable { ResourceId = resId }; }
        public void SetImageBitmap(Bitmap bm) { Drawable = bm == null ? null : new BitmapDrawable(bm); }
        public void SetImageDrawable(Drawable drawable) { Drawable = drawable; }
        /// <summary>
        /// Both methods do nothing in this stub. In Android, SetColorFilter tints the drawn image,
        /// and SetAdjustViewBounds lets the view resize itself to keep the drawable's aspect ratio.
        /// </summary>
        public void SetColorFilter(Color color) { }
        public void SetAdjustViewBounds(bool adjustViewBounds) { }

        internal override string DescribeSelf()
        {
            if (Drawable is BitmapDrawable b) return "bitmap " + b.Bitmap?.Width + "x" + b.Bitmap?.Height;
            return Drawable?.ResourceId > 0 ? ActivityHost.ResourceName(Drawable.ResourceId) : null;
        }
    }

    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;

        protected BaseAdapter() { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) { return GetView(position, convertView, parent); }

        public void NotifyDataSetChanged() { Changed?.Invoke(); }
    }

    // Rows show item.ToString() in the TextView textViewResourceId of the row layout (or the row itself).
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource, fieldId;
        int dropDownResource;
        readonly System.Collections.IList items;

        public ArrayAdapter(Context context, int textViewResourceId, System.Collections.IList objects) : this(context, textViewResourceId, 0, objects) { }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, System.Collections.IList objects)
        {
            this.context = context;
            this.resource = dropDownResource = resource;
            fieldId = textViewResourceId;
            items = objects;
        }

        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) { var v = items[position]; return v == null ? null : v as Java.Lang.Object ?? new Java.Lang.Object(v); }
        public override long GetItemId(int position) { return position; }
        /// <summary>
        /// convertView is ignored, so a new row is inflated on every call; Android's ArrayAdapter
        /// reuses a non-null convertView instead of inflating a new one.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) { return Row(position, resource, parent); }
        public override View GetDropDownView(int position, View convertView, ViewGroup parent) { return Row(position, dropDownResource, parent); }
        public void SetDropDownViewResource(int resource) { dropDownResource = resource; }

        View Row(int position, int layout, ViewGroup parent)
        {
            var view = LayoutInflater.From(context).Inflate(layout, parent, false);
            var text = fieldId != 0 ? view.FindViewById<TextView>(fieldId) : view as TextView;
            if (text == null) throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
            text.Text = items[position]?.ToString();
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, AsList(objects)) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, AsList(objects)) { }

        static System.Collections.IList AsList(IList<T> objects) { return objects as System.Collections.IList ?? objects.ToList(); }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal abstract IAdapter RawAdapter { get; }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int Count => RawAdapter?.Count ?? 0;
        public int SelectedItemPosition { get; internal set; } = -1;
        public Java.Lang.Object SelectedItem => SelectedItemPosition >= 0 && SelectedItemPosition < Count ? RawAdapter.GetItem(SelectedItemPosition) : null;

        public Java.Lang.Object GetItemAtPosition(int position)
        {
            return RawAdapter == null || position < 0 || position >= RawAdapter.Count ? null : RawAdapter.GetItem(position);
        }

        public bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            if (handler == null) return false;
            handler(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        internal void RaiseItemSelected(View view, int position) { ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, RawAdapter.GetItemId(position))); }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        T adapter;

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal override IAdapter RawAdapter => adapter;

        public virtual T Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter is BaseAdapter old) old.Changed -= DataChanged;
                adapter = value;
                if (adapter is BaseAdapter now) now.Changed += DataChanged;
                DataChanged();
            }
        }

        internal virtual void DataChanged() { }
    }

    public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

    // A screen shows ScreenRows rows from FirstVisiblePosition. As Android's layout pass does, the list tells its scroll listener
    // where it stands after each layout (an adapter set or changed, a selection set, a scroll), from the main looper; a finger
    // drawn across it drags it a screen that way: TouchScroll, OnScroll, then Idle when the finger lifts.
    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        public const int ScreenRows = 8;
        const float TouchSlop = 10;
        IOnScrollListener scrollListener;
        bool layoutPending, dragging;
        float downY;
        int first;

        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        // The first row asked for, kept within the list's bounds (a full screen when there are enough rows).
        public int FirstVisiblePosition => Math.Max(0, Math.Min(first, Count - ScreenRows));
        public int LastVisiblePosition => Math.Min(FirstVisiblePosition + ScreenRows, Count) - 1;

        // A new adapter starts at its first row.
        public override IListAdapter Adapter { get { return base.Adapter; } set { first = 0; base.Adapter = value; } }

        public void SetOnScrollListener(IOnScrollListener l) { scrollListener = l; }

        internal override void DataChanged() { Layout(FirstVisiblePosition); }

        protected void Layout(int position)
        {
            first = position;
            if (layoutPending) return;
            layoutPending = true;
            var process = ActivityHost.Process;
            ActivityHost.Post(() =>
            {
                layoutPending = false;
                if (ActivityHost.Process == process) ReportScroll();
            });
        }

        void ReportScroll()
        {
            scrollListener?.OnScroll(this, FirstVisiblePosition, LastVisiblePosition - FirstVisiblePosition + 1, Count);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    downY = e.GetY();
                    dragging = false;
                    return true;
                case MotionEventActions.Move:
                    if (dragging || Count == 0 || Math.Abs(e.GetY() - downY) < TouchSlop) return true;
                    dragging = true;
                    scrollListener?.OnScrollStateChanged(this, ScrollState.TouchScroll);
                    first = FirstVisiblePosition + (e.GetY() < downY ? ScreenRows : -ScreenRows);
                    ReportScroll();
                    return true;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    if (dragging) scrollListener?.OnScrollStateChanged(this, ScrollState.Idle);
                    dragging = false;
                    return true;
                default:
                    return false;
            }
        }

        public interface IOnScrollListener : Android.Runtime.IJavaObject
        {
            void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
            void OnScrollStateChanged(AbsListView view, ScrollState scrollState);
        }
    }

    // The rows are every item's GetView(position, null, this), made when first asked for after the data changed
    // (ChildCount, GetChildAt, PerformItemClick(position), ActivityHost.DescribeScreen): as if the screen showed them all,
    // though the scroll listener and the visible positions know of a screen of ScreenRows.
    public class ListView : AbsListView
    {
        List<View> rows;

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override int ChildCount => Rows.Count;
        /// <summary>
        /// Here the index is the adapter position, because every row is a child. In Android, only
        /// the rows on screen are children, so index 0 is the row at FirstVisiblePosition.
        /// </summary>
        public override View GetChildAt(int index) { return index >= 0 && index < Rows.Count ? Rows[index] : null; }

        internal override void DataChanged() { rows = null; base.DataChanged(); }
        public void InvalidateViews() { rows = null; Layout(FirstVisiblePosition); }
        /// <summary>
        /// Both calls jump at once to put the row first on screen, and y is ignored. Android places
        /// the row y pixels from the top, and its SmoothScrollToPosition animates only until the
        /// row is visible rather than moving it to the top.
        /// </summary>
        public void SetSelectionFromTop(int position, int y) { Layout(position); }
        public void SmoothScrollToPosition(int position) { Layout(position); }

        // Taps row `position` as a user would: its ItemClick handlers run.
        public bool PerformItemClick(int position)
        {
            if (position < 0 || position >= Count) throw new ArgumentOutOfRangeException(nameof(position), position, "the list has " + Count + " rows");
            return PerformItemClick(GetChildAt(position), position, Adapter.GetItemId(position));
        }

        List<View> Rows
        {
            get
            {
                if (rows != null) return rows;
                var made = new List<View>();
                var a = Adapter;
                for (int i = 0; a != null && i < a.Count; i++)
                {
                    var row = a.GetView(i, null, this);
                    if (row.LayoutParameters == null) row.LayoutParameters = GenerateDefaultLayoutParams();
                    row.ParentGroup = this;
                    made.Add(row);
                }
                return rows = made;
            }
        }

        internal override View FindViewTraversal(int id) { return Id == id ? this : null; }

        internal override void Describe(StringBuilder sb, int depth)
        {
            if (Visibility != ViewStates.Visible) return;
            string name = Id != -1 ? ActivityHost.ResourceName(Id) : null;
            sb.Append(new string(' ', depth * 2)).Append(GetType().Name);
            if (name != null) sb.Append(" #").Append(name.Substring(name.IndexOf('/') + 1));
            sb.Append(" (").Append(Count).AppendLine(" rows)");
            for (int i = 0; i < Rows.Count; i++)
            {
                sb.Append(new string(' ', depth * 2 + 2)).Append('[').Append(i).AppendLine("]");
                Rows[i].Describe(sb, depth + 2);
            }
        }
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        protected AbsSpinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    // Selecting (SetSelection, or a new adapter selecting row 0) raises ItemSelected from the main looper, as Android's layout pass does.
    public class Spinner : AbsSpinner
    {
        int notified = -1;
        bool pending;

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal override void DataChanged()
        {
            if (Count == 0) { SelectedItemPosition = -1; return; }
            if (SelectedItemPosition < 0 || SelectedItemPosition >= Count) Select(0);
        }

        public void SetSelection(int position) { Select(position); }
        public void SetSelection(int position, bool animate) { Select(position); }

        void Select(int position)
        {
            if (position < 0 || position >= Count) return;
            SelectedItemPosition = position;
            if (pending) return;
            pending = true;
            ActivityHost.Post(() =>
            {
                pending = false;
                if (SelectedItemPosition == notified || SelectedItemPosition < 0) return;
                notified = SelectedItemPosition;
                RaiseItemSelected(Adapter.GetView(notified, null, this), notified);
            });
        }

        internal override void Describe(StringBuilder sb, int depth)
        {
            base.Describe(sb, depth);
            if (Visibility == ViewStates.Visible && SelectedItemPosition >= 0)
                Adapter.GetView(SelectedItemPosition, null, this).Describe(sb, depth + 1);
        }
    }

    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    // Needs the TabActivity layout: a TabHost (@android:id/tabhost) holding a TabWidget (@android:id/tabs) and a FrameLayout
    // (@android:id/tabcontent). Content given by an Intent runs as a child activity of the TabActivity (its views in tabcontent);
    // content given by a view id shows that view. Tapping an indicator (TabWidget child) switches tabs.
    public class TabHost : FrameLayout
    {
        readonly List<TabSpec> specs = new List<TabSpec>();
        readonly Dictionary<string, Activity> children = new Dictionary<string, Activity>();
        IOnTabChangeListener listener;
        int current = -1;

        public TabHost(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal TabActivity Group;
        internal Activity CurrentChild { get; private set; }
        internal IEnumerable<Activity> Children => children.Values.ToList();

        public TabWidget TabWidget => FindViewById(Android.Resource.Id.Tabs) as TabWidget ?? FindFirst<TabWidget>();
        FrameLayout TabContent => FindViewById(Android.Resource.Id.Tabcontent) as FrameLayout
            ?? throw new InvalidOperationException("Your TabHost must have a FrameLayout whose id attribute is 'android.R.id.tabcontent'");

        public int CurrentTab
        {
            get { return current; }
            set { SetCurrentTab(value); }
        }

        public string CurrentTabTag => current >= 0 ? specs[current].Tag : null;

        public TabSpec NewTabSpec(string tag) { return new TabSpec(tag); }

        public void AddTab(TabSpec tabSpec)
        {
            var indicator = tabSpec.Indicator ?? throw new ArgumentException("you must specify a way to create the tab indicator.");
            if (tabSpec.ContentIntent == null && tabSpec.ContentId == null) throw new ArgumentException("you must specify a way to create the tab content");
            if (indicator.ParentGroup != null) indicator.ParentGroup.RemoveView(indicator);
            indicator.Click -= tabSpec.IndicatorClicked;
            tabSpec.IndicatorClicked = (s, e) => CurrentTab = specs.IndexOf(tabSpec);
            indicator.Click += tabSpec.IndicatorClicked;
            TabWidget.AddView(indicator);
            specs.Add(tabSpec);
            if (current == -1) SetCurrentTab(0);
        }

        public void ClearAllTabs()
        {
            TabWidget.RemoveAllViews();
            TabContent.RemoveAllViews();
            specs.Clear();
            current = -1;
        }

        public void SetCurrentTabByTag(string tag)
        {
            int i = specs.FindIndex(s => s.Tag == tag);
            if (i >= 0) SetCurrentTab(i);
        }

        public void SetOnTabChangedListener(IOnTabChangeListener l) { listener = l; }

        void SetCurrentTab(int index)
        {
            if (index < 0 || index >= specs.Count || index == current) return;
            current = index;
            var spec = specs[index];
            var content = TabContent;
            if (spec.ContentIntent != null)
            {
                var child = StartChild(spec.Tag, spec.ContentIntent);
                var decor = child.Window.Decor;
                foreach (var v in content.Children.OfType<DecorView>().Where(v => v != decor).ToList()) content.RemoveView(v);
                if (decor.ParentGroup == null) content.AddView(decor);
            }
            else
            {
                foreach (var s in specs.Where(s => s.ContentId != null)) { var v = FindViewById(s.ContentId.Value); if (v != null) v.Visibility = ViewStates.Gone; }
                var shown = FindViewById(spec.ContentId.Value) ?? throw new ArgumentException("Could not create tab content because could not find view with id " + spec.ContentId);
                shown.Visibility = ViewStates.Visible;
            }
            listener?.OnTabChanged(spec.Tag);
        }

        // Like LocalActivityManager: one activity per tag, kept across tab switches and ClearAllTabs; a different target class
        // or ClearTop makes a new one. It runs in its TabActivity's state (created during OnCreate, resumed once resumed).
        Activity StartChild(string tag, Intent intent)
        {
            if (Group == null) throw new InvalidOperationException("Did you forget to call 'public void setup(LocalActivityManager activityGroup)'?");
            children.TryGetValue(tag, out var child);
            if (child != null && (child.GetType() != intent.Component || (intent.Flags & ActivityFlags.ClearTop) != 0))
            {
                child.MoveTo(Activity.Life.Destroyed);
                child.Window.Decor.ParentGroup?.RemoveView(child.Window.Decor);
                child = null;
            }
            if (child == null)
            {
                child = (Activity)Activator.CreateInstance(intent.Component);
                child.Intent = intent;
                child.Parent = Group;
                children[tag] = child;
            }
            var previous = CurrentChild;
            if (previous != null && previous != child && previous.State == Activity.Life.Resumed) previous.MoveTo(Activity.Life.Paused);
            CurrentChild = child;
            child.MoveTo(Group.State == Activity.Life.Resumed ? Activity.Life.Resumed : Activity.Life.Created);
            return child;
        }

        public interface IOnTabChangeListener : Android.Runtime.IJavaObject
        {
            void OnTabChanged(string tabId);
        }

        public class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag) { Tag = tag; }

            public string Tag { get; }
            internal View Indicator;
            internal Intent ContentIntent;
            internal int? ContentId;
            internal EventHandler IndicatorClicked;

            public TabSpec SetIndicator(View view) { Indicator = view; return this; }
            public TabSpec SetIndicator(string label) { Indicator = new TextView(ActivityHost.App) { Text = label }; return this; }
            public TabSpec SetContent(Intent intent) { ContentIntent = intent; return this; }
            public TabSpec SetContent(int viewId) { ContentId = viewId; return this; }
        }
    }
}
