/*
 * Builds one list row per external output device for the outputs labels screen. Each row shows a
 * regime prefix, the device PIN and the device name. Tapping a row hands that device back to the
 * hosting LabelsActivity for editing.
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
    /// <summary>
    /// Binds a caller-supplied list of ExternalDevice objects to a list view. The adapter keeps a
    /// reference to the caller's list, so it assumes the caller will not change that list while it
    /// is bound.
    /// </summary>
    class LabelsOutputsAdapter : BaseAdapter
    {
        #region Private members

        /// <summary>
        /// Replaced by the constructor argument. It is needed both for inflating rows and for
        /// routing row clicks back to the activity.
        /// </summary>
        Activity _Activity = new Activity();
        IList<ExternalDevice> _ExternalDevices = new List<ExternalDevice>();

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the list reference as given. A null list is allowed, because Count, GetItem and
        /// GetItemId all treat null as empty.
        /// </summary>
        public LabelsOutputsAdapter(Activity activity, IList<ExternalDevice> externalDevices)
        {
            _Activity = activity;
            _ExternalDevices = externalDevices;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns the device's PIN as the item value. A null list, or a position at or past the
        /// end, yields null instead of throwing.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            if (_ExternalDevices == null || _ExternalDevices.Count <= position)
            {
                return null;
            }
            else
            {
                return _ExternalDevices[position].DevicePIN.Value;
            }
        }

        public override int Count
        {
            get
            {
                if (_ExternalDevices == null)
                {
                    return 0;
                }

                return _ExternalDevices.Count;
            }
        }

        /// <summary>
        /// Uses the device PIN as the row id, so ids follow the device rather than the row
        /// position. A missing list or a position past the end falls back to 0.
        /// </summary>
        public override long GetItemId(int position)
        {
            if (_ExternalDevices == null || _ExternalDevices.Count <= position)
            {
                return 0;
            }

            return _ExternalDevices[position].DevicePIN.Value;
        }

        /// <summary>
        /// Inflates a fresh row on every call and ignores convertView, so each row gets exactly one
        /// click handler. Any exception while building the row produces an empty placeholder View
        /// instead of crashing the list.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                View view = _Activity.LayoutInflater.Inflate(Resource.Layout.ListviewLabelsAndTextBox, null);

                TextView textView_Label_ZoneName = view.FindViewById<TextView>(Resource.Id.textView_Label_ZoneName);
                TextView textView_Label_ZoneNameValue = view.FindViewById<TextView>(Resource.Id.textView_Label_ZoneNameValue);

                // The handler captures position and looks the device up only when the row is
                // tapped. It calls into the activity by casting it to LabelsActivity.
                view.Click += delegate
                {
                    (_Activity as LabelsActivity).EditOutputLabel_Clicked(_ExternalDevices[position]);
                };

                // Label_ZoneName
                #region Label_ZoneName

                textView_Label_ZoneName.Text = GetRegimLabel(_ExternalDevices[position].Regime) + _ExternalDevices[position].DevicePIN + " : ";

                #endregion

                // Value for the __Label_ZoneName
                #region Value for the __Label_ZoneName

                textView_Label_ZoneNameValue.Text = _ExternalDevices[position].Name;

                #endregion

                return view;

            }
            catch (Exception)
            {
                // This is a blank View built from the application context. The list stays
                // scrollable even when a row fails to build.
                View view = new View(_Activity.ApplicationContext);

                return view;
            }
        }
        
        /// <summary>
        /// Maps a regime to the prefix placed before the PIN. AlarmOnly and OutOnly give "OUT ",
        /// ExitDelayWithOutDisarm and Virtual give "EXT OUT ", and every other value gives an empty
        /// prefix. For example, OutOnly with PIN 3 renders "OUT 3 : ". The trailing space keeps the
        /// prefix apart from the number.
        /// </summary>
        private string GetRegimLabel(int regime)
        {
            switch (regime)
            {
                
                case (int)HomeAutomation.Configuration.RegimeValues.AlarmOnly:
                    return "OUT ";
                case (int)HomeAutomation.Configuration.RegimeValues.ExitDelayWithOutDisarm:
                    return "EXT OUT ";
                case (int)HomeAutomation.Configuration.RegimeValues.OutOnly:
                    return "OUT ";
                case (int)HomeAutomation.Configuration.RegimeValues.Virtual:
                    return "EXT OUT ";
                default:
                    return "";
            }
        }
        #endregion
    }
}
