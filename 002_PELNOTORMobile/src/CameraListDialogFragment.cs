/*
 * Shows a list of camera names in a dialog without a title bar. When a row is tapped, it reports
 * the row's position through the DismissDialog event and then closes itself.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace PELNOTOR.Mobile
{
    public class CameraListDialogFragment : Android.Support.V4.App.DialogFragment
    {
        List<string> _cameraAdapter;
        ListView listViewCameras;
        Activity _activity;


        /// <summary>
        /// The list and activity are only stored here; the adapter is built from them in
        /// OnCreateView.
        /// </summary>
        public CameraListDialogFragment(List<string> CameraAdapter, Activity activity)
        {
            _cameraAdapter = CameraAdapter;            
            _activity = activity;
        }

        #region Evenements
        /// <summary>
        /// Raised with the zero-based position of the tapped camera. With no subscribers, the
        /// dialog still dismisses.
        /// </summary>
        public event DismissDialogHandler DismissDialog;
        #endregion



        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }



        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            var view = inflater.Inflate(Resource.Layout.camera_selection, container, false);
            listViewCameras = view.FindViewById<ListView>(Resource.Id.listViewCameras);
            listViewCameras.ItemClick += listViewCameras_ItemClick;

            try
            {
                // Each camera name fills the textViewCamera field of one camera_list_item row. If
                // building the adapter throws, the list stays empty and the dialog still appears.
                ArrayAdapter<String> ArrayAdapterCameras = new ArrayAdapter<String>(_activity.ApplicationContext, Resource.Layout.camera_list_item, Resource.Id.textViewCamera, _cameraAdapter);
                
                listViewCameras.Adapter = ArrayAdapterCameras;

            }
            catch (Exception)
            {

            }

            return view;
        }

        void listViewCameras_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (DismissDialog != null)
            {
                DismissDialog(e.Position);
            }
            Dismiss();
        }
    }
}
