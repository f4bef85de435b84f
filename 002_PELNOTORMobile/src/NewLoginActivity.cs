/*
 * Runs the login screen. It checks the typed or saved credentials with the administration service,
 * caches the returned user settings and device list, and then opens either one controller or the
 * device list. Validation runs in HAUserValidationRest on a background thread;
 * client_HAUserValidationCompleted applies the same rules to WCF replies. On success the code
 * requests the account's devices, then general device data, whose reply arrives in
 * GetGeneralDevicesDataCompleted only while the activity is between OnResume and OnPause. Each
 * validation call carries HAUserValidationProcID, so late or cancelled replies are dropped under
 * lockObject. Network failures are retried with pauses, primary/backup endpoint switches and
 * static counters, and static helpers let other screens log out or force a relogin by clearing
 * shared caches and restarting this activity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Linq;

using Android.Util;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Content;
using Android.Content.PM;
using Android.Telephony;
using Android.Runtime;
using Android.Graphics;
using Android.Text;

using Newtonsoft.Json;

using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;
using PELNOTOR.Mobile.FCM;

namespace PELNOTOR.Mobile
{
	/// <summary>
	/// Portrait only, and startable from outside the app because it is exported. AdjustPan pans the
	/// window rather than resizing it when the keyboard opens, and OnTouch additionally hides the
	/// header image.
	/// </summary>
	[Activity(Label = "Login", WindowSoftInputMode = SoftInput.AdjustPan, ScreenOrientation = ScreenOrientation.Portrait, Exported = true)]
	public class NewLoginActivity : Android.Support.V4.App.FragmentActivity, View.IOnTouchListener, View.IOnKeyListener, TextView.IOnEditorActionListener
	{
        /// <summary>
        /// Generation number of the current validation attempt. Each call passes it as its user
        /// state, and each reply compares it with the current value. Incrementing it, for a retry
        /// or a cancel, makes any older reply return early. Example: an attempt is sent with 3 and
        /// the user cancels, so the value becomes 4; the reply carrying 3 is ignored.
        /// </summary>
        private int HAUserValidationProcID;
        /// <summary>
        /// Service client owned by this activity. It is replaced by a new instance whenever the
        /// endpoint changes, so every replacement must detach the handlers from the old instance
        /// and attach them to the new one, or replies would be lost or handled twice.
        /// </summary>
        private CommonAdministrationServiceClient client;
        private EditText username;
        private EditText password;

        /// <summary>
        /// Device picked for navigation by ProceedToDevices or GetGeneralDevicesDataCompleted. It
        /// is null when the choice is the "All" device list, and OnActivityResult reads it to store
        /// the login IMEI.
        /// </summary>
        private NordaRex.Common.Administration.BLL.GeneralDeviceData generalDeviceData;

        /// <summary>
        /// IMEI chosen to open next. "All" means the device list, and an empty value means nothing
        /// was chosen, which leads to the no-controllers dialog.
        /// </summary>
        private string clientIMEI = string.Empty;
        /// <summary>
        /// Controller name that GetGeneralDevicesDataCompleted passes to navigation.
        /// ProceedToDevices uses a local variable with the same name instead.
        /// </summary>
        private string controllerName = string.Empty;
        /// <summary>
        /// Installed package version code held as text. OnCreate compares it with the cached
        /// version to decide whether cached controller data must be dropped.
        /// </summary>
        public static string ApplicationBuildVersion = "1";
        /// <summary>
        /// True when the intent named a specific controller IMEI rather than "All". OnResume clears
        /// it after acting on it, and OnActivityResult sets it again.
        /// </summary>
        private bool CameFromNotification = false;
        private string notificationControllerIMEI = string.Empty;
        private string notificationControllerName = string.Empty;
        /// <summary>
        /// IMEI handed over as SelectedIMEI on a relogin. GoToNextLoginActivity prefers this device
        /// when resolving "All", and the logging calls use it as the device tag.
        /// </summary>
        private string selectedIMEI = string.Empty;
        /// <summary>
        /// User the notification was addressed to, or Guid.Empty when the intent carries no UserID.
        /// Guid.Parse throws a FormatException if the extra is not a valid GUID.
        /// </summary>
        private Guid notificationUserId = Guid.Empty;
        /// <summary>
        /// Request code that OnActivityResult matches before it stores the login IMEI.
        /// </summary>
        private const int NOTIFICATION_REGISTRATION_ACTIVITY_ID = 1;

        /// <summary>
        /// If this new activity creation is the results of a Notification event.
        /// </summary>
        private bool notificationEvent = false;

        /// <summary>
        /// If this activity creation is to relogin from a session timeout.
        /// </summary>
        private bool relogin = false;

        private LinearLayout notificationUser;
        private LinearLayout linearLayoutBottomRight;
        private TextView txtNotificationUsername;

        /// <summary>
        /// One dialog reused for both the logging-in stage and the almost-ready stage. Cancel
        /// handlers are added to it by ButtonLoginClick and by the success paths.
        /// </summary>
        private CustomProgressDialog progressDialog = new CustomProgressDialog();

        private TextView textViewTermsAndConditions;

        private TextView TextViewWelcome;
        private TextView TextViewUsername;
        private TextView TextViewPassword;
        private ImageView imageViewPeekPassword;
        /// <summary>
        /// IMEI remembered across a cache reset or a relogin. After the device list arrives,
        /// Client_GetMobileDevicesInfoCompleted requests data for this IMEI once and then empties
        /// it. It is static so ApplicationRelogin can set it before a new instance exists.
        /// </summary>
        public static string ImeiBeforeCacheClearing = string.Empty;
        /// <summary>
        /// Retry budget for timeouts and unrecognised errors within one login, reset by
        /// ButtonLoginClick. A value of 1 retries unchanged, 2 falls back to the default endpoint,
        /// and 3 or more ends in the restart dialog.
        /// </summary>
        private int loginTimedOutCounter = 0;
        /// <summary>
        /// Counts exceptions thrown while a validation reply is being handled, reset by
        /// ButtonLoginClick. The first one triggers one more attempt; later ones show the restart
        /// dialog.
        /// </summary>
        private int serviceNotAvailable = 0;

        /// <summary>
        /// Static, so the counts outlive this instance and are shared by the REST and WCF paths.
        /// Both counters return to zero after any reply that gets past the retry branches.
        /// </summary>
        private static int NameResolutionFailureErrorCount = 0;
        private static int NoEndpointListeningErrorCount = 0;

        /// <summary>
        /// Makes reply handling and the progress-dialog cancel handler take turns, so
        /// HAUserValidationProcID is compared and incremented by one thread at a time.
        /// </summary>
        private object lockObject = new object();

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Sets the activity title from the translated login text once the window is attached.
            Title = Translations.Language.text_login_button;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Adds handlers for managed and Android runtime exceptions that nothing caught. They
            // only log. Each OnCreate adds another pair.
            System.AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomainCurrentDomainUnhandledExceptionEventHandler);
            AndroidEnvironment.UnhandledExceptionRaiser += new EventHandler<RaiseThrowableEventArgs>(AndroidEnvironmentUnhandledExceptionRaiser);
            // Saved endpoint URL. It is used both for the shared client and for this activity's
            // own client created below.
            string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            CommonAdministrationClient.CreateCommonAdministrationServiceClient(endpointUrl, null);
            // Version code as text, for example 57 becomes "57". It is compared as a string with
            // the cached version.
            ApplicationBuildVersion = $"{PackageManager.GetPackageInfo(PackageName, 0).VersionCode}";

            // A different or missing cached version means the cached controller data came from
            // another build. The device IMEI is saved first, and then the data is cleared.
            if (!ApplicationBuildVersion.Equals(ClientPreferences.GetCacheVersion(ApplicationContext)))
            {
                var cache = new NordarexCache(false);
                // The shared client's IMEI is used when it is set. Otherwise the first cached
                // device is used, and with no cached devices the value becomes null.
                if (string.IsNullOrEmpty(CommonAdministrationClient.IMEI))
                {
                    var generalDevices = cache.GetGeneralDevicesData();
                    ImeiBeforeCacheClearing = generalDevices?.FirstOrDefault()?.IMEI;
                }
                else
                {
                    ImeiBeforeCacheClearing = CommonAdministrationClient.IMEI;
                }

                Log.Error("nordaRex", $"NewLoginActivity: Cache version old: {ClientPreferences.GetCacheVersion(ApplicationContext)}");
                Log.Error("nordaRex", $"NewLoginActivity: Cache version new: {ApplicationBuildVersion}");

                // Marks this start as a relogin for a given IMEI, the same extras
                // ApplicationRelogin sets, so OnResume and GoToNextLoginActivity treat both cases
                // alike.
                this.Intent.PutExtra("Relogin", true);
                this.Intent.PutExtra("SelectedIMEI", CommonAdministrationClient.IMEI);
                // Runs after the cache has been read above, because this call clears the cached
                // device data that was just queried.
                CleanControllersData();
            }

            // Allows up to 10 concurrent HTTP connections per host for the whole process.
            System.Net.ServicePointManager.DefaultConnectionLimit = 10;
            // Window features have to be requested before SetContentView; Android rejects them
            // once content is set.
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.NewLogin);

            PushClient.CheckDevice(this.ApplicationContext);
            PushClient.CheckManifest(this.ApplicationContext);

            // This client's completion events drive the WCF retries, the lookup of the notified
            // user's name, the device info request and the system settings request.
            var binding = CommonAdministrationClient.CreateBasicHttpBinding(0, 30);
            client = new CommonAdministrationServiceClient(binding, new System.ServiceModel.EndpointAddress(endpointUrl));

            // Touching either field hides the header image and the Back key restores it, through
            // OnTouch and OnKey. Only the password field reacts to the keyboard action in
            // OnEditorAction.
            username = FindViewById<EditText>(Resource.Id.editText_username);
            if (username != null)
            {
                username.SetOnTouchListener(this);
                username.SetOnKeyListener(this);
            }

            password = FindViewById<EditText>(Resource.Id.editText_password);
            if (password != null)
            {
                password.SetOnTouchListener(this);
                password.SetOnKeyListener(this);
                password.SetOnEditorActionListener(this);
            }

            TextView buttonForgotYourPassword = FindViewById<TextView>(Resource.Id.button_forgot_your_password);
            // Both the forgot-password link and the login button get their translated text and
            // handlers here.
            buttonForgotYourPassword.Click += ForgottenPasswordClick;
            if (buttonForgotYourPassword != null)
            {
                buttonForgotYourPassword.PaintFlags = PaintFlags.UnderlineText;
                buttonForgotYourPassword.Text = Translations.Language.text_forgot_your_password;
            }

            Button buttonLogin = FindViewById<Button>(Resource.Id.button_login);
            buttonLogin.Click += buttonLogin_Click;
            if (buttonLogin != null)
            {
                buttonLogin.Text = Translations.Language.text_sign_in;
            }

            TextViewWelcome = FindViewById<TextView>(Resource.Id.text_view_login_welcome_to_nordarex);
            if (TextViewWelcome != null)
            {
                TextViewWelcome.Text = Translations.Language.text_welcome;
            }

            TextViewUsername = FindViewById<TextView>(Resource.Id.text_view_username);
            if (TextViewUsername != null)
            {
                TextViewUsername.Text = Translations.Language.text_username;
            }

            TextViewPassword = FindViewById<TextView>(Resource.Id.text_view_password);
            if (TextViewPassword != null)
            {
                TextViewPassword.Text = Translations.Language.text_password;
            }

            notificationUser = FindViewById<LinearLayout>(Resource.Id.notification_username);
            txtNotificationUsername = FindViewById<TextView>(Resource.Id.text_view_notification_username);

            imageViewPeekPassword = FindViewById<ImageView>(Resource.Id.ImageViewPeekPassword);
            imageViewPeekPassword.Click += ImageViewPeekPassword_Click;

            // Wired once here. Every later replacement of client must repeat this wiring on the
            // new instance.
            client.HAUserValidationCompleted += client_HAUserValidationCompleted;
            client.GetHAUserSettingsByGuidCompleted += client_GetHAUserSettingsByGuidCompleted;

            // Saved credentials prefill the form. OnResume then uses the same saved values to log
            // in, or to continue from cache, without user input.
            if (!string.IsNullOrEmpty(ClientPreferences.GetUserName(this.ApplicationContext)))
            {
                username.Text = ClientPreferences.GetUserName(this.ApplicationContext);
            }

            if (!string.IsNullOrEmpty(ClientPreferences.GetPassword(this.ApplicationContext)))
            {
                password.Text = ClientPreferences.GetPassword(this.ApplicationContext);
            }

            // Notification extras. Here a missing IMEI defaults to empty, while OnResume reads the
            // IMEI again with "All" as the default.
            notificationControllerIMEI = Intent.GetStringExtra("IMEI") ?? "";
            notificationControllerName = Intent.GetStringExtra("ControllerName") ?? "";
            notificationEvent = Intent.GetBooleanExtra("Notification", false);
            string strUserID = Intent.GetStringExtra("UserID") ?? "";
            if (!string.IsNullOrEmpty(strUserID))
            {
                notificationUserId = Guid.Parse(strUserID);
            }

            if (!string.IsNullOrEmpty(notificationControllerIMEI))
            {
                CameFromNotification = true;
            }

            textViewTermsAndConditions = FindViewById<TextView>(Resource.Id.text_view_login_terms_and_conditions);
            // Branding is chosen by the application label. Each recognised label sets its own logo
            // and colours, and where the terms link is wired, a click clears the password field
            // and opens that label's policy page in the browser. An unrecognised label keeps the
            // layout defaults, and the link then has no click handler.
            var appLabel = ClientPreferences.GetApplicationLabel(this.ApplicationContext, this.ApplicationInfo);
            linearLayoutBottomRight = FindViewById<LinearLayout>(Resource.Id.linear_layout_bottom_right);

            if (appLabel.Equals("ZalreLio"))
            {
                ImageView imageViewLogo = FindViewById<ImageView>(Resource.Id.imageView_login_header);
                if (imageViewLogo != null)
                {
                    imageViewLogo.SetImageResource(Resource.Drawable.ABS_Logo);
                }

                if (textViewTermsAndConditions != null)
                {
                    textViewTermsAndConditions.Click += (sender, e) =>
                    {
                        // The password is cleared before the browser opens, so the typed value is
                        // gone when the user returns.
                        password.Text = "";

                        Android.Net.Uri url = Android.Net.Uri.Parse("https://www.vendor-services.example/client/client-privacy-policy.html");
                        Intent webLink = new Intent(Intent.ActionView, url);
                        this.StartActivity(webLink);
                    };
                }
            }
            else if (appLabel.Equals("ZalmeMex"))
            {
                ImageView imageViewLogo = FindViewById<ImageView>(Resource.Id.imageView_login_header);
                if (imageViewLogo != null)
                {
                    // The button colour changes only when the header image view exists; otherwise
                    // the button keeps its layout default.
                    buttonLogin.SetBackgroundResource(Resource.Color.spartan_blue_button);
                    imageViewLogo.SetImageResource(Resource.Drawable.spartan_logo_dark);
                }
            }
            else if (appLabel.Equals("My Home Alarm"))
            {
                // This label hides the bottom-right panel of the layout.
                linearLayoutBottomRight.Visibility = ViewStates.Gone;

                ImageView imageViewLogo = FindViewById<ImageView>(Resource.Id.imageView_login_header);
                if (imageViewLogo != null)
                {
                    imageViewLogo.SetBackgroundResource(Resource.Color.mhm_bg1);
                    imageViewLogo.SetImageResource(Resource.Drawable.MyHomeAlarm_Header_Logo);

                    // Stretches the header image to full width at its current height and removes
                    // its margins.
                    LinearLayout.LayoutParams lparams1 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, imageViewLogo.LayoutParameters.Height);
                    lparams1.SetMargins(0, 0, 0, 0);
                    imageViewLogo.LayoutParameters = lparams1;
                }

                if (textViewTermsAndConditions != null)
                {
                    textViewTermsAndConditions.Click += (sender, e) =>
                    {
                        password.Text = "";

                        Android.Net.Uri url = Android.Net.Uri.Parse("https://www.partner-one.example/getfile/7139/");
                        Intent webLink = new Intent(Intent.ActionView, url);
                        this.StartActivity(webLink);
                    };
                }
            }
            else if (appLabel.Equals("Jalvedex Remote App"))
            {
                linearLayoutBottomRight.Visibility = ViewStates.Gone;

                ImageView imageViewLogo = FindViewById<ImageView>(Resource.Id.imageView_login_header);
                if (imageViewLogo != null)
                {
                    imageViewLogo.SetImageResource(Resource.Drawable.jalvedex_app_header);

                    LinearLayout.LayoutParams lparams2 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, imageViewLogo.LayoutParameters.Height);
                    lparams2.SetMargins(0, 0, 0, 0);
                    imageViewLogo.LayoutParameters = lparams2;
                }

                if (textViewTermsAndConditions != null)
                {
                    textViewTermsAndConditions.Click += (sender, e) =>
                    {
                        password.Text = "";

                        Android.Net.Uri url = Android.Net.Uri.Parse("https://app.partner-two.example/privacy-policy");
                        Intent webLink = new Intent(Intent.ActionView, url);
                        this.StartActivity(webLink);
                    };
                }
            }
            else if (appLabel.Equals("NordaRex"))
            {
                if (textViewTermsAndConditions != null)
                {
                    textViewTermsAndConditions.Click += (sender, e) =>
                    {
                        password.Text = "";

                        Android.Net.Uri url = Android.Net.Uri.Parse("https://www.vendor-services.example/client/client-privacy-policy.html");
                        Intent webLink = new Intent(Intent.ActionView, url);
                        this.StartActivity(webLink);
                    };
                }
            }
            else if (appLabel.Equals("ALTENEX"))
            {
                linearLayoutBottomRight.Visibility = ViewStates.Gone;

                ImageView imageViewLogo = FindViewById<ImageView>(Resource.Id.imageView_login_header);
                if (imageViewLogo != null)
                {
                    imageViewLogo.SetBackgroundResource(Resource.Color.altenex_bg1);
                    imageViewLogo.SetImageResource(Resource.Drawable.ALTENEX_Header_Logo);

                    buttonLogin.SetBackgroundResource(Resource.Drawable.altenex_blue_button1);

                    LinearLayout.LayoutParams lparams3 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, imageViewLogo.LayoutParameters.Height);
                    lparams3.SetMargins(0, 0, 0, 0);
                    imageViewLogo.LayoutParameters = lparams3;
                }

                if (textViewTermsAndConditions != null)
                {
                    textViewTermsAndConditions.Click += (sender, e) =>
                    {
                        password.Text = "";

                        Android.Net.Uri url = Android.Net.Uri.Parse("https://www.partner-three.example/principal/terminos_y_condiciones");
                        Intent webLink = new Intent(Intent.ActionView, url);
                        this.StartActivity(webLink);
                    };
                }
            }
            else if (appLabel.Equals("Jalvatia IOT"))
            {
                linearLayoutBottomRight.Visibility = ViewStates.Gone;

                ImageView imageViewLogo = FindViewById<ImageView>(Resource.Id.imageView_login_header);
                if (imageViewLogo != null)
                {
                    imageViewLogo.SetImageResource(Resource.Drawable.jalvatia_logo);
                }

                if (textViewTermsAndConditions != null)
                {
                    textViewTermsAndConditions.Click += (sender, e) =>
                    {
                        password.Text = "";

                        Android.Net.Uri url = Android.Net.Uri.Parse("http://partner-four.example/privacy-policy-iot");
                        Intent webLink = new Intent(Intent.ActionView, url);
                        this.StartActivity(webLink);
                    };
                }
            }
        }

        private void AppDomainCurrentDomainUnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // Only logs the exception text to the console and the Android log. Process termination
            // goes ahead as usual.
            Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
            Console.WriteLine("Mono: Exception handling completed");
            Log.Error("nordaRex", "NewLoginActivity: " + e.ExceptionObject.ToString());
        }

        private void AndroidEnvironmentUnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            // Logs exceptions raised through the Android runtime. e.Handled is not set, so the
            // exception is not marked as handled.
            Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
            Console.WriteLine("AndroidEnvironment: Exception handling completed");
            Log.Error("nordaRex", "NewLoginActivity: " + e.Exception.ToString());
        }

        private void ImageViewPeekPassword_Click(object sender, EventArgs e)
        {
            // Compares with the exact hidden-password combination. Any other input type, for
            // example one carrying extra flags, falls into the else branch and becomes hidden, so
            // the first tap on such a field hides the text.
            if (password.InputType == (Android.Text.InputTypes.TextVariationPassword | Android.Text.InputTypes.ClassText))
            {
                password.InputType = Android.Text.InputTypes.TextVariationVisiblePassword | Android.Text.InputTypes.ClassText;
                imageViewPeekPassword.SetImageResource(Resource.Drawable.ic_visibility_light);
            }
            else
            {
                password.InputType = Android.Text.InputTypes.TextVariationPassword | Android.Text.InputTypes.ClassText;
                imageViewPeekPassword.SetImageResource(Resource.Drawable.ic_visibility_off_light);
            }
        }

        /// <summary>
        /// Reply to the lookup of the notified user's settings. On success it shows that user's
        /// name in the banner made visible by OnResume or ProceedToDevices. The text is set through
        /// RunOnUiThread because the reply may arrive off the UI thread, and on error the banner
        /// keeps its old text.
        /// </summary>
        private void client_GetHAUserSettingsByGuidCompleted(object sender, GetHAUserSettingsByGuidCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", e.Error, "Exception message came from the 'client_GetHAUserSettingsByGuidCompleted' method in NewLoginActivity");
                return;
            }

            if (e.Result != null && e.Result.HAUserSettings != null)
            {
                RunOnUiThread(new Java.Lang.Runnable(() =>
                {
                    txtNotificationUsername.Text = "Notification for user '" + e.Result.HAUserSettings.UserName + "' was received.";
                }));
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Removes the subscription added in OnResume, so device data replies reach only a
            // resumed instance and subscriptions do not pile up.
            GeneralDeviceDataListeners.Instance.GeneralDeviceDataHandlerEvents -= this.GetGeneralDevicesDataCompleted;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Added on every resume and removed on every pause, which keeps one subscription per
            // visible instance.
            GeneralDeviceDataListeners.Instance.GeneralDeviceDataHandlerEvents += this.GetGeneralDevicesDataCompleted;

            // A missing IMEI becomes "All", which the check below does not treat as a
            // notification.
            notificationControllerIMEI = Intent.GetStringExtra("IMEI") ?? "All";
            notificationControllerName = Intent.GetStringExtra("ControllerName") ?? "";
            notificationEvent = Intent.GetBooleanExtra("Notification", false);
            string strUserID = Intent.GetStringExtra("UserID") ?? "";

            // Relogin and SelectedIMEI come from ApplicationRelogin or from the cache-version
            // check in OnCreate.
            relogin = Intent.GetBooleanExtra("Relogin", false);
            selectedIMEI = Intent.GetStringExtra("SelectedIMEI") ?? "";

            if (!string.IsNullOrEmpty(strUserID))
            {
                notificationUserId = Guid.Parse(strUserID);
            }

            if (!string.IsNullOrEmpty(notificationControllerIMEI) && !notificationControllerIMEI.Equals("All"))
            {
                CameFromNotification = true;
            }

            // With both a saved user name and a saved password, cached device and user settings
            // files lead straight to ProceedToDevices. Otherwise a notification opens its
            // controller directly and a normal start logs in automatically. Without saved
            // credentials, only a notification naming a user has an effect: it shows the banner.
            if (!string.IsNullOrEmpty(ClientPreferences.GetUserName(this.ApplicationContext)) && !string.IsNullOrEmpty(ClientPreferences.GetPassword(this.ApplicationContext)))
            {
                if (CameFromNotification)
                {
                    string tempControllerIMEI = this.notificationControllerIMEI;
                    string tempControllerName = this.notificationControllerName;

                    if (File.Exists(NordarexCache.GeneralDeviceDataFileName) && File.Exists(NordarexCache.UserSettingsFileName))
                    {
                        ProceedToDevices();
                    }
                    else
                    {
                        // Without cache files, the notified controller is opened directly and
                        // validation is skipped.
                        GoToNextLoginActivity(tempControllerIMEI, tempControllerName);
                    }

                    // Cleared so that a later resume of this same instance does not repeat the
                    // notification path.
                    CameFromNotification = false;
                }
                else
                {
                    if (File.Exists(NordarexCache.GeneralDeviceDataFileName) && File.Exists(NordarexCache.UserSettingsFileName))
                    {
                        ProceedToDevices();
                    }
                    else
                    {
                        // Auto-login takes the shared login path without the label and contacts
                        // resets that the login button performs.
                        ButtonLoginClick();
                    }
                }
            }
            else
            {
                // Not logged in. The notified user's settings are fetched with whatever
                // credentials are saved, possibly empty, only to show that user's name.
                if (CameFromNotification && notificationUserId != Guid.Empty)
                {
                    notificationUser.Visibility = ViewStates.Visible;
                    client.GetHAUserSettingsByGuidAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), notificationUserId);
                }
            }
        }

        /// <summary>
        /// Second login step: the device list for the account. This handler only caches the list
        /// and starts the general device data fetch, and the outcome arrives in
        /// GetGeneralDevicesDataCompleted. Anything thrown during handling is logged by the catch.
        /// </summary>
        private void Client_GetMobileDevicesInfoCompleted(object sender, GetMobileDevicesInfoCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", e.Error, "This is not an exception. This came from the 'Client_GetMobileDevicesInfoCompleted' method in NewLoginActivity");
                }

                // No result: the user is told, then logged out without a prompt, which clears the
                // password and returns to this screen.
                if (e.Result == null)
                {
                    RunOnUiThread(new Java.Lang.Runnable(() =>
                    {
                        var alertBuilder = new AlertDialog.Builder(this);
                        alertBuilder.SetTitle(Translations.Language.text_attention);
                        alertBuilder.SetMessage(Translations.Language.error_get_device_data);
                        alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                        {
                            ApplicationLogout(this, true);
                        });

                        alertBuilder.Show();
                    }));
                }
                else if (e.Result.Success)
                {
                    NordarexCache cache = new NordarexCache(false);
                    // An account with no devices caches one placeholder entry with IMEI "All" and
                    // requests device data filtered by that value.
                    if (e.Result.MobileDevicesInfo == null)
                    {
                        List<NordaRex.Communication.Metadata.MobileDeviceInfo> mobileDevicesInfo = new List<NordaRex.Communication.Metadata.MobileDeviceInfo>();

                        NordaRex.Communication.Metadata.MobileDeviceInfo mDevInfo = new NordaRex.Communication.Metadata.MobileDeviceInfo { IMEI = "All", Name = "" };
                        mobileDevicesInfo.Add(mDevInfo);

                        cache.SetDevicesInfo(mobileDevicesInfo);

                        string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                        GeneralDeviceDataListeners.Instance.GetGeneralDevicesData(endpointUrl, FilterNameEnum.IMEI, mDevInfo.IMEI);
                    }
                    else
                    {
                        // SetDevicesInfo returning false means the list could not be cached, which
                        // ends in a logout.
                        if (cache.SetDevicesInfo(e.Result.MobileDevicesInfo.ToList()))
                        {
                            string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);

                            // A remembered IMEI from a relogin or a cache reset is used once and
                            // then cleared. Otherwise data for the first listed device is
                            // requested.
                            if (!string.IsNullOrEmpty(ImeiBeforeCacheClearing))
                            {
                                GeneralDeviceDataListeners.Instance.GetGeneralDevicesData(endpointUrl, FilterNameEnum.IMEI, ImeiBeforeCacheClearing);
                                ImeiBeforeCacheClearing = string.Empty;
                            }
                            else
                            {
                                GeneralDeviceDataListeners.Instance.GetGeneralDevicesData(endpointUrl, FilterNameEnum.IMEI, e.Result.MobileDevicesInfo.FirstOrDefault().IMEI);
                            }
                        }
                        else
                        {
                            RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                var alertBuilder = new AlertDialog.Builder(this);
                                alertBuilder.SetTitle(Translations.Language.text_attention);
                                alertBuilder.SetMessage(Translations.Language.error_save_device_data);
                                alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                {
                                    ApplicationLogout(this, true);
                                });

                                alertBuilder.Show();
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'Client_GetMobileDevicesInfoCompleted' method in NewLoginActivity");
                Log.Error("nordaRex", "ProceedToDevice exception:" + ex.ToString());
            }
        }

        public override void OnBackPressed()
        {
            // Back sends the whole task to the background instead of closing the login screen, so
            // no earlier screen is shown.
            this.MoveTaskToBack(true);
        }

        /// <summary>
        /// Maps the phone culture name to the one used for translations. Only "nb-NO" changes, to
        /// "nn-NO"; for example "en-US" is returned unchanged. A null argument throws.
        /// </summary>
        public static string GetCurrentCulture(string currentCulture)
        {
            if (currentCulture.Equals("nb-NO"))
            {
                currentCulture = "nn-NO";
            }

            return currentCulture;
        }

        /// <summary>
        /// Continues a login from cached data without calling the validation service. It applies
        /// the cached culture, checks the cached devices and user settings, handles a pending
        /// notification, picks the device to open and then navigates. Each failure shows a dialog
        /// whose OK clears the saved password and the cached controller data, so the next start
        /// needs a manual login.
        /// </summary>
        private void ProceedToDevices()
        {
            try
            {
                Log.Info("nordaRex", "ProceedToDevices()");
                // Reset first so that a choice left over from an earlier run cannot leak into this
                // one.
                clientIMEI = string.Empty;
                this.generalDeviceData = null;

                var cache = new NordarexCache(true);

                if (NordarexCache.UserSettings != null && !string.IsNullOrEmpty(NordarexCache.UserSettings.Culture))
                {
                    string culture;

                    // "AUTO" in any letter case follows the phone culture; for example, a phone
                    // set to "nb-NO" gives "nn-NO". An unknown culture name makes the CultureInfo
                    // constructor throw, and the catch below logs it.
                    if (NordarexCache.UserSettings.Culture.ToUpper() == "AUTO")
                    {
                        culture = NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                    }
                    else
                    {
                        culture = NordarexCache.UserSettings.Culture;
                    }

                    Translations.Language.Culture = new CultureInfo(culture);
                    // Written under the same key that the validation success paths use.
                    ClientPreferences.SetStringProperty(this.ApplicationContext, "LAST_USER_CULTURE", culture);
                }

                var controllesList = cache.GetGeneralDevicesData();
                // A null list means no cached devices. The dialog is shown on the UI thread and
                // this method returns at once.
                if (controllesList == null)
                {
                    RunOnUiThread(new Java.Lang.Runnable(() =>
                    {
                        Log.Error("nordaRex", "ProceedToDevices: " + Translations.Language.error_get_device_data);
                        var alertBuilder = new AlertDialog.Builder(this);
                        alertBuilder.SetTitle(Translations.Language.text_attention);
                        alertBuilder.SetMessage(Translations.Language.error_get_device_data);
                        alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                        {
                            ClientPreferences.SetPassword(this.ApplicationContext, "");
                            CleanControllersData();
                        });

                        alertBuilder.Show();
                    }));
                    return;
                }

                if (NordarexCache.UserSettings == null)
                {
                    RunOnUiThread(new Java.Lang.Runnable(() =>
                    {
                        Log.Error("nordaRex", "ProceedToDevices: " + Translations.Language.error_getting_user_settings);
                        var alertBuilder = new AlertDialog.Builder(this);
                        alertBuilder.SetTitle(Translations.Language.text_attention);
                        alertBuilder.SetMessage(Translations.Language.error_getting_user_settings);
                        alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                        {
                            ClientPreferences.SetPassword(this.ApplicationContext, "");
                            CleanControllersData();
                        });

                        alertBuilder.Show();
                    }));
                    return;
                }

                // A notification for another known user shows the banner, looks up that user's
                // name, clears the saved user name and password so no automatic login follows, and
                // stops here. If notificationUserId is empty, a user mismatch falls through to
                // device selection.
                if (CameFromNotification)
                {
                    if (!notificationUserId.Equals(NordarexCache.UserSettings.ID) || controllesList == null)
                    {
                        if (notificationUserId != Guid.Empty)
                        {
                            notificationUser.Visibility = ViewStates.Visible;
                            client.GetHAUserSettingsByGuidAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), notificationUserId);

                            ClientPreferences.SetUserName(this.ApplicationContext, "");
                            ClientPreferences.SetPassword(this.ApplicationContext, "");
                            return;
                        }
                    }
                    else
                    {
                        // Same user. If the notified controller is not cached, its data is
                        // requested, the reply continues in GetGeneralDevicesDataCompleted, and
                        // this method returns. If it is cached, a dialog naming it is shown whose
                        // OK logs out, while this method continues to the selection below.
                        var notificationGeneralDeviceData = controllesList.Any(d => d.IMEI == notificationControllerIMEI);
                        if (!notificationGeneralDeviceData)
                        {
                            string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                            GeneralDeviceDataListeners.Instance.GetGeneralDevicesData(endpointUrl, FilterNameEnum.IMEI, notificationControllerIMEI);
                            return;
                        }
                        else
                        {
                            RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                var alertBuilder = new AlertDialog.Builder(this);
                                alertBuilder.SetTitle(Translations.Language.text_attention);
                                alertBuilder.SetMessage(string.Format(Translations.Language.error_received_notification, this.notificationControllerName));
                                alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                {
                                    ApplicationLogout(this, true);
                                });

                                alertBuilder.Show();
                            }));
                        }
                    }
                }

                // Selection order: a single device wins even for a notification. Next comes the
                // notified IMEI, or "All" when it is not cached. Then comes the IMEI last saved
                // under LOGIN_IMEI, or "All". With zero devices and no notification, clientIMEI
                // stays empty.
                if (controllesList != null)
                {
                    if (controllesList.Count() == 1)
                    {
                        clientIMEI = controllesList[0].IMEI;
                        this.generalDeviceData = controllesList[0];

                        // The chosen device's feature flags are stored in preferences keyed by its
                        // IMEI.
                        ClientPreferences.SetHasCameraSettings(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.HasCamera);
                        ClientPreferences.SetControlExternalDevices(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.ControlExternalDevices);
                        ClientPreferences.SetControlExternalDevicesPairRequired(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.PairedRequired);
                        ClientPreferences.SetAllowRemotePermissions(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.AllowRemotePermissions);
                        ClientPreferences.SetDeviceConnected(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.Connected);
                        ClientPreferences.SetChannelTypesMask(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.ChannelTypesMask);
                        ClientPreferences.SetControlerPINVerificationMode(this.ApplicationContext, this.generalDeviceData.IMEI, (int)this.generalDeviceData.PINVerification);
                    }
                    else if (this.CameFromNotification)
                    {
                        clientIMEI = this.notificationControllerIMEI;
                        this.generalDeviceData = controllesList.FirstOrDefault(d => d.IMEI == this.notificationControllerIMEI);
                        if (this.generalDeviceData != null)
                        {
                            ClientPreferences.SetHasCameraSettings(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.HasCamera);
                            ClientPreferences.SetControlExternalDevices(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.ControlExternalDevices);
                            ClientPreferences.SetControlExternalDevicesPairRequired(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.PairedRequired);
                            ClientPreferences.SetAllowRemotePermissions(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.AllowRemotePermissions);
                            ClientPreferences.SetDeviceConnected(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.Connected);
                            ClientPreferences.SetChannelTypesMask(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.ChannelTypesMask);
                            ClientPreferences.SetControlerPINVerificationMode(this.ApplicationContext, this.generalDeviceData.IMEI, (int)this.generalDeviceData.PINVerification);
                        }
                        else
                        {
                            clientIMEI = "All";
                        }
                    }
                    else if (controllesList.Count() > 1)
                    {
                        // LOGIN_IMEI defaults to "All". A saved IMEI that is no longer in the list
                        // also leads to the list screen, because the lookup below returns null.
                        string lastLoginIMEI = ClientPreferences.GetStringProperty(this.ApplicationContext, "LOGIN_IMEI", "All");

                        Log.Info("nordaRex", "ProceedToDevices(). IMEI: " + lastLoginIMEI);

                        this.generalDeviceData = controllesList.FirstOrDefault(d => d.IMEI == lastLoginIMEI);
                        if (this.generalDeviceData == null)
                        {
                            clientIMEI = "All";
                        }
                        else
                        {
                            clientIMEI = lastLoginIMEI;

                            ClientPreferences.SetHasCameraSettings(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.HasCamera);
                            ClientPreferences.SetControlExternalDevices(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.ControlExternalDevices);
                            ClientPreferences.SetControlExternalDevicesPairRequired(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.PairedRequired);
                            ClientPreferences.SetAllowRemotePermissions(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.AllowRemotePermissions);
                            ClientPreferences.SetDeviceConnected(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.Connected);
                            ClientPreferences.SetChannelTypesMask(this.ApplicationContext, this.generalDeviceData.IMEI, this.generalDeviceData.ChannelTypesMask);
                            ClientPreferences.SetControlerPINVerificationMode(this.ApplicationContext, this.generalDeviceData.IMEI, (int)this.generalDeviceData.PINVerification);
                        }
                    }
                }

                // For a non-empty choice, system settings are requested with the credentials in
                // the text fields, which OnCreate prefilled from preferences, and then navigation
                // starts. The settings reply is asynchronous.
                if (!string.IsNullOrEmpty(clientIMEI))
                {
                    string controllerName = "";

                    if (clientIMEI != "All" && this.generalDeviceData != null)
                    {
                        controllerName = this.generalDeviceData.ControllerName;
                    }

                    RequestTheNewSystemSettings();

                    GoToNextLoginActivity(clientIMEI, controllerName);
                }
                else
                {
                    // Empty choice: the no-controllers dialog is shown, and its OK clears the
                    // password and the cached data.
                    RunOnUiThread(new Java.Lang.Runnable(() =>
                    {
                        Log.Error("nordaRex", "No controllers to show");
                        var alertBuilder = new AlertDialog.Builder(this);
                        alertBuilder.SetTitle(Translations.Language.text_attention);
                        alertBuilder.SetMessage(Translations.Language.text_no_controllers);
                        alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                        {
                            ClientPreferences.SetPassword(this.ApplicationContext, "");
                            CleanControllersData();
                        });

                        alertBuilder.Show();
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any exception here is only logged. No dialog is shown and no navigation happens.
                LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'ProceedToDevice' method in NewLoginActivity");
                Log.Error("nordaRex", "ProceedToDevice exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Completion handler for client.HAUserValidationAsync calls. It applies the same stale
        /// check, retry rules and success steps as the reply handling in HAUserValidationRest, but
        /// it retries through client.HAUserValidationAsync with the current field text.
        /// </summary>
        private void client_HAUserValidationCompleted(object sender, HAUserValidationCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", e.Error, "Exception message came from the 'client_HAUserValidationCompleted' method in NewLoginActivity");
            }

            // The lock is held for the whole handling, so a cancel from the progress dialog waits
            // and cannot change the request number halfway through.
            lock (lockObject)
            {

                try
                {
                    // A reply from an older or cancelled attempt is dropped without any UI change.
                    if (e.UserState != null)
                    {
                        if (HAUserValidationProcID != (int)e.UserState)
                        {
                            return;
                        }
                    }

                    bool tryAgain = false;

                    // Errors are classified by message text. These strings must match the messages
                    // produced by the transport and by HAUserValidationRest for its own status
                    // codes, or the error falls into the generic retry.
                    if (e.Error != null && !string.IsNullOrEmpty(e.Error.Message))
                    {
                        // Unreachable network: the progress dialog is hidden and a message is
                        // shown, with no retry.
                        if (e.Error.InnerException != null && !string.IsNullOrEmpty(e.Error.InnerException.Message) && e.Error.InnerException.Message.Contains("Network is unreachable"))
                        {
                            RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                HideProgressDialog();
                                var alertBuilder = new AlertDialog.Builder(this);
                                alertBuilder.SetTitle(Translations.Language.text_attention);
                                alertBuilder.SetMessage(Translations.Language.error_no_internet_connection);
                                alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                {
                                });

                                alertBuilder.Show();
                            }));

                            return;
                        }
                        else if (e.Error.InnerException != null && !string.IsNullOrEmpty(e.Error.InnerException.Message) && e.Error.InnerException.Message.Contains("NameResolutionFailure"))
                        {
                            // DNS failure. After a 2-second pause, up to five failures in a row
                            // each switch the endpoint, rebuild the client and retry. Trace: the
                            // count goes from 0 to 5 over five retries; the sixth failure finds 5,
                            // resets it to 0 and shows the cannot-connect message.
                            System.Threading.Thread.Sleep(2000);

                            if (NameResolutionFailureErrorCount >= 5)
                            {
                                NameResolutionFailureErrorCount = 0;

                                RunOnUiThread(new Java.Lang.Runnable(() =>
                                {
                                    HideProgressDialog();
                                    var alertBuilder = new AlertDialog.Builder(this);
                                    alertBuilder.SetTitle(Translations.Language.text_attention);
                                    alertBuilder.SetMessage(Translations.Language.text_cannot_establish_connection_with_servers);
                                    alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                    {
                                    });

                                    alertBuilder.Show();
                                }));
                            }
                            else
                            {
                                NameResolutionFailureErrorCount += 1;

                                this.SwitchEndpointURL();

                                // The old client is detached and closed before a new one on the
                                // switched URL replaces it, and the shared client is rebuilt for
                                // the same URL.
                                client.HAUserValidationCompleted -= this.client_HAUserValidationCompleted;
                                client.Close();

                                string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                                var binding = CommonAdministrationClient.CreateBasicHttpBinding(0, 30);
                                client = new CommonAdministrationServiceClient(binding, new System.ServiceModel.EndpointAddress(endpointUrl));
                                CommonAdministrationClient.CreateCommonAdministrationServiceClient(endpointUrl, null);

                                client.HAUserValidationCompleted += this.client_HAUserValidationCompleted;

                                HAUserValidationProcID += 1;
                                client.HAUserValidationAsync(username.Text.Trim(), password.Text, HAUserValidationProcID);
                            }

                            return;
                        }
                        else if (e.Error.Message.Contains("There was no endpoint listening"))
                        {
                            // No endpoint listening. Retries after 2 seconds with no upper limit.
                            // Failures one to fifteen only raise the count; the sixteenth finds
                            // 15, switches to the other endpoint, rebuilds the client and resets
                            // the count before retrying.
                            System.Threading.Thread.Sleep(2000);

                            if (NoEndpointListeningErrorCount >= 15)
                            {
                                NoEndpointListeningErrorCount = 0;

                                this.SwitchEndpointURL();

                                client.HAUserValidationCompleted -= this.client_HAUserValidationCompleted;
                                client.Close();


                                string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                                var binding = CommonAdministrationClient.CreateBasicHttpBinding(0, 30);
                                client = new CommonAdministrationServiceClient(binding, new System.ServiceModel.EndpointAddress(endpointUrl));
                                CommonAdministrationClient.CreateCommonAdministrationServiceClient(endpointUrl, null);

                                client.HAUserValidationCompleted += this.client_HAUserValidationCompleted;
                            }
                            else
                            {
                                NoEndpointListeningErrorCount += 1;
                            }

                            HAUserValidationProcID += 1;
                            client.HAUserValidationAsync(username.Text.Trim(), password.Text, HAUserValidationProcID);
                            return;
                        }
                        else if (e.Error.Message.Contains("The operation has timed out"))
                        {
                            // Timeouts and all other errors draw on the same retry budget in
                            // loginTimedOutCounter.
                            tryAgain = true;
                        }
                        else
                        {
                            tryAgain = true;
                        }
                    }


                    if (tryAgain)
                    {
                        loginTimedOutCounter += 1;

                        // Second failure: falls back to the primary server and default URL, clears
                        // the system settings request date, rebuilds the client with both handlers
                        // and tries again.
                        if (loginTimedOutCounter == 2)
                        {
                            ClientPreferences.EndPointURLPrimaryConnection = true;
                            CommonAdministrationClient.BLL_Server_Address = ClientPreferences.BLL_Server_Address;
                            ClientPreferences.SetCommonAdministrationServiceUrl(this.ApplicationContext, ClientPreferences.DefaultEndPointURL);
                            ClientPreferences.SetSystemSettingsRequestedDate(this.ApplicationContext, null);

                            client.HAUserValidationCompleted -= this.client_HAUserValidationCompleted;
                            client.GetHAUserSettingsByGuidCompleted -= this.client_GetHAUserSettingsByGuidCompleted;
                            client.Close();

                            string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                            var binding = CommonAdministrationClient.CreateBasicHttpBinding(0, 30);
                            client = new CommonAdministrationServiceClient(binding, new System.ServiceModel.EndpointAddress(endpointUrl));
                            CommonAdministrationClient.CreateCommonAdministrationServiceClient(endpointUrl, null);

                            client.HAUserValidationCompleted += this.client_HAUserValidationCompleted;
                            client.GetHAUserSettingsByGuidCompleted += this.client_GetHAUserSettingsByGuidCompleted;

                            HAUserValidationProcID += 1;
                            client.HAUserValidationAsync(username.Text.Trim(), password.Text, HAUserValidationProcID);

                            Log.Error("nordaRex", "client_HAUserValidationCompleted: Log in with default ednpoint URL.");
                        }
                        else if (loginTimedOutCounter == 1)
                        {
                            // First failure: the same client and endpoint get a new attempt.
                            HAUserValidationProcID += 1;
                            client.HAUserValidationAsync(username.Text.Trim(), password.Text, HAUserValidationProcID);

                            Log.Error("nordaRex", "client_HAUserValidationCompleted :Log one more time.");
                        }
                        else
                        {
                            // Third or later failure: the progress dialog is hidden, and the
                            // dialog's OK kills the process.
                            RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                HideProgressDialog();
                            }));

                            RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                var alertBuilder = new AlertDialog.Builder(this);
                                alertBuilder.SetTitle(Translations.Language.text_attention);
                                alertBuilder.SetMessage(Translations.Language.error_service_not_available_please_restart_app);
                                alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                {
                                    KillTheApplication();
                                });

                                alertBuilder.Show();
                            }));
                        }

                        return;
                    }

                    // From here on the reply is final, so the logging-in progress dialog is
                    // hidden.
                    RunOnUiThread(new Java.Lang.Runnable(() =>
                    {
                        HideProgressDialog();
                    }));

                    NordaRex.Common.Administration.BLL.HAUserSettingsResponse serverResponse = e.Result;
                    // Success needs a response in state OK. The user settings must then be cached
                    // before anything else happens.
                    if (serverResponse != null && serverResponse.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
                    {
                        if (NordarexCache.AddUserSettings(serverResponse.HAUserSettings))
                        {
                            // Requests new system settings only when the server reports a version
                            // that differs from the cached one.
                            CheckSystemSettings(serverResponse);

                            string culture;
                            // An empty or "AUTO" account culture follows the phone; otherwise the
                            // account culture is used for translations.
                            if (string.IsNullOrEmpty(serverResponse.HAUserSettings.Culture) || serverResponse.HAUserSettings.Culture.ToUpper() == "AUTO")
                            {
                                culture = NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                            }
                            else
                            {
                                culture = serverResponse.HAUserSettings.Culture;
                            }

                            Translations.Language.Culture = new CultureInfo(culture);
                            ClientPreferences.SetStringProperty(this.ApplicationContext, "LAST_USER_CULTURE", culture);

                            // When the phone culture differs from the one the server holds, the
                            // cached settings are updated and sent back. No completion handler is
                            // attached for that call here.
                            if (NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name) != serverResponse.HAUserSettings.PhoneCulture)
                            {
                                NordarexCache.UserSettings.PhoneCulture = NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                                client.SetHAUserSettingsAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), NordarexCache.UserSettings);
                            }

                            // Alarm texts use the phone culture even when the account culture
                            // differs.
                            CommonAdministrationClient.AlarmCulture = NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

                            RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                // Cancelling during the almost-ready stage stops the alarm-control
                                // threads. Each successful reply adds another such handler to the
                                // shared dialog.
                                progressDialog.OnCancel += delegate
                                {
                                    CommonAdministrationClient.CancelThreadsInProcessAlarmControl();
                                };

                                progressDialog.Show(Translations.Language.text_almost_ready, Translations.Language.text_wait, this);
                            }));

                            // Credentials are saved only after a successful validation. The device
                            // data listener receives the saved values for its own requests.
                            ClientPreferences.SetUserName(this.ApplicationContext, username.Text.Trim());
                            ClientPreferences.SetPassword(this.ApplicationContext, password.Text);
                            GeneralDeviceDataListeners.Instance.LoginUserName = ClientPreferences.GetUserName(this.ApplicationContext);
                            GeneralDeviceDataListeners.Instance.LoginPassword = ClientPreferences.GetPassword(this.ApplicationContext);
                            GeneralDeviceDataListeners.Instance.EndpointClientName = ClientPreferences.GetUserName(this.ApplicationContext);

                            // No fields are set on the request; only the credentials are passed
                            // along with it.
                            NordaRex.Common.Administration.BLL.DevicesInfoRequest request = new NordaRex.Common.Administration.BLL.DevicesInfoRequest
                            {
                            };

                            // Detached before being attached, so repeated logins on the same
                            // client do not stack this handler.
                            client.GetMobileDevicesInfoCompleted -= Client_GetMobileDevicesInfoCompleted;
                            client.GetMobileDevicesInfoCompleted += Client_GetMobileDevicesInfoCompleted;
                            client.GetMobileDevicesInfoAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), request);
                        }
                        else
                        {
                            // Caching the user settings failed. The dialog's OK clears the
                            // password and the cached controller data.
                            RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                Log.Error("nordaRex", "client_HAUserValidationCompleted: " + Translations.Language.error_save_user_settings);
                                var alertBuilder = new AlertDialog.Builder(this);
                                alertBuilder.SetTitle(Translations.Language.text_attention);
                                alertBuilder.SetMessage(Translations.Language.error_save_user_settings);
                                alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                {
                                    ClientPreferences.SetPassword(this.ApplicationContext, "");
                                    CleanControllersData();
                                });

                                alertBuilder.Show();
                            }));
                            return;
                        }
                    }
                    else if (serverResponse != null && serverResponse.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.AuthenticationError)
                    {
                        // Rejected credentials produce the wrong-credentials message, and nothing
                        // is retried.
                        RunOnUiThread(new Java.Lang.Runnable(() =>
                        {
                            var alertBuilder = new AlertDialog.Builder(this);
                            alertBuilder.SetTitle(Translations.Language.text_attention);
                            alertBuilder.SetMessage(Translations.Language.error_wrong_username_or_password);
                            alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                            {
                            });

                            alertBuilder.Show();
                        }));
                    }
                    else
                    {
                        // Any other state, or no response at all, produces the generic
                        // communication error.
                        RunOnUiThread(new Java.Lang.Runnable(() =>
                        {
                            var alertBuilder = new AlertDialog.Builder(this);
                            alertBuilder.SetTitle(Translations.Language.text_attention);
                            alertBuilder.SetMessage(Translations.Language.error_communication_error);
                            alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                            {
                            });

                            alertBuilder.Show();
                        }));
                    }

                    // Every final reply ends up here, so the next login starts with fresh DNS and
                    // endpoint error counts.
                    NameResolutionFailureErrorCount = 0;
                    NoEndpointListeningErrorCount = 0;
                }
                catch (Exception ex)
                {
                    // Exceptions during handling: the first one triggers one more attempt; later
                    // ones log details and show the restart dialog.
                    if (this.progressDialog != null)
                    {
                        serviceNotAvailable += 1;

                        if (serviceNotAvailable == 1)
                        {
                            HAUserValidationProcID += 1;
                            client.HAUserValidationAsync(username.Text.Trim(), password.Text, HAUserValidationProcID);
                            Log.Error("nordaRex", "Log one more time. from exception.");
                        }
                        else
                        {
                            string stack = Environment.StackTrace;

                            RunOnUiThread(() => { HideProgressDialog(); });
                            Log.Error("nordaRex", "Log from ExceptionLogTool from the catch case in client_HAUserValidationCompleted: " + ex.Message + " of type:" + ex.GetType().ToString() + ", InnerMessage:" + (ex.InnerException != null ? ex.InnerException.Message ?? "Inner message is null" : "Inner ex is null") + ", stack trace:" + stack.ToString());
                            LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'client_HAUserValidationCompleted' method in NewLoginActivity");

                            RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                var alertBuilder = new AlertDialog.Builder(this);
                                alertBuilder.SetTitle(Translations.Language.text_attention);
                                alertBuilder.SetMessage(Translations.Language.error_service_not_available_please_restart_app);
                                alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                {
                                    KillTheApplication();
                                });

                                alertBuilder.Show();
                            }));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requests new system settings when the server reports a version and the cached version is
        /// empty or different. Example: cached "3" and server "4" triggers a request; a null server
        /// version triggers none.
        /// </summary>
        private void CheckSystemSettings(NordaRex.Common.Administration.BLL.HAUserSettingsResponse serverResponse)
        {
            if (serverResponse != null)
            {
                if (serverResponse.SystemSettingsVersion != null)
                {
                    var cachedSystemSettingsVersion = ClientPreferences.GetSystemSettingsVersion(this.ApplicationContext);

                    if (string.IsNullOrEmpty(cachedSystemSettingsVersion))
                    {
                        RequestTheNewSystemSettings();
                    }
                    else if (!cachedSystemSettingsVersion.Equals(serverResponse.SystemSettingsVersion))
                    {
                        RequestTheNewSystemSettings();
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the stored version makes the next CheckSystemSettings request the settings
        /// again.
        /// </summary>
        private static void ClearSystemSettings(Android.Content.Context applicationContext)
        {
            ClientPreferences.SetSystemSettingsVersion(applicationContext, null);
        }

        private void RequestTheNewSystemSettings()
        {
            // Detached before being attached so that repeated requests on the same client keep a
            // single handler.
            client.GetSystemSettingsCompleted -= Client_GetSystemSettingsCompleted;
            client.GetSystemSettingsCompleted += Client_GetSystemSettingsCompleted;

            NordaRex.Common.Administration.BLL.SystemSettingsRequest request =
                new NordaRex.Common.Administration.BLL.SystemSettingsRequest()
                {
                    BLLEndpointURL = true,
                    PhoneIMEI = DeviceIdentifier.DeviceId(this.ApplicationContext)
                };

            // Uses the text field values: the trimmed user name and the password exactly as typed.
            client.GetSystemSettingsAsync(username.Text.Trim(), password.Text, true, request);
        }

        /// <summary>
        /// Only records the time of a successful request, in ticks. Errors and exceptions are
        /// logged and the stored time stays unchanged.
        /// </summary>
        private void Client_GetSystemSettingsCompleted(object sender, GetSystemSettingsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", e.Error, "Exception message came from the 'Client_GetSystemSettingsCompleted' method in NewLoginActivity");
                return;
            }

            try
            {
                if (e.Result != null && e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
                {
                    ClientPreferences.SetSystemSettingsRequestedDate(this.ApplicationContext, DateTime.Now.Ticks);
                }
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'Client_GetSystemSettingsCompleted' method in NewLoginActivity");
                Log.Error("nordaRex", "NewLoginActivity: Client_GetSystemSettingsCompleted Exception: " + ex.ToString());
            }
        }

        private void ForgottenPasswordClick(object sender, EventArgs e)
        {
            Intent activity = new Intent(this, typeof(EmailResetPasswordActivity));

            if (activity != null)
            {
                // Clears the password before leaving for the reset screen.
                password.Text = "";

                this.StartActivity(activity);
            }
            else
            {
                RunOnUiThread(new Java.Lang.Runnable(() =>
                {
                    var alertBuilder = new AlertDialog.Builder(this);
                    alertBuilder.SetTitle(Translations.Language.text_attention);
                    alertBuilder.SetMessage("Error occured while trying to open the form for password reset! Please try again.");
                    alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                    {
                    });

                    alertBuilder.Show();
                }));
            }
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // Only a button press clears the cached labels and the contacts-requested flag. The
            // keyboard Go action and auto-login go straight to ButtonLoginClick.
            ClientPreferences.ClearAllCachedLabels(this.ApplicationContext);
            ClientPreferences.SetAreContactsEverRequested(this.ApplicationContext, false);
            ButtonLoginClick();
        }

        private void HideProgressDialog()
        {
            // Touches the dialog, so callers on background threads wrap it in RunOnUiThread.
            progressDialog.Hide();
        }


        /// <summary>
        /// Handles the password Enter event.
        /// </summary>
        public bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e)
        {
            bool handled = false;
            // Only the Go action starts a login and counts as handled. Any other action returns
            // false so the platform processes it as usual.
            if (actionId == Android.Views.InputMethods.ImeAction.Go)
            {
                handled = true;

                ButtonLoginClick();
            }
            return handled;
        }

        /// <summary>
        /// Common entry for a login from the button, the keyboard or OnResume. It hides the
        /// keyboard, restores the header image, checks the input, resets the retry budgets and
        /// starts a new validation attempt.
        /// </summary>
        private void ButtonLoginClick()
        {
            Log.Info("nordaRex", "NewLoginActivity ButtonLoginClick()");

            if (this.CurrentFocus != null)
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                imm.HideSoftInputFromWindow(this.CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
            }
            ImageView imageViewLogoLogin = FindViewById<ImageView>(Resource.Id.imageView_login_header);
            if (imageViewLogoLogin != null)
            {
                imageViewLogoLogin.Visibility = ViewStates.Visible;
            }

            // The user name is trimmed for both the check and the request, while the password is
            // used as typed, so a password made only of spaces passes this check.
            if (!string.IsNullOrEmpty(username.Text.Trim()) && !string.IsNullOrEmpty(password.Text))
            {
                // Cancelling the progress dialog increments the request number under the lock, so
                // the pending reply is dropped. Each call adds another such handler.
                progressDialog.OnCancel += delegate
                {
                    lock (lockObject)
                    {
                        HAUserValidationProcID += 1;
                    }
                };

                progressDialog.Show(Translations.Language.text_logging_in, Translations.Language.text_wait, this);

                // Both retry budgets start again for each new login.
                serviceNotAvailable = 0;

                loginTimedOutCounter = 0;
                HAUserValidationProcID += 1;

                HAUserValidationRest(username.Text.Trim(), password.Text, HAUserValidationProcID);
            }
            else
            {
                var alertBuilder = new AlertDialog.Builder(this);
                alertBuilder.SetTitle(Translations.Language.text_attention);
                alertBuilder.SetMessage(Translations.Language.invite_empty_username_or_password);
                alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                {
                });

                alertBuilder.Show();
            }
        }

        /// <summary>
        /// Handles the Key event.
        /// </summary>
        public bool OnKey(View v, Keycode keyCode, KeyEvent e)
        {
            // Back restores the header image. Returning false lets the key keep its normal effect.
            if (keyCode == Keycode.Back)
            {
                ImageView imageViewLogoLogin = FindViewById<ImageView>(Resource.Id.imageView_login_header);
                if (imageViewLogoLogin != null)
                {
                    imageViewLogoLogin.Visibility = ViewStates.Visible;
                }
            }

            return false;
        }


        /// <summary>
        /// Handles the OnTouch event.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            // Hides the header image while a field is touched. Returning false lets the field
            // still take focus and place the cursor.
            ImageView imageViewLogoLogin = FindViewById<ImageView>(Resource.Id.imageView_login_header);
            if (imageViewLogoLogin != null)
            {
                imageViewLogoLogin.Visibility = ViewStates.Gone;
            }

            return false;
        }

        /// <summary>
        /// Validates the credentials with an HTTP POST on a new thread, then handles the reply on
        /// that thread under lockObject. HTTP statuses are translated into the same exception
        /// messages the WCF path checks, so both paths share one retry scheme. Each retry calls
        /// this method again, which starts another thread, while the current thread returns and
        /// releases the lock.
        /// </summary>
        public void HAUserValidationRest(string userName, string password, object userState)
        {
            new Thread(new ThreadStart(() =>
            {
                object[] results = null;
                var serializerSettings = new JsonSerializerSettings { 
                                                DateFormatHandling = DateFormatHandling.MicrosoftDateFormat, 
                                                DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc 
                };

                try
                {
                    // The body identifies the phone by its device id and a brand-plus-model
                    // description, for example brand "acme" and model "X1" give "ACME X1".
                    string jsonContent = JsonConvert.SerializeObject(new HAUserValidationRequest() {
                                                                                    PhoneID = DeviceIdentifier.DeviceId(ApplicationContext),
                                                                                    PhoneDescription = (Android.OS.Build.Brand.ToUpper() + " " + Android.OS.Build.Model).Trim()}, 
                                                                    serializerSettings);

                    // Basic authentication value: Base64 of UTF-8 "name:password". For example
                    // "ab" and "cd" give "YWI6Y2Q=".
                    string encoded = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(userName + ":" + password));
                    // A new HttpClient is built for each attempt. The timeout is TimeoutMinutes
                    // times 60 seconds, for example 2 gives 120 seconds. The base address is
                    // BLL_Server_Address, which SwitchEndpointURL and the second-failure fallback
                    // change.
                    var httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(CommonAdministrationClient.TimeoutMinutes * 60), BaseAddress = new System.Uri(CommonAdministrationClient.BLL_Server_Address) };
                    httpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + encoded);

                    StringContent content = new StringContent(jsonContent, Encoding.UTF8, "application/json");

                    // Blocking on .Result is acceptable here because this is a background thread.
                    // Failures then come wrapped in an AggregateException, so the checks below see
                    // its message and the message of its first inner exception, and the catch
                    // below stores it.
                    HttpResponseMessage response = httpClient.PostAsync("/CommonAdministrationService/api/hauservalidation", content).Result;
                    string responseContent = string.Empty;
                    Exception exception = null;

                    // 200 provides the body to parse. 403 provides a fixed JSON body carrying a
                    // response state, so it is parsed like a server reply. 404 and every other
                    // status become exceptions whose texts match the no-endpoint and unreachable
                    // branches below.
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        responseContent = response.Content.ReadAsStringAsync().Result;
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    {
                        responseContent = "{\"ResponseState\":4}";
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        exception = new Exception("There was no endpoint listening", new Exception("There was no endpoint listening"));
                    }
                    else
                    {
                        exception = new Exception("Network is unreachable", new Exception("Network is unreachable"));
                    }

                    // Slots: body text, user state (the request number), and the error or null.
                    results = new object[] { responseContent, userState, exception };
                }
                catch (Exception x)
                {
                    results = new object[] { null, userState, x };
                }

                Exception error = (Exception)results[2];
                NordaRex.Common.Administration.BLL.HAUserSettingsResponse result = null;
                // An empty body leaves result null. With no error that ends in the
                // communication-error dialog.
                if (!string.IsNullOrEmpty((string)results[0]))
                {
                    result = JsonConvert.DeserializeObject<NordaRex.Common.Administration.BLL.HAUserSettingsResponse>((string)results[0], serializerSettings);
                }

                if (error != null)
                {
                    // The error is logged before the lock, even if the reply turns out to be
                    // stale.
                    LogTool.Exception.Log(this.ApplicationContext, selectedIMEI ?? "Unknown IMEI", error, "Exception message came from the 'client_HAUserValidationCompleted' method in NewLoginActivity");
                }

                lock (lockObject)
                {

                    try
                    {
                        // A reply from an attempt that was superseded or cancelled ends this
                        // thread without any UI change.
                        if (results[1] != null)
                        {
                            if (HAUserValidationProcID != (int)results[1])
                            {
                                return;
                            }
                        }

                        bool tryAgain = false;

                        if (error != null && !string.IsNullOrEmpty(error.Message))
                        {
                            // A non-200, non-403, non-404 status arrives here through its inner
                            // message. The dialog is shown and no retry follows.
                            if (error.InnerException != null && !string.IsNullOrEmpty(error.InnerException.Message) && error.InnerException.Message.Contains("Network is unreachable"))
                            {
                                this.RunOnUiThread(new Java.Lang.Runnable(() =>
                                {
                                    HideProgressDialog();
                                    var alertBuilder = new AlertDialog.Builder(this);
                                    alertBuilder.SetTitle(Translations.Language.text_attention);
                                    alertBuilder.SetMessage(Translations.Language.error_no_internet_connection);
                                    alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                    {
                                    });

                                    alertBuilder.Show();
                                }));

                                return;
                            }
                            else if (error.InnerException != null && !string.IsNullOrEmpty(error.InnerException.Message) && error.InnerException.Message.Contains("NameResolutionFailure"))
                            {
                                // Same five-retry DNS rule as the WCF handler. The client is
                                // rebuilt so later device-info and settings calls use the switched
                                // URL, while the retry itself reads BLL_Server_Address.
                                System.Threading.Thread.Sleep(2000);

                                if (NameResolutionFailureErrorCount >= 5)
                                {
                                    NameResolutionFailureErrorCount = 0;

                                    this.RunOnUiThread(new Java.Lang.Runnable(() =>
                                    {
                                        HideProgressDialog();
                                        var alertBuilder = new AlertDialog.Builder(this);
                                        alertBuilder.SetTitle(Translations.Language.text_attention);
                                        alertBuilder.SetMessage(Translations.Language.text_cannot_establish_connection_with_servers);
                                        alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                        {
                                        });

                                        alertBuilder.Show();
                                    }));
                                }
                                else
                                {
                                    NameResolutionFailureErrorCount += 1;

                                    this.SwitchEndpointURL();

                                    client.HAUserValidationCompleted -= this.client_HAUserValidationCompleted;
                                    client.Close();

                                    string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                                    var binding = CommonAdministrationClient.CreateBasicHttpBinding(0, 30);
                                    client = new CommonAdministrationServiceClient(binding, new System.ServiceModel.EndpointAddress(endpointUrl));
                                    CommonAdministrationClient.CreateCommonAdministrationServiceClient(endpointUrl, null);

                                    client.HAUserValidationCompleted += this.client_HAUserValidationCompleted;

                                    HAUserValidationProcID += 1;
                                    HAUserValidationRest(userName, password, HAUserValidationProcID);
                                }

                                return;
                            }
                            else if (error.Message.Contains("There was no endpoint listening"))
                            {
                                // A 404 arrives here. Retries have no upper limit, and every
                                // sixteenth consecutive failure switches the endpoint first.
                                System.Threading.Thread.Sleep(2000);

                                if (NoEndpointListeningErrorCount >= 15)
                                {
                                    NoEndpointListeningErrorCount = 0;

                                    this.SwitchEndpointURL();

                                    client.HAUserValidationCompleted -= this.client_HAUserValidationCompleted;
                                    client.Close();


                                    string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                                    var binding = CommonAdministrationClient.CreateBasicHttpBinding(0, 30);
                                    client = new CommonAdministrationServiceClient(binding, new System.ServiceModel.EndpointAddress(endpointUrl));
                                    CommonAdministrationClient.CreateCommonAdministrationServiceClient(endpointUrl, null);

                                    client.HAUserValidationCompleted += this.client_HAUserValidationCompleted;
                                }
                                else
                                {
                                    NoEndpointListeningErrorCount += 1;
                                }

                                HAUserValidationProcID += 1;
                                HAUserValidationRest(userName, password, HAUserValidationProcID);
                                return;
                            }
                            else if (error.Message.Contains("The operation has timed out"))
                            {
                                // Timeouts and unrecognised errors, including the
                                // AggregateException message from a failed .Result, share
                                // loginTimedOutCounter.
                                tryAgain = true;
                            }
                            else
                            {
                                tryAgain = true;
                            }
                        }


                        if (tryAgain)
                        {
                            loginTimedOutCounter += 1;

                            // The second failure resets everything to the primary server and
                            // retries from a new thread.
                            if (loginTimedOutCounter == 2)
                            {
                                ClientPreferences.EndPointURLPrimaryConnection = true;
                                CommonAdministrationClient.BLL_Server_Address = ClientPreferences.BLL_Server_Address;
                                ClientPreferences.SetCommonAdministrationServiceUrl(this.ApplicationContext, ClientPreferences.DefaultEndPointURL);
                                ClientPreferences.SetSystemSettingsRequestedDate(this.ApplicationContext, null);

                                client.HAUserValidationCompleted -= this.client_HAUserValidationCompleted;
                                client.GetHAUserSettingsByGuidCompleted -= this.client_GetHAUserSettingsByGuidCompleted;
                                client.Close();

                                string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                                var binding = CommonAdministrationClient.CreateBasicHttpBinding(0, 30);
                                client = new CommonAdministrationServiceClient(binding, new System.ServiceModel.EndpointAddress(endpointUrl));
                                CommonAdministrationClient.CreateCommonAdministrationServiceClient(endpointUrl, null);

                                client.HAUserValidationCompleted += this.client_HAUserValidationCompleted;
                                client.GetHAUserSettingsByGuidCompleted += this.client_GetHAUserSettingsByGuidCompleted;

                                HAUserValidationProcID += 1;
                                HAUserValidationRest(userName, password, HAUserValidationProcID);

                                Log.Error("nordaRex", "client_HAUserValidationCompleted: Log in with default ednpoint URL.");
                            }
                            else if (loginTimedOutCounter == 1)
                            {
                                // The first failure retries once with the same credentials on the
                                // same server.
                                HAUserValidationProcID += 1;
                                HAUserValidationRest(userName, password, HAUserValidationProcID);

                                Log.Error("nordaRex", "client_HAUserValidationCompleted :Log one more time.");
                            }
                            else
                            {
                                // The third failure ends the login. The OK button kills the
                                // process.
                                RunOnUiThread(new Java.Lang.Runnable(() =>
                                {
                                    HideProgressDialog();
                                }));

                                this.RunOnUiThread(new Java.Lang.Runnable(() =>
                                {
                                    var alertBuilder = new AlertDialog.Builder(this);
                                    alertBuilder.SetTitle(Translations.Language.text_attention);
                                    alertBuilder.SetMessage(Translations.Language.error_service_not_available_please_restart_app);
                                    alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                    {
                                        KillTheApplication();
                                    });

                                    alertBuilder.Show();
                                }));
                            }

                            return;
                        }

                        // Final reply: the logging-in dialog is hidden before the outcome is
                        // shown.
                        this.RunOnUiThread(new Java.Lang.Runnable(() =>
                        {
                            HideProgressDialog();
                        }));

                        if (result != null && result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
                        {
                            // On success, the order is: cache the user settings, check the system
                            // settings version, set the culture, sync the phone culture, save the
                            // credentials, then request the device list.
                            if (NordarexCache.AddUserSettings(result.HAUserSettings))
                            {
                                CheckSystemSettings(result);

                                string culture;
                                if (string.IsNullOrEmpty(result.HAUserSettings.Culture) || result.HAUserSettings.Culture.ToUpper() == "AUTO")
                                {
                                    culture = NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                                }
                                else
                                {
                                    culture = result.HAUserSettings.Culture;
                                }

                                Translations.Language.Culture = new CultureInfo(culture);
                                ClientPreferences.SetStringProperty(this.ApplicationContext, "LAST_USER_CULTURE", culture);

                                if (NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name) != result.HAUserSettings.PhoneCulture)
                                {
                                    NordarexCache.UserSettings.PhoneCulture = NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                                    client.SetHAUserSettingsAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), NordarexCache.UserSettings);
                                }

                                CommonAdministrationClient.AlarmCulture = NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

                                RunOnUiThread(new Java.Lang.Runnable(() =>
                                {
                                    progressDialog.OnCancel += delegate
                                    {
                                        CommonAdministrationClient.CancelThreadsInProcessAlarmControl();
                                    };

                                    progressDialog.Show(Translations.Language.text_almost_ready, Translations.Language.text_wait, this);
                                }));

                                // Saves the values captured when the attempt started, the trimmed
                                // name and the untyped-over password, not whatever the fields
                                // contain now.
                                ClientPreferences.SetUserName(this.ApplicationContext, userName);
                                ClientPreferences.SetPassword(this.ApplicationContext, password);
                                GeneralDeviceDataListeners.Instance.LoginUserName = ClientPreferences.GetUserName(this.ApplicationContext);
                                GeneralDeviceDataListeners.Instance.LoginPassword = ClientPreferences.GetPassword(this.ApplicationContext);
                                GeneralDeviceDataListeners.Instance.EndpointClientName = ClientPreferences.GetUserName(this.ApplicationContext);

                                NordaRex.Common.Administration.BLL.DevicesInfoRequest request = new NordaRex.Common.Administration.BLL.DevicesInfoRequest
                                {
                                };

                                // Detached before being attached so each login keeps exactly one
                                // device-info handler on this client.
                                client.GetMobileDevicesInfoCompleted -= Client_GetMobileDevicesInfoCompleted;
                                client.GetMobileDevicesInfoCompleted += Client_GetMobileDevicesInfoCompleted;
                                client.GetMobileDevicesInfoAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), request);
                            }
                            else
                            {
                                // The user settings could not be cached: the OK button clears the
                                // password and the controller data.
                                this.RunOnUiThread(new Java.Lang.Runnable(() =>
                                {
                                    Log.Error("nordaRex", "client_HAUserValidationCompleted: " + Translations.Language.error_save_user_settings);
                                    var alertBuilder = new AlertDialog.Builder(this);
                                    alertBuilder.SetTitle(Translations.Language.text_attention);
                                    alertBuilder.SetMessage(Translations.Language.error_save_user_settings);
                                    alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                    {
                                        ClientPreferences.SetPassword(this.ApplicationContext, "");
                                        CleanControllersData();
                                    });

                                    alertBuilder.Show();
                                }));
                                return;
                            }
                        }
                        else if (result != null && result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.AuthenticationError)
                        {
                            // Covers a 403 as well, when its fixed body parses to this state.
                            this.RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                var alertBuilder = new AlertDialog.Builder(this);
                                alertBuilder.SetTitle(Translations.Language.text_attention);
                                alertBuilder.SetMessage(Translations.Language.error_wrong_username_or_password);
                                alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                {
                                });

                                alertBuilder.Show();
                            }));
                        }
                        else
                        {
                            this.RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                var alertBuilder = new AlertDialog.Builder(this);
                                alertBuilder.SetTitle(Translations.Language.text_attention);
                                alertBuilder.SetMessage(Translations.Language.error_communication_error);
                                alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                {
                                });

                                alertBuilder.Show();
                            }));
                        }

                        // Reached only after the reply has been handled as final, which restarts
                        // both network error counts.
                        NameResolutionFailureErrorCount = 0;
                        NoEndpointListeningErrorCount = 0;
                    }
                    catch (Exception ex)
                    {
                        // An exception while handling gets one immediate retry; a second one ends
                        // in the restart dialog.
                        if (this.progressDialog != null)
                        {
                            serviceNotAvailable += 1;

                            if (serviceNotAvailable == 1)
                            {
                                HAUserValidationProcID += 1;
                                HAUserValidationRest(userName, password, HAUserValidationProcID);
                                Log.Error("nordaRex", "Log one more time. from exception.");
                            }
                            else
                            {
                                string stack = Environment.StackTrace;

                                RunOnUiThread(() => { HideProgressDialog(); });
                                Log.Error("nordaRex", "Log from ExceptionLogTool from the catch case in client_HAUserValidationCompleted: " + ex.Message + " of type:" + ex.GetType().ToString() + ", InnerMessage:" + (ex.InnerException != null ? ex.InnerException.Message ?? "Inner message is null" : "Inner ex is null") + ", stack trace:" + stack.ToString());
                                LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'client_HAUserValidationCompleted' method in NewLoginActivity");

                                this.RunOnUiThread(new Java.Lang.Runnable(() =>
                                {
                                    var alertBuilder = new AlertDialog.Builder(this);
                                    alertBuilder.SetTitle(Translations.Language.text_attention);
                                    alertBuilder.SetMessage(Translations.Language.error_service_not_available_please_restart_app);
                                    alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                    {
                                        KillTheApplication();
                                    });

                                    alertBuilder.Show();
                                }));
                            }
                        }
                    }
                }

            })).Start();
        }

        /// <summary>
        /// Receives general device data replies from the GeneralDeviceDataListeners singleton,
        /// which are requested by the device info handler or by ProceedToDevices. It caches the
        /// controller list, picks a single controller or "All", and navigates on the UI thread.
        /// Errors show a dialog.
        /// </summary>
        private void GetGeneralDevicesDataCompleted(bool exceptionError, bool updateForm, Exception error)
        {
            Log.Info("nordaRex", "NewLoginActivity GetGeneralDevicesDataCompleted " + GeneralDeviceDataListeners.Instance.ControllersList.Count);

            // An error passed in is only logged here. What happens next depends on the two flags.
            if (error != null)
            {
                LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", error, "This is not an exception. This came from the 'GetGeneralDeviceDataCompleted' method in NewLoginActivity");
            }

            try
            {
                this.RunOnUiThread(new Java.Lang.Runnable(() =>
                {
                    HideProgressDialog();
                }));


                // Only a reply without an exception that asks for a form update is processed. Any
                // other combination shows the could-not-get-data dialog.
                if (!exceptionError && updateForm)
                {
                    clientIMEI = string.Empty;
                    generalDeviceData = null;

                    // A null list does nothing further; the progress dialog has already been
                    // hidden.
                    if (GeneralDeviceDataListeners.Instance.ControllersList != null)
                    {
                        Log.Info("nordaRex", "step 1");

                        var cache = new NordarexCache(true);
                        var controllersList = GeneralDeviceDataListeners.Instance.ControllersList;
                        // The list must be cached before navigation, because GoToNextLoginActivity
                        // reads devices from that cache.
                        if (cache.SetGeneralDevicesData(controllersList))
                        {
                            // A single entry with a real controller name is opened directly, and
                            // its feature flags are stored under its IMEI.
                            if (GeneralDeviceDataListeners.Instance.ControllersList.Count == 1 && GeneralDeviceDataListeners.Instance.ControllersList[0].ControllerName != GeneralDeviceDataListeners.NoDevicesDataMessage)
                            {
                                clientIMEI = GeneralDeviceDataListeners.Instance.ControllersList[0].IMEI;
                                generalDeviceData = GeneralDeviceDataListeners.Instance.ControllersList[0];

                                ClientPreferences.SetHasCameraSettings(this.ApplicationContext, generalDeviceData.IMEI, generalDeviceData.HasCamera);
                                ClientPreferences.SetControlExternalDevices(this.ApplicationContext, generalDeviceData.IMEI, generalDeviceData.ControlExternalDevices);
                                ClientPreferences.SetControlExternalDevicesPairRequired(this.ApplicationContext, generalDeviceData.IMEI, generalDeviceData.PairedRequired);
                                ClientPreferences.SetAllowRemotePermissions(this.ApplicationContext, generalDeviceData.IMEI, generalDeviceData.AllowRemotePermissions);
                                ClientPreferences.SetDeviceConnected(this.ApplicationContext, generalDeviceData.IMEI, generalDeviceData.Connected);
                                ClientPreferences.SetChannelTypesMask(this.ApplicationContext, generalDeviceData.IMEI, generalDeviceData.ChannelTypesMask);
                                ClientPreferences.SetControlerPINVerificationMode(this.ApplicationContext, generalDeviceData.IMEI, (int)generalDeviceData.PINVerification);
                            }
                            else if (GeneralDeviceDataListeners.Instance.ControllersList.Count == 1 && GeneralDeviceDataListeners.Instance.ControllersList[0].ControllerName == GeneralDeviceDataListeners.NoDevicesDataMessage)
                            {
                                // A single entry named with NoDevicesDataMessage is a placeholder,
                                // so the device list opens instead of a controller.
                                clientIMEI = "All";
                            }
                            else if (GeneralDeviceDataListeners.Instance.ControllersList.Count > 1)
                            {
                                Log.Info("nordaRex", "step 2");

                                // Several controllers always open the list, unlike
                                // ProceedToDevices, which reuses the last saved IMEI.
                                clientIMEI = "All";
                                generalDeviceData = null;
                            }
                            else
                            {
                                // An empty list leaves clientIMEI empty, which leads to the
                                // no-controllers dialog.
                                Log.Info("nordaRex", "step 3");
                            }

                            Log.Info("nordaRex", "clientIMEI " + clientIMEI);
                            this.RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                if (!string.IsNullOrEmpty(clientIMEI))
                                {
                                    if (!clientIMEI.Equals("All"))
                                    {
                                        try
                                        {
                                            // Falls back to the IMEI as the display name when no
                                            // device object was kept.
                                            controllerName = generalDeviceData != null ? generalDeviceData.ControllerName : clientIMEI;
                                        }
                                        catch (Exception)
                                        {
                                            Toast.MakeText(this.ApplicationContext, Translations.Language.error_application_error, ToastLength.Long).Show();
                                        }
                                    }

                                    GoToNextLoginActivity(clientIMEI, controllerName);
                                }
                                else
                                {
                                    Log.Error("nordaRex", "No controllers to show");
                                    var alertBuilder = new AlertDialog.Builder(this);
                                    alertBuilder.SetTitle(Translations.Language.text_attention);
                                    alertBuilder.SetMessage(Translations.Language.text_no_controllers);
                                    alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                    {
                                        // The OK button tries again from the cache through
                                        // ProceedToDevices.
                                        this.ProceedToDevices();
                                    });

                                    alertBuilder.Show();
                                }
                            }));
                        }
                        else
                        {
                            // The list could not be cached. The OK button clears the password and
                            // the controller data.
                            this.RunOnUiThread(new Java.Lang.Runnable(() =>
                            {
                                Log.Error("nordaRex", "NewLoginActivity GetGeneralDevicesDataCompleted: " + Translations.Language.error_save_device_data);
                                var alertBuilder = new AlertDialog.Builder(this);
                                alertBuilder.SetTitle(Translations.Language.text_attention);
                                alertBuilder.SetMessage(Translations.Language.error_save_device_data);
                                alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                {
                                    ClientPreferences.SetPassword(this.ApplicationContext, "");
                                    CleanControllersData();
                                });

                                alertBuilder.Show();
                            }));
                        }
                    }
                }
                else
                {
                    this.RunOnUiThread(new Java.Lang.Runnable(() =>
                    {
                        Log.Error("nordaRex", "GeneralDeviceData is null");
                        var alertBuilder = new AlertDialog.Builder(this);
                        alertBuilder.SetTitle(Translations.Language.text_attention);
                        alertBuilder.SetMessage(Translations.Language.error_could_not_get_device_data);
                        alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                        {
                        });

                        alertBuilder.Show();
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any exception clears the choice, hides the progress dialog and shows the
                // could-not-get-data message.
                clientIMEI = string.Empty;
                LogTool.Exception.Log(ApplicationContext, selectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'GetGeneralDeviceDataCompleted' method in NewLoginActivity");

                this.RunOnUiThread(new Java.Lang.Runnable(() =>
                {
                    HideProgressDialog();
                }));

                this.RunOnUiThread(new Java.Lang.Runnable(() =>
                {
                    Log.Error("nordaRex", "GetGeneralDeviceDataCompleted error:" + ex.Message);
                    var alertBuilder = new AlertDialog.Builder(this);
                    alertBuilder.SetTitle(Translations.Language.text_attention);
                    alertBuilder.SetMessage(Translations.Language.error_could_not_get_device_data);
                    alertBuilder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                    {
                    });

                    alertBuilder.Show();
                }));
            }
        }

        /// <summary>
        /// Saves the chosen IMEI and name, then opens the controller screen or the device list and
        /// finishes this activity. An empty IMEI opens nothing and leaves the screen in place.
        /// </summary>
        public void GoToNextLoginActivity(string imei, string controllerName)
        {
            ClientPreferences.SetStringProperty(this.ApplicationContext, "LOGIN_IMEI", imei);
            ClientPreferences.SetStringProperty(this.ApplicationContext, "LOGIN_CONTROLLER_NAME", controllerName);

            // "All" is first resolved against the cached devices, so a cached device is opened
            // directly rather than the list.
            if (imei == "All")
            {
                var cache = new NordarexCache(true);
                var devicesList = cache.GetGeneralDevicesData();

                NordaRex.Common.Administration.BLL.GeneralDeviceData generalDeviceDataFound = null;

                // The device from SelectedIMEI is preferred. If no IMEI was selected, or it is not
                // cached, the first cached device is used. For example, SelectedIMEI "B" with
                // cache ["A","B"] gives "B", and "C" gives "A".
                if (string.IsNullOrEmpty(selectedIMEI) && devicesList != null)
                {
                    generalDeviceDataFound = devicesList.FirstOrDefault();
                }
                else if(devicesList != null)
                {
                    generalDeviceDataFound = devicesList.FirstOrDefault(d => d.IMEI.Equals(selectedIMEI));

                    if (generalDeviceDataFound == null)
                    {
                        generalDeviceDataFound = devicesList.FirstOrDefault();
                    }
                }

                if (generalDeviceDataFound != null)
                {
                    Intent intent = new Intent(this, typeof(ClientControllerTabsActivity));
                    // ClearTop removes any activities above an existing instance of the target in
                    // the task, and NewTask starts it as a new task when required.
                    intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);

                    // LOGIN_IMEI is overwritten with the resolved device, so a later
                    // ProceedToDevices with several devices reopens this one.
                    selectedIMEI = generalDeviceDataFound.IMEI;
                    intent.PutExtra("IMEI", selectedIMEI);

                    intent.PutExtra("ControllerName", generalDeviceDataFound.ControllerName);
                    ClientPreferences.SetStringProperty(this.ApplicationContext, "LOGIN_IMEI", selectedIMEI);
                    ClientPreferences.SetStringProperty(this.ApplicationContext, "LOGIN_CONTROLLER_NAME", generalDeviceDataFound.ControllerName);
                    ClientPreferences.SetHasCameraSettings(this.ApplicationContext, selectedIMEI, generalDeviceDataFound.HasCamera);
                    ClientPreferences.SetControlExternalDevices(this.ApplicationContext, selectedIMEI, generalDeviceDataFound.ControlExternalDevices);
                    ClientPreferences.SetControlExternalDevicesPairRequired(this.ApplicationContext, selectedIMEI, generalDeviceDataFound.PairedRequired);
                    ClientPreferences.SetAllowRemotePermissions(this.ApplicationContext, selectedIMEI, generalDeviceDataFound.AllowRemotePermissions);
                    ClientPreferences.SetDeviceConnected(this.ApplicationContext, selectedIMEI, generalDeviceDataFound.Connected);
                    ClientPreferences.SetChannelTypesMask(this.ApplicationContext, selectedIMEI, generalDeviceDataFound.ChannelTypesMask);
                    ClientPreferences.SetControlerPINVerificationMode(this.ApplicationContext, selectedIMEI, (int)generalDeviceDataFound.PINVerification);

                    this.StartActivity(intent);
                    this.Finish();
                }
                else
                {
                    // With no cached devices, the list screen opens after its listeners are
                    // cleared, and the relogin flag is passed on.
                    Intent intent1 = new Intent(this.ApplicationContext, typeof(ClientControllersListViewActivity));

                    if (intent1 != null)
                    {
                        ClientControllersListViewActivity.ClearGeneralDeviceDataListeners();
                        intent1.PutExtra("Relogin", this.relogin);

                        this.StartActivity(intent1);
                        this.Finish();
                    }
                }
            }
            else if (!string.IsNullOrEmpty(imei))
            {
                // A specific IMEI opens its controller directly and passes on the notification and
                // relogin flags.
                Intent intent = new Intent(this, typeof(ClientControllerTabsActivity));
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);

                if (intent != null)
                {
                    intent.PutExtra("IMEI", imei);
                    intent.PutExtra("ControllerName", controllerName);
                    intent.PutExtra("Notification", this.notificationEvent);
                    intent.PutExtra("Relogin", this.relogin);

                    this.StartActivity(intent);
                    this.Finish();
                }
            }
        }

        /// <summary>
        /// Logs out from any screen. The password, system settings state, labels, contacts and
        /// controller caches are cleared and this activity is started again. The user name is kept,
        /// so the form is prefilled but OnResume does not log in automatically. Without
        /// withoutPrompt, all of this waits for Yes in a confirmation dialog.
        /// </summary>
        public static void ApplicationLogout(Context context, bool withoutPrompt = false)
        {
            if (!withoutPrompt)
            {
                var alertBuilder = new AlertDialog.Builder(context);
                alertBuilder.SetTitle(Translations.Language.text_log_out);
                alertBuilder.SetMessage(Translations.Language.text_do_you_want_to_logout);
                alertBuilder.SetPositiveButton(Translations.Language.text_yes, (sender1, e1) =>
                {
                    ClientPreferences.SetPassword(context.ApplicationContext, "");
                    ClientPreferences.SetSystemSettingsRequestedDate(context.ApplicationContext, null);
                    ClientPreferences.ClearAllCachedLabels(context.ApplicationContext);
                    ClientControllerTabsActivity.ClearUserContacts(context);
                    ClearSystemSettings(context);
                    CleanControllersData();
                    var loginIntent = new Intent(context, typeof(NewLoginActivity));
                    context.StartActivity(loginIntent);
                });

                alertBuilder.SetNegativeButton(Translations.Language.text_no, (sender1, e1) =>
                {
                });

                alertBuilder.Show();
            }
            else
            {
                ClientPreferences.SetPassword(context.ApplicationContext, "");
                ClientPreferences.SetSystemSettingsRequestedDate(context.ApplicationContext, null);
                ClientPreferences.ClearAllCachedLabels(context.ApplicationContext);
                ClientControllerTabsActivity.ClearUserContacts(context);
                ClearSystemSettings(context);
                CleanControllersData();
                var loginIntent = new Intent(context, typeof(NewLoginActivity));
                context.StartActivity(loginIntent);
            }
        }

        /// <summary>
        /// Forces a fresh login while keeping the saved credentials, so the new instance's OnResume
        /// can log in without input. selectedIMEI becomes both the SelectedIMEI extra and
        /// ImeiBeforeCacheClearing, so the device data fetched after login targets it.
        /// </summary>
        public static void ApplicationRelogin(Context context, string functionName, string selectedIMEI = "")
        {
            Log.Info("nordaRex", "!!!!!!====== RELOGIN: " + functionName + " ======!!!!!!");

            ClientPreferences.ClearAllCachedLabels(context.ApplicationContext);
            CleanControllersData();
            var loginIntent = new Intent(context, typeof(NewLoginActivity));
            loginIntent.PutExtra("Relogin", true);
            loginIntent.PutExtra("SelectedIMEI", selectedIMEI);
            ImeiBeforeCacheClearing = selectedIMEI;
            context.StartActivity(loginIntent);
        }

        /// <summary>
        /// Resets the static state held by the other screens, the cached images, the device data
        /// listener and the cached devices, user settings and device info. Callers that still need
        /// cached data must read it before calling this.
        /// </summary>
        private static void CleanControllersData()
        {
            Log.Info("nordaRex", "NewLoginActivity: CleanControllersData");

            ClientControllersListViewActivity.ClearGeneralDeviceProcess();
            ClientAlarmControlActivity.ClearAlarmControlProcess();
            CommonAdministrationClient.ClearWaitServerEventsData();
            ClientAlarmsListViewActivity.ClearAlarmMessagesProcess();
            ClientSnapshotsListViewActivity.ClearSnapshotsProcess();
            ClientCameraSnapshotActivity.ClearCameraSnapshotsProcess();
            ClientAlarmSettingsListViewActivity.ClearAlarmSettingsProcess();

            ClientControllerTabsActivity.cachedBackgroundImage = null;
            ClientControllerTabsActivity.cachedContactsLogoImage = null;

            GeneralDeviceDataListeners.Instance.ClearGeneralDeviceData();
            GeneralDeviceDataListeners.Instance.ClearGeneralDeviceDataListeners();
            NordarexCache.ClearGeneralDeviceData();
            NordarexCache.ClearUserSettings();
            NordarexCache.ClearDevicesInfo();
        }

        private void MenuItemSettingsClicked()
        {
            Intent settingsActivity = new Intent(this, typeof(ClientLoginSettingsActivity));

            // Opens the login settings screen. Only OnOptionsItemSelected calls this method.
            if (settingsActivity != null)
            {
                this.StartActivity(settingsActivity);
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Returns true without adding any items.
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Matched against the untranslated title "Settings"; any other item is only passed to
            // the base class.
            string title = item.TitleFormatted.ToString();

            if (title == "Settings")
            {
                MenuItemSettingsClicked();
            }

            return base.OnOptionsItemSelected(item);
        }

        private void KillTheApplication()
        {
            // Ends the app's own process immediately, without the usual activity shutdown.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }

        /// <summary>
        /// Switches between the primary and backup endpoints. Any current URL other than the
        /// backup, a custom one included, moves to the backup; the backup moves back to the
        /// default. The server address used by HAUserValidationRest and the shared client change
        /// together.
        /// </summary>
        private void SwitchEndpointURL()
        {
            if (ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext) != ClientPreferences.DefaultEndPointURLBackup)
            {
                ClientPreferences.EndPointURLPrimaryConnection = false;
                CommonAdministrationClient.BLL_Server_Address = ClientPreferences.BLL_Server_Address_Backup;
                ClientPreferences.SetCommonAdministrationServiceUrl(this.ApplicationContext, ClientPreferences.DefaultEndPointURLBackup);
                CommonAdministrationClient.CreateCommonAdministrationServiceClient(ClientPreferences.DefaultEndPointURLBackup, null);
            }
            else
            {
                ClientPreferences.EndPointURLPrimaryConnection = true;
                CommonAdministrationClient.BLL_Server_Address = ClientPreferences.BLL_Server_Address;
                ClientPreferences.SetCommonAdministrationServiceUrl(this.ApplicationContext, ClientPreferences.DefaultEndPointURL);
                CommonAdministrationClient.CreateCommonAdministrationServiceClient(ClientPreferences.DefaultEndPointURL, null);
            }
        }

        /// <summary>
        /// Handles only NOTIFICATION_REGISTRATION_ACTIVITY_ID. On OK it stores the current device
        /// IMEI and name, or "All" with an empty name. The notification flag is set whatever the
        /// result.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == NOTIFICATION_REGISTRATION_ACTIVITY_ID)
            {
                if (resultCode == Result.Ok)
                {
                    string imei = "All";
                    string text = string.Empty;

                    if (clientIMEI != "All" && this.generalDeviceData != null)
                    {
                        imei = this.generalDeviceData.IMEI;
                        text = this.generalDeviceData.ControllerName;
                    }

                    ClientPreferences.SetStringProperty(this.ApplicationContext, "LOGIN_IMEI", imei);
                    ClientPreferences.SetStringProperty(this.ApplicationContext, "LOGIN_CONTROLLER_NAME", text);
                }

                CameFromNotification = true;
            }
        }
    }
}
