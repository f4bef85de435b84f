/*
 * Shows editable captions for the arm and disarm controls. Each row displays a control code and
 * its current label, and a tap sends that AlarmControlLabel to the hosting LabelsActivity for
 * editing. The fragment decides which codes appear.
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
using HomeAutomation.DB;
using HomeAutomation.Configuration;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Mobile.Classes;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Mobile.Library;
using NordaRex.Common;
using HomeAutomation;
using PELNOTOR.Mobile.Translations;

namespace PELNOTOR.Mobile
{
    public class LabelsUIControlsAdapter : BaseAdapter
    {
        #region Private members

        /// <summary>
        /// Replaced by the constructor. It is used for inflation and for the click callback cast.
        /// </summary>
        Activity _activity = new Activity();
         /// <summary>
         /// Holds the caller's list by reference. A null list is treated as empty by Count, GetItem
         /// and GetItemId.
         /// </summary>
         IList<AlarmControlLabel> Labels = new List<AlarmControlLabel>();

        #endregion

        #region Constructors

        public LabelsUIControlsAdapter(Activity activity , IList<AlarmControlLabel> alarmControlLabels)
        {
            _activity = activity;
            Labels = alarmControlLabels;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns the control code converted to int. Null or out-of-range requests return null.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            if(Labels==null || Labels.Count<=position)
            {
                return null;
            }
            else
            {
                return (int)Labels[position].Code;
            }
        }

        /// <summary>
        /// Uses the position as the id, or 0 when the request is out of range.
        /// </summary>
        public override long GetItemId(int position)
        {
            if (Labels == null || Labels.Count <= position)
            {
                return 0;
            }

            return position;
        }

        /// <summary>
        /// Inflates a new row on each call, so every row carries exactly one click handler. Any
        /// failure produces an empty placeholder View.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                View view = _activity.LayoutInflater.Inflate(Resource.Layout.ListviewLabelsAndTextBox, null);

                TextView textView_Label_ZoneName = view.FindViewById<TextView>(Resource.Id.textView_Label_ZoneName);
                TextView textView_Label_ZoneNameValue = view.FindViewById<TextView>(Resource.Id.textView_Label_ZoneNameValue);

                view.Click += delegate
                {
                    (_activity as LabelsActivity).EditUILabel_Clicked(Labels[position]);
                };

                // Label_ZoneName
                #region Label_ZoneName

                textView_Label_ZoneName.Text = Labels[position].Code + " : ";

                #endregion

                // Value for the __Label_ZoneName
                #region Value for the __Label_ZoneName

                textView_Label_ZoneNameValue.Text = Labels[position].Label;

                #endregion

                return view;

            }
            catch (Exception)
            {
                View view = new View(_activity.ApplicationContext);

                return view;
            }
        }

        /// <summary>
        /// Reports 0 for a null list so the list view shows nothing instead of failing.
        /// </summary>
        public override int Count
        {
            get
            {
                if (Labels == null)
                {
                    return 0;
                }

                return Labels.Count;
            }
        }

        #endregion
    }
}
