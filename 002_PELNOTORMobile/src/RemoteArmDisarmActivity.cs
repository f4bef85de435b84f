using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;
using NordaRex.Common.Administration.BLL;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Portrait-only screen; it needs NordarexCache.UserSettings at creation and finishes itself
    /// when that is missing.
    /// </summary>
    [Activity(Label = "Remote Arming/Disarming", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class RemoteArmDisarmActivity : AppCompatActivity
    {
        /// <summary>
        /// Request code for the pairing-preparation screen; OnActivityResult switches on it, so it
        /// must differ from PAIR_SETTINGS_ACTIVITY_ID.
        /// </summary>
        protected const int PAIR_PREPARE_ACTIVITY_ID = 1;
        /// <summary>
        /// Request code for the screen that returns the new PIN in the "PIN" extra; it is also used
        /// when the service replies that a PIN is required.
        /// </summary>
        protected const int PAIR_SETTINGS_ACTIVITY_ID = 2;
        
        /// <summary>
        /// Progress dialog shared by enable, disable and remote access setup.
        /// AllowRemoteControlUserAccess replaces it with a new instance, so later Hide and
        /// SetMessage calls act on whichever instance was assigned last.
        /// </summary>
        private CustomProgressDialog progressDialog = new CustomProgressDialog();
        /// <summary>
        /// Countdown length in seconds for remote access setup. It is also the value formatted into
        /// the first dialog message before the countdown thread takes over.
        /// </summary>
        public static int WaitResultSecond = 120;
        /// <summary>
        /// Format string whose {0} receives the remaining seconds. It is chosen per setup attempt
        /// and read by the countdown thread on every tick.
        /// </summary>
        string SetupRemoteAccessMessage = string.Empty;
        /// <summary>
        /// Retry budget for setup requests. It is reset to 2 per attempt and decremented per
        /// accepted completion, so a timeout triggers at most one resend: 2 becomes 1, which is
        /// still above zero, and the next timeout makes it 0.
        /// </summary>
        private int? waitTimeoutCount;

        RelativeLayout relativeLayoutEnableArmDisarm = null;

        ImageView imageViewEnableArmDisarmButton = null;
        Button buttonAlarmRemotePair = null;
        Button buttonChangeRemoutePin = null;
        TextView editTextRemotePINDescription = null;
        TextView editTextEnableRemoteArmDisarm = null;
        TextView TextViewRemoteArmingDisarming = null;

        /// <summary>
        /// Tag for the newest enable or disable request. It is incremented before each send and
        /// passed as user state, so only the completion carrying the current value updates the
        /// screen.
        /// </summary>
        int EnableDisableRemoteArmDisarmID = 0;
        /// <summary>
        /// Tag for the newest remote access setup request, including resends after a timeout; it
        /// works the same way as EnableDisableRemoteArmDisarmID.
        /// </summary>
        int StartUpdateRemainingSecID = 0;
        /// <summary>
        /// True while the countdown thread should keep ticking. StopUpdateRemainingSecText clears
        /// it, and once it is false the setup completion handler ignores results.
        /// </summary>
        bool StartUpdateRemainingSecContinue = false;

        /// <summary>
        /// Created once in OnCreate with its completion events subscribed there; every request on
        /// this screen goes through this instance.
        /// </summary>
        CommonAdministrationServiceClient client;

        /// <summary>
        /// Sets the translated screen title once the window is attached.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            Title = PELNOTOR.Mobile.Translations.Language.text_remote_arming_or_disarming;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            // Later code dereferences UserSettings directly, so without it the app re-logs in and
            // this screen closes before any view is set up.
            if (NordarexCache.UserSettings == null)
            {
                PELNOTOR.Mobile.NewLoginActivity.ApplicationRelogin(this, "UserSettingsActivity -> OnCreate: " + PELNOTOR.Mobile.Translations.Language.error_getting_user_settings, "");
                this.Finish();
                return;
            }

            // The text assignments below run only for views the layout actually provides.
            SetContentView(Resource.Layout.RemoteArmDisarm);

            // Editors in activity
            relativeLayoutEnableArmDisarm = FindViewById<RelativeLayout>(Resource.Id.relativeLayoutEnableArmDisarm);
            imageViewEnableArmDisarmButton = FindViewById<ImageView>(Resource.Id.imageViewEnableArmDisarmButton);
            buttonAlarmRemotePair = FindViewById<Button>(Resource.Id.buttonAlarmRemotePair);
            buttonChangeRemoutePin = FindViewById<Button>(Resource.Id.buttonChangeRemoutePin);
            editTextRemotePINDescription = FindViewById<TextView>(Resource.Id.editTextRemotePINDescription);
            editTextEnableRemoteArmDisarm = FindViewById<TextView>(Resource.Id.editTextEnableRemoteArmDisarm);
            TextViewRemoteArmingDisarming = FindViewById<TextView>(Resource.Id.TextViewRemoteArmingDisarming);

            if (editTextRemotePINDescription != null)
            {
                editTextRemotePINDescription.Text = PELNOTOR.Mobile.Translations.Language.text_remote_arm_disarm_text2;
            }

            if (editTextEnableRemoteArmDisarm != null)
            {
                editTextEnableRemoteArmDisarm.Text = PELNOTOR.Mobile.Translations.Language.text_remote_arm_disarm_text1;
            }

            if (TextViewRemoteArmingDisarming != null)
            {
                TextViewRemoteArmingDisarming.Text = PELNOTOR.Mobile.Translations.Language.text_remote_arming_or_disarming;
            }

            if (buttonAlarmRemotePair != null)
            {
                buttonAlarmRemotePair.Text = PELNOTOR.Mobile.Translations.Language.text_setup_remote_access;
            }

            if (buttonChangeRemoutePin != null)
            {
                buttonChangeRemoutePin.Text = PELNOTOR.Mobile.Translations.Language.text_change_remote_pin;
            }

            // Remote arm/disarm counts as enabled only when the permission list exists, has an
            // entry for this IMEI, and that entry's flag is true; a missing list, a missing entry
            // or a null flag all leave it false.
            bool enabledRemoteArmDisarm = false;
            if (NordarexCache.UserSettings.ControllerPermitions != null)
            {
                ControllerPermitions cp = NordarexCache.UserSettings.ControllerPermitions.FirstOrDefault(x => x.IMEI == CommonAdministrationClient.IMEI);
                if (cp != null)
                {
                    if (cp.EnabledRemoteArmDisarm.GetValueOrDefault(false))
                    {
                        enabledRemoteArmDisarm = true;
                    }
                }
            }

            // These four values come from locally stored preferences keyed by the current IMEI,
            // not from the cached server settings.
            bool allowRemotePermissions = ClientPreferences.GetAllowRemotePermissions(ApplicationContext, CommonAdministrationClient.IMEI);
            bool controlExternalDevices = ClientPreferences.GetControlExternalDevices(ApplicationContext, CommonAdministrationClient.IMEI);
            bool isRequiredPair = ClientPreferences.GetControlExternalDevicesPairRequired(ApplicationContext, CommonAdministrationClient.IMEI);
            int verificationMode = ClientPreferences.GetControlerPINVerificationMode(ApplicationContext, CommonAdministrationClient.IMEI);

            // Remote control is allowed but not enabled, so only the hint explaining how to enable
            // it is shown.
            if ((allowRemotePermissions) && (!enabledRemoteArmDisarm))
            {
                buttonAlarmRemotePair.Visibility = ViewStates.Gone;
                buttonChangeRemoutePin.Visibility = ViewStates.Gone;
                editTextRemotePINDescription.Visibility = ViewStates.Gone;
                editTextEnableRemoteArmDisarm.Visibility = Android.Views.ViewStates.Visible;
            }
            else if ((allowRemotePermissions) && (enabledRemoteArmDisarm))
            {
                // Not controlling external devices, or pairing still required: offer setup. The
                // PIN description is shown only when PIN verification mode is NONE.
                if (((!controlExternalDevices) || (isRequiredPair)))
                {
                    buttonAlarmRemotePair.Visibility = ViewStates.Visible;
                    buttonChangeRemoutePin.Visibility = ViewStates.Gone;
                    if (verificationMode == (int)NordaRex.Communication.Metadata.PINVerificationEnum.NONE)
                        editTextRemotePINDescription.Visibility = Android.Views.ViewStates.Visible;
                    else
                        editTextRemotePINDescription.Visibility = Android.Views.ViewStates.Gone;
                    editTextEnableRemoteArmDisarm.Visibility = Android.Views.ViewStates.Gone;
                }
                else
                {
                    // Keybus mode is set to anything other than "NONE": every optional control
                    // stays hidden. Otherwise the change-PIN button and its description are shown.
                    if (!string.IsNullOrEmpty(ClientAlarmControlActivity.DeviceKeybusMode) && !ClientAlarmControlActivity.DeviceKeybusMode.Equals("NONE"))
                    {
                        buttonAlarmRemotePair.Visibility = ViewStates.Gone;
                        buttonChangeRemoutePin.Visibility = ViewStates.Gone;
                        editTextRemotePINDescription.Visibility = ViewStates.Gone;
                        editTextEnableRemoteArmDisarm.Visibility = Android.Views.ViewStates.Gone;
                    }
                    else
                    {
                        buttonAlarmRemotePair.Visibility = ViewStates.Gone;
                        buttonChangeRemoutePin.Visibility = ViewStates.Visible;
                        editTextRemotePINDescription.Visibility = Android.Views.ViewStates.Visible;
                        editTextEnableRemoteArmDisarm.Visibility = Android.Views.ViewStates.Gone;
                    }
                }
            }
            else
            {
                // Remote permissions are not allowed at all, so all four optional controls are
                // hidden.
                buttonAlarmRemotePair.Visibility = ViewStates.Gone;
                buttonChangeRemoutePin.Visibility = ViewStates.Gone;
                editTextRemotePINDescription.Visibility = Android.Views.ViewStates.Gone;
                editTextEnableRemoteArmDisarm.Visibility = Android.Views.ViewStates.Gone;
            }

            // An enabled toggle uses one of two images depending on the application label; every
            // other state uses the disabled image.
            if ((allowRemotePermissions) && (enabledRemoteArmDisarm))
            {
                if (ClientPreferences.GetApplicationLabel(ApplicationContext, ApplicationInfo).Equals("Jalvedex Remote App"))
                    imageViewEnableArmDisarmButton.SetImageResource(Resource.Drawable.ClientRemoteControlButton);
                else
                    imageViewEnableArmDisarmButton.SetImageResource(Resource.Drawable.EnableRemoteArmDisarmButton);
            }
            else
            {
                imageViewEnableArmDisarmButton.SetImageResource(Resource.Drawable.DisabledRemoteArmDisarmButton);
            }

            // Endpoint URL comes from stored preferences, and the binding from the shared helper.
            var url = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            var binding = CommonAdministrationClient.CreateBasicHttpBinding();
            client = new CommonAdministrationServiceClient(binding, new EndpointAddress(url));

            // Each handler is subscribed once per activity instance. The handlers post their UI
            // work through RunOnUiThread.
            client.AllowRemoteAccessUserHACompleted += AllowRemoteAccessUserHACompleted;
            client.EnableRemoteArmCompleted += EnableRemoteArmCompleted;
            client.DisableRemoteArmCompleted += DisableRemoteArmCompleted;

            // Both the dialog text and the action taken on Yes depend on the two flags as computed
            // in OnCreate. Enabled state offers disable; every other state offers enable.
            imageViewEnableArmDisarmButton.Click += (object sender, System.EventArgs e) =>
            {
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                if ((allowRemotePermissions) && (enabledRemoteArmDisarm))
                {
                    builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_disable);
                    builder.SetMessage(PELNOTOR.Mobile.Translations.Language.text_disable_arming_or_disarming_part1 + " " +
                                       PELNOTOR.Mobile.Translations.Language.text_disable_arming_or_disarming_part2);
                }
                else
                {
                    builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_enable);
                    builder.SetMessage(PELNOTOR.Mobile.Translations.Language.text_enable_arming_or_disarming_part1 + " " +
                                       PELNOTOR.Mobile.Translations.Language.text_enable_arming_or_disarming_part2);
                }

                builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_yes,
                    (sender1, e1) =>
                    {
                        if ((allowRemotePermissions) && (enabledRemoteArmDisarm))
                        {
                            // The outer click's sender and args are forwarded; the handlers do not
                            // use them.
                            DisableRemoteArmClick(sender, e);
                        }
                        else
                        {
                            EnableRemoteArmClick(sender, e);
                        }
                    });

                // Answering No closes the dialog and sends nothing.
                builder.SetNegativeButton(PELNOTOR.Mobile.Translations.Language.text_no, (sender1, e1) => { });

                builder.Show();

            };

            // The pair button's behaviour is fixed at creation. With verification mode NONE it
            // starts the two-screen pairing flow; otherwise it starts setup right away with an
            // empty PIN.
            if (verificationMode == (int)NordaRex.Communication.Metadata.PINVerificationEnum.NONE)
            {
                buttonAlarmRemotePair.Click += (object sender, System.EventArgs e) =>
                {

                    var intent = new Intent(this, typeof(PairPrepareActivity));
                    if (intent != null)
                        this.StartActivityForResult(intent, PAIR_PREPARE_ACTIVITY_ID);

                };
            }
            else
            {
                buttonAlarmRemotePair.Click += (object sender, System.EventArgs e) =>
                {
                    AllowRemoteControlUserAccess("");
                };
            }

            // HandleChangePinClick repeats the read-only check and the alarm user number lookup on
            // each tap.
            buttonChangeRemoutePin.Click += HandleChangePinClick;
        }

        /// <summary>
        /// Hides whichever dialog instance the field holds at the time of the call.
        /// </summary>
        private void HideProgressDialog()
        {
            progressDialog.Hide();
        }

        /// <summary>
        /// Read-only users get a notice and no request is sent. Otherwise the request carries the
        /// selected IMEI and the cached user ID.
        /// </summary>
        void EnableRemoteArmClick(object sender, System.EventArgs e)
        {
            if (NordarexCache.UserSettings.ReadOnly)
            {
                Android.App.AlertDialog.Builder builderRO = new Android.App.AlertDialog.Builder(this);
                builderRO.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                builderRO.SetMessage(PELNOTOR.Mobile.Translations.Language.text_read_only_user);
                builderRO.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                builderRO.Show();
                return;
            }

            EnableRemoteArmRequest request = new EnableRemoteArmRequest();
            request.IMEI = ClientControllerTabsActivity.SelectedIMEI;
            request.UserID = NordarexCache.UserSettings.ID;

            // Incrementing before the send lets the completion recognise the latest request.
            // Example: two quick confirms send tags 1 and 2, and the reply tagged 1 is dropped.
            EnableDisableRemoteArmDisarmID++;
            client.EnableRemoteArmAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), request, EnableDisableRemoteArmDisarmID);

            // The dialog is shown after the async call starts. Only a completion whose tag is
            // current hides it.
            progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_enable_remote_arming_or_disarming, PELNOTOR.Mobile.Translations.Language.text_wait, this);
        }

        /// <summary>
        /// Errors are logged but processing goes on. Reading e.Result on a failed call throws,
        /// which the catch below logs, and no UI update runs.
        /// </summary>
        void EnableRemoteArmCompleted(object sender, EnableRemoteArmCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(this.ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error,
                "Exception message came from the 'EnableRemoteArmCompleted' method in RemoteArmDisarmActiviry");
            }

            try
            {
                // Stale replies from earlier requests stop here, before the dialog or views are
                // touched.
                if (EnableDisableRemoteArmDisarmID != (int)e.UserState)
                {
                    return;
                }

                // Result is read on the callback thread, so an exception from it is caught here
                // rather than on the UI thread.
                var result = e.Result;
                RunOnUiThread(new Java.Lang.Runnable(() =>
                {
                    HideProgressDialog();

                    // Success shows the enabled image, the setup button and PIN description, hides
                    // the enable hint, and then re-logs in for the current IMEI.
                    if (result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
                    {
                        imageViewEnableArmDisarmButton.SetImageResource(Resource.Drawable.EnableRemoteArmDisarmButton);
                        buttonAlarmRemotePair.Visibility = ViewStates.Visible;
                        buttonChangeRemoutePin.Visibility = ViewStates.Gone;
                        editTextRemotePINDescription.Visibility = Android.Views.ViewStates.Visible;
                        editTextEnableRemoteArmDisarm.Visibility = Android.Views.ViewStates.Gone;
                        NewLoginActivity.ApplicationRelogin(this, "EnableRemoteArmCompleted: Relogin", CommonAdministrationClient.IMEI);
                    }
                    else if (result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.ConnectionTimeoutError)
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                        builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_timeout_error);
                        builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                        builder.Show();
                    }
                    else
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                        builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_server_error);
                        builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                        builder.Show();
                    }
                }));
            }
            catch (System.Exception ex)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(this.ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex,
                    "Exception message came from the 'catch' case in 'EnableRemoteArmCompleted' method in RemoteArmDisarmActiviry");
            }
        }

        /// <summary>
        /// Mirrors EnableRemoteArmClick, with the same read-only guard and tag handling.
        /// </summary>
        void DisableRemoteArmClick(object sender, System.EventArgs e)
        {
            if (NordarexCache.UserSettings.ReadOnly)
            {
                Android.App.AlertDialog.Builder builderRO = new Android.App.AlertDialog.Builder(this);
                builderRO.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                builderRO.SetMessage(PELNOTOR.Mobile.Translations.Language.text_read_only_user);
                builderRO.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                builderRO.Show();
                return;
            }
            

            // The alarm user number for the selected IMEI is looked up. A missing list or entry
            // sends an empty string.
            AlarmIMEIUserNumber alarmIMEIUserNumber = NordarexCache.UserSettings.AlarmIMEIUserNumbers != null ? 
                NordarexCache.UserSettings.AlarmIMEIUserNumbers.FirstOrDefault(c => c.IMEI == ClientControllerTabsActivity.SelectedIMEI) : null;

            DisableRemoteArmRequest request = new DisableRemoteArmRequest();
            request.IMEI = ClientControllerTabsActivity.SelectedIMEI;
            request.UserID = NordarexCache.UserSettings.ID;
            request.AlarmUserNumber = alarmIMEIUserNumber != null ? alarmIMEIUserNumber.Number : "";

            EnableDisableRemoteArmDisarmID++;
            client.DisableRemoteArmAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), request, EnableDisableRemoteArmDisarmID);

            progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_disable_remote_arming_or_disarming, PELNOTOR.Mobile.Translations.Language.text_wait, this);
        }

        /// <summary>
        /// Same tag filtering and error logging as EnableRemoteArmCompleted, but success moves the
        /// screen to the disabled layout.
        /// </summary>
        void DisableRemoteArmCompleted(object sender, DisableRemoteArmCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(this.ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error,
                "Exception message came from the 'DisableRemoteArmCompleted' method in RemoteArmDisarmActivity");
            }
            try
            {
                if (EnableDisableRemoteArmDisarmID != (int)e.UserState)
                {
                    return;
                }

                var result = e.Result;
                RunOnUiThread(new Java.Lang.Runnable(() =>
                {
                    HideProgressDialog();

                    if (result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
                    {

                        // Success shows the disabled image and the enable hint, hides the setup
                        // controls, and then re-logs in.
                        imageViewEnableArmDisarmButton.SetImageResource(Resource.Drawable.DisabledRemoteArmDisarmButton);
                        buttonAlarmRemotePair.Visibility = ViewStates.Gone;
                        buttonChangeRemoutePin.Visibility = ViewStates.Gone;
                        editTextRemotePINDescription.Visibility = Android.Views.ViewStates.Gone;
                        editTextEnableRemoteArmDisarm.Visibility = Android.Views.ViewStates.Visible;
                        NewLoginActivity.ApplicationRelogin(this, "EnableRemoteArmCompleted: Relogin", CommonAdministrationClient.IMEI);

                    }
                    else if (result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.ConnectionTimeoutError)
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                        builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_timeout_error);
                        builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                        builder.Show();
                    }
                    else
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                        builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_server_error);
                        builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                        builder.Show();
                    }
                }));
            }
            catch (System.Exception ex)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(this.ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex,
                 "Exception message came from the 'DisableRemoteArmCompleted' method in RemoteArmDisarmActivity");
            }
        }

        /// <summary>
        /// Opens the change-PIN screen only when the selected IMEI has a non-empty alarm user
        /// number. A missing list, missing entry or empty number all show the unsupported-feature
        /// notice.
        /// </summary>
        void HandleChangePinClick(object sender, EventArgs e)
        {
            if (NordarexCache.UserSettings.ReadOnly)
            {
                Android.App.AlertDialog.Builder builderRO = new Android.App.AlertDialog.Builder(this);
                builderRO.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                builderRO.SetMessage(PELNOTOR.Mobile.Translations.Language.text_read_only_user);
                builderRO.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                builderRO.Show();
                return;
            }
            // Stays false unless the change-PIN screen was started, and decides whether the notice
            // below appears.
            bool goAllright = false;

            if (NordarexCache.UserSettings.AlarmIMEIUserNumbers != null)
            {
                AlarmIMEIUserNumber alarmIMEIUserNumber = NordarexCache.UserSettings.AlarmIMEIUserNumbers.FirstOrDefault(c => c.IMEI == ClientControllerTabsActivity.SelectedIMEI);
                if ((alarmIMEIUserNumber != null) && (!string.IsNullOrEmpty(alarmIMEIUserNumber.Number)))
                {
                    goAllright = true;

                    Intent intent = new Intent(ApplicationContext, typeof(ChangePinActivity));
                    this.StartActivity(intent);
                }
            }

            if (!goAllright)
            {
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_device_does_not_support_feature);
                builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                builder.Show();
            }
        }

        /// <summary>
        /// Chains the pairing flow. A successful preparation opens the PIN settings screen, and a
        /// successful settings screen with data starts setup with the returned PIN. Any cancel ends
        /// the flow without a message.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            switch (requestCode)
            {
                case PAIR_PREPARE_ACTIVITY_ID:
                    if (resultCode == Result.Ok)
                    {
                        var intent = new Intent(this, typeof(PairSettingsActivity));
                        if (intent != null)
                            this.StartActivityForResult(intent, PAIR_SETTINGS_ACTIVITY_ID);
                    }
                    break;
                case PAIR_SETTINGS_ACTIVITY_ID:
                    if (resultCode == Result.Ok && data != null)
                    {
                        // A missing "PIN" extra becomes an empty string, which
                        // AllowRemoteControlUserAccess treats like setup without a PIN.
                        var pin = data.GetStringExtra("PIN") ?? "";
                        AllowRemoteControlUserAccess(pin);
                    }
                    break;
            }
        }

        /// <summary>
        /// Starts one setup attempt in this order: reset the retry budget, create a fresh dialog
        /// with a cancel handler, show it, send the request, then start the countdown.
        /// </summary>
        private void AllowRemoteControlUserAccess(string pin)
        {
            waitTimeoutCount = 2;
            
            progressDialog = new CustomProgressDialog();
            // Cancelling sends a cancel request that carries only the selected IMEI, and stops the
            // countdown so later results are ignored.
            progressDialog.OnCancel += delegate
            {
                AllowRemoteAccessUserRequest request = new AllowRemoteAccessUserRequest
                {
                    IMEI = ClientControllerTabsActivity.SelectedIMEI,
                };

                client.CancelAllowRemoteAccessUserAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), true, request);
                StopUpdateRemainingSecText();
            };

            // An empty PIN uses the plain wait text; a PIN uses the prompt to arm or disarm
            // locally. Both are format strings, and string.Format ignores the seconds when the
            // text has no placeholder.
            if (string.IsNullOrEmpty(pin))
            {
                SetupRemoteAccessMessage = PELNOTOR.Mobile.Translations.Language.text_wait;
            }
            else
            {
                SetupRemoteAccessMessage = PELNOTOR.Mobile.Translations.Language.text_arm_or_disarm_system_locally;
            }
            
            progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_setup_remote_access, string.Format(SetupRemoteAccessMessage, WaitResultSecond.ToString()), this);

            AllowRemoteAccessUserRequest allowRemoteAccessUserRequest = new AllowRemoteAccessUserRequest();
            allowRemoteAccessUserRequest.IMEI = ClientControllerTabsActivity.SelectedIMEI;
            allowRemoteAccessUserRequest.NewPIN = pin;
            allowRemoteAccessUserRequest.Name = NordarexCache.UserSettings.Name;
            allowRemoteAccessUserRequest.UserID = NordarexCache.UserSettings.ID;
            // The master PIN is sent as the same fixed literal here and on every resend.
            allowRemoteAccessUserRequest.MasterPIN = "0000";

            StartUpdateRemainingSecID++;
            // The user state carries the tag and the PIN, so the completion can check freshness
            // and rebuild the request for a resend.
            client.AllowRemoteAccessUserHAAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), allowRemoteAccessUserRequest, new object[] { StartUpdateRemainingSecID, pin });

            // Setting the flag here, after the send, is what lets the completion handler accept
            // results.
            StartUpdateRemainingSecText(WaitResultSecond);
        }

        /// <summary>
        /// Clearing the flag makes the countdown loop exit at its next check and makes the
        /// completion handler ignore results. It is called from cancel, from the countdown's own
        /// timeout, and from completion.
        /// </summary>
        private void StopUpdateRemainingSecText()
        {
            StartUpdateRemainingSecContinue = false;

            progressDialog.Hide();
        }

        /// <summary>
        /// Runs on a new background thread and ticks once a second while the flag stays set.
        /// Example with 120: messages go 120 down to 0, then seconds reaches -1, the dialog is
        /// stopped and a timeout alert is posted, and the loop ends after its last sleep.
        /// </summary>
        private void StartUpdateRemainingSecText(int remainingSec)
        {

            StartUpdateRemainingSecContinue = true;
            new Thread(new ThreadStart(delegate
            {
                int seconds = remainingSec;
                while (StartUpdateRemainingSecContinue)
                {
                    // The lock is taken on the dialog instance the field holds at that moment; the
                    // message itself is only posted here.
                    lock (progressDialog)
                    {
                        RunOnUiThread(new Java.Lang.Runnable(() =>
                        {
                            // The runnable captures the seconds variable itself, so it shows the
                            // value at the time it runs on the UI thread, which can already be
                            // decremented.
                            progressDialog.SetMessage(string.Format(SetupRemoteAccessMessage, seconds));
                        }));
                    }
                    if (--seconds < 0)
                    {
                        StopUpdateRemainingSecText();

                        RunOnUiThread(new Java.Lang.Runnable(() =>
                        {
                            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                            builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                            builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_timeout_error);
                            builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                            builder.Show();
                        }));
                    }
                    Thread.Sleep(new TimeSpan(0, 0, 1));
                }
            })).Start();
        }

        /// <summary>
        /// Accepts a result only when its tag is current and the countdown is still running, so
        /// cancelled, timed-out or superseded attempts are ignored. It then resends, asks for a
        /// PIN, or shows the outcome.
        /// </summary>
        void AllowRemoteAccessUserHACompleted(object sender, AllowRemoteAccessUserHACompletedEventArgs e)
        {
            if (e.Error != null){
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(this.ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error,
                "Exception message came from the 'AllowRemoteAccessUserHACompleted' method in RemoteArmDisarmActivity");
            }
            try
            {
                // Both send sites pass an object array holding the tag and then the PIN.
                object[] userState = (object[])e.UserState;

                if (StartUpdateRemainingSecID != (int)userState[0])
                {
                    return;
                }

                if (!StartUpdateRemainingSecContinue)
                {
                    return;
                }

                // Every accepted completion uses up one unit of the budget before the retry
                // decision.
                if (waitTimeoutCount != null)
                {
                    waitTimeoutCount = waitTimeoutCount - 1;
                }

                // A timeout with budget left resends with a new tag and the same PIN. The
                // countdown keeps running from where it was rather than restarting.
                if ((e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.ConnectionTimeoutError) && waitTimeoutCount != null && waitTimeoutCount > 0)
                {
                    AllowRemoteAccessUserRequest allowRemoteAccessUserRequest = new AllowRemoteAccessUserRequest();
                    allowRemoteAccessUserRequest.IMEI = ClientControllerTabsActivity.SelectedIMEI;
                    allowRemoteAccessUserRequest.NewPIN = (string)userState[1];
                    allowRemoteAccessUserRequest.Name = NordarexCache.UserSettings.Name;
                    allowRemoteAccessUserRequest.UserID = NordarexCache.UserSettings.ID;
                    allowRemoteAccessUserRequest.MasterPIN = "0000";
                    StartUpdateRemainingSecID++;
                    client.AllowRemoteAccessUserHAAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), allowRemoteAccessUserRequest, new object[] { StartUpdateRemainingSecID, (string)userState[1] });
                    return;
                }
                else if ((e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.IncomingDataError) && (e.Result.ResponseResult.Equals("PIN REQUIRED")))
                {
                    StopUpdateRemainingSecText();

                    var intent = new Intent(this, typeof(PairSettingsActivity));
                    if (intent != null)
                        this.StartActivityForResult(intent, PAIR_SETTINGS_ACTIVITY_ID);
                }
                else
                {
                    // Any other outcome, including a timeout with no budget left, stops the
                    // countdown and is reported through the shared static handler.
                    StopUpdateRemainingSecText();

                    AllowRemoteAccessUserResponse response = e.Result;
                    RemoteArmDisarmActivity.AllowRemoteAccessUserResponse(this, response);
                }
            }
            catch (System.Exception ex)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(this.ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex,
                    "Exception message came from the 'catch' case in 'AllowRemoteAccessUserHACompleted' method in RemoteArmDisarmActivity");
            }
        }

        /// <summary>
        /// Static, so any activity can show a setup response. All work runs on that activity's UI
        /// thread, and a null response is shown as a server error.
        /// </summary>
        public static void AllowRemoteAccessUserResponse(Activity activity, AllowRemoteAccessUserResponse allowRemoteAccessUserResponse)
        {
            activity.RunOnUiThread(new Java.Lang.Runnable(() =>
           {
               if (allowRemoteAccessUserResponse == null)
               {
                   Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                   builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                   builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_server_error);
                   builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                   builder.Show();
                   return;
               }

               // An OK state means success only when the text is exactly "OK", which triggers a
               // re-login for the selected IMEI. Other texts are matched by substring in this
               // order, so a text containing both "WRONG PIN" and "NOT CONNECTED" gets the
               // wrong-PIN message.
               if (allowRemoteAccessUserResponse.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
               {
                   // An OK state with a null or empty result text is shown as a server error.
                   if (!string.IsNullOrEmpty(allowRemoteAccessUserResponse.ResponseResult))
                   {
                       if (allowRemoteAccessUserResponse.ResponseResult.Equals("OK"))
                       {
                           NewLoginActivity.ApplicationRelogin(activity, "AllowRemoteAccessUserHACompleted: Relogin", ClientControllerTabsActivity.SelectedIMEI);
                       }
                       else if (allowRemoteAccessUserResponse.ResponseResult.Contains("WRONG PIN"))
                       {
                           Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                           builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                           builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_wrong_master_pin);
                           builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                           builder.Show();
                       }
                       else if (allowRemoteAccessUserResponse.ResponseResult.Contains("UNKNOWN CMD"))
                       {
                           Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                           builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                           builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_device_does_not_support_feature);
                           builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                           builder.Show();
                       }
                       else if (allowRemoteAccessUserResponse.ResponseResult.Contains("NO RESPONSE FROM DEVICE"))
                       {
                           Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                           builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                           builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_check_if_device_is_connected);
                           builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                           builder.Show();
                       }
                       else if (allowRemoteAccessUserResponse.ResponseResult.Contains("NOT CONNECTED"))
                       {
                           Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                           builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                           builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_device_is_not_connected);
                           builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                           builder.Show();
                       }
                       else
                       {
                           Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                           builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                           builder.SetMessage(allowRemoteAccessUserResponse.ResponseResult);
                           builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                           builder.Show();
                       }
                   }
                   else
                   {
                       Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                       builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                       builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_server_error);
                       builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                       builder.Show();
                   }

               }
               else if (allowRemoteAccessUserResponse.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.ConnectionTimeoutError)
               {
                   Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                   builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                   builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_timeout_error);
                   builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                   builder.Show();
               }
               else if (allowRemoteAccessUserResponse.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.Error)
                {
                    // A missing result text is reported as a server error.
                    if (allowRemoteAccessUserResponse.ResponseResult == null)
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                        builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                        builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_server_error);
                        builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                        builder.Show();
                    }
                    else if (allowRemoteAccessUserResponse.ResponseResult.Contains("UNKNOWN CMD"))
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                        builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                        builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_device_does_not_support_feature);
                        builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                        builder.Show();
                    }
                    else if (allowRemoteAccessUserResponse.ResponseResult.Contains("NO RESPONSE FROM DEVICE"))
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                        builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                        builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_check_if_device_is_connected);
                        builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                        builder.Show();
                    }
                    else if (allowRemoteAccessUserResponse.ResponseResult.Contains("NOT CONNECTED"))
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                        builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                        builder.SetMessage(PELNOTOR.Mobile.Translations.Language.error_device_is_not_connected);
                        builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                        builder.Show();
                    }
                    else
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                        builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                        builder.SetMessage(allowRemoteAccessUserResponse.ResponseResult);
                        builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                        builder.Show();
                    }
                }
               else
               {
                   Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(activity);
                   builder.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
                   builder.SetMessage(allowRemoteAccessUserResponse.ResponseResult);
                   builder.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) => { });
                   builder.Show();
               }
           }));
        }

        /// <summary>
        /// Items whose ID equals the app's Resource.Id.home go to the base class. Every other item
        /// finishes the screen and is reported as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.home:
                    return base.OnOptionsItemSelected(item);
                default:
                    this.Finish();
                    break;
            }

            return true;
        }
    }
}
