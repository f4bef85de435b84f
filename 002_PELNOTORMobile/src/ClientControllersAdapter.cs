/*
 * Binds a list of MobileDeviceInfo controllers to an Android list view. The constructor picks the
 * rows, optionally filtered by a case-insensitive search on the name. Count, GetItem, GetItemId
 * and GetView then all read that same controllersList by position. GetView fills a reused or newly
 * inflated ClientControllerItem row with the controller name and a green or red dot for its
 * connection state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Widget;
using Android.Views;

using Android.Graphics;
using Android.Content;
using Android.Net;
using Android.OS;

using PELNOTOR.Mobile.Classes;
using PELNOTOR.Common.BLL;
using NordaRex.Communication.Metadata;

namespace PELNOTOR.Mobile
{
    class ClientControllersAdapter : BaseAdapter
    {
		private Activity _activity;
		/// <summary>
		/// Public, and replaced in the constructor. With no search text it holds the caller's own
		/// list object, so later changes to that list appear here as well.
		/// </summary>
		public List<MobileDeviceInfo> controllersList = new List<MobileDeviceInfo>();

		public ClientControllersAdapter (Activity activity, List<MobileDeviceInfo> deviceData, string searchCriteria = "")
		{
			_activity = activity;
			if(deviceData != null)
			{
				if(!String.IsNullOrEmpty(searchCriteria))
				{
					// Keeps the devices whose Name contains the search text anywhere, ignoring
					// case; for example the search "gar" keeps "Garage" and "Old garage" but not
					// "Hall".
					controllersList = deviceData.Where(c => c.Name.IndexOf(searchCriteria, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
				}
				else
				{
					controllersList = deviceData;
				}
			}
			else
			{
				// A null source leaves an empty list, so Count reports 0 and every position is
				// treated as past the end.
				controllersList.Clear();
			}
		}

		public override int Count
		{
			get
			{
				if (controllersList == null)
					return 0;
				else
					return controllersList.Count;
			}
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// A position past the end gives null instead of throwing.
			if (controllersList == null || controllersList.Count <= position)
				return null;

			// Each row is returned as a four-element Java array in the order IMEI, Name, SN,
			// Connected; anyone reading it relies on that order.
			var item = new Java.Lang.Object[]{controllersList[position].IMEI,
				controllersList[position].Name,
				controllersList[position].SN,
				controllersList[position].Connected};

			return item;
		}
        
		public override long GetItemId(int position)
		{
			if (controllersList == null || controllersList.Count <= position)
				return 0;

			int imei;
			// The id is the IMEI read as an Int32. Text that is not a number, or that lies outside
			// the Int32 range (such as any 11-digit value), gives 0, so several rows can share id
			// 0.
			return Int32.TryParse(controllersList[position].IMEI, out imei) ? (long)imei : 0;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			try{
				if (controllersList == null || controllersList.Count <= position)
					return null;

				var view = convertView;

				// convertView is a recycled row handed back by the list; a new row is inflated
				// only when none is offered.
				if (view == null){
					view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientControllerItem, null); 
                }
				
				if (view == null)
					return null;

				var controllerNameField = view.FindViewById<TextView>(Resource.Id.TextViewControllerName);
				var connectedIconField = view.FindViewById<ImageView>(Resource.Id.ImageViewConnectedIndicator);

                if (controllerNameField == null || connectedIconField == null)
					return view;

				// The placeholder entry whose name equals NoDevicesDataMessage always gets the red
				// dot, whatever its Connected value.
				if (controllersList[position].Name != GeneralDeviceDataListeners.NoDevicesDataMessage)
				{
					controllerNameField.Text = controllersList[position].Name;

					if (controllersList[position].Connected == true)
					{
						connectedIconField.SetImageResource(Resource.Drawable.green_dot);
					}
					else
					{
						connectedIconField.SetImageResource(Resource.Drawable.red_dot);
					}
				}
				else
				{
					controllerNameField.Text = controllersList[position].Name;
					connectedIconField.SetImageResource(Resource.Drawable.red_dot);
				}

				return view;
			}
			catch(Exception)
			{
				// On any error the row is still returned, reused or freshly inflated but with its
				// fields left unfilled, so the list always receives a view.
				var view = convertView;
                if (view == null)
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientControllerItem, null); 
    
                return view;
			}
		}
    }
}
