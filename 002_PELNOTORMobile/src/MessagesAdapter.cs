/*
 * Renders each system notification message as a row with a one-letter type badge, a type caption,
 * the converted message time and the message text. GetView fills a recycled or newly inflated
 * notification_messages_row. The static helpers map the message type to a badge letter, and that
 * letter to a coloured badge drawable. Rows whose time matches an entry in
 * ServerEventsDataListeners.Instance.NewAlarmMessagesList get a highlighted background.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Media;
using Android.Views;
using Android.Widget;
using PELNOTOR.Common.BLL;
using PELNOTOR.Common.BLL.Helpers;
using NordaRex.Infrastructure.NotificationMessages.DAL;

namespace PELNOTOR.Mobile
{
    public class MessagesAdapter : BaseAdapter
    {
        private Activity _activity;
        public List<SystemMessage> ListOfMessages;
        public string convertedDeviceTimeZone = string.Empty;

        public MessagesAdapter(Activity activity, List<SystemMessage> listOfMessages, string convertedDeviceTimeZone)
        {
            _activity = activity;
            ListOfMessages = listOfMessages;
            this.convertedDeviceTimeZone = convertedDeviceTimeZone;
        }

        /// <summary>
        /// Items are never exposed as objects; rows read ListOfMessages directly.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            if (ListOfMessages == null || ListOfMessages.Count <= position)
                return 0;

            return position;
        }

        /// <summary>
        /// Reuses convertView only when it is a LinearLayout; anything else, including null, is
        /// replaced by a freshly inflated row.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Any exception while filling the row yields convertView if one was given, else a
            // newly inflated row.
            try
            {
                View view = convertView;
                if (ListOfMessages == null || ListOfMessages.Count <= position)
                    return null;

                if (!(view is LinearLayout))
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.notification_messages_row, null);

                if (view == null)
                    return null;

                var dateTextView = view.FindViewById<TextView>(Resource.Id.notification_messages_row_date);
                var descriptionTextView = view.FindViewById<TextView>(Resource.Id.notification_messages_row_message);
                var actionApprobationBackground = view.FindViewById<TextView>(Resource.Id.notification_messages_row_approbation_badge);
                var timeTextView = view.FindViewById<TextView>(Resource.Id.notification_messages_row_time);

                // The badge and the background are set only when the date, message and time views
                // are all found.
                if (dateTextView != null && descriptionTextView != null && timeTextView != null)
                {
                        // Converter.ConvertTimeToUTC interprets the stored time in
                        // convertedDeviceTimeZone, and ToLocalTime then shifts it to the phone's
                        // local zone for display.
                        DateTime messageTimeWithOffset = Converter.ConvertTimeToUTC(ListOfMessages[position].MessageTime, convertedDeviceTimeZone).ToLocalTime();

                        actionApprobationBackground.Visibility = ViewStates.Visible;
                        actionApprobationBackground.Text = GetMessageTypeBadgeText(ListOfMessages[position].Type);
                        // The drawable is chosen from the badge letter, e.g. Neg gives "N", which
                        // gives the red badge.
                        actionApprobationBackground.SetBackgroundResource(GetMessageTypeBackground(GetMessageTypeBadgeText(ListOfMessages[position].Type)));

                        // The caption is the enum name plus a suffix, e.g. "Dealer Message Type".
                        dateTextView.Text = ListOfMessages[position].Type + " Message Type";
                        timeTextView.Text = messageTimeWithOffset.ToString();
                        descriptionTextView.Text = ListOfMessages[position].Message;

                    // A message counts as new when its MessageTime equals the SetTime of an entry
                    // in NewAlarmMessagesList. Both branches set a colour, so a recycled row never
                    // keeps an earlier highlight.
                    if (ServerEventsDataListeners.Instance.NewAlarmMessagesList != null && ServerEventsDataListeners.Instance.NewAlarmMessagesList.FirstOrDefault(n => n.SetTime == ListOfMessages[position].MessageTime) != null)
                        view.SetBackgroundColor(new Color(239, 228, 176, 200));
                    else
                        view.SetBackgroundColor(new Color(255, 255, 255, 32));
                }

                return view;
            }
            catch (Exception) { return convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.notification_messages_row, null); }
        }

        public override int Count
        {
            get { return ListOfMessages.Count; }
        }

        /// <summary>
        /// Dealer, Neg and Private map to "D", "N" and "P"; any other value also gives "D".
        /// </summary>
        public static string GetMessageTypeBadgeText(ClientNotificationTypeEnum messageType)
        {
            if (messageType == ClientNotificationTypeEnum.Dealer)
                return "D";
            else if (messageType == ClientNotificationTypeEnum.Neg)
                return "N";
            else if (messageType == ClientNotificationTypeEnum.Private)
                return "P";

            return "D";
        }

        /// <summary>
        /// "P" gives yellow and "N" gives red; "D" and any other string give blue.
        /// </summary>
        public static int GetMessageTypeBackground(string alarmLevelTypeEnum)
        {
            switch (alarmLevelTypeEnum)
            {
                case "P":
                    return Resource.Drawable.rounded_yellow_badge_xml;

                case "N":
                    return Resource.Drawable.rounded_red_badge_xml;

                case "D":
                    return Resource.Drawable.rounded_blue_badge_xml;

                default:
                    return Resource.Drawable.rounded_blue_badge_xml;
            }
        }
    }
}
