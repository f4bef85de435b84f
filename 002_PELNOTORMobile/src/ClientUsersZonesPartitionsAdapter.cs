/*
 * List adapter for one kind of entry, zone, user or partition: the constructor keeps only the
 * entries whose Type matches the requested kind and stores the last response state. GetView fills
 * each row with the name, the code and an icon. It also wires the delete icon to the hosting
 * ClientUsersZonesPartitionsActivity and enables it only when the last response was OK.
 */
using Android.Views;
using Android.Widget;
using System;
using NordaRex.Common.Administration.BLL;
using Android.App;
using System.Collections.Generic;
using HomeAutomation.DB.LINQ;
using System.Linq;


namespace PELNOTOR.Mobile
{
	public class ClientUsersZonesPartitionsAdapter : BaseAdapter
	{
		private Android.App.Activity _activity = null;
		protected int ImageBackgroundResource = 0;
		protected ResponseStateEnum LastResponseState;
		/// <summary>
		/// Filtered entries, or null when the source list was null or empty; Count then reports 0.
		/// </summary>
		protected List<AlarmZoneUserGroupPartition> AlarmZoneUserGroupPartitionList = null;
		public ClientUsersZonesPartitionsAdapter(Activity activity, List<AlarmZoneUserGroupPartition> alarmZoneUserGroupPartitionList, UserZonePartitionEnum userZonePartitionType, ResponseStateEnum lastResponseState) 
			: base()
		{
			_activity = activity;
			if (alarmZoneUserGroupPartitionList != null && alarmZoneUserGroupPartitionList.Count > 0)
			{
				// Example: a source holding two zones and one user, with type Zone, yields a list
				// of the two zones.
				AlarmZoneUserGroupPartitionList = alarmZoneUserGroupPartitionList.Where(uzp => uzp.Type == (int)userZonePartitionType).ToList();
			}
			else
			{
				AlarmZoneUserGroupPartitionList = null;
			}
			LastResponseState = lastResponseState;
			ImageBackgroundResource = GetUserZonePartitionBackgroundType(userZonePartitionType);
		}

		/// <summary>
		/// Returns null instead of throwing for positions at or past the end; callers check for
		/// null.
		/// </summary>
		public AlarmZoneUserGroupPartition GetAlarmZoneUserGroupPartition(int position)
		{
			if (AlarmZoneUserGroupPartitionList == null || AlarmZoneUserGroupPartitionList.Count == 0 || position >= AlarmZoneUserGroupPartitionList.Count)
			{
				return null;
			}
			return AlarmZoneUserGroupPartitionList[position];
		}
		public override int Count
		{
			get 
			{
				if (AlarmZoneUserGroupPartitionList != null)
				{
					return AlarmZoneUserGroupPartitionList.Count;
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Always null; callers use GetAlarmZoneUserGroupPartition instead.
		/// </summary>
		public override Java.Lang.Object GetItem(int position)
		{
			return null;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			try
			{
				if (AlarmZoneUserGroupPartitionList == null || AlarmZoneUserGroupPartitionList.Count == 0 || position >= AlarmZoneUserGroupPartitionList.Count)
				{
					return null;
				}

				View view = convertView;

				if (view == null)
				{
					view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientUsersZonesPartitionsListItem, null);
				}

				if (view == null)
				{
					return null;
				}

				TextView txtZonePartitionName = view.FindViewById<TextView>(Resource.Id.textViewUserZonePartitionName);
				TextView txtZonePartitionNumber = view.FindViewById<TextView>(Resource.Id.textViewUserZonePartitionNumber);
				ImageView imgUserZonePartitionIcon = view.FindViewById<ImageView>(Resource.Id.imageViewUserZonePartitionAdd);
				ImageView imgDeleteZonePartition = view.FindViewById<ImageView>(Resource.Id.imageViewUserZonePartitionDelete);
				if (txtZonePartitionName != null && txtZonePartitionNumber != null && imgUserZonePartitionIcon != null && imgDeleteZonePartition != null)
				{
					txtZonePartitionName.Text = AlarmZoneUserGroupPartitionList[position].Name;
					txtZonePartitionNumber.Text = AlarmZoneUserGroupPartitionList[position].Code;
					imgUserZonePartitionIcon.SetImageResource(ImageBackgroundResource);
					
					imgDeleteZonePartition.Enabled = (this.LastResponseState == ResponseStateEnum.OK);
					// The click handler reads the position from Tag, which is set on every call,
					// so a recycled row's existing handler acts on its current position. The
					// handler is attached only when a row is first inflated, so reuse adds no
					// second handler. The host must be ClientUsersZonesPartitionsActivity.
					imgDeleteZonePartition.Tag = position;
					if (this.LastResponseState == ResponseStateEnum.OK && convertView == null)
					{
						imgDeleteZonePartition.Click += delegate (object sender, EventArgs e)
						{
							int clickedPosition = (int)((View)sender).Tag;
							(_activity as ClientUsersZonesPartitionsActivity).ImageViewUserZonePartitionDeleteClick(_activity, clickedPosition);
						};
					}
				}
				return view;
			}
			catch (Exception err)
			{
				// On any error, returns the recycled row or a freshly inflated, unfilled
				// ClientUsersZonesPartitionsColumnItem layout.
				View view = convertView;
				if (view == null)
				{
					view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientUsersZonesPartitionsColumnItem, null);
				}
				return view;
			}
		}

		/// <summary>
		/// Every case returns the same drawable, so the icon does not vary by type.
		/// </summary>
		private int GetUserZonePartitionBackgroundType(UserZonePartitionEnum userZonePartitionType)
		{
			switch (userZonePartitionType)
			{
				case UserZonePartitionEnum.Zone:
					return Resource.Drawable.infopanel_up;
				case UserZonePartitionEnum.User:
					return Resource.Drawable.infopanel_up;
				case UserZonePartitionEnum.Partition:
					return Resource.Drawable.infopanel_up;
				default:
					return Resource.Drawable.infopanel_up;
			}
		}
	}
}
