/*
 * Shows the system notification messages for the controller currently selected in
 * ClientControllerTabsActivity. OnCreate sets up the layout and progress dialog and builds a
 * CommonAdministrationServiceClient from the URL stored in ClientPreferences. It then starts an
 * asynchronous GetSystemNotificationMessage request with the stored user name and password. The
 * completion handler hides the dialog, and on an "OK" response it hides the no-messages text and
 * hands the messages to a MessagesAdapter. Failures are written through LogTool and not shown to
 * the user.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using PELNOTOR.Common.BLL;
using PELNOTOR.Common.BLL.Helpers;
using PELNOTOR.Mobile.Translations;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using LogTool = PELNOTOR.Mobile.Classes.LogTool;
using Android.Views;
using Android.Graphics;
using SupportToolbar = Android.Support.V7.Widget.Toolbar;
using Android.Support.V7.App;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Messages", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MessagesActivity : AppCompatActivity
    {
        #region | Fields |
        /// <summary>
        /// Stays null if InitializeCommonAddministrationServiceClient catches an exception.
        /// </summary>
        private CommonAdministrationServiceClient commonAdministrationService;
        /// <summary>
        /// Falls back to the literal "Unknown IMEI" when no controller is selected, and is sent as
        /// the IMEI of the messages request.
        /// </summary>
        string currentSelectedImei = string.Empty;
        string currentSerialNumber = string.Empty;
        #endregion

        #region | UI Controls |
        private ListView ListViewMessages = null;
        private TextView TextViewNoMessages = null;

        /// <summary>
        /// Created with the activity; Show and Hide are always posted to the UI thread.
        /// </summary>
        private readonly CustomProgressDialog _progressDialog = new CustomProgressDialog();
        #endregion

        #region |Initialization|
        /// <summary>
        /// The title is set from the translated text once the window is attached.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            Title = Language.text_messages;
        }

        protected override void OnCreate(Bundle bundle)
        {
            #region | Unhandled Exception |
            // Registered before base.OnCreate and process-wide, so every creation of this activity
            // adds another pair of logging handlers.
            AppDomain.CurrentDomain.UnhandledException +=
               (sender, e) =>
               {
                   Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());

                   for (int i = 0; i < 10000; i++) { /* do nothing - give the logging time to complete */}
                   Console.WriteLine("Mono: Exception handling completed");

                   Android.Util.Log.Error("nordaRex", "ClientControllerTabsActivity: " + e.ExceptionObject.ToString());
               };

            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser +=
                (sender, e) =>
                {
                    Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());

                    for (int i = 0; i < 10000; i++) { /* do nothing - give the logging time to complete */}
                    Console.WriteLine("AndroidEnvironment: Exception handling completed");

                    Android.Util.Log.Error("nordaRex", "ClientControllerTabsActivity: " + e.Exception.ToString());
                };
            #endregion

            base.OnCreate(bundle);

            // The up arrow enabled here is handled by OnOptionsItemSelected, which finishes the
            // activity.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.messages_layout);

            // The dialog stays up until the completion handler hides it; the empty text selects
            // the default getting-messages text.
            ShowProgressDialog("");

            currentSelectedImei = !string.IsNullOrEmpty(ClientControllerTabsActivity.SelectedIMEI) ? ClientControllerTabsActivity.SelectedIMEI : "Unknown IMEI";

            // The client must exist before LoadMessagesFromTheServer, and the views must be found
            // before the completion handler uses them.
            InitializeCommonAddministrationServiceClient();

            InitializeUIElements();

            LoadMessagesFromTheServer();
        }

        private void InitializeUIElements()
        {
            ListViewMessages = FindViewById<ListView>(Resource.Id.LV_Messages);
            TextViewNoMessages = FindViewById<TextView>(Resource.Id.TV_NoMessages);
        }

        /// <summary>
        /// Combines the binding from CommonAdministrationClient.CreateBasicHttpBinding with the
        /// endpoint URL saved in ClientPreferences. A malformed URL makes EndpointAddress throw,
        /// which is logged here and leaves the client null.
        /// </summary>
        private void InitializeCommonAddministrationServiceClient()
        {
            try
            {
                var basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();
                var commonAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);

                commonAdministrationService = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(commonAdministrationServiceUrl));
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'InitializeCommonAddministrationServiceClient' method in MessagesActivity");
            }
        }

        private void LoadMessagesFromTheServer()
        {
            // Removing before adding keeps exactly one subscription even if this method runs more
            // than once on the same client.
            commonAdministrationService.GetSystemNotificationMessageCompleted -= CommonAdministrationService_GetSystemNotificationMessageCompleted;
            commonAdministrationService.GetSystemNotificationMessageCompleted += CommonAdministrationService_GetSystemNotificationMessageCompleted;

            var systemMessagesRequest = new SystemMessagesRequest
            {
                IMEI = currentSelectedImei,
                UserID = NordarexCache.UserSettings.ID
            };

            // Credentials are read from ClientPreferences on each call; the reply arrives in the
            // Completed handler.
            commonAdministrationService.GetSystemNotificationMessageAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), true, systemMessagesRequest);
        }
        #endregion

        #region |Handlers and Events|
        /// <summary>
        /// Runs when the asynchronous call ends; the dialog is hidden first so it disappears on
        /// every outcome.
        /// </summary>
        void CommonAdministrationService_GetSystemNotificationMessageCompleted(object sender, GetSystemNotificationMessageCompletedEventArgs e)
        {
            HideProgressDialog();

            // The error is logged, and the method still continues to the Result check below.
            if (e.Error != null)
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'CommonAdministrationService_GetSystemNotificationMessageCompleted' method in MessagesActivity");

            try
            {
                // A null Result or null ResponseResult compares unequal to "OK", so both return
                // early, leaving the no-messages text visible and the list empty.
                if (e.Result?.ResponseResult != "OK")
                    return;

                // View changes are posted to the UI thread.
                RunOnUiThread(() =>
                {
                    // On success the "no messages" text is hidden and the messages are listed.
                    TextViewNoMessages.Visibility = ViewStates.Gone;
                    // ConvertedTimeZoneID is passed so the adapter can convert each message time
                    // from that zone.
                    ListViewMessages.Adapter = new MessagesAdapter(this, e.Result.SystemMessages.ToList(), ClientControllerTabsActivity.ConvertedTimeZoneID);
                });
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'CommonAdministrationService_GetSystemNotificationMessageCompleted' method in MessagesActivity");
            }
        }

        private void HideProgressDialog()
        {
            RunOnUiThread(() =>
            {
                _progressDialog.Hide();
            });
        }

        /// <summary>
        /// An empty textToDisplay selects Language.text_getting_messages as the dialog message.
        /// </summary>
        private void ShowProgressDialog(string textToDisplay = "")
        {
            RunOnUiThread(() =>
            {
                _progressDialog.Show(Language.text_loading, textToDisplay == "" ? Language.text_getting_messages : textToDisplay, this);
            });
        }
        #endregion

        /// <summary>
        /// Every menu item, including the home/up arrow, finishes the activity.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                default:
                    Finish();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
