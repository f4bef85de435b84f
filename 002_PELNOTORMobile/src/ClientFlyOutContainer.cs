using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// A view that holds a fly-out menu child (MenuViewID) and a content child (ContentViewID).
    /// The menu shows while the container is open. Subclasses set both IDs and then call Initialize.
    /// </summary>
    public class ClientFlyOutContainer : FrameLayout
    {
        private bool opened;

        public ClientFlyOutContainer(Context context) : base(context)
        {
        }

        public ClientFlyOutContainer(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ClientFlyOutContainer(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected int ContentViewID { get; set; }

        protected int MenuViewID { get; set; }

        /// <summary>
        /// The container starts closed; the children are in place once inflation has finished.
        /// </summary>
        protected void Initialize()
        {
            this.opened = false;
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            this.ShowMenu();
        }

        public bool Opened
        {
            get { return this.opened; }
            set
            {
                this.opened = value;
                this.ShowMenu();
            }
        }

        /// <summary>
        /// Opens or closes the menu as Opened does; the slide itself is left to the screen.
        /// </summary>
        public bool AnimatedOpened
        {
            get { return this.opened; }
            set { this.Opened = value; }
        }

        private void ShowMenu()
        {
            View menu = this.FindViewById(this.MenuViewID);
            if (menu != null)
            {
                menu.Visibility = this.opened ? ViewStates.Visible : ViewStates.Gone;
            }
            View content = this.FindViewById(this.ContentViewID);
            if (content != null)
            {
                content.Visibility = ViewStates.Visible;
            }
        }
    }
}
