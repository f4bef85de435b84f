/*
 * Supplies zone rows for a status screen where the user can queue zones to be bypassed or
 * unbypassed. GetView builds each row from the adapter's list of ZoneInfoExtended: a name and
 * reporting number, a state icon and text, and a lock button. The button's click handler edits the
 * static ZonesToBypass and ZonesToUnbypass collections on StatusAndBypassingZonesActivity and
 * flips the row's ZoneState and Unbypassed values. Later redraws read those changed values, and
 * _stateBeforeBypass lets a queued bypass be undone after a redraw. GetItem hands out the zone's
 * ZoneID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Widget;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Mobile.Library;
using ZoneInfo = HomeAutomation.DB.LINQ.ZoneInfo;
using Android.Graphics.Drawables;

using PELNOTOR.Mobile.Translations;


namespace PELNOTOR.Mobile
{

    /// <summary>
    /// Holds additional information for a zone than
    /// the ZoneInfo class containted at the time 
    /// when they used externally. 
    /// </summary>
    public class ZoneInfoExtended
    {
        public ZoneInfo ZoneInfo { get; set; }

        public string ZoneName { get; set; }

        /// <summary>
        /// Compared as text with ZoneName, and parsed as an integer, when GetView decides whether
        /// to hide the reporting number.
        /// </summary>
        public string ZoneNumber { get; set; }

        /// <summary>
        /// Set while an unbypass is queued for this zone; GetView then draws the row as unbypassed
        /// whatever ZoneState held.
        /// </summary>
        public bool Unbypassed { get; set; }
    }

    /// <summary>
    /// This class is used as a data feeder when the
    /// status of bypassing zones will be displayed.
    /// </summary>
    public class StatusAndBypassingZonesAdapter : BaseAdapter
    {
        /// <summary>
        /// Rows are read from this list and written back to it; clicks change ZoneState and
        /// Unbypassed on its entries.
        /// </summary>
        List<ZoneInfoExtended> _listOfZones = new List<ZoneInfoExtended>();
        Activity _activity = new Activity();
        /// <summary>
        /// Maps a row position to the zone state it had before the user queued a bypass. It is
        /// written on each newly queued bypass and read when that bypass is undone on a redrawn
        /// row. It is keyed by position, not by ZoneID.
        /// </summary>
        Dictionary<int, ZoneInfo.ZoneStateEnum> _stateBeforeBypass = new Dictionary<int, ZoneInfo.ZoneStateEnum>();

        public StatusAndBypassingZonesAdapter(Activity activity, List<ZoneInfoExtended> listOfZonesInfoExtended)
        {
            _activity = activity;
            _listOfZones = listOfZonesInfoExtended.Copy(); // Made a copy of the list to prevent modification from the listOfZones parameter.   
        }

        public override Java.Lang.Object GetItem(int position)
        {
            if (_listOfZones == null || _listOfZones.Count <= position)
            {
                return null;
            }

            // The item is a one-element array holding only the zone's ZoneID.
            return new Java.Lang.Object[] { _listOfZones[position].ZoneInfo.ZoneID };
        }

        public override long GetItemId(int position)
        {
            if (_listOfZones == null || _listOfZones.Count <= position)
            {
                // An out-of-range position gives id 0, the same id as the first row.
                return 0;
            }

            return position;
        }

        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            try
            {
                if (_listOfZones == null || _listOfZones.Count <= position)
                {
                    return null;
                }

                var convertView2 = convertView;
                // The main path always inflates a new row and ignores the recycled one, so each
                // row gets exactly one freshly attached Click handler. Reusing convertView would
                // stack another handler on the same view at every redraw.
                convertView2 = _activity.LayoutInflater.Inflate(Resource.Layout.MainRowStatusZones, null); // Gets the default layout of of the header section of the zone.

                TextView textViewZoneName = convertView2.FindViewById<TextView>(Resource.Id.textViewMainRowStatusZones_ZoneName);
                TextView textViewReportingNumber = convertView2.FindViewById<TextView>(Resource.Id.textViewMainRowStatusZones_ReportingNumber);
                TextView textViewZoneStatus = convertView2.FindViewById<TextView>(Resource.Id.textViewMainRowStatusZones_Status);
                ImageView imageViewBypassZone = convertView2.FindViewById<ImageView>(Resource.Id.ImageViewMainRowStatusZones_ZoneBypassStatus);
                ImageView imageViewZoneStatus = convertView2.FindViewById<ImageView>(Resource.Id.imageViewMainRowStatusZones_ZoneStatus);

                /*Display the Zone Name and reporting number*/
                textViewZoneName.Text = _listOfZones[position].ZoneName;

                // The number is hidden only when the name is just the number, or the translated
                // zone word plus the number, and the name also contains "Zone" and the number
                // without leading zeros. For example, ZoneNumber "007" with a name that is the
                // zone word plus " 007" and contains "Zone" passes: Convert gives 7 and "7" is in
                // the name. If the outer test holds but the inner one fails, the view keeps its
                // layout visibility. A ZoneNumber that is not an integer throws there when the
                // name contains "Zone", which sends GetView to the catch.
                if (_listOfZones[position].ZoneName == _listOfZones[position].ZoneNumber
                    || _listOfZones[position].ZoneName == Language.text_zone + " " + _listOfZones[position].ZoneNumber)
                {
                    if (_listOfZones[position].ZoneName.Contains("Zone") &&
                        _listOfZones[position].ZoneName.Contains(Convert.ToInt32(_listOfZones[position].ZoneNumber).ToString()))
                    {
                        textViewReportingNumber.Visibility = Android.Views.ViewStates.Gone;
                    }
                }
                else
                {
                    textViewReportingNumber.Visibility = Android.Views.ViewStates.Visible;
                    // Any other name shows the number in brackets; for example, name "Kitchen"
                    // with number "12" shows " (12)".
                    textViewReportingNumber.Text = " (" + _listOfZones[position].ZoneNumber + ")";
                }
                /*Display the Zone Name and reporting number*/

                /*Display the statut of a zone wether it is open, closed, or bypassed*/
                if (_listOfZones[position].ZoneInfo.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_VIOLATED) // Open
                {
                    // This branch and the tampered, supervision-lost and in-alarm branches all use
                    // the opened icon, so only the text tells them apart.
                    imageViewZoneStatus.SetImageResource(Resource.Drawable.zone_opened);
                    textViewZoneStatus.Text = Language.text_opened;
                }
                else if (_listOfZones[position].ZoneInfo.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_CLOSED) // Closed
                {
                    imageViewZoneStatus.SetImageResource(Resource.Drawable.device_sensor_closed);
                    textViewZoneStatus.Text = Language.text_closed;
                }
                else if (_listOfZones[position].ZoneInfo.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED) // Bypassed
                {
                    imageViewZoneStatus.SetImageResource(Resource.Drawable.device_sensor_bypassed);

                    // The bypassed lock icon has a purple variant, chosen when the application
                    // label equals one fixed string. The click handler repeats the same test.
                    if (ClientPreferences.GetApplicationLabel(_activity.ApplicationContext, _activity.ApplicationInfo).Equals("My Home Alarm"))
                    {
                        imageViewBypassZone.SetImageResource(Resource.Drawable.lock_bypass_clicked_purple);
                    }
                    else
                    {
                        imageViewBypassZone.SetImageResource(Resource.Drawable.lock_bypass_clicked);
                    }
                    
                    textViewZoneStatus.Text = Language.text_bypassed;
                }
                else if (_listOfZones[position].ZoneInfo.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_TAMPERED) // Tampered
                {
                    imageViewZoneStatus.SetImageResource(Resource.Drawable.zone_opened);
                    textViewZoneStatus.Text = Language.text_tampered;
                }
                else if (_listOfZones[position].ZoneInfo.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_SUPERVISION_LOST) // Supervision lost
                {
                    imageViewZoneStatus.SetImageResource(Resource.Drawable.zone_opened);
                    textViewZoneStatus.Text = Language.text_supervision_lost;
                }
                else if (_listOfZones[position].ZoneInfo.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_IN_ALARM) // In alarm
                {
                    imageViewZoneStatus.SetImageResource(Resource.Drawable.zone_opened);
                    textViewZoneStatus.Text = Language.text_in_alarm;
                }
                else
                {
                    // An unrecognised state sets only the text and leaves the status icon as
                    // inflated.
                    textViewZoneStatus.Text = Language.text_unknown_status;
                }

                // A queued unbypass overrides the state drawn above. Resetting ZoneState to closed
                // makes the button section and a later click treat the row as not bypassed, so the
                // next click takes the undo-unbypass path.
                if (_listOfZones[position].Unbypassed)
                {
                    _listOfZones[position].ZoneInfo.ZoneState = ZoneInfo.ZoneStateEnum.ZONESTATE_CLOSED;
                    imageViewZoneStatus.SetImageResource(Resource.Drawable.lock_unbypass_clicked);
                    imageViewBypassZone.SetImageResource(Resource.Drawable.lock_bypass);
                    textViewZoneStatus.Text = Language.text_unbypassed;
                }
                /*Display the statut of a zone wether it is open, closed, or bypassed*/

                /*Display the bypass button of a zone*/
                if ((_activity as StatusAndBypassingZonesActivity)?.CanBypass == false)
                {
                    // This branch runs only when the host is StatusAndBypassingZonesActivity with
                    // CanBypass false; for any other host, the null from ?. does not equal false,
                    // so the button is shown. The icons set here are then hidden at once by the
                    // Gone below.
                    if (_listOfZones[position].ZoneInfo.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED)
                    {
                        imageViewBypassZone.SetImageResource(Resource.Drawable.lock_bypass_clicked_disabled);
                    }
                    else
                    {
                        imageViewBypassZone.SetImageResource(Resource.Drawable.lock_bypass_disabled);
                    }
                    imageViewBypassZone.Visibility = Android.Views.ViewStates.Gone;
                }
                else
                {
                    // The state, text and drawables are captured after all the above is applied,
                    // so undoing a pending bypass restores what this row first showed; a row redrawn
                    // after the bypass was queued is rebuilt from the state saved before it.
                    var initZoneStatus = _listOfZones[position].ZoneInfo.ZoneState;
                    var initZoneStatusText = textViewZoneStatus.Text;
                    var initZoneButtonStatus = imageViewBypassZone.Drawable;
                    var initZoneStatusImage = imageViewZoneStatus.Drawable;


                    imageViewBypassZone.Visibility = Android.Views.ViewStates.Visible;
                    // The handler captures position and reads the list at click time, so it acts
                    // on whatever the row's model holds then, not on what was drawn.
                    imageViewBypassZone.Click += (sender, e) =>
                    {
                        // Example: clicking a closed zone queues a bypass and saves closed for
                        // this position. Clicking the same view again finds the id in
                        // ZonesToBypass with a captured state of closed, and puts back the
                        // captured text and drawables. After a redraw, the captured state is
                        // bypassed instead, so the saved closed state is restored and the list is
                        // redrawn.
                        if (_listOfZones[position].ZoneInfo.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED) // is the zone is Bypassed then, press the button to Unbypass.
                        {
                            // A bypass queued on this screen is undone rather than turned into an
                            // unbypass.
                            if (StatusAndBypassingZonesActivity.ZonesToBypass.Any(x => x == _listOfZones[position].ZoneInfo.ZoneID))
                            {                                
                                StatusAndBypassingZonesActivity.ZonesToBypass.Remove(_listOfZones[position].ZoneInfo.ZoneID);

                                ZoneInfo.ZoneStateEnum stateBeforeBypass;
                                if (initZoneStatus == ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED && _stateBeforeBypass.TryGetValue(position, out stateBeforeBypass))
                                {
                                    _listOfZones[position].ZoneInfo.ZoneState = stateBeforeBypass;
                                    _listOfZones[position].Unbypassed = false;
                                    // On a redrawn row the captured drawables already show
                                    // bypassed, so the row is rebuilt from the restored model
                                    // instead.
                                    NotifyDataSetChanged();
                                }
                                else
                                {
                                    _listOfZones[position].ZoneInfo.ZoneState = initZoneStatus;
                                    imageViewZoneStatus.SetImageDrawable(initZoneStatusImage);
                                    imageViewBypassZone.SetImageDrawable(initZoneButtonStatus);
                                    textViewZoneStatus.Text = initZoneStatusText;
                                    _listOfZones[position].Unbypassed = false;
                                }
                            }
                            else
                            {
                                // A zone that was already bypassed is queued for unbypass, at most
                                // once. Setting Unbypassed keeps it drawn that way across redraws.
                                if (!StatusAndBypassingZonesActivity.ZonesToUnbypass.Any(x => x == _listOfZones[position].ZoneInfo.ZoneID))
                                {
                                    StatusAndBypassingZonesActivity.ZonesToUnbypass.Add(_listOfZones[position].ZoneInfo.ZoneID);
                                }
                                _listOfZones[position].ZoneInfo.ZoneState = ZoneInfo.ZoneStateEnum.ZONESTATE_CLOSED;
                                imageViewZoneStatus.SetImageResource(Resource.Drawable.lock_unbypass_clicked);
                                imageViewBypassZone.SetImageResource(Resource.Drawable.lock_bypass);
                                textViewZoneStatus.Text = Language.text_unbypassed;
                                _listOfZones[position].Unbypassed = true;
                            }
                        }
                        else // if zone is not bypassed then, press the button to bypass.
                        {
                            // Undoing a queued unbypass returns the zone to bypassed and clears
                            // the flag, without touching ZonesToBypass.
                            if (StatusAndBypassingZonesActivity.ZonesToUnbypass.Any(x => x == _listOfZones[position].ZoneInfo.ZoneID))
                            {                               
                                StatusAndBypassingZonesActivity.ZonesToUnbypass.Remove(_listOfZones[position].ZoneInfo.ZoneID);

                                _listOfZones[position].ZoneInfo.ZoneState = ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED;
                                imageViewZoneStatus.SetImageResource(Resource.Drawable.device_sensor_bypassed);

                                if (ClientPreferences.GetApplicationLabel(_activity.ApplicationContext, _activity.ApplicationInfo).Equals("My Home Alarm"))
                                {
                                    imageViewBypassZone.SetImageResource(Resource.Drawable.lock_bypass_clicked_purple);
                                }
                                else
                                {
                                    imageViewBypassZone.SetImageResource(Resource.Drawable.lock_bypass_clicked);
                                }
                                
                                textViewZoneStatus.Text = Language.text_bypassed;
                                _listOfZones[position].Unbypassed = false;
                            }
                            else
                            {
                                // The Any check keeps each ZoneID in the queue at most once.
                                if (!StatusAndBypassingZonesActivity.ZonesToBypass.Any(x => x == _listOfZones[position].ZoneInfo.ZoneID))
                                {
                                    StatusAndBypassingZonesActivity.ZonesToBypass.Add(_listOfZones[position].ZoneInfo.ZoneID);
                                }
                                // Saved before the state is overwritten, so that undoing this
                                // bypass after a redraw can restore it. Any entry already held for
                                // this position is replaced.
                                _stateBeforeBypass[position] = _listOfZones[position].ZoneInfo.ZoneState;
                                _listOfZones[position].ZoneInfo.ZoneState = ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED;
                                imageViewZoneStatus.SetImageResource(Resource.Drawable.device_sensor_bypassed);

                                if (ClientPreferences.GetApplicationLabel(_activity.ApplicationContext, _activity.ApplicationInfo).Equals("My Home Alarm"))
                                {
                                    imageViewBypassZone.SetImageResource(Resource.Drawable.lock_bypass_clicked_purple);
                                }
                                else
                                {
                                    imageViewBypassZone.SetImageResource(Resource.Drawable.lock_bypass_clicked);
                                }
                                

                                textViewZoneStatus.Text = Language.text_bypassed;
                               _listOfZones[position].Unbypassed = false;
                            }
                        }
                    };
                }
                /*Display the bypass button of a zone*/

                return convertView2;
            }
            catch (Exception ex)
            {
                // On any exception, the recycled row or a new one is returned unfilled, so a
                // failure never hands the list a null.
                var convertView2 = convertView;
                if (convertView2 == null)
                {
                    convertView2 = _activity.LayoutInflater.Inflate(Resource.Layout.MainRowStatusZones, null);
                }
                return convertView2;
            }
        }

        public override int Count
        {
            get
            {
                return _listOfZones.Count;
            }
        }
    }
}
