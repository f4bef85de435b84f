using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Fly-out container for the controller tabs screen. Every constructor sets the content and
    /// menu view IDs before calling Initialize.
    /// </summary>
    public class ClientControllerTabsFlyOutContainer : ClientFlyOutContainer
    {

        public ClientControllerTabsFlyOutContainer(Context context) : base(context)
        {
            // The IDs must be set before Initialize is called.
            this.ContentViewID = Resource.Id.textView_ClientControllerTabsContent;
            this.MenuViewID = Resource.Id.linearLayoutMenuView;

            // Always call Initialize() at the end of the constructor
            this.Initialize();
        }

        public ClientControllerTabsFlyOutContainer(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.ContentViewID = Resource.Id.textView_ClientControllerTabsContent;
            this.MenuViewID = Resource.Id.linearLayoutMenuView;

            // Always call Initialize() at the end of the constructor
            this.Initialize();
        }

        public ClientControllerTabsFlyOutContainer(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.ContentViewID = Resource.Id.textView_ClientControllerTabsContent;
            this.MenuViewID = Resource.Id.linearLayoutMenuView;

            // Always call Initialize() at the end of the constructor
            this.Initialize();
        }
    }
}
