/*
 * Feeds an Android list with alarm events grouped under day headers, from a flat list of rows that
 * the caller builds and hands in. GetView binds each row to one of three layouts, chosen by the
 * row's item type, and reuses recycled views where their marker matches. GetItem packs an event
 * and its snapshot details into two separator-joined strings for code that reads the selected row.
 * The static helpers map level codes to badge letters, badge backgrounds and notification text.
 * GetMediaPlayerNewEventSoundID reads a list of newly arrived messages to choose a sound resource
 * and a notification title.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Views;
using Android.Widget;
using HomeAutomation.DB;
using PELNOTOR.Common.BLL;
using PELNOTOR.Common.BLL.Helpers;
using PELNOTOR.Mobile.Translations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// One row of the list: a day header with its title and record count, an alarm event, or a
    /// placeholder saying there are no events today.
    /// </summary>
    public class EventsAdapterItems
    {
        /// <summary>
        /// Decides which of the other properties GetView and GetItem read for this row.
        /// </summary>
        public AdapterItemType ItemType { get; set; }
        //item
        public string HeaderText { get; set; }

        //header
        public int ItemsCount { get; set; }

        /// <summary>
        /// Read only for rows of type Item; GetView dereferences it without a null check, so an
        /// Item row with no alarmItem ends in the catch fallback.
        /// </summary>
        public AlarmItem alarmItem { get; set; }
    }

    public class ClientAlarmsAdapter : BaseAdapter
    {
        /// <summary>
        /// Joins the fields in the strings built by GetItem; readers must split on this exact
        /// three-character sequence.
        /// </summary>
        private const string cSep = "#;#";
        private Activity _activity;
        /// <summary>
        /// The adapter's backing list, kept by reference, so changes the caller makes show after
        /// the adapter is notified; Count reads it without a null check.
        /// </summary>
        public List<EventsAdapterItems> ServerEventsListener;
        /// <summary>
        /// Time zone string handed to Converter.ConvertTimeToUTC when event times are shown.
        /// </summary>
        public string convertedDeviceTimeZone = string.Empty;
        public ClientAlarmsAdapter(Activity activity, List<EventsAdapterItems> serverEventsListener, string convertedDeviceTimeZone)
        {
            _activity = activity;
            ServerEventsListener = serverEventsListener;
            this.convertedDeviceTimeZone = convertedDeviceTimeZone;
        }

        public override int Count
        {
            // Counts headers and placeholders too, so positions index straight into
            // ServerEventsListener.
            get { return ServerEventsListener.Count; }
        }

        /// <summary>
        /// Returns a pair of strings for the row: the event fields and the snapshot fields, or null
        /// when the position is out of range or reading the row throws.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            try
            {
                if (ServerEventsListener == null || ServerEventsListener.Count <= position)
                {
                    return null;
                }
                StringBuilder sb = new StringBuilder();
                StringBuilder sbSnap = new StringBuilder();
                // Header and placeholder rows skip this block, so both strings come back empty.
                if (ServerEventsListener[position].ItemType == AdapterItemType.Item && ServerEventsListener[position].alarmItem.AlarmMessage != null)
                {
                    AlarmMessage alarmMessage = ServerEventsListener[position].alarmItem.AlarmMessage;
                    // Example: message "Door open" at level Alarm gives "Door
                    // open#;#<SetTime>#;#<Code>#;#Alarm", with the time in invariant format.
                    sb.Append(alarmMessage.Message);
                    sb.Append(cSep);
                    sb.Append(alarmMessage.SetTime.ToString(DateTimeFormatInfo.InvariantInfo));
                    sb.Append(cSep);
                    sb.Append(alarmMessage.Code);
                    sb.Append(cSep);
                    sb.Append(alarmMessage.LevelTypeCode);

                    // Video snapshots take precedence: only the first entry is used, giving nine
                    // fields, including two empty ones after the camera ID, the constants 1 and 0,
                    // an empty field, "True" and the trigger time.
                    if (alarmMessage.SnapshotVideos != null && alarmMessage.SnapshotVideos.Length != 0)
                    {
                        sbSnap.Append(alarmMessage.SnapshotVideos[0].SnapshotCameraID.ToString());
                        sbSnap.Append(cSep);
                        sbSnap.Append("");
                        sbSnap.Append(cSep);
                        sbSnap.Append("");
                        sbSnap.Append(cSep);
                        sbSnap.Append(alarmMessage.SnapshotVideos[0].SnapshotTime.ToString(DateTimeFormatInfo.InvariantInfo));
                        sbSnap.Append(cSep);
                        sbSnap.Append(1.ToString());
                        sbSnap.Append(cSep);
                        sbSnap.Append(0.ToString());
                        sbSnap.Append(cSep);
                        sbSnap.Append("");
                        sbSnap.Append(cSep);
                        sbSnap.Append(true);
                        sbSnap.Append(cSep);
                        sbSnap.Append(alarmMessage.SnapshotVideos[0].TriggerTime.ToString(DateTimeFormatInfo.InvariantInfo));
                    }
                    else if (alarmMessage.SnapshotTime.HasValue)
                    {
                        // Without video, a snapshot time and camera ID give the shorter six-field
                        // form; a snapshot time with no camera ID leaves the snapshot string
                        // empty.
                        if (alarmMessage.SnapshotCameraID.HasValue)
                        {
                            sbSnap.Append(alarmMessage.SnapshotCameraID.Value.ToString());
                            sbSnap.Append(cSep);
                            sbSnap.Append("");
                            sbSnap.Append(cSep);
                            sbSnap.Append("");
                            sbSnap.Append(cSep);
                            sbSnap.Append(alarmMessage.SnapshotTime.Value.ToString(DateTimeFormatInfo.InvariantInfo));
                            sbSnap.Append(cSep);
                            sbSnap.Append(1.ToString());
                            sbSnap.Append(cSep);
                            sbSnap.Append(0.ToString());
                        }
                    }
                }

                return new Java.Lang.Object[]{sb.ToString(), sbSnap.ToString()};
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The ID is the row position itself, or 0 when the list is null or the position is past
        /// its end.
        /// </summary>
        public override long GetItemId(int position)
        {
            if (ServerEventsListener == null || ServerEventsListener.Count <= position)
            {
                return 0;
            }
            return position;
        }

        /// <summary>
        /// Picks the layout by ItemType and reuses convertView only if it has the matching kind, so
        /// rows of different types never share a bound view.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                View view = convertView;
                if (ServerEventsListener[position].ItemType == AdapterItemType.Header)
                {
                    // Id 1 marks a view inflated here as a header, so a recycled placeholder (Id
                    // 2) or an event row is not reused for a header.
                    if (view == null || !(view is RelativeLayout) || view.Id != 1)
                    {
                        view = _activity.LayoutInflater.Inflate(Resource.Layout.header_day_list_item, null);
                        // Setting the marker right after inflating lets the next recycle pass
                        // recognise this view.
                        view.Id = 1;
                    }
                    view.FindViewById<TextView>(Resource.Id.tvDayTitle).Text = ServerEventsListener[position].HeaderText;
                    view.FindViewById<TextView>(Resource.Id.tvNumberOfRecords).Text = ServerEventsListener[position].ItemsCount.ToString();
                    return view;
                }
                if (ServerEventsListener[position].ItemType == AdapterItemType.NoEventsOrSnapshotsToday)
                {
                    // Id 2 marks placeholder views, in the same way as Id 1 marks headers.
                    if (view == null || !(view is RelativeLayout) || view.Id != 2)
                    {
                        view = _activity.LayoutInflater.Inflate(Resource.Layout.no_events_today_item, null);
                        view.Id = 2;
                    }
                    view.FindViewById<TextView>(Resource.Id.tvDayTitle).Text = Language.text_no_events_today;
                    return view;
                }
                if (ServerEventsListener == null || ServerEventsListener.Count <= position)
                {
                    return null;
                }
                // Event rows are recognised only by being a LinearLayout, so recycled header and
                // placeholder views are always replaced here.
                if (view == null || !(view is LinearLayout))
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.EventItem_Layout, null);
                }

                if (view == null)
                {
                    return null;
                }
                TextView tvEventTxt = view.FindViewById<TextView>(Resource.Id.EventTextType);
                TextView tvMess = view.FindViewById<TextView>(Resource.Id.tvMessage);
                TextView tvEventTime = view.FindViewById<TextView>(Resource.Id.tvTime);
                ImageView ImageSnapshot = view.FindViewById<ImageView>(Resource.Id.IVSnapshot);
                TextView tvMultipleSnapshot = view.FindViewById<TextView>(Resource.Id.tvSnapCount);

                // If the layout lacks any of the expected child views, it is returned without
                // being bound.
                if (tvEventTxt == null || tvMess == null || tvEventTime == null || tvMultipleSnapshot == null || ImageSnapshot == null)
                {
                    return view;
                }
                // An Item row with no message shows the no-items text and hides the badge and
                // snapshot views, so a recycled row keeps none of its old content.
                if (ServerEventsListener[position].alarmItem.AlarmMessage == null)
                {
                    tvEventTxt.Visibility = ViewStates.Gone;
                    tvMess.Text = Language.text_no_items;
                    tvEventTime.Text = "";
                    ImageSnapshot.Visibility = ViewStates.Gone;
                    tvMultipleSnapshot.Visibility = ViewStates.Gone;
                    return view;
                }

                else if (ServerEventsListener[position].alarmItem.AlarmMessage != null)
                {
                    // SetTime is passed with the stored zone string to Converter.ConvertTimeToUTC,
                    // and the result is shown in the device's local time using the default format.
                    DateTime eventDate = Converter.ConvertTimeToUTC(ServerEventsListener[position].alarmItem.AlarmMessage.SetTime, convertedDeviceTimeZone).ToLocalTime();// Converts to the device UTC time
                    tvEventTxt.Visibility = ViewStates.Visible;
                    // The badge letter and its background both come from LevelTypeCode, so Test
                    // and Trouble share the letter T but differ in colour.
                    tvEventTxt.Text = GetEventTextType(ServerEventsListener[position].alarmItem.AlarmMessage.LevelTypeCode);
                    tvEventTxt.SetBackgroundResource(GetEventBackgroundType(ServerEventsListener[position].alarmItem.AlarmMessage.LevelTypeCode));
                    tvMess.Text = ServerEventsListener[position].alarmItem.AlarmMessage.Message;
                    tvEventTime.Text = eventDate.ToString();

                    if (ServerEventsListener[position].alarmItem.AlarmMessage.SnapshotTime != null && ServerEventsListener[position].alarmItem.AlarmMessage.SnapshotTime.HasValue)
                    {
                        ImageSnapshot.Visibility = ViewStates.Visible;
                        tvMultipleSnapshot.Visibility = ViewStates.Visible;
                        // Starts from the single-snapshot icon and switches to the video icon when
                        // any snapshot video exists.
                        ImageSnapshot.SetImageResource(Resource.Drawable.snapshot_single);
                        if (ServerEventsListener[position].alarmItem.AlarmMessage.SnapshotVideos != null && ServerEventsListener[position].alarmItem.AlarmMessage.SnapshotVideos.Length != 0)
                        {
                            ImageSnapshot.SetImageResource(Resource.Drawable.snapshot_video);
                        }
                        // A SnapshotCount of 3 gives the text "(3)".
                        tvMultipleSnapshot.Text = "(" + ServerEventsListener[position].alarmItem.SnapshotCount + ")";
                        if (ServerEventsListener[position].alarmItem.SnapshotCount > 1)
                        {
                            tvMultipleSnapshot.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            tvMultipleSnapshot.Visibility = ViewStates.Gone;
                        }
                    }
                    else
                    {
                        ImageSnapshot.Visibility = ViewStates.Gone;
                        tvMultipleSnapshot.Visibility = ViewStates.Gone;
                    }
                    //If this message has just arrived mark it yellow, else leave it transparent
                    if (ServerEventsDataListeners.Instance.NewAlarmMessagesList != null && ServerEventsDataListeners.Instance.NewAlarmMessagesList.FirstOrDefault(n => n.SetTime == ServerEventsListener[position].alarmItem.AlarmMessage.SetTime) != null)
                    {
                        // A row is highlighted when any new message in the shared
                        // ServerEventsDataListeners list has the same SetTime; no other field is
                        // compared. The alpha is 200 here against 32 for the other branch.
                        view.SetBackgroundColor(new Color(239, 228, 176, 200));//yellow
                    }
                    else
                    {
                        view.SetBackgroundColor(new Color(255, 255, 255, 32));//transparent
                    }
                }
                return view;
            }
            catch (Exception ex)
            {
                // On any failure, returns the recycled view, or a freshly inflated event layout,
                // so the list still gets a row; a recycled view may still show the content of the
                // row it was last bound to.
                View view = convertView;
                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.EventItem_Layout, null);
                }
                return view;
            }
        }

        /// <summary>
        /// Maps a level code to the one-letter badge text; unknown codes use their first character,
        /// so a null or empty code throws here.
        /// </summary>
        public static string GetEventTextType(string alarmLevelTypeEnum)
        {
            switch (alarmLevelTypeEnum)
            {
                case "Alarm":
                    return "A";
                case "Warning":
                    return "W";
                case "Test":
                    return "T";
                case "Info":
                    return "I";
                case "System":
                    return "S";
                case "Trouble":
                    return "T";
                default:
                    return alarmLevelTypeEnum[0].ToString();
            }
        }

        /// <summary>
        /// Info, System and any unrecognised code, including null, get the blue circle.
        /// </summary>
        public static int GetEventBackgroundType(string alarmLevelTypeEnum)
        {
            switch (alarmLevelTypeEnum)
            {
                case "Alarm":
                    return Resource.Drawable.redmarked_circle_thick;
                case "Warning":
                case "Trouble":
                    return Resource.Drawable.yellowmarked_circle;
                case "Test":
                    return Resource.Drawable.orangemarked_circle;
                case "Info":
                case "System":
                default:
                    return Resource.Drawable.bluemarked_circle;
            }
        }

        /// <summary>
        /// Every input comes back unchanged: the known codes map to equal literals and the default
        /// returns the code as given.
        /// </summary>
        public static string GetEventType(string levelTypeCode)
        {
            switch (levelTypeCode)
            {
                case "Alarm":
                    return "Alarm";
                case "Warning":
                    return "Warning";
                case "Test":
                    return "Test";
                case "Info":
                    return "Info";
                case "System":
                    return "System";
                case "Trouble":
                    return "Trouble";
                default:
                    return levelTypeCode;
            }
        }

        private string GetTime(DateTime dateTime)
        {
            return dateTime.ToString("HH:mm");
        }

        private string GetDate(DateTime dateTime)
        {
            return dateTime.ToString("dd/MM");
        }

        /// <summary>
        /// Returns -1 with an empty title when there is nothing new; otherwise it returns
        /// Resource.Raw.alarm whichever levels are present.
        /// </summary>
        public static int GetMediaPlayerNewEventSoundID(List<AlarmMessage> newAlarmMessagesList, out string notificationTitle)
        {
            notificationTitle = string.Empty;
            if (newAlarmMessagesList == null || newAlarmMessagesList.Count == 0)
            {
                return -1;
            }
            // More than one message gives the generic title; a single message gets
            // Language.text_new, a space and its level code.
            notificationTitle = Language.text_new_events;
            if (newAlarmMessagesList.Count == 1)
            {
                notificationTitle = Language.text_new + " " + GetEventType(newAlarmMessagesList[0].LevelTypeCode);
            }
            // A message with a null LevelTypeCode makes these Equals calls throw.
            if (newAlarmMessagesList.Count(a => a.LevelTypeCode.Equals("Alarm")) > 0)
            {
                return Resource.Raw.alarm;
            }
            if (newAlarmMessagesList.Count(a => a.LevelTypeCode.Equals("Trouble") || a.LevelTypeCode.Equals("Warning")) > 0)
            {
                return Resource.Raw.alarm;
            }
            if (newAlarmMessagesList.Count(a => a.LevelTypeCode.Equals("Test") || a.LevelTypeCode.Equals("Info")) > 0)
            {
                return Resource.Raw.alarm;
            }
            return Resource.Raw.alarm;
        }
    }
}
