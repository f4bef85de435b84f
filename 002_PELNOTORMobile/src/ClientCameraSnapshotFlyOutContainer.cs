/*
 * A snapshot flyout container: every constructor, for code creation or XML inflation with or
 * without a style, sets ContentViewID to cameraSnapshotFlyoutContent and MenuViewID to
 * cameraSnapshotFlyoutMenu and then calls Initialize. The instance ends up configured the same way
 * however it is created, and it shares its menu ID with the 90 variant.
 */
using Android.Util;
using Android.Content;


namespace PELNOTOR.Mobile
{
    public class ClientCameraSnapshotFlyOutContainer : ClientFlyOutContainer
    {
        // This constructor is used when creating this view from code
        public ClientCameraSnapshotFlyOutContainer(Context context)
            : base(context)
        {

            this.ContentViewID = Resource.Id.cameraSnapshotFlyoutContent;
            this.MenuViewID = Resource.Id.cameraSnapshotFlyoutMenu;
            Initialize();
        }

        // This constructor is called when inflating from XML
        public ClientCameraSnapshotFlyOutContainer(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.ContentViewID = Resource.Id.cameraSnapshotFlyoutContent;
            this.MenuViewID = Resource.Id.cameraSnapshotFlyoutMenu;
            Initialize();
        }

        public ClientCameraSnapshotFlyOutContainer(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            this.ContentViewID = Resource.Id.cameraSnapshotFlyoutContent;
            this.MenuViewID = Resource.Id.cameraSnapshotFlyoutMenu;
            Initialize();
        }
    }
}
