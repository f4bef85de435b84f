/*
 * Builds the dropdown of channel types the current device may use, from a bitmask kept in client
 * preferences for the device. NotificationChannelItem pairs a translated label with its
 * ChannelTypesEnum value. The item list is static, and each new adapter clears and refills it, so
 * every instance shows the latest mask. GetItem and GetNotificationChannelIdx convert between list
 * positions and channel types.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Views;
using NordaRex.Common.Administration.BLL;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// One dropdown entry: the label shown and the channel type it stands for.
    /// </summary>
    public class NotificationChannelItem
    {
        public String ChannelName;
        public ChannelTypesEnum ChannelType;

        public NotificationChannelItem(String channelName, ChannelTypesEnum channelType)
        {
            ChannelName = channelName;
            ChannelType = channelType;
        }
    }

    public class NotificationChannelAdapter : BaseAdapter
    {
        private Activity _activity;

        /// <summary>
        /// Static and shared by every instance; constructing any adapter replaces the items the
        /// others show.
        /// </summary>
        public static List<NotificationChannelItem> NotificationChannels = new List<NotificationChannelItem>();

        public NotificationChannelAdapter(Activity activity)
        {
            _activity = activity;

            NotificationChannels.Clear();

            // The mask is read for the device's IMEI. Items are added in the fixed order push,
            // email, SMS, each only when all of its bits are set; with only the email and SMS bits
            // set, email is at position 0 and SMS at 1.
            int lChannelTypesMask = ClientPreferences.GetChannelTypesMask(_activity.ApplicationContext, PELNOTOR.Common.BLL.CommonAdministrationClient.IMEI);

            // Here is where it is determined if you have Push, Email or SMS

            if ((lChannelTypesMask & (Int32)ChannelTypesEnum.ePushMessage) == (Int32)ChannelTypesEnum.ePushMessage)
            {
                NotificationChannels.Add(new NotificationChannelItem(Translations.Language.text_push_notification, ChannelTypesEnum.ePushMessage));
            }

            if ((lChannelTypesMask & (Int32)ChannelTypesEnum.eEmail) == (Int32)ChannelTypesEnum.eEmail)
            {
                NotificationChannels.Add(new NotificationChannelItem(Translations.Language.text_email_notification, ChannelTypesEnum.eEmail));
            }
            if ((lChannelTypesMask & (Int32)ChannelTypesEnum.eSMSMessage) == (Int32)ChannelTypesEnum.eSMSMessage)
            {
                NotificationChannels.Add(new NotificationChannelItem(Translations.Language.text_sms_notification, ChannelTypesEnum.eSMSMessage));
            }
        }

        #region Adapter

        public override int Count
        {
            get
            {
                return NotificationChannels.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the channel type number wrapped in a one-element Java array.
            Java.Lang.Object lReturn = new Java.Lang.Object[] { ((int)NotificationChannels[position].ChannelType) };
            return lReturn;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Returns null for an empty list or a position at or past the end.
        /// </summary>
        public NotificationChannelItem GetNotificationChannelItem(int position)
        {
            if (NotificationChannels == null || NotificationChannels.Count == 0 || position >= NotificationChannels.Count)
            {
                return null;
            }
            return NotificationChannels[position];
        }

        /// <summary>
        /// Returns the position of the first item whose type equals the channel's type. An empty
        /// list, a null channel or no match all give 0, so the first entry is selected; with items
        /// email and SMS, an SMS channel gives 1 and a push channel gives 0.
        /// </summary>
        public int GetNotificationChannelIdx(NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel)
        {
            if (NotificationChannels == null || NotificationChannels.Count == 0 || notificationChannel == null)
            {
                return 0;
            }

            for (int lCount = 0; lCount < NotificationChannels.Count; lCount++)
            {
                if ((int)NotificationChannels[lCount].ChannelType == notificationChannel.Type)
                {
                    return lCount;
                }
            }
            return 0;
        }

        /// <summary>
        /// Positions past the end produce no view; any exception while binding returns the recycled
        /// or a freshly inflated row without its label set.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                if (position >= NotificationChannels.Count)
                {
                    return null;
                }

                View view = convertView;

                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientNotificationChannelsDropdownItem, null);
                }

                if (view == null)
                {
                    return null;
                }

                TextView lTextView = view.FindViewById<TextView>(Resource.Id.textViewNotificationChannelItem);

                if (lTextView != null)
                {
                    lTextView.Text = NotificationChannels[position].ChannelName;
                }

                return view;
            }
            catch (Exception)
            {
                View lView = convertView;

                if (lView == null)
                {
                    lView = _activity.LayoutInflater.Inflate(Resource.Layout.ClientNotificationChannelsDropdownItem, null);
                }

                return lView;
            }
        }
        #endregion
    }
}
