using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using NotificationChannel = NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Lists alert channels for one alert level passed as the "notificationLevel" extra.
    /// </summary>
    [Activity(Label = "My Activity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NotificationsByLevel : Activity
    {
        protected ProgressDialog progressDialog;
        protected ClientNotificationChannelsAdapter IClientNotificationChannelsAdapter;
        private ListView ListViewNotificationChannels;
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

            // A missing extra becomes an empty string so the title and forwarded extra are never
            // null.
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

        private void NotificationChannelAddClick(object sender, EventArgs e)
        {
            this.EditNotificationChannel = null;
            this.NotificationChannelEdit();
        }

        private void NotificationChannelEdit()
        {
            Intent intent = new Intent(this, typeof(ClientNotificationChannelSettingsActivity));
            // Opens the settings screen for a new channel, or for an existing one unless its Type
            // is 32, which is never edited here.
            if (this.EditNotificationChannel == null || this.EditNotificationChannel.Type != 32)
            {
                if (intent != null)
                {
                    intent.PutExtra("notificationType", this.notificationType);
                    this.StartActivityForResult(intent, NOTIFICATION_CHANNELS_ACTIVITY_ID);
                }
            }
        }
    }
}
