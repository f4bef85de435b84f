/*
 * Feeds a list view with one row per mobile device, showing each device's name and a green or red
 * icon. The device list is held by reference and refilled in place by UpdateAdapter, so the list
 * passed to the constructor is the one that changes. Count, GetItem, GetItemId and GetView treat a
 * null list, or a position past its end, as empty rather than throwing. A single entry whose IMEI
 * is "All" is drawn with a separate layout that shows a translated no-devices message.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Translations;
using System;

namespace PELNOTOR.Mobile
{
    class ClientControllerTabsControllersAdapter : BaseAdapter
    {
        private Activity _activity;
        /// <summary>
        /// Shared with the caller: whenever this is not null, UpdateAdapter clears and refills this
        /// same list object instead of replacing it.
        /// </summary>
        private List<NordaRex.Communication.Metadata.MobileDeviceInfo> _mobileDevicesInfoData;
        private ImageView ImageViewConnected = null;

        public ClientControllerTabsControllersAdapter(Activity activity, List<NordaRex.Communication.Metadata.MobileDeviceInfo> generalDeviceData)
        {
            _activity = activity;
            _mobileDevicesInfoData = generalDeviceData;
        }

        /// <summary>
        /// Replaces the rows with the given items, and null counts as an empty list. No change
        /// notification is raised here, so the list view shows the new rows once it is redrawn.
        /// </summary>
        public void UpdateAdapter(List<NordaRex.Communication.Metadata.MobileDeviceInfo> data)
        {
            if (data == null)
            {
                data = new List<NordaRex.Communication.Metadata.MobileDeviceInfo>();
            }

            if (_mobileDevicesInfoData != null)
            {
                _mobileDevicesInfoData.Clear();
                _mobileDevicesInfoData.AddRange(data);
            }
            else
            {
                _mobileDevicesInfoData = new List<NordaRex.Communication.Metadata.MobileDeviceInfo>();
                _mobileDevicesInfoData.AddRange(data);
            }
        }

        public override int Count
        {
            get
            {
                if (_mobileDevicesInfoData == null)
                {
                    return 0;
                }

                return _mobileDevicesInfoData.Count;
            }
        }

        /// <summary>
        /// Packs one row as a four-element array ordered IMEI, Name, SN, Connected; a position past
        /// the end gives null.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            if (_mobileDevicesInfoData == null || _mobileDevicesInfoData.Count <= position)
            {
                return null;
            }

            return new Java.Lang.Object[]
                   {
                       _mobileDevicesInfoData[position].IMEI, _mobileDevicesInfoData[position].Name, _mobileDevicesInfoData[position].SN,
                       _mobileDevicesInfoData[position].Connected
                   };
        }

        /// <summary>
        /// The IMEI becomes the row id when it parses as a 32-bit integer: "12345" gives 12345,
        /// while "All" or a value above 2147483647 gives 0.
        /// </summary>
        public override long GetItemId(int position)
        {
            if (_mobileDevicesInfoData == null || _mobileDevicesInfoData.Count <= position)
            {
                return 0;
            }

            int controllerId;
            return Int32.TryParse(_mobileDevicesInfoData[position].IMEI, out controllerId) ? controllerId : 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                if (_mobileDevicesInfoData == null || _mobileDevicesInfoData.Count <= position)
                {
                    return null;
                }

                var view = convertView;
                bool isPlaceholder = _mobileDevicesInfoData.Count == 1 && _mobileDevicesInfoData[0].IMEI == "All";

                // The no-devices message view exists only in the placeholder layout, so its
                // presence tells which layout a recycled view has. When that differs from what
                // this row needs, the recycled view is dropped and a new one is inflated.
                if (view != null && (view.FindViewById<TextView>(Resource.Id.clientDashboardNoDevices) != null) != isPlaceholder)
                {
                    view = null;
                }

                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientDashboardControllerTabHome, null);

                    // A single entry with IMEI "All" is the no-devices placeholder and gets its
                    // own layout. A recycled convertView of the other layout is not reused.
                    if (_mobileDevicesInfoData != null && _mobileDevicesInfoData.Count == 1 && _mobileDevicesInfoData[0].IMEI == "All")
                    {
                        view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientDashboardControllerTabNoDevices, null);
                    }
                }

                if (view == null)
                {
                    return null;
                }
                TextView controllerName = view.FindViewById<TextView>(Resource.Id.clientDashboardTabControllerName);
                TextView noDevicesMessage = view.FindViewById<TextView>(Resource.Id.clientDashboardNoDevices);
                ImageView controllerImage = view.FindViewById<ImageView>(Resource.Id.clientDashboardControllerImage);

                if (noDevicesMessage != null)
                {
                    noDevicesMessage.Text = Language.text_no_devices;
                }

                // Both views exist only in the device row layout. A name equal to the listeners'
                // no-devices message always gets the red icon; any other name gets green when
                // Connected is true and red otherwise.
                if (controllerName != null && controllerImage != null)
                {
                    if (GeneralDeviceDataListeners.NoDevicesDataMessage != _mobileDevicesInfoData[position].Name)
                    {
                        controllerName.Text = _mobileDevicesInfoData[position].Name;
                        controllerImage.SetImageResource(_mobileDevicesInfoData[position].Connected ? Resource.Drawable.device_green : Resource.Drawable.device_red);
                    }
                    else
                    {
                        controllerName.Text = _mobileDevicesInfoData[position].Name;
                        controllerImage.SetImageResource(Resource.Drawable.device_red);
                    }
                }

                return view;
            }
            catch (Exception)
            {
                // Any failure while binding returns the recycled view, or a fresh unbound device
                // row, so the list still gets a view for this position.
                var view = convertView;

                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientDashboardControllerTabHome, null);
                }

                return view;
            }
        }
    }
}
