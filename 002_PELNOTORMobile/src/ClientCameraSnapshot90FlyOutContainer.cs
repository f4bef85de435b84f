/*
 * A flyout container that differs from its base class only in the view IDs it supplies. Each of
 * the three constructors, whether the view is built in code or inflated from XML, sets
 * ContentViewID to the 90 snapshot content view and MenuViewID to the same menu ID that
 * ClientCameraSnapshotFlyOutContainer uses, and then calls Initialize.
 */
using Android.Util;
using Android.Content;


namespace PELNOTOR.Mobile
{
    public class ClientCameraSnapshot90FlyOutContainer : ClientFlyOutContainer
    {
        // This constructor is used when creating this view from code
        public ClientCameraSnapshot90FlyOutContainer(Context context)
            : base(context)
        {

            // Both IDs are assigned before Initialize is called, in the same order in every
            // constructor.
            this.ContentViewID = Resource.Id.cameraSnapshot90FlyoutContent;
            this.MenuViewID = Resource.Id.cameraSnapshotFlyoutMenu;
            Initialize();
        }

        // This constructor is called when inflating from XML
        public ClientCameraSnapshot90FlyOutContainer(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.ContentViewID = Resource.Id.cameraSnapshot90FlyoutContent;
            this.MenuViewID = Resource.Id.cameraSnapshotFlyoutMenu;
            Initialize();
        }

        public ClientCameraSnapshot90FlyOutContainer(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            this.ContentViewID = Resource.Id.cameraSnapshot90FlyoutContent;
            this.MenuViewID = Resource.Id.cameraSnapshotFlyoutMenu;
            Initialize();
        }
    }
}
