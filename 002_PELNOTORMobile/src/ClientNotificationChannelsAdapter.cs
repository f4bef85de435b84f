/*
 * Supplies the rows of the notification channels list: each row shows the channel's description
 * (or its address when the description is empty), a type label, its alarm levels and a delete
 * icon. The list and the last fetch state are taken at construction, and the activity replaces the
 * whole adapter when data changes. Delete taps call back into ClientNotificationChannelsActivity
 * with the row position kept in the icon's tag, so the host activity must be of that type.
 */
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Views;
using System;
using System.Collections.Generic;
using PELNOTOR.Common.BLL;
using NordaRex.Common.Administration.BLL;
using System.Linq;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using NotificationChannel = NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel;

namespace PELNOTOR.Mobile
{
    public class ClientNotificationChannelsAdapter : BaseAdapter
    {
        /// <summary>
        /// Used to inflate rows and as the target of delete taps.
        /// </summary>
        private Activity _activity;

        /// <summary>
        /// Only OK enables the row delete icons.
        /// </summary>
        protected ResponseStateEnum LastResponseState;
        protected List<NotificationChannel> NotificationChannelsList;

        public ClientNotificationChannelsAdapter(Activity activity, List<NotificationChannel> notificationChannelsList, ResponseStateEnum lastResponseState)
        {
            this._activity = activity;
            // Without user settings the app is sent back to login and the list stays null, so
            // Count is 0 and no rows are drawn.
            if (NordarexCache.UserSettings == null)
            {
                //Force Out of Application
                NewLoginActivity.ApplicationRelogin(activity, "ClientNotificationChannelsAdapter: " + Translations.Language.error_getting_user_settings, "");
                return;
            }
            this.NotificationChannelsList = notificationChannelsList;
            this.LastResponseState = lastResponseState;
        }

        /// <summary>
        /// Returns null for a null or empty list or a position at or past the end.
        /// </summary>
        public NotificationChannel GetNotificationChannel(int position)
        {
            if (NotificationChannelsList == null || NotificationChannelsList.Count == 0 || position >= this.NotificationChannelsList.Count)
            {
                return null;
            }
            return NotificationChannelsList[position];
        }

        #region Adapter

        public override int Count
        {
            get
            {
                if (this.NotificationChannelsList != null)
                {
                    return this.NotificationChannelsList.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns no item; the activity reads channels through GetNotificationChannel instead.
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
                // Positions outside the list produce no row.
                if (NotificationChannelsList == null || NotificationChannelsList.Count == 0 || position >= this.NotificationChannelsList.Count)
                {
                    return null;
                }

                View view = convertView;

                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientNotificationChannelsItem, null);
                }

                if (view == null)
                {
                    return null;
                }

                TextView textViewName = view.FindViewById<TextView>(Resource.Id.textViewNotificationChannelItem);
                TextView textViewType = view.FindViewById<TextView>(Resource.Id.textViewNChType);
                ImageView imageViewDelete = view.FindViewById<ImageView>(Resource.Id.imageViewDeleteNotificationChannel);

                if (textViewName != null && textViewType != null && imageViewDelete != null)
                {
                    // A channel described as "Office" shows "Office"; one with an empty
                    // description shows its address.
                    textViewName.Text = !String.IsNullOrEmpty(NotificationChannelsList[position].Description)
                                         ? NotificationChannelsList[position].Description
                                         : NotificationChannelsList[position].Address;
                    // The stored integer type is read as NotificationTypeEnum; a value with no
                    // case gives an empty label.
                    textViewType.Text = GetNotificationChanelDesc((NotificationTypeEnum)this.NotificationChannelsList[position].Type);

                    imageViewDelete.Enabled = this.LastResponseState == ResponseStateEnum.OK;
                    // The position is rewritten on every bind and read from the tag at click time,
                    // so a recycled row deletes the channel it currently shows.
                    imageViewDelete.Tag = position;

                    if (this.LastResponseState == ResponseStateEnum.OK)
                    {
                        // The click handler is attached only when the row is first inflated, so
                        // recycling never stacks duplicate handlers.
                        if (convertView == null)
                        {
                            imageViewDelete.Click += delegate (object sender, EventArgs e)
                            {
                                ((ClientNotificationChannelsActivity)_activity).ImageViewNotificationChannelDeleteClick(_activity, (int)((View)sender).Tag);
                            };
                        }
                    }
                }

                // Entries are joined with ", ", so levels A and B show as "A, B"; a null
                // collection clears the text.
                TextView textViewAlarmLevels = view.FindViewById<TextView>(Resource.Id.textViewNotificationChannelAlarmLevels);
                if (NotificationChannelsList[position].AlarmLevelTypes != null)
                {
                    textViewAlarmLevels.Text = String.Join(", ", NotificationChannelsList[position].AlarmLevelTypes);
                }
                else 
                {
                    textViewAlarmLevels.Text = String.Empty;
                }

                return view;
            }
            catch (Exception)
            {
                // Any exception while binding returns the recycled or a freshly inflated row
                // instead of failing the list.
                View view = convertView;

                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientNotificationChannelsItem, null);
                }
                return view;
            }
        }

        /// <summary>
        /// Maps a channel type to its row label: three types use translated text, three use fixed
        /// English text.
        /// </summary>
        private string GetNotificationChanelDesc(NotificationTypeEnum notificationType)
        {
            switch (notificationType)
            {
                case NotificationTypeEnum.eEmail:
                    return Translations.Language.text_email_notification;

                case NotificationTypeEnum.eMS_Email:
                    return "Mail to SMS Notification";

                case NotificationTypeEnum.ePushMessage:
                    return Translations.Language.text_push_notification;

                case NotificationTypeEnum.eClipFromDevice:
                    return "Clip from Device Notification";

                case NotificationTypeEnum.eSMSFromDevice:
                    return "SMS from Device Notification";

                case NotificationTypeEnum.eSMSMessage:
                    return Translations.Language.text_sms_notification;

                default:
                    return string.Empty;
            }
        }
        #endregion
    }
}
