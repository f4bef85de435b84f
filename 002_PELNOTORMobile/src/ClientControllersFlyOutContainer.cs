/*
 * A flyout container for the controllers view: all three constructors, the code one and the two
 * XML-inflation ones, set ContentViewID to flyoutContent and MenuViewID to flyoutMenu before
 * calling Initialize. The container is configured identically whichever constructor Android or the
 * calling code uses.
 */
using Android.Util;
using Android.Content;


namespace PELNOTOR.Mobile
{
    public class ClientControllersFlyOutContainer : ClientFlyOutContainer
    {
        // This constructor is used when creating this view from code
        public ClientControllersFlyOutContainer(Context context)
            : base(context)
        {

            this.ContentViewID = Resource.Id.flyoutContent;
            this.MenuViewID = Resource.Id.flyoutMenu;
            Initialize();
        }

        // This constructor is called when inflating from XML
        public ClientControllersFlyOutContainer(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.ContentViewID = Resource.Id.flyoutContent;
            this.MenuViewID = Resource.Id.flyoutMenu;
            Initialize();
        }

        public ClientControllersFlyOutContainer(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            this.ContentViewID = Resource.Id.flyoutContent;
            this.MenuViewID = Resource.Id.flyoutMenu;
            Initialize();
        }
    }
}
