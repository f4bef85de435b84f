/*
 * Feeds a list view of camera snapshots from a flat list of typed rows: section headers with a
 * count, an empty-day placeholder, and snapshot item rows. GetView picks a layout by row type and
 * fills it, converting the snapshot time with the adapter's time zone string and choosing a source
 * icon and a trigger badge. GetItem serialises an item row into one "#;#"-delimited string for the
 * caller to split. Both methods return null for positions outside the list, and GetView falls back
 * to a bare row layout if filling fails.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.Widget;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Views;
using PELNOTOR.Mobile.Translations;
using System.Text;
using System.Globalization;
using PELNOTOR.Common.BLL.Helpers;
using VideoVerification.DB;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// One list row. ItemType decides which fields are read: HeaderText and ItemsCount for headers,
    /// and snapshotItem for item rows.
    /// </summary>
    public class SnapshotsAdapterItems
    {

        public AdapterItemType ItemType { get; set; }

        public string HeaderText { get; set; }

        public int ItemsCount { get; set; }

        public CameraSnapshotRequest snapshotItem { get; set; }
    }


    class ClientSnapshotsAdapter : BaseAdapter
    {
        Activity _activity;
        /// <summary>
        /// The rows in display order; every position argument indexes straight into this list.
        /// </summary>
        public List<SnapshotsAdapterItems> SnapshotsDataListeners;
        /// <summary>
        /// The time zone string passed with each snapshot time to Converter.ConvertTimeToUTC in
        /// GetView.
        /// </summary>
        public string convertedDeviceTimeZone = string.Empty;

        

        public ClientSnapshotsAdapter(Activity activity, List<SnapshotsAdapterItems> snapshotsDataListeners, string convertedDeviceTimeZone)
        {
            this._activity = activity;
            this.SnapshotsDataListeners = snapshotsDataListeners;
            this.convertedDeviceTimeZone = convertedDeviceTimeZone;
        }


        public override int Count
        {
            get
            {
                return SnapshotsDataListeners.Count();
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            try
            {
                // A missing list or an out-of-range position yields null instead of an exception.
                if (SnapshotsDataListeners == null || SnapshotsDataListeners.Count() <= position)
                {
                    return null;
                }


                StringBuilder header = new StringBuilder();
                if (SnapshotsDataListeners[position].ItemType == AdapterItemType.Item)
                {
                    // Header rows, empty-day rows and placeholder rows with CameraID -1 leave the
                    // builder empty, so the caller gets a one-element array holding an empty
                    // string.
                    if (SnapshotsDataListeners[position].snapshotItem.CameraID != -1)
                    {
                        var item = SnapshotsDataListeners[position].snapshotItem;

                        // Fields are joined with "#;#" in a fixed order: camera ID, camera name,
                        // snapshot data ID, snapshot time in invariant format, source and
                        // navigation as integers, and the paid flag as True or False. Without a
                        // trigger time the string splits into seven fields.
                        header.Append(item.CameraID.ToString());
                        header.Append("#;#");

                        header.Append(item.CameraName.ToString());
                        header.Append("#;#");

                        header.Append(item.SnapshotDataID.ToString());
                        header.Append("#;#");

                        header.Append(item.SnapshotTime.ToString(DateTimeFormatInfo.InvariantInfo));
                        header.Append("#;#");

                        header.Append(((int)item.Source).ToString());
                        header.Append("#;#");

                        header.Append(((int)item.Navigation).ToString());
                        header.Append("#;#");

                        header.Append(item.SnapshotPaid.ToString());
                        

                        // Only when TriggerTime has a value are two more fields appended: the
                        // video flag, which is False when null, and the trigger time. That makes
                        // nine fields, so a reader must accept both lengths.
                        if(item.TriggerTime != null)
                        {
                            header.Append("#;#");
                            header.Append((item.SnapshotVideo == null ? false : (bool)item.SnapshotVideo));
                            header.Append("#;#");

                            header.Append(item.TriggerTime.Value.ToString(DateTimeFormatInfo.InvariantInfo));
                            
                        }

                        
                    }
                }

                // The string is wrapped in a Java object array so it can be returned as a
                // Java.Lang.Object.
                var jav = new Java.Lang.Object[] { header.ToString() };


                return jav;
            }
            catch (Exception)
            {
                // Any exception while building the string, for example from a null CameraName,
                // returns null just as the out-of-range case does.
                return null;
            }
        }

        /// <summary>
        /// The row ID is simply the position, or 0 when the position is out of range.
        /// </summary>
        public override long GetItemId(int position)
        {
            if (SnapshotsDataListeners == null || SnapshotsDataListeners.Count <= position)
            {
                return 0;
            }
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                if (SnapshotsDataListeners == null || SnapshotsDataListeners.Count <= position)
                {
                    return null;
                }

                View view = convertView; // re-use an existing view, if one is available
                // Header and empty-day rows tag their inflated view with Id 1 or 2. A recycled
                // convertView is reused only when its tag matches, so a row of another kind is
                // never refilled with the wrong layout.
                if (SnapshotsDataListeners[position].ItemType == AdapterItemType.Header)
                {
                    //header
                    if (view == null || !(view is RelativeLayout) || view.Id != 1)
                    {
                        view = _activity.LayoutInflater.Inflate(Resource.Layout.ListRow, null);
                        view.Id = 1;
                    }

                    view.FindViewById<TextView>(Resource.Id.txtListHeader).Text = SnapshotsDataListeners[position].HeaderText;
                    view.FindViewById<TextView>(Resource.Id.txtListCount).Text = SnapshotsDataListeners[position].ItemsCount.ToString();

                    return view;
                }
                else if (SnapshotsDataListeners[position].ItemType == AdapterItemType.NoEventsOrSnapshotsToday)
                {
                    //no TODAY Snaps
                    if (view == null || !(view is RelativeLayout) || view.Id != 2)
                    {
                        view = _activity.LayoutInflater.Inflate(Resource.Layout.emptyRow, null);
                        view.Id = 2;
                    }

                    view.FindViewById<TextView>(Resource.Id.txtTitle).Text = Language.text_no_snapshots_today;
                    return view;

                }
                else
                {
                    // Item rows discard convertView, so a fresh ClientSnapshotRow is inflated on
                    // every call; the null check that follows only covers a failed inflate.
                    view = null;

                    if (view == null || !(view is LinearLayout))
                    {
                        view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientSnapshotRow, null);
                    }
                    
                    if (view == null)
                    {
                        return null;
                    }


                    TextView txtTitle = view.FindViewById<TextView>(Resource.Id.txtClientSnapshotTitle);
                    TextView txtSubTitle = view.FindViewById<TextView>(Resource.Id.txtClientSnapshotSubTitle);
                    ImageView imgvSource = view.FindViewById<ImageView>(Resource.Id.ImageClientSnapshotSource);
                    TextView txtVerificationStatus = view.FindViewById<TextView>(Resource.Id.txtClientSnapshotVerification);

                    // If the layout lacks any of the four child views, the inflated row is
                    // returned unfilled.
                    if(txtTitle != null && txtSubTitle != null && imgvSource != null && txtVerificationStatus != null)
                    {
                        // CameraID -1 marks a placeholder row. It shows the no-items text and
                        // hides both the source icon and the trigger badge.
                        if (SnapshotsDataListeners[position].snapshotItem.CameraID == -1)
                        {
                            // no camera data
                            txtTitle.Text = Language.text_no_items;
                            txtSubTitle.Text = "";

                            imgvSource.Visibility = ViewStates.Gone;
                            txtVerificationStatus.Visibility = ViewStates.Gone;

                            return view;
                        }

                        // The snapshot time is passed with convertedDeviceTimeZone to
                        // Converter.ConvertTimeToUTC, and the result is then shifted with
                        // ToLocalTime before it is shown as the subtitle.
                        DateTime date_local_time = Converter.ConvertTimeToUTC(SnapshotsDataListeners[position].snapshotItem.SnapshotTime, convertedDeviceTimeZone);
                        date_local_time = date_local_time.ToLocalTime();

                        // An empty or null camera name falls back to the localised camera label
                        // plus the ID from GetCamera.
                        if (!string.IsNullOrEmpty(SnapshotsDataListeners[position].snapshotItem.CameraName))
                        {
                            txtTitle.Text = SnapshotsDataListeners[position].snapshotItem.CameraName;
                        }
                        else
                        {
                            txtTitle.Text = GetCamera(SnapshotsDataListeners[position].snapshotItem.CameraID);
                        }
                        

                        txtSubTitle.Text = date_local_time.ToString();

                        imgvSource.Visibility = ViewStates.Visible;
                        // Global snapshots get the settings icon, requested snapshots get the
                        // icons below, and any other source hides the icon.
                        if (SnapshotsDataListeners[position].snapshotItem.Source == SnapshotSourceEnum.METRIC_Global)
                        {
                            imgvSource.SetImageResource(Resource.Drawable.setting);
                        }
                        else if(SnapshotsDataListeners[position].snapshotItem.Source == SnapshotSourceEnum.METRIC_Request)
                        {
                            // For requested snapshots, the paid flag picks the icon and a video
                            // flag replaces it. Unpaid gives request, or Video_PlayRED for a
                            // video. Paid gives music, or Video_Play for a video. A null video
                            // flag counts as false.
                            bool isvideo = SnapshotsDataListeners[position].snapshotItem.SnapshotVideo.GetValueOrDefault(false);
                            if (!SnapshotsDataListeners[position].snapshotItem.SnapshotPaid)
                            {
                                imgvSource.SetImageResource(Resource.Drawable.request);
                                if (isvideo == true)
                                {
                                    imgvSource.SetImageResource(Resource.Drawable.Video_PlayRED);
                                }
                            }
                            else
                            {
                                imgvSource.SetImageResource(Resource.Drawable.music);
                                if (isvideo == true)
                                {
                                    imgvSource.SetImageResource(Resource.Drawable.Video_Play);
                                }
                            }
                                
                        }
                        else
                        {
                            imgvSource.Visibility = ViewStates.Gone; 
                        }
                        
                        

                        // Any known trigger type shows a badge whose letter and background come
                        // from the two mapping methods below; Unknown hides it.
                        if(SnapshotsDataListeners[position].snapshotItem.TriggerType != TriggerTypes.Unknown)
                        {
                            txtVerificationStatus.Visibility = ViewStates.Visible;
                            txtVerificationStatus.Text = GetTriggerTextType(SnapshotsDataListeners[position].snapshotItem.TriggerType);
                            txtVerificationStatus.SetBackgroundResource(GetTriggerBackgroundType(SnapshotsDataListeners[position].snapshotItem.TriggerType));
                        }
                        else
                        {
                            txtVerificationStatus.Visibility = ViewStates.Gone;
                        }
                    }
                }
                return view;
            }
            catch (Exception)
            {
                // On any failure the row still gets a view: the recycled one if present, otherwise
                // a freshly inflated ClientSnapshotRow with nothing filled in.
                View view = convertView;
                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientSnapshotRow, null);
                }
                return view;
            }
        }

        /// <summary>
        /// Maps a trigger type to its one-letter badge text. TourGuard and SnapShot both give "T",
        /// and any unlisted type gets "A", the same as Continuation.
        /// </summary>
        private string GetTriggerTextType(TriggerTypes triggerType)
        {
            switch (triggerType)
            {
                case TriggerTypes.Continuation: return "A";

                case TriggerTypes.GeneralInquiry: return "W";

                case TriggerTypes.InfoOnDemand: return "I";
                case TriggerTypes.TourGuard: return "T";

                case TriggerTypes.StorageVideo: return "S";
                case TriggerTypes.SnapShot: return "T";
                default: return "A";
            }
        }

        /// <summary>
        /// Maps a trigger type to its badge background drawable. Several types share a drawable,
        /// and unlisted types fall back to ActiveBlue.
        /// </summary>
        private int GetTriggerBackgroundType(TriggerTypes triggerType)
        {
            switch (triggerType)
            {
                case TriggerTypes.Continuation: return Resource.Drawable.ActiveBlue;

                case TriggerTypes.GeneralInquiry: return Resource.Drawable.WelfareOrange;

                case TriggerTypes.TourGuard: return Resource.Drawable.toorGuardiRed;
                case TriggerTypes.InfoOnDemand: return Resource.Drawable.IpRed;

                case TriggerTypes.StorageVideo: return Resource.Drawable.IpRed;
                case TriggerTypes.SnapShot: return Resource.Drawable.WelfareOrange;

                default: return Resource.Drawable.ActiveBlue; 
            }
        }

        /// <summary>
        /// For example, camera ID 7 gives the localised camera text followed by a space and 7.
        /// </summary>
        private string GetCamera(int cameraID)
        {
            return Language.text_camera + " " + cameraID;
        }

        /// <summary>
        /// Formats only the hour and minute on a 24-hour clock, for example 09:30.
        /// </summary>
        private  string GetTime(DateTime dateTime)
        {
            return dateTime.ToString("HH:mm");
        }
        
        /// <summary>
        /// Formats two-digit day then two-digit month, separated by a slash, with no year.
        /// </summary>
        private string GetDate(DateTime dateTime)
        {
            return dateTime.ToString("dd/MM");
        }
    }
}
