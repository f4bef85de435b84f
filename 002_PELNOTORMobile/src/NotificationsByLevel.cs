/*
 * Screen that lists the notification channels for one alarm level, which arrives in the
 * notificationLevel extra. While resumed it listens on the shared AlarmSettingsListeners, asks for
 * all channels, and filters them by level when the answer comes. The add button opens the channel
 * settings screen. A channel saved there is sent to the server, and the list is then requested
 * again, which raises the same event and rebuilds the list.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Common.BLL;
using NotificationChannel = NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "My Activity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NotificationsByLevel : Activity
    {
        protected ProgressDialog progressDialog;
        protected ClientNotificationChannelsAdapter IClientNotificationChannelsAdapter;
        private ListView ListViewNotificationChannels;
        /// <summary>
        /// Channel handed to the settings screen; null means a new channel is being added.
        /// </summary>
        private NotificationChannel EditNotificationChannel;
        private const int NOTIFICATION_CHANNELS_ACTIVITY_ID = 0;
        private string notificationType;

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            base.Title = PELNOTOR.Mobile.Translations.Language.text_my_activity;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            this.SetContentView(Resource.Layout.NotificationChannels);

            // Defaults to an empty string, so the title and the level filter never see null.
            this.notificationType = this.Intent.GetStringExtra("notificationLevel") ?? "";

            ListViewNotificationChannels = this.FindViewById<ListView>(Resource.Id.ListViewNotificationChannels);

            TextView titleText = FindViewById<TextView>(Resource.Id.SectionTitle);
            if (titleText != null)
                titleText.Text = "Notification channels for " + notificationType + " messages";

            View v = FindViewById(Resource.Id.NotificationChannelsAdd);
            if (v != null)
            {
                v.Click += NotificationChannelAddClick;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The subscription lasts only from OnResume to OnPause, so a paused screen gets no
            // callbacks. The request is for all channels, and the level filtering is done locally.
            AlarmSettingsListeners.Instance.NotificationChannelsHandlerEvent += ProcessNotificationChannels;
            AlarmSettingsListeners.Instance.GetNotificationChannels("all", ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext));
        }

        protected override void OnPause()
        {
            base.OnPause();
            AlarmSettingsListeners.Instance.NotificationChannelsHandlerEvent -= ProcessNotificationChannels;
        }

        // Lists only the channels that carry this screen's level. Deleting is the channels screen's
        // (the adapter hands it to ClientNotificationChannelsActivity), so delete stays inactive here.
        private void ProcessNotificationChannels(bool updateForm, ResponseStateEnum responseState)
        {
            // The event may arrive off the UI thread, so the adapter is replaced on the UI thread;
            // channels with null AlarmLevelTypes are left out.
            RunOnUiThread(() =>
            {
                this.IClientNotificationChannelsAdapter = new ClientNotificationChannelsAdapter(this, AlarmSettingsListeners.Instance.NotificationChannelsList.Where(c => c.AlarmLevelTypes != null && c.AlarmLevelTypes.Contains(this.notificationType)).ToList(), ResponseStateEnum.None);
                ListViewNotificationChannels.Adapter = this.IClientNotificationChannelsAdapter;
                ListViewNotificationChannels.InvalidateViews();
            });
        }

        // A channel saved on the settings screen is sent to the server, then the list is read again.
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // The edited channel is read from the settings activity's static field, not from the
            // result intent.
            if (requestCode == NOTIFICATION_CHANNELS_ACTIVITY_ID && resultCode == Result.Ok && ClientNotificationChannelSettingsActivity.EditNotificationChannel != null)
            {
                NordarexNotifications lNordarexNotifications = new NordarexNotifications(ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext));
                // The refresh is chained to the add callback, so the list is read again only after
                // the server has answered.
                lNordarexNotifications.OnAddNotificationChannel += e => AlarmSettingsListeners.Instance.GetNotificationChannels("all", ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext));
                lNordarexNotifications.AddNotificationChannel(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), ClientNotificationChannelSettingsActivity.EditNotificationChannel);
            }
        }

        private void NotificationChannelAddClick(object sender, EventArgs e)
        {
            this.EditNotificationChannel = null;
            this.NotificationChannelEdit();
        }

        private void NotificationChannelEdit()
        {
            Intent intent = new Intent(this, typeof(ClientNotificationChannelSettingsActivity));
            // Channels of the push message type are not opened for editing. A null channel, which
            // means add, always opens the settings screen, with this screen's level passed in the
            // notificationType extra.
            if (this.EditNotificationChannel == null || this.EditNotificationChannel.Type != (int)ChannelTypesEnum.ePushMessage)
            {
                if (intent != null)
                {
                    ClientNotificationChannelSettingsActivity.EditNotificationChannel = this.EditNotificationChannel;
                    intent.PutExtra("notificationType", this.notificationType);
                    this.StartActivityForResult(intent, NOTIFICATION_CHANNELS_ACTIVITY_ID);
                }
            }
        }
    }
}
