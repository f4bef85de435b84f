/*
 * Supplies the rows of the partitions labels list. The list is expected to end with one marker
 * entry flagged IsAddNewProperty; that entry is drawn as an "add new partition" row. Every other
 * entry shows the partition name and code, with an edit handler on the row and a delete handler on
 * an icon. All three actions are passed back to the hosting LabelsActivity.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace PELNOTOR.Mobile
{
    public class LabelsPartitionsAdapter : BaseAdapter
    {
        #region Private members

        /// <summary>
        /// Replaced by the constructor. It is used to inflate rows and, through a cast, to reach
        /// the LabelsActivity callbacks.
        /// </summary>
        Activity _activity = new Activity();
        /// <summary>
        /// Holds the caller's list by reference. The marker row must already be part of it.
        /// </summary>
        List<AlarmZoneUserGroupPartitionExtended> _listOfPartitions = new List<AlarmZoneUserGroupPartitionExtended>();

        #endregion

        #region Constructors

        public LabelsPartitionsAdapter(Activity activity, List<AlarmZoneUserGroupPartitionExtended> listOfPartitions)
        {
            _activity = activity;
            _listOfPartitions = listOfPartitions;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns the partition name. It returns null when the list is null or the position is
        /// past the end.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            if (_listOfPartitions==null || _listOfPartitions.Count <= position)
            {
                return null;
            }
            else
            {
                return _listOfPartitions[position].RCAlarmZoneUserGroupPartition.Name;
            }
        }

        /// <summary>
        /// Uses the position itself as the id, since partitions expose no numeric key here.
        /// </summary>
        public override long GetItemId(int position)
        {
            if (_listOfPartitions == null || _listOfPartitions.Count <= position)
            {
                return 0;
            }

            return position;
        }

        /// <summary>
        /// Both branches inflate a new layout, so convertView is never actually reused. As a
        /// result, click handlers are never added twice to the same view. An out-of-range position
        /// returns null.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                if (_listOfPartitions == null ||_listOfPartitions.Count <= position)
                {
                    return null;
                }

                View view = convertView;

                // The marker entry gets the add layout instead of a name and code row.
                if (_listOfPartitions[position].IsAddNewProperty)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ListViewLabelsTextBoxAddAZone, null);

                    LinearLayout addButton = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutAddZone);

                    ImageView imageView = view.FindViewById<ImageView>(Resource.Id.imageViewAddZone);

                    TextView textViewAddZone = view.FindViewById<TextView>(Resource.Id.textView_Label_ZoneName);

                    // The localized caption and the add callback are wired only when the add
                    // container exists in the inflated layout.
                    if (addButton != null)
                    {
                        textViewAddZone.Text = Translations.Language.text_add_new_partition;
                        addButton.Click += delegate
                        {
                            (_activity as LabelsActivity).AddNewPartition_Clicked();
                        };
                    }

                    // Swaps in a different add icon only when the application label returned by
                    // ClientPreferences matches one particular string. Every other label keeps the
                    // image defined in the layout.
                    if (imageView != null && ClientPreferences.GetApplicationLabel(_activity.ApplicationContext, _activity.ApplicationInfo).Equals("My Home Alarm"))
                    {
                        imageView.SetImageResource(Resource.Drawable.AddNewZone);
                    }
                }
                else
                {
                    // This is a normal partition row. The label container triggers editing, and
                    // the delete icon triggers removal.
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ListviewLabelsAndTextBox, null);


                    TextView textView_Label_ZoneName = view.FindViewById<TextView>(Resource.Id.textView_Label_ZoneName);
                    TextView textView_Label_ZoneNameValue = view.FindViewById<TextView>(Resource.Id.textView_Label_ZoneNameValue);
                    ImageView imageViewDeletePartition = view.FindViewById<ImageView>(Resource.Id.imageViewDeleteZone);
                    LinearLayout linearLayout = view.FindViewById<LinearLayout>(Resource.Id.linearLayout__Label_ZoneName);

                    // Each handler reads the partition by its captured position at tap time. The
                    // partition object is passed to LabelsActivity rather than the position.
                    if(linearLayout!=null)
                    {
                        linearLayout.Click += delegate 
                        {
                            (_activity as LabelsActivity).EditPartition_Clicked(_listOfPartitions[position].RCAlarmZoneUserGroupPartition);
                        };
                    }

                    if(imageViewDeletePartition!=null)
                    {
                        imageViewDeletePartition.Click += delegate
                        {
                            (_activity as LabelsActivity).DeletePartition_Clicked(_listOfPartitions[position].RCAlarmZoneUserGroupPartition);
                        };
                    }

                    // Label_ZoneName
                    #region Label_ZoneName

                    textView_Label_ZoneName.Text = _listOfPartitions[position].RCAlarmZoneUserGroupPartition.Name;

                    #endregion

                    // Value for the __Label_ZoneName
                    #region Value for the __Label_ZoneName

                    textView_Label_ZoneNameValue.Text = _listOfPartitions[position].RCAlarmZoneUserGroupPartition.Code; 

                    #endregion
                }

               
                return view;
            }
            catch (Exception)
            {
                // On failure it reuses the recycled view if there is one. Otherwise it inflates a
                // dedicated exception row, so the list always gets a view.
                View view = convertView;
                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.alert_dialog_item_exception, null);
                }
               

                return view;
            }
        }

        /// <summary>
        /// Reads the list count directly. Unlike GetItem and GetView, it does not test the list for
        /// null.
        /// </summary>
        public override int Count
        {
            get
            {
                return _listOfPartitions.Count;
            }
        }

        #endregion
    }
}
