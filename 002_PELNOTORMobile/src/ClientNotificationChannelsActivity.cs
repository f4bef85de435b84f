/*
 * Shows the notification channels for the selected controller in a list and lets the user add,
 * edit or delete them. The channel list lives in the shared AlarmSettingsListeners singleton, and
 * this activity builds a new ClientNotificationChannelsAdapter from it on resume and whenever a
 * fetch or edit callback arrives. Fetch results come through two singleton events that are
 * attached in OnResume and detached in OnPause, and each callback does its view work on the UI
 * thread. Adds and edits go to ClientNotificationChannelSettingsActivity through a static field
 * and come back through OnActivityResult, while deletes start from the row adapter calling into
 * this activity. A successful delete and any completed add both lead to a fresh fetch of the whole
 * list.
 */
using Android.App;
using System;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Linq;
using PELNOTOR.Common.BLL;
using NordaRex.Common.Administration.BLL;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using NotificationChannel = NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel;
using PELNOTOR.Mobile.FCM;
using Android.Support.V7.App;
using AlertDialog = Android.App.AlertDialog;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Notification Channels", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ClientNotificationChannelsActivity : AppCompatActivity
    {
        /// <summary>
        /// Request code passed to StartActivityForResult; OnActivityResult saves a channel only
        /// when the returned code equals it.
        /// </summary>
        private const int NOTIFICATION_CHANNELS_ACTIVITY_ID = 0;

        /// <summary>
        /// Replaced by a new adapter each time the data changes rather than updated in place; each
        /// instance carries the current list and response state, and the state decides whether row
        /// delete icons work.
        /// </summary>
        protected ClientNotificationChannelsAdapter IClientNotificationChannelsAdapter;
        private ListView ListViewNotificationChannels;

        /// <summary>
        /// One dialog instance is used for loading, saving and deleting; it is hidden on pause and
        /// by the callbacks.
        /// </summary>
        private CustomProgressDialog progressDialog = new CustomProgressDialog();

        /// <summary>
        /// Set true in OnActivityResult and cleared in OnResume and at the end of UpdateView;
        /// UpdateView only considers fetching while it is false.
        /// </summary>
        private Boolean OnResult;

        /// <summary>
        /// The channel picked in the list, or null when adding a new one; it is handed to the
        /// settings activity through that activity's static field.
        /// </summary>
        private NotificationChannel EditNotificationChannel;

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // The title comes from the translation table and replaces the fixed label of the
            // Activity attribute.
            Title = Translations.Language.text_notification_channels;
        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            //Custom Action Bar Items
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            this.SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.ClientNotificationChannelsLayout);

            TextView textViewControllerName = FindViewById<TextView>(Resource.Id.textViewTitle);
            if (textViewControllerName != null)
            {
                textViewControllerName.Text = String.Format("Notification channels for {0}", ClientControllerTabsActivity.SelectedControllerName);
            }

            // Built from whatever list is already cached, so previously fetched channels appear at
            // once; a null list gives zero rows.
            this.IClientNotificationChannelsAdapter = new ClientNotificationChannelsAdapter(this, AlarmSettingsListeners.Instance.NotificationChannelsList, AlarmSettingsListeners.Instance.LastNotificationChannelsResponseState);
            ListViewNotificationChannels = FindViewById<ListView>(Resource.Id.ListViewNotificationChannels);
            // Item clicks open the settings screen for the tapped channel.
            if (ListViewNotificationChannels != null)
            {
                ListViewNotificationChannels.Adapter = this.IClientNotificationChannelsAdapter;
                ListViewNotificationChannels.InvalidateViews();
                ListViewNotificationChannels.ItemClick += ListViewNotificationChannelsItemClick;
            }

            // The add button is optional in the layout; the action bar add item leads to the same
            // NotificationChannelEdit path.
            View lView = this.FindViewById(Resource.Id.buttonNotificationChannelAdd);

            if (lView != null)
            {
                lView.Click += this.NotificationChannelAddClick;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Rebuilding here picks up any change to the shared list made while the event handlers
            // were detached.
            this.IClientNotificationChannelsAdapter = new ClientNotificationChannelsAdapter(this, AlarmSettingsListeners.Instance.NotificationChannelsList, AlarmSettingsListeners.Instance.LastNotificationChannelsResponseState);
            ListViewNotificationChannels.Adapter = this.IClientNotificationChannelsAdapter;
            ListViewNotificationChannels.InvalidateViews();

            // One handler is added per resume and removed per pause; adding them anywhere else
            // without a matching removal would make each callback run more than once.
            AlarmSettingsListeners.Instance.NotificationChannelsHandlerEvent += ProcessNotificationChannels;
            AlarmSettingsListeners.Instance.EditNotificationChannelsHandlerEvent += ProcessEditNotificationChannels;

            OnResult = false;
            UpdateView();
        }

        protected override void OnPause()
        {
            base.OnPause();
            AlarmSettingsListeners.Instance.NotificationChannelsHandlerEvent -= ProcessNotificationChannels;
            AlarmSettingsListeners.Instance.EditNotificationChannelsHandlerEvent -= ProcessEditNotificationChannels;

            // The fetch events that would normally hide the dialog are detached while paused, so
            // it is hidden here.
            this.HideProgressDialog();
        }

        /// <summary>
        /// Static so other screens can reset the shared data without an instance; because
        /// UpdateView fetches only when the list is null or empty, clearing it makes the next
        /// resume load again.
        /// </summary>
        public static void ClearNotificationChannelsProcess()
        {
            AlarmSettingsListeners.Instance.ClearNotificationChannelsData();
        }

        public static void ClearNotificationChannelsListeners()
        {
            AlarmSettingsListeners.Instance.ClearNotificationChannelsListeners();
        }

        private void HideProgressDialog()
        {
            progressDialog.Hide();
        }

        /// <summary>
        /// Used as the progress dialog's cancel action; it only acts when channel threads are
        /// running.
        /// </summary>
        public void CancelTasks()
        {
            if (CommonAdministrationClient.IsThreadsInProcessNotificationChannels())
            {
                CommonAdministrationClient.CancelThreadsInProcessNotificationChannels();
            }
        }

        /// <summary>
        /// Starts a load only when the shared list is null or empty. If a load is already running
        /// it just shows the dialog and waits for that load's callback instead of starting a second
        /// one; otherwise it requests "all" channels from the administration service URL in
        /// preferences.
        /// </summary>
        private void UpdateView()
        {
            try
            {
                if (!OnResult)
                {
                    // ONLY get channels if list is empty

                    if (AlarmSettingsListeners.Instance.NotificationChannelsList == null || AlarmSettingsListeners.Instance.NotificationChannelsList.Count == 0)
                    {
                        if (CommonAdministrationClient.IsThreadsInProcessNotificationChannels())
                        {
                            // Cancelling the dialog cancels the running channel threads.
                            progressDialog.OnCancel += delegate { this.CancelTasks(); };
                            progressDialog.Show(Translations.Language.text_loading, Translations.Language.text_wait, this);
                        }
                        else
                        {
                            progressDialog.OnCancel += delegate { this.CancelTasks(); };
                            progressDialog.Show(Translations.Language.text_loading, Translations.Language.text_wait, this);
                            String lAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);

                            AlarmSettingsListeners.Instance.GetNotificationChannels("all", lAdministrationServiceUrl);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while starting the load hides the dialog and shows the generic
                // application error.
                HideProgressDialog();

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Translations.Language.text_attention);
                alert.SetMessage(Translations.Language.error_application_error);
                alert.SetPositiveButton(Translations.Language.text_ok, delegate
                {
                    return;
                });
                alert.Show();
            }

            OnResult = false;
        }

        /// <summary>
        /// Handler for the singleton's fetch event, which can arrive off the UI thread, hence
        /// RunOnUiThread. On OK the adapter is rebuilt with the new list. Otherwise the message
        /// depends on the state: CommunicationError gives the communication error, ExceptionError
        /// the server error, and any other state the application error. An OK state with no list
        /// view also falls to the else branch and shows the application error.
        /// </summary>
        public void ProcessNotificationChannels(bool updateForm, ResponseStateEnum responseState)
        {
            RunOnUiThread(() =>
            {
                HideProgressDialog();

                if (responseState == ResponseStateEnum.OK && ListViewNotificationChannels != null)
                {
                    this.IClientNotificationChannelsAdapter = new ClientNotificationChannelsAdapter(this, AlarmSettingsListeners.Instance.NotificationChannelsList, responseState);
                    ListViewNotificationChannels.Adapter = this.IClientNotificationChannelsAdapter;
                    ListViewNotificationChannels.InvalidateViews();
                }
                else
                {
                    // Mostrar cartel de error!!!
                    String lError = string.Empty;
                    if (responseState == ResponseStateEnum.CommunicationError)
                    {
                        lError = Translations.Language.error_communication_error;
                    }
                    else if (responseState == ResponseStateEnum.ExceptionError)
                    {
                        lError = Translations.Language.error_server_error;
                    }
                    else
                    {
                        lError = Translations.Language.error_application_error;
                    }

                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(lError);
                    alert.SetPositiveButton(Translations.Language.text_ok, delegate
                    {
                        return;
                    });
                    alert.Show();
                }
            });
        }

        /// <summary>
        /// Called by the adapter's delete icon with the row position. A position with no channel
        /// returns silently, and a channel whose UserID differs from the cached user's ID cannot be
        /// deleted.
        /// </summary>
        public void ImageViewNotificationChannelDeleteClick(Context context, int position)
        {
            var lNotificationChannel = this.IClientNotificationChannelsAdapter.GetNotificationChannel(position);

            if (lNotificationChannel == null)
            {
                return;
            }
            //Notification Channel delete - only the owner may delete it
            if (lNotificationChannel.UserID != NordarexCache.UserSettings.ID)
            {
                AlertDialog.Builder lAlert = new AlertDialog.Builder(this);
                lAlert.SetTitle(Translations.Language.text_attention);
                lAlert.SetMessage(Translations.Language.error_you_cannot_delete_this_push_notification_channel);
                lAlert.SetPositiveButton(Translations.Language.text_ok, delegate
                {
                    return;
                });

                lAlert.Show();
                return;
            }

            // The confirmation dialog is built on the context passed by the adapter.
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            alert.SetTitle(Translations.Language.text_notification_channel);
            alert.SetMessage(Translations.Language.text_delete_item_question);
            alert.SetPositiveButton(Translations.Language.text_yes, delegate
            {
                //Unregister FCM if it's the last NC and it's PushNotification
                if (lNotificationChannel.Type == (Int32)ChannelTypesEnum.ePushMessage &&
                    AlarmSettingsListeners.Instance.NotificationChannelsList.Where(o => o.PhoneIMEI == DeviceIdentifier.DeviceId(this.ApplicationContext) && o.Type == (Int32)ChannelTypesEnum.ePushMessage).Count() == 1)
                {
                    // The count is taken over the cached list, which still holds the channel being
                    // deleted, so a count of one means it is this device's only push channel. With
                    // two push channels on this device the count is 2 and nothing here runs. Only
                    // the smart phone type unregisters the push client, but the stored
                    // registration flag is cleared for any phone type.
                    if (lNotificationChannel.PhoneType == (int)PhoneTypeEnum.Smart)
                    {
                        PushClient.UnRegister(ApplicationContext);
                    }
                    PushClient.SetRegistrationStatInLogin(ApplicationContext, false);
                }

                progressDialog.OnCancel += delegate { this.CancelTasks(); };
                progressDialog.Show(Translations.Language.text_wait, Translations.Language.text_deleting, this);

                // A new service object is made per delete; the outcome arrives through
                // OnRemoveNotificationChannel.
                NordarexNotifications lNordarexNotifications = new NordarexNotifications(ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext));
                lNordarexNotifications.OnRemoveNotificationChannel += notificationListener_OnRemoveNotificationChannel;
                lNordarexNotifications.RemoveNotificationChannel(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), lNotificationChannel);
            });

            alert.SetNegativeButton(Translations.Language.text_no, delegate
            {
                return;
            });

            alert.Show();
        }

        /// <summary>
        /// On success the shared list is cleared and fetched again, and the refreshed list reaches
        /// the screen through ProcessNotificationChannels, which also hides the progress dialog.
        /// </summary>
        private void notificationListener_OnRemoveNotificationChannel(RemoveNotificationChannelCompletedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                if (e.Result)
                {
                    String lAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);

                    AlarmSettingsListeners.Instance.ClearNotificationChannelsData();
                    AlarmSettingsListeners.Instance.GetNotificationChannels("all", lAdministrationServiceUrl);
                }
                else
                {
                    // Mostrar cartel de error!!!
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(Translations.Language.error_application_error);
                    alert.SetPositiveButton(Translations.Language.text_ok, delegate
                    {
                        return;
                    });
                    alert.Show();
                }
            });

            //Clear Ringtones after any change
            NordarexCache lNordarexCache = new NordarexCache(true);
            // Runs on the callback's own thread right after the UI work is queued, and whether or
            // not the delete succeeded.
            lNordarexCache.ClearAllNotificationRingtones();
        }

        /// <summary>
        /// Handler for the singleton's edit event; insert selects the insert or the delete error
        /// text when success is false.
        /// </summary>
        public void ProcessEditNotificationChannels(bool insert, bool success)
        {
            RunOnUiThread(() =>
            {
                this.HideProgressDialog();

                if (!success)
                {
                    string lError = string.Empty;
                    if (insert)
                    {
                        lError = Translations.Language.error_insert_item_error;
                    }
                    else
                    {
                        lError = Translations.Language.error_delete_item_error;
                    }

                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(lError);
                    alert.SetPositiveButton(Translations.Language.text_ok, delegate
                    {
                        return;
                    });
                    alert.Show();
                }

                // The adapter is rebuilt even after a failure so the rows match the cached list.
                this.IClientNotificationChannelsAdapter = new ClientNotificationChannelsAdapter(this, AlarmSettingsListeners.Instance.NotificationChannelsList, AlarmSettingsListeners.Instance.LastNotificationChannelsResponseState);
                ListViewNotificationChannels.Adapter = this.IClientNotificationChannelsAdapter;
                ListViewNotificationChannels.InvalidateViews();
            });
        }

        /// <summary>
        /// A position with no channel does nothing; otherwise the tapped channel is kept for
        /// NotificationChannelEdit.
        /// </summary>
        private void ListViewNotificationChannelsItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            EditNotificationChannel = this.IClientNotificationChannelsAdapter.GetNotificationChannel(e.Position);
            if (EditNotificationChannel == null)
            {
                return;
            }

            NotificationChannelEdit();
        }

        /// <summary>
        /// Clearing the field makes the settings screen open for a new channel.
        /// </summary>
        private void NotificationChannelAddClick(object sender, EventArgs e)
        {
            EditNotificationChannel = null;
            NotificationChannelEdit();
        }

        /// <summary>
        /// In either branch the channel, or null for a new one, is handed over through the settings
        /// activity's static field rather than in the intent, and the screen is started with the
        /// request code checked in OnActivityResult.
        /// </summary>
        private void NotificationChannelEdit()
        {
            Intent lIntent = new Intent(this, typeof(ClientNotificationChannelSettingsActivity));
            if (EditNotificationChannel == null || EditNotificationChannel.Type != (Int32)ChannelTypesEnum.ePushMessage)
            {
                if (lIntent != null)
                {
                    // Email y Sms Notification Configuration
                    ClientNotificationChannelSettingsActivity.EditNotificationChannel = EditNotificationChannel;

                    StartActivityForResult(lIntent, NOTIFICATION_CHANNELS_ACTIVITY_ID);
                    return;
                }
            }

            // Push Notification Configuration
            ClientNotificationChannelSettingsActivity.EditNotificationChannel = EditNotificationChannel;

            StartActivityForResult(lIntent, NOTIFICATION_CHANNELS_ACTIVITY_ID);
        }

        /// <summary>
        /// Android calls this before OnResume when the settings screen closes. A save happens only
        /// for an OK result with a channel left in the settings activity's static field. The same
        /// AddNotificationChannel call is made for new and edited channels.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            OnResult = true;
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == NOTIFICATION_CHANNELS_ACTIVITY_ID && resultCode == Result.Ok && ClientNotificationChannelSettingsActivity.EditNotificationChannel != null)
            {
                progressDialog.OnCancel += delegate { this.CancelTasks(); };
                progressDialog.Show(Translations.Language.text_wait, Translations.Language.text_saving, this);

                NordarexNotifications lNordarexNotifications = new NordarexNotifications(ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext));
                lNordarexNotifications.OnAddNotificationChannel += notificationListener_OnAddNotificationChannel;
                lNordarexNotifications.AddNotificationChannel(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), ClientNotificationChannelSettingsActivity.EditNotificationChannel);
            }
        }

        /// <summary>
        /// Any error or a null result shows the insert error; the dialog is hidden in both cases.
        /// </summary>
        private void notificationListener_OnAddNotificationChannel(AddNotificationChannelCompletedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                String lAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);

                this.HideProgressDialog();

                if (e.Error != null || e.Result == null)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(Translations.Language.error_insert_item_error);
                    alert.SetPositiveButton(Translations.Language.text_ok, delegate
                    {
                        return;
                    });
                    alert.Show();
                }

                // The add callback fetches again whatever the result, and the cache is not
                // cleared first as it is after a delete.
                AlarmSettingsListeners.Instance.GetNotificationChannels("all", lAdministrationServiceUrl);
            });
        }

        #region Actionbar

        /// <summary>
        /// Any item other than add, including the home/up button enabled in OnCreate, closes the
        /// screen.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.addNotificationChannel:
                    EditNotificationChannel = null;
                    NotificationChannelEdit();
                    return true;
                default:
                    Finish();
                    return true;
            }
        }

        /// <summary>
        /// The inflated menu provides the addNotificationChannel item handled above.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.ClientNotificationChannelsMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }
        #endregion
    }
}
