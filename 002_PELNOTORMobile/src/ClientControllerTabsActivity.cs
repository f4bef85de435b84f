/*
 * Shows the screen for one selected controller. It reads the controller's IMEI, name, notification
 * flag and PIN from the launching intent. It may first send the user to the email-reset splash
 * screen or to login, and otherwise builds a tab host whose status, events and snapshots tabs
 * depend on permissions and camera settings. Asynchronous CommonAdministrationServiceClient calls
 * fill ClientPreferences and NordarexCache with alarm control labels, device info, user settings,
 * contacts and system settings. OnResume subscribes listeners, may block while system settings are
 * fetched, starts waiting for server events and rebinds the lists; OnPause undoes the
 * subscriptions. Static fields share the selection and permissions with other activities, and
 * activeForm lets static helpers reach the resumed instance's flyout menu.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.ServiceModel;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content.PM;
using HomeAutomation.DB.LINQ;
using NordaRex.Common.Administration.BLL;
using NordaRex.Communication.Metadata;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Library;
using PELNOTOR.Mobile.Classes;
using PELNOTOR.Mobile.FCM;
using Plugin.DeviceInfo;
using LogTool = PELNOTOR.Mobile.Classes.LogTool;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// The activity is locked to portrait. It also implements ICommonAdministrationServiceError,
    /// and OnResume registers it with CommonAdministrationClient, so service failures arrive in the
    /// OnAuthenticationError, OnDnsNameResolutionFailureError, OnNoEndpointListeningError and
    /// OnConnectionRefusedError callbacks at the end of this class.
    /// </summary>
    [Activity(Label = "Controller", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ClientControllerTabsActivity : TabActivity, TabHost.IOnTabChangeListener, ICommonAdministrationServiceError
    {
        /// <summary>
        /// Holds the ID returned by StartWaitServerEventsMask in OnResume. OnPause passes it back
        /// to StopWaitServerEventsMask, so the two calls must stay paired through this field.
        /// </summary>
        public static int StartWaitServerEventsID = 0;
        /// <summary>
        /// Set from the intent in OnCreate. The value "All" means no specific controller is shown:
        /// OnCreate then builds the no-controllers tab, and OnResume skips starting server events.
        /// </summary>
        public static string SelectedIMEI = string.Empty;
        public static string SelectedControllerName = string.Empty;
        /// <summary>
        /// Only recomputed in OnResume when SelectedIMEI differs from
        /// CommonAdministrationClient.IMEI. Otherwise the value from the previous resume is reused
        /// for StartWaitServerEventsMask.
        /// </summary>
        public static string ConvertedTimeZoneID = string.Empty;
        /// <summary>
        /// Points to the instance between OnResume and OnPause. The static flyout helpers use it,
        /// and all but GetFlyOutMenuStatusStatic check it for null.
        /// </summary>
        protected static ClientControllerTabsActivity activeForm = null;
        /// <summary>
        /// Rebuilt from scratch by InitializeMenuSettingList each time the side menu is set.
        /// MenuSettingsItemClick looks up clicked codes in this list, so an item missing here is
        /// ignored when tapped.
        /// </summary>
        public List<MenuSetting> MenuSettingList = new List<MenuSetting>();
        /// <summary>
        /// Created in OnResume from the cached device infos. RedrawExternalDevicesStatus updates it
        /// later, or creates it if it is still null.
        /// </summary>
        ClientControllerTabsControllersAdapter IControllersAdapter;
        public IListAdapter IMenuSettingsAdapter;
        ListView ListViewControllers;
        ListView ListViewMenuSettings;
        ProgressBar LoadingIndicator;
        Button SearchBtn;
        Button RefreshBtn;
        TextView Devices;
        /// <summary>
        /// These tab specs are kept after OnCreate builds them. The tab reload in OnResume re-adds
        /// them after ClearAllTabs instead of building them again.
        /// </summary>
        TabHost.TabSpec ControlExternalDevicesTabSpec;
        TabHost.TabSpec ControlAlarmTabSpec;
        TabHost.TabSpec ControlSnapshotTabSpec;
        TabHost.TabSpec ControlNoControllersToShow;

        /// <summary>
        /// Copied from the "Notification" intent extra in OnCreate. When set, it makes the events
        /// tab current if the status tab is present.
        /// </summary>
        bool PushNotification = false;
        /// <summary>
        /// The contact entry that matches the LOGIN_IMEI preference, chosen by
        /// LoadUserContactsFromClientPreferences. When it is non-null, InitializeMenuSettingList
        /// adds the Contacts item to the side menu.
        /// </summary>
        public static ClientContact UserContacts;
        /// <summary>
        /// Three states. Null means not requested yet or reset. True means the server answered the
        /// contacts request. False means the server returned no result, or the contacts were loaded
        /// from preferences in OnResume.
        /// </summary>
        public static bool? ReceivedResponseFromServerForUserContacts = null;
        CustomProgressDialog progressDialog = new CustomProgressDialog();
        /// <summary>
        /// Cleared by LoadUserContactsFromClientPreferences whenever the chosen contact disappears
        /// or its ID changes, so the image is not reused across contacts.
        /// </summary>
        public static Bitmap cachedBackgroundImage = null;
        public static Bitmap cachedContactsLogoImage = null;
        /// <summary>
        /// These three permission flags are written by GetUserPermissionsForCurrentController for
        /// SelectedIMEI and are static so other activities can read them.
        /// </summary>
        public static bool PermissionMainUser = false;
        public static bool PermissionRemoteArmDisarm = false;
        public static bool PermissionEditEventsLabels = false;
        /// <summary>
        /// Another component can set this flag. When OnResume sees it, it runs RefreshBtn_Click and
        /// then clears the flag, so the refresh happens once.
        /// </summary>
        public static bool ReloadPermissionsAndGeneralDeviceData = false;
        /// <summary>
        /// Counts down the two replies needed before general device data is fetched: the device
        /// info reply and the user settings reply. Whichever callback decrements it to zero makes
        /// the request. Example: device info arrives (2→1), then user settings arrives (1→0), so
        /// user settings triggers the fetch. RefreshBtn_Click resets it to 2.
        /// </summary>
        int PermissionsAndGeneralDeviceDataThreadSync = 2;
        /// <summary>
        /// Guards the countdown, because the two completion callbacks may run on different threads.
        /// </summary>
        Object PermissionsAndGeneralDeviceDataLockObject = new Object();
        /// <summary>
        /// Null means nothing is pending. OnCreate sets it to false when no version-triggered
        /// update is needed, and the push registration reply overwrites it with the server's
        /// CreateNewPushNotification. OnResume saves the cache version whenever it has a value and
        /// then resets it.
        /// </summary>
        bool? ReCreatePushNotification = null;

        #region OnAttachedToWindow()

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // The title is set here rather than in OnCreate, from the translated controller text.
            Title = PELNOTOR.Mobile.Translations.Language.text_controller;
        }

        #endregion OnAttachedToWindow()

        /// <summary>
        /// Number of whole days that must pass after an "ask me later" choice before
        /// IsAskMeLaterTimeExpired reports true again.
        /// </summary>
        const int AskMeLaterPeriodInDays = 3;

        /// <summary>
        /// Created in OnCreate and used for the push registration check. GetMobileDevicesInfo
        /// replaces it with a new client. Other requests build their own local clients.
        /// </summary>
        CommonAdministrationServiceClient client = null;

        /// <summary>
        /// Non-null only while OnResume waits for the system settings reply.
        /// Client_GetSystemSettingsCompleted signals it when a result arrives.
        /// </summary>
        AutoResetEvent OnResumeAutoResetEvent = null;

        /// <summary>
        /// Day interval for push registration checks. It is not read anywhere in this class.
        /// </summary>
        const int DaysToCheckForPushRegistrationId = 7;

        #region OnCreate(Bundle bundle)

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Window features must be requested before SetContentView is called, so this comes
            // right after base.OnCreate.
            Window.RequestFeature(WindowFeatures.NoTitle);

            // Each OnCreate adds a handler for unhandled managed exceptions. It writes the
            // exception to the console and to the Android error log.
            AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(
                (object sender, UnhandledExceptionEventArgs e) =>
                {
                    System.Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
                    for (int i = 0; i < 10000; i++) { }
                    System.Console.WriteLine("Mono: Exception handling completed");
                    Log.Error("nordaRex", "ClientControllerTabsActivity: " + e.ExceptionObject.ToString());
                }
            );

            // Handles exceptions raised through the Android runtime bridge and logs them the same
            // way as the managed handler above.
            AndroidEnvironment.UnhandledExceptionRaiser +=
                new System.EventHandler<RaiseThrowableEventArgs>(
                (object sender, RaiseThrowableEventArgs e) =>
                {
                    System.Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
                    for (int i = 0; i < 10000; i++) { }
                    System.Console.WriteLine("AndroidEnvironment: Exception handling completed");
                    Log.Error("nordaRex", "ClientControllerTabsActivity: " + e.Exception.ToString());
                }
            );

            // The splash screen is shown only when the user has no email, has not chosen "do not
            // show again", and the ask-later period has run out. It forwards all five launching
            // extras so the splash screen can continue to this controller afterwards.
            if (IsEmailResetPasswordSplashNecessary())
            {
                // Read-only users, or a state with no cached user settings, skip the splash
                // screen.
                if (!PushNotification && NordarexCache.UserSettings != null && !NordarexCache.UserSettings.ReadOnly)
                {
                    Intent intent = new Intent(this, typeof(EmailResetPasswordSplashActivity));
                    intent.PutExtra("IMEI", this.Intent.GetStringExtra("IMEI"));
                    intent.PutExtra("ControllerName", this.Intent.GetStringExtra("ControllerName"));
                    intent.PutExtra("Notification", this.Intent.GetBooleanExtra("Notification", false));
                    intent.PutExtra("PIN", this.Intent.GetStringExtra("PIN"));
                    intent.PutExtra("Relogin", this.Intent.GetBooleanExtra("Relogin", false));
                    this.StartActivity(intent);
                    this.Finish();
                }
            }

            try
            {
                string pin = string.Empty;
                string imei = string.Empty;
                string name = string.Empty;
                bool hasCamera = false;

                // The client built here is stored in the field and used by CheckPushRegistrationId
                // a few lines below, so it must exist before that call.
                string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                BasicHttpBinding basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();
                client = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(endpointUrl));

                // Missing extras become empty strings, so later Equals and PutExtra calls receive
                // non-null values.
                imei = this.Intent.GetStringExtra("IMEI") ?? "";
                name = this.Intent.GetStringExtra("ControllerName") ?? "";
                PushNotification = this.Intent.GetBooleanExtra("Notification", false);
                // Reads the per-IMEI camera flag that GetGeneralDevicesDataCompleted stored. It
                // decides whether the snapshots tab is added.
                hasCamera = ClientPreferences.GetHasCameraSettings(this.ApplicationContext, imei);
                SelectedIMEI = imei;
                SelectedControllerName = name;
                pin = this.Intent.GetStringExtra("PIN") ?? "";

                // Empty stored credentials lead to the login branch below.
                string un = ClientPreferences.GetUserName(this.ApplicationContext);
                string pw = ClientPreferences.GetPassword(this.ApplicationContext);

                bool updatePhoneIMEIWithAndroidID = false;
                // The stored cache version is compared with the running build to decide whether
                // the phone identifier must be sent again.
                string version = ClientPreferences.GetCacheVersion(this.ApplicationContext);

                // The update is needed only when the stored version differs from the build and
                // parses below 139. Example: stored "120", build differs: update true and
                // ReCreatePushNotification stays null. A stored version that is not numeric makes
                // int.Parse throw, and the outer catch then skips the rest of OnCreate.
                if (!NewLoginActivity.ApplicationBuildVersion.Equals(version) && int.Parse(version) < 139)
                {
                    updatePhoneIMEIWithAndroidID = true;
                }
                else
                {
                    ReCreatePushNotification = false;
                }

                // Starts the asynchronous push registration check. Its reply may later change
                // ReCreatePushNotification, which OnResume reads.
                CheckPushRegistrationId(updatePhoneIMEIWithAndroidID);

                // Makes sure alarm control labels exist in preferences for SelectedIMEI before the
                // tabs are built.
                RequestAlarmControlUILabels();

                // Without stored credentials the activity starts login with the controller extras
                // and returns before any layout is set.
                if (string.IsNullOrEmpty(un) || string.IsNullOrEmpty(pw))
                {
                    Intent intent = new Intent(this, typeof(NewLoginActivity));
                    if (intent != null)
                    {
                        intent.PutExtra("IMEI", imei);
                        intent.PutExtra("ControllerName", name);
                        intent.PutExtra("Notification", PushNotification);
                        this.StartActivity(intent);
                    }
                    return;
                }
                else
                {
                    // Set our view from the "main" layout resource
                    SetContentView(Resource.Layout.client_controllerstabs);

                    // Creation of SideFlyOutMenu
                    ClientControllerTabsFlyOutContainer menu = this.FindViewById<ClientControllerTabsFlyOutContainer>(Resource.Id.flyOutContainenordaRexlerTabs);

                    // Animate opening and closing of the side flyout menu 
                    View menuHandle = this.FindViewById(Resource.Id.handleControllerTabs);
                    // The flyout menu starts closed each time the layout is created.
                    if (menu != null)
                    {
                        menu.AnimatedOpened = false;
                    }
                    if (menuHandle != null)
                    {
                        // Tapping the handle toggles the animated open state. The lambda captures
                        // the menu found above.
                        menuHandle.Click +=
                            (object sender, EventArgs e) =>
                            {
                                if (menu != null)
                                {
                                    menu.AnimatedOpened = !menu.AnimatedOpened;
                                }
                            };
                    }

                    // Creation of the lister for the consuming of the clicks of the side flyout menu 
                    View flyOutMenuClickConsumer = this.FindViewById(Resource.Id.flyOutMenuClickConsumenordaRexlerTabs);
                    if (flyOutMenuClickConsumer != null)
                    {
                        // The empty handler makes the view clickable, so taps on it are consumed
                        // and do not reach the views beneath the open flyout.
                        flyOutMenuClickConsumer.Click +=
                            (object sender, EventArgs e) =>
                            {
                            };
                    }

                    // Spinner
                    LoadingIndicator = FindViewById<ProgressBar>(Resource.Id.loadingIndicatorFonordaRexlerTabsListView);

                    // Devices Text
                    Devices = FindViewById<TextView>(Resource.Id.ControlTabsTextViewDevices);
                    if (Devices != null)
                    {
                        Devices.Text = PELNOTOR.Mobile.Translations.Language.text_devices;
                    }

                    // Search Button
                    SearchBtn = FindViewById<Button>(Resource.Id.ControllerTabsBtnSearch);
                    if (SearchBtn != null)
                    {
                        SearchBtn.Click += SearchBtn_Click;
                    }

                    // Refresh Button
                    RefreshBtn = FindViewById<Button>(Resource.Id.btnRefresh);
                    if (RefreshBtn != null)
                    {
                        RefreshBtn.Click += RefreshBtn_Click;
                    }

                    ListViewControllers = FindViewById<ListView>(Resource.Id.controllerList);
                    if (ListViewControllers != null)
                    {
                        ListViewControllers.ItemClick += ControllersItemClick;
                    }

                    ListViewMenuSettings = FindViewById<ListView>(Resource.Id.ControllerTabsSettings);
                    if (ListViewMenuSettings != null)
                    {
                        ListViewMenuSettings.ItemClick += MenuSettingsItemClick;
                    }

                    // Tab switches go to OnTabChanged, which recolours the tabs and rebuilds the
                    // side menu.
                    this.TabHost.SetOnTabChangedListener(this);

                    View v = null;

                    // The server events listener is given the stored credentials and user ID
                    // before any tab activity starts listening.
                    ServerEventsDataListeners.Instance.LoginUserName = ClientPreferences.GetUserName(this.ApplicationContext);
                    ServerEventsDataListeners.Instance.LoginPassword = ClientPreferences.GetPassword(this.ApplicationContext);
                    ServerEventsDataListeners.Instance.EndpointClientName = ServerEventsDataListeners.Instance.LoginUserName;
                    ServerEventsDataListeners.Instance.UserId = NordarexCache.UserSettings != null ? NordarexCache.UserSettings.ID : Guid.Empty;
                    // Both flags are derived from the cached general device data for SelectedIMEI.
                    // They are false when no entry exists.
                    ServerEventsDataListeners.Instance.IsDeviceRCAlarm = DeviceIsRCAlarm();
                    ServerEventsDataListeners.Instance.IsDeviceSUPA = DeviceIsSUPA();

                    // A specific controller builds up to three tabs. "All" builds the single
                    // no-controllers tab in the else branch.
                    if (!SelectedIMEI.Equals("All"))
                    {
                        bool controlExternalDevices = false;
                        ControllerPermitions controllerPermition = null;
                        // Finds this user's permission entry for the selected controller. No entry
                        // leaves controlExternalDevices false and hides the status tab.
                        if (NordarexCache.UserSettings != null && NordarexCache.UserSettings.ControllerPermitions != null)
                        {
                            controllerPermition = NordarexCache.UserSettings.ControllerPermitions.FirstOrDefault(x => x.IMEI == SelectedIMEI);
                        }
                        if (controllerPermition != null)
                        {
                            // A null RemoteArmDisarm counts as allowed, and a null
                            // EnabledRemoteArmDisarm counts as not enabled. Example:
                            // RemoteArmDisarm null and EnabledRemoteArmDisarm false: the stored
                            // per-IMEI ControlExternalDevices preference decides. RemoteArmDisarm
                            // false: the tab stays hidden.
                            if (controllerPermition.RemoteArmDisarm.GetValueOrDefault(true))
                            {
                                if (controllerPermition.EnabledRemoteArmDisarm.GetValueOrDefault(false))
                                {
                                    controlExternalDevices = true;
                                }
                                else
                                {
                                    controlExternalDevices = ClientPreferences.GetControlExternalDevices(this.ApplicationContext, imei);
                                }
                            }
                        }

                        // The status tab hosts ClientAlarmControlActivity and passes the PIN from
                        // the launching intent.
                        var intent = new Intent(this, typeof(ClientAlarmControlActivity));
                        intent.PutExtra("PIN", pin);
                        intent.AddFlags(ActivityFlags.NewTask);

                        // The spec is always built and stored, but only added when external
                        // devices may be controlled. The stored spec lets the OnResume reload add
                        // it later.
                        TabHost.TabSpec tabSpec = TabHost.NewTabSpec(PELNOTOR.Mobile.Translations.Language.text_status);
                        v = CreateTabView(TabHost.Context, PELNOTOR.Mobile.Translations.Language.text_status, 1);
                        if (v != null)
                        {
                            tabSpec.SetIndicator(v);
                            tabSpec.SetContent(intent);
                            ControlExternalDevicesTabSpec = tabSpec;
                        }

                        // When the status tab is added it becomes index 0, and the events and
                        // snapshots tabs shift to indexes 1 and 2.
                        if (controlExternalDevices)
                        {
                            if (ControlExternalDevicesTabSpec != null)
                            {
                                TabHost.AddTab(ControlExternalDevicesTabSpec);
                            }
                        }

                        // The events tab is added whenever its indicator view inflates, so it is
                        // normally present.
                        intent = new Intent(this, typeof(ClientAlarmsListViewActivity));
                        intent.PutExtra("IMEI", imei);
                        intent.PutExtra("ControllerName", name);
                        intent.AddFlags(ActivityFlags.NewTask);

                        tabSpec = TabHost.NewTabSpec(PELNOTOR.Mobile.Translations.Language.text_events);
                        v = CreateTabView(TabHost.Context, PELNOTOR.Mobile.Translations.Language.text_events, 2);
                        if (v != null)
                        {
                            tabSpec.SetIndicator(v);
                            tabSpec.SetContent(intent);
                            TabHost.AddTab(tabSpec);
                            ControlAlarmTabSpec = tabSpec;
                        }

                        // The snapshots spec is stored even without a camera, so a later reload
                        // can add it when the camera flag changes.
                        intent = new Intent(this, typeof(ClientSnapshotsListViewActivity));
                        intent.PutExtra("IMEI", imei);
                        intent.PutExtra("ControllerName", name);
                        intent.AddFlags(ActivityFlags.NewTask);

                        tabSpec = TabHost.NewTabSpec(PELNOTOR.Mobile.Translations.Language.text_snapshots);
                        v = CreateTabView(TabHost.Context, PELNOTOR.Mobile.Translations.Language.text_snapshots, 3);
                        if (v != null)
                        {
                            tabSpec.SetIndicator(v);
                            tabSpec.SetContent(intent);
                            ControlSnapshotTabSpec = tabSpec;
                        }

                        if (hasCamera)
                        {
                            if (ControlSnapshotTabSpec != null)
                            {
                                TabHost.AddTab(ControlSnapshotTabSpec);
                            }
                        }

                        // The application label is compared with one fixed label for the tab
                        // choice below.
                        string appLabel = ClientPreferences.GetApplicationLabel(this.ApplicationContext, this.ApplicationInfo);
                        // The second tab is chosen only when the status tab exists. Example: a
                        // push notification with the status tab present gives tabs status(0),
                        // events(1), so the events tab opens. Without the status tab, index 0 is
                        // already the events tab.
                        if ((PushNotification || appLabel.Equals("Jalvatia IOT")) && (controlExternalDevices && ControlExternalDevicesTabSpec != null))
                        {
                            TabHost.CurrentTab = 1;
                        }
                        else
                        {
                            TabHost.CurrentTab = 0;
                        }

                        // The app bar shows the controller name from the intent.
                        TextView tvAppBarTitle = FindViewById<TextView>(Resource.Id.nordarex_app_bar_title);
                        if (tvAppBarTitle != null)
                        {
                            tvAppBarTitle.Text = name;
                        }
                    }
                    else
                    {
                        // With no specific controller, a single tab hosting
                        // ClientNoControllersActivity is built using the layout for tab ID 4.
                        Intent intent = new Intent(this, typeof(ClientNoControllersActivity));
                        intent.AddFlags(ActivityFlags.NewTask);

                        TabHost.TabSpec tabSpec = TabHost.NewTabSpec("Status");
                        v = CreateTabView(TabHost.Context, "", 4);

                        if (v != null)
                        {
                            tabSpec.SetIndicator(v);
                            tabSpec.SetContent(intent);
                            ControlNoControllersToShow = tabSpec;
                        }

                        if (ControlNoControllersToShow != null)
                        {
                            TabHost.AddTab(ControlNoControllersToShow);
                        }

                        TabHost.CurrentTab = 4;

                        TextView tvAppBarTitle = FindViewById<TextView>(Resource.Id.nordarex_app_bar_title);
                        if (tvAppBarTitle != null)
                        {
                            tvAppBarTitle.Text = "";
                        }

                        // The search button is hidden in the "All" case. This lookup has no null
                        // check, unlike the one done earlier.
                        Button searchButton = FindViewById<Button>(Resource.Id.ControllerTabsBtnSearch);
                        searchButton.Visibility = ViewStates.Gone;

                        // Open tab without controllers and fill the side flyout menu
                        SetSideFlyOutMenu();
                    }


                    // This reads NordarexCache.UserSettings without a null check. The exception is
                    // caught by the outer catch.
                    GetUserPermissionsForCurrentController();

                    // The general device data listener needs credentials before a controller click
                    // or a refresh asks it for data.
                    GeneralDeviceDataListeners.Instance.LoginUserName = ClientPreferences.GetUserName(this.ApplicationContext);
                    GeneralDeviceDataListeners.Instance.LoginPassword = ClientPreferences.GetPassword(this.ApplicationContext);
                    GeneralDeviceDataListeners.Instance.EndpointClientName = ClientPreferences.GetUserName(this.ApplicationContext);

                    // Called after the listeners are set up, at the end of the successful path.
                    CommonAdministrationClient.CancelThreadProcesses();
                }
            }
            catch (Exception ex)
            {
                // Any exception in setup is only logged. The activity stays open with whatever
                // part of the UI was built.
                Log.Error("nordaRex", "OnCreate in ClientControllerTabsActivity exception:" + ex.ToString());
            }
        }

        #endregion OnCreate(Bundle bundle)

        #region CheckPushRegistrationId

        /// <summary>
        /// The handler is removed before it is added, so repeated calls on the same client register
        /// it only once. The phone identifier and user ID are sent only when the version check
        /// asked for an update; otherwise they are empty. The Firebase token comes from
        /// preferences, with the live instance token as the default.
        /// </summary>
        void CheckPushRegistrationId(bool updatePhoneIMEIWithAndroidID)
        {
            client.GetSystemSettingsCompleted -= Client_GetSystemSettingsCompletedForPushRegId;
            client.GetSystemSettingsCompleted += Client_GetSystemSettingsCompletedForPushRegId;
            SystemSettingsRequest systemSettingsRequest = new SystemSettingsRequest()
            {
                BLLEndpointURL = false,
                ExpiredPushNotifications = true,
                PhoneIdentifier = updatePhoneIMEIWithAndroidID ? string.Concat(Android.OS.Build.Brand.ToUpper(), " ", Android.OS.Build.Model).Trim() : string.Empty,
                PhoneIMEI = DeviceIdentifier.DeviceId(this.ApplicationContext),
                UserID = updatePhoneIMEIWithAndroidID ? NordarexCache.UserSettings?.ID ?? Guid.Empty : Guid.Empty,
                FirebaseToken = ClientPreferences.GetStringProperty(this.ApplicationContext, "Firebase.Token", Firebase.Iid.FirebaseInstanceId.Instance.Token)
            };
            client.GetSystemSettingsAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), true, systemSettingsRequest);
        }

        /// <summary>
        /// The error is logged, but processing continues. Reading e.Result on a failed call throws,
        /// and the catch below logs that exception too.
        /// </summary>
        void Client_GetSystemSettingsCompletedForPushRegId(object sender, GetSystemSettingsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", e.Error, "Exception message came from the 'Client_GetSystemSettingsCompletedForPushRegId' method in ClientControllerTabsActivity");
            }
            try
            {
                if (e.Result != null && e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    // When the server reports expired push notifications, the registration is
                    // marked for renewal and sent again.
                    if (e.Result.ExpiredPushNotifications)
                    {
                        MyFirebaseIIDService.RenewPushRegistrationId = true;
                        MyFirebaseIIDService.SendRegistrationToServer(this);
                    }
                    // This may run before or after OnResume has consumed the value. OnResume
                    // checks both the value it captured and the current value.
                    ReCreatePushNotification = e.Result.CreateNewPushNotification;
                }
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'Client_GetSystemSettingsCompletedForPushRegId' method in ClientControllerTabsActivity");
            }
        }


        #endregion CheckPushRegistrationId

        #region Alarm Control Handling

        /// <summary>
        /// Cached labels are deserialized first. When there are none, defaults are written at once
        /// so the UI has labels before the server replies. The reply is merged by
        /// Client_GetAlarmControlLabelsCompleted. If anything throws while the cache is still
        /// empty, the catch writes the defaults instead.
        /// </summary>
        void RequestAlarmControlUILabels()
        {
            IList<AlarmControlLabel> result = null;
            try
            {
                result = (IList<AlarmControlLabel>)Converter.ConvertByteArrayToObject(ClientPreferences.GetAlarmControlUILabels(this.ApplicationContext, SelectedIMEI));
                if (result == null)
                {
                    CacheDefaultAlarmControlUIValues();
                }
                string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                BasicHttpBinding basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();
                // A local client is used here, so the stored client field keeps only the push
                // registration handler.
                CommonAdministrationServiceClient client = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(endpointUrl));
                client.GetAlarmControlLabelsCompleted -= Client_GetAlarmControlLabelsCompleted;
                client.GetAlarmControlLabelsCompleted += Client_GetAlarmControlLabelsCompleted;
                AlarmControlLabelsRequest request = new AlarmControlLabelsRequest()
                {
                    IMEI = SelectedIMEI
                };
                client.GetAlarmControlLabelsAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), request);
            }
            catch(Exception ex)
            {
                if(result==null)
                {
                    CacheDefaultAlarmControlUIValues();
                }
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", ex, "Error message came from the 'RequestAlarmControlUILabels' method in ClientControllerTabsActivity");
            }
        }

        /// <summary>
        /// On success the received labels are merged into the cache. A null result is logged, and
        /// the labels written earlier by RequestAlarmControlUILabels remain.
        /// </summary>
        private void Client_GetAlarmControlLabelsCompleted(object sender, GetAlarmControlLabelsCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'Client_GetAlarmControlLabelsCompleted' method in ClientControllerTabsActivity");
                    return;
                }
                if (e.Result != null)
                {
                    if (e.Result.AlarmControlLabels != null)
                    {
                        UpdateCachedLabelsWithReceivedAlarmControlValues(e.Result.AlarmControlLabels.ToList());
                    }
                }
                else
                {
                    LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", new Exception("e.Result is NULL and default cached values were saved."), "Error message came from the 'Client_GetAlarmControlLabelsCompleted' method in ClientControllerTabsActivity");
                }
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", ex, "Error message came from the 'Client_GetAlarmControlLabelsCompleted' method in ClientControllerTabsActivity");
            }
        }

        /// <summary>
        /// Merges by Code: unknown codes are appended, and known codes get the received label text.
        /// Example: cache {ARM:"Arm"} and received {ARM:"Lock", STAY_ARM:"Home"} gives {ARM:"Lock",
        /// STAY_ARM:"Home"}. A null or empty input returns without writing, so the cache is
        /// untouched.
        /// </summary>
        private void UpdateCachedLabelsWithReceivedAlarmControlValues(IList<AlarmControlLabel> alarmControlLabels)
        {
            try
            {
                if (alarmControlLabels == null || alarmControlLabels.Count == 0)
                {
                    return;
                }
                // The cached labels are read back as a List, the type that
                // CacheDefaultAlarmControlUIValues and this method store.
                List<AlarmControlLabel> cachedAlarmControlLabels = (List<AlarmControlLabel>)Converter.ConvertByteArrayToObject(ClientPreferences.GetAlarmControlUILabels(this.ApplicationContext, SelectedIMEI));
                if (cachedAlarmControlLabels == null)
                {
                    cachedAlarmControlLabels = new List<AlarmControlLabel>();
                }
                foreach(AlarmControlLabel recievedAlarmControlLabel in alarmControlLabels)
                {
                    AlarmControlLabel temp = cachedAlarmControlLabels.FirstOrDefault(x => x.Code == recievedAlarmControlLabel.Code);
                    if(temp == null)
                    {
                        cachedAlarmControlLabels.Add(recievedAlarmControlLabel);
                    }
                    else
                    {
                        if(temp.Label != recievedAlarmControlLabel.Label)
                        {
                            temp.Label = recievedAlarmControlLabel.Label;
                        }
                    }
                }
                // The whole merged list is serialized and written back under SelectedIMEI,
                // replacing the earlier bytes.
                byte[] cachedAlarmControlLabelsByteArr = Converter.ConvertObjectToByteArray(cachedAlarmControlLabels);
                ClientPreferences.SetAlarmControlUILabels(this.ApplicationContext, cachedAlarmControlLabelsByteArr, SelectedIMEI);
            }
            catch(Exception ex)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", ex, "Error message came from the 'UpdateCachedLabelsWithReceivedAlarmControlValues' method in ClientControllerTabsActivity");
            }
        }

        /// <summary>
        /// Writes eight default labels, one for each arm and disarm state code, taken from
        /// translated texts. Any cached list for SelectedIMEI is overwritten.
        /// </summary>
        private void CacheDefaultAlarmControlUIValues()
        {
            try
            {
                List<AlarmControlLabel> cachedAlarmControlLabels = new List<AlarmControlLabel>();
                cachedAlarmControlLabels.Add(new AlarmControlLabel() { Code = HomeAutomation.Configuration.AlarmControlEnum.ARM, Label = PELNOTOR.Mobile.Translations.Language.text_arm });
                cachedAlarmControlLabels.Add(new AlarmControlLabel() { Code = HomeAutomation.Configuration.AlarmControlEnum.ARMED, Label = PELNOTOR.Mobile.Translations.Language.text_armed });
                cachedAlarmControlLabels.Add(new AlarmControlLabel() { Code = HomeAutomation.Configuration.AlarmControlEnum.DISARM, Label = PELNOTOR.Mobile.Translations.Language.text_disarm });
                cachedAlarmControlLabels.Add(new AlarmControlLabel() { Code = HomeAutomation.Configuration.AlarmControlEnum.DISARMED, Label = PELNOTOR.Mobile.Translations.Language.text_disarmed });
                cachedAlarmControlLabels.Add(new AlarmControlLabel() { Code = HomeAutomation.Configuration.AlarmControlEnum.FULL_ARM, Label = PELNOTOR.Mobile.Translations.Language.text_full_arm });
                cachedAlarmControlLabels.Add(new AlarmControlLabel() { Code = HomeAutomation.Configuration.AlarmControlEnum.FULL_ARMED, Label = PELNOTOR.Mobile.Translations.Language.text_full_armed });
                cachedAlarmControlLabels.Add(new AlarmControlLabel() { Code = HomeAutomation.Configuration.AlarmControlEnum.STAY_ARM, Label = PELNOTOR.Mobile.Translations.Language.text_stay_arm });
                cachedAlarmControlLabels.Add(new AlarmControlLabel() { Code = HomeAutomation.Configuration.AlarmControlEnum.STAY_ARMED, Label = PELNOTOR.Mobile.Translations.Language.text_stay_armed });
                byte[] cachedAlarmControlLabelsByteArr = Converter.ConvertObjectToByteArray(cachedAlarmControlLabels);
                ClientPreferences.SetAlarmControlUILabels(this.ApplicationContext, cachedAlarmControlLabelsByteArr, SelectedIMEI);
            }
            catch(Exception ex)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", ex, "Error message came from the 'CacheDefaultAlarmControlUIValues' method in ClientControllerTabsActivity");
            }
        }

        #endregion Alarm Control Handling

        #region Terms of Service and Privacy Policy

        /// <summary>
        /// Maps a null or empty SelectedIMEI to "Unknown IMEI". That string is then used for the
        /// cache lookup, where it matches no entry.
        /// </summary>
        string GetCurrentIMEI()
        {
            if (string.IsNullOrEmpty(SelectedIMEI))
            {
                return "Unknown IMEI";
            }
            else
            {
                return SelectedIMEI;
            }
        }

        /// <summary>
        /// Reads the general device data through a new cache instance and returns the entry for the
        /// current IMEI, or null when none matches.
        /// </summary>
        GeneralDeviceData GetCurrentGeneralDeviceData()
        {
            NordarexCache cache = new NordarexCache();
            List<GeneralDeviceData> data = cache.GetGeneralDevicesData();

            string currentIMEI = GetCurrentIMEI();

            return data.FirstOrDefault(x => x.IMEI == currentIMEI);
        }

        /// <summary>
        /// Returns true only when the mobile panic button is not enabled and at least one of the
        /// three COM event types is Panic. Missing data or any exception gives false.
        /// </summary>
        bool DeviceIsSUPA()
        {
            try
            {
                GeneralDeviceData generalDeviceData = GetCurrentGeneralDeviceData();

                if (generalDeviceData != null)
                {
                    if (!generalDeviceData.PanicButtonInMobile.GetValueOrDefault(false))
                    {
                        if ((generalDeviceData.sotEventTypes != null && generalDeviceData.sotEventTypes.COM1EventType == EventTypesEnum.Panic)
                            || (generalDeviceData.sotEventTypes != null && generalDeviceData.sotEventTypes.COM2EventType == EventTypesEnum.Panic)
                            || (generalDeviceData.sotEventTypes != null && generalDeviceData.sotEventTypes.COM3EventType == EventTypesEnum.Panic)
                            )
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Returns true when any of the three COM event types is PanicAlarm or TroubleAlarm.
        /// Missing data or any exception gives false.
        /// </summary>
        bool DeviceIsRCAlarm()
        {
            try
            {
                GeneralDeviceData generalDeviceData = GetCurrentGeneralDeviceData();

                if (generalDeviceData != null)
                {
                    if ((generalDeviceData.sotEventTypes != null && generalDeviceData.sotEventTypes.COM1EventType == EventTypesEnum.PanicAlarm)
                        || (generalDeviceData.sotEventTypes != null && generalDeviceData.sotEventTypes.COM2EventType == EventTypesEnum.PanicAlarm)
                        || (generalDeviceData.sotEventTypes != null && generalDeviceData.sotEventTypes.COM3EventType == EventTypesEnum.PanicAlarm)
                        || (generalDeviceData.sotEventTypes != null && generalDeviceData.sotEventTypes.COM1EventType == EventTypesEnum.TroubleAlarm)
                        || (generalDeviceData.sotEventTypes != null && generalDeviceData.sotEventTypes.COM2EventType == EventTypesEnum.TroubleAlarm)
                        || (generalDeviceData.sotEventTypes != null && generalDeviceData.sotEventTypes.COM3EventType == EventTypesEnum.TroubleAlarm)
                        )
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// True only when user settings are loaded and contain a non-empty email.
        /// </summary>
        private bool IsCurrentLoggedUserHasEmailAddress()
        {
            if(NordarexCache.UserSettings != null && !string.IsNullOrEmpty(NordarexCache.UserSettings.Email))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the "do not show again" choice stored for the current user name.
        /// </summary>
        private bool GetDoNotShowThisAgainValueForCurrentUser()
        {
            string currentUserName = ClientPreferences.GetUserName(this.ApplicationContext);
            return ClientPreferences.GetDoNotShowThisAgainValueForUser(this.ApplicationContext, currentUserName);
        }

        private bool IsAskMeLaterTimeExpired()
        {
            // The stored value is in ticks. A stored 0 becomes DateTime.MinValue, which counts as
            // expired. Example: the last "ask me later" was 2 days and 20 hours ago: Days is 2,
            // which is below 3, so the period has not expired.
            DateTime dt = new DateTime(ClientPreferences.GetLastAskMelaterInvokeForUser(this.ApplicationContext, ClientPreferences.GetUserName(this.ApplicationContext)));
            return (DateTime.Now - dt).Days >= AskMeLaterPeriodInDays;
        }

        /// <summary>
        /// All three conditions must hold for the splash screen to be necessary.
        /// </summary>
        private bool IsEmailResetPasswordSplashNecessary()
        {
            if (!IsCurrentLoggedUserHasEmailAddress() && 
                !GetDoNotShowThisAgainValueForCurrentUser() && 
                IsAskMeLaterTimeExpired()
                )
            {
                return true;
            }

            return false;
        }

        #endregion Terms of Service

        /// <summary>
        /// Closes the flyout and clears the device data listeners of the controller list before
        /// opening it in search mode.
        /// </summary>
        private void SearchBtn_Click(object sender, EventArgs e)
        {
            SetFlyOutMenuClosed();

            var intent = new Intent(this, typeof(ClientControllersListViewActivity));

            if (intent != null)
            {
                ClientControllersListViewActivity.ClearGeneralDeviceDataListeners();
                intent.PutExtra("search", true);
                this.StartActivity(intent);
            }
        }

        /// <summary>
        /// Runs on the UI thread, because the device info callback calls it from a service
        /// completion. It creates the adapter the first time and otherwise updates the existing
        /// one.
        /// </summary>
        public void RedrawExternalDevicesStatus(List<MobileDeviceInfo> data)
        {
            this.RunOnUiThread(() =>
            {
                if (IControllersAdapter == null)
                {
                    IControllersAdapter = new ClientControllerTabsControllersAdapter(this, data);
                }
                else
                {
                    IControllersAdapter.UpdateAdapter(data);
                }

                IControllersAdapter.NotifyDataSetChanged();
            });
        }

        /// <summary>
        /// Shows the spinner, requests device info, resets the countdown to 2, and requests the
        /// user settings by user ID. The two replies together decide when general device data is
        /// fetched.
        /// </summary>
        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);

            // The device info callback hides the spinner again.
            LoadingIndicator.Visibility = ViewStates.Visible;

            GetMobileDevicesInfo();
            PermissionsAndGeneralDeviceDataThreadSync = 2;

            #region Get User Permissions

            CommonAdministrationServiceClient client =
                new CommonAdministrationServiceClient(CommonAdministrationClient.CreateBasicHttpBinding(), new EndpointAddress(endpointUrl));
            client.GetHAUserSettingsByGuidCompleted -= Client_GetHAUserSettingsByGuidCompleted;
            client.GetHAUserSettingsByGuidCompleted += Client_GetHAUserSettingsByGuidCompleted;
            // Reads UserSettings.ID directly, so this request needs user settings to be cached.
            client.GetHAUserSettingsByGuidAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), NordarexCache.UserSettings.ID);

            #endregion Get User Permissions
        }

        #region Get Data

        #region GetMobileDevicesInfo

        /// <summary>
        /// Replaces the client field with a new client bound to the current stored URL, then
        /// requests info for all devices.
        /// </summary>
        private void GetMobileDevicesInfo()
        {
            DevicesInfoRequest request = new DevicesInfoRequest();

            string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
            BasicHttpBinding basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();
            client = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(endpointUrl));
            client.GetMobileDevicesInfoCompleted -= Client_GetMobileDevicesInfoCompleted;
            client.GetMobileDevicesInfoCompleted += Client_GetMobileDevicesInfoCompleted;

            client.GetMobileDevicesInfoAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), request);
        }

        /// <summary>
        /// Hides the spinner first. A null result shows an alert whose OK logs out. Success with no
        /// device list caches a single "All" entry and requests its general data. Success with a
        /// list caches it, redraws the list and decrements the countdown. A failed cache write
        /// shows an alert and logs out. An unsuccessful result does nothing more.
        /// </summary>
        private void Client_GetMobileDevicesInfoCompleted(object sender,
                                               PELNOTOR.Common.BLL.GetMobileDevicesInfoCompletedEventArgs e)
        {
            try
            {
                // Stop the spinning circle
                RunOnUiThread(() => { LoadingIndicator.Visibility = ViewStates.Gone; });
                if (e.Error != null)
                {
                    LogTool.Exception.Log(this.ApplicationContext, "Unknown IMEI", e.Error, "This is not an exception. This came from the 'Client_GetMobileDevicesInfoCompleted' method in NewLoginActivity");
                }
                // The null check comes after error logging, so a failed call also reaches this
                // alert.
                if (e.Result == null)
                {
                    RunOnUiThread(() =>
                        {
                            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                            alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                            alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_get_device_data);
                            alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                            {
                                NewLoginActivity.ApplicationLogout(this, true);
                            });

                            alert.Show();
                        });
                    return;
                }

                if (e.Result.Success)
                {
                    var cache = new NordarexCache();
                    if (e.Result.MobileDevicesInfo == null)
                    {
                        List<MobileDeviceInfo> noDevicesInfo = new List<MobileDeviceInfo>();
                        MobileDeviceInfo allDevicesInfo = new MobileDeviceInfo() { IMEI = "All", Name = "" };
                        noDevicesInfo.Add(allDevicesInfo);
                        cache.SetDevicesInfo(noDevicesInfo);
                        string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                        // Requesting general data for "All" gives GetGeneralDevicesDataCompleted a
                        // result to handle when the user has no controllers.
                        GeneralDeviceDataListeners.Instance.GetGeneralDevicesData(endpointUrl, FilterNameEnum.IMEI, allDevicesInfo.IMEI);
                    }
                    else
                    {
                        List<MobileDeviceInfo> devicesInfo = e.Result.MobileDevicesInfo.ToList();

                        if (cache.SetDevicesInfo(devicesInfo))
                        {
                            List<MobileDeviceInfo> cachedStatuses = cache.GetDevicesInfo();
                            // Redraws from the cache as read back, not from the raw reply.
                            RedrawExternalDevicesStatus(cachedStatuses);

                            lock (PermissionsAndGeneralDeviceDataLockObject)
                            {
                                // Only the callback that brings the countdown to zero continues.
                                // General data is fetched automatically only when exactly one
                                // controller is cached.
                                if (--PermissionsAndGeneralDeviceDataThreadSync == 0)
                                {
                                    #region Get General Device Data - check if there is only one controller

                                    if (cachedStatuses != null && cachedStatuses.Count == 1)
                                    {
                                        string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                                        GeneralDeviceDataListeners.Instance.GetGeneralDevicesData(endpointUrl, FilterNameEnum.IMEI, cachedStatuses.FirstOrDefault().IMEI);
                                    }

                                    #endregion Get General Device Data - check if there is only one controller
                                }
                            }

                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                Log.Error("nordaRex", "ClientControllerTabsActivity GetGeneralDevicesDataCompleted: " + PELNOTOR.Mobile.Translations.Language.error_save_device_data);
                                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                                alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                                alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_save_device_data);
                                alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                                {
                                    NewLoginActivity.ApplicationLogout(this, true);
                                });
                                alert.Show();
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(this.ApplicationContext, "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'Client_GetMobileDevicesInfoCompleted' method in NewLoginActivity");
                Android.Util.Log.Error("nordaRex", "ProceedToDevice exception:" + ex.ToString());
            }
        }

        #endregion GetMobileDevicesInfo

        #region GetGeneralDevicesData

        /// <summary>
        /// On success the received user settings are cached, and the countdown shared with the
        /// device info reply is decremented. When it reaches zero and exactly one controller is
        /// cached, that controller's general data is requested. Errors return after logging, and
        /// the countdown stays above zero.
        /// </summary>
        private void Client_GetHAUserSettingsByGuidCompleted(object sender, GetHAUserSettingsByGuidCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'Client_GetHAUserSettingsByGuidCompleted' method in Client_GetHAUserSettingsByGuidCompleted");
                return;
            }
            try
            {
                if (e.Result != null)
                {
                    if (e.Result.HAUserSettings != null)
                    {
                        NordarexCache.AddUserSettings(e.Result.HAUserSettings);

                        lock (PermissionsAndGeneralDeviceDataLockObject)
                        {
                            if (--PermissionsAndGeneralDeviceDataThreadSync == 0)
                            {
                                #region Get General Device Data - check if there is only one controller

                                NordarexCache cache = new NordarexCache();
                                List<MobileDeviceInfo> cachedStatuses = cache.GetDevicesInfo();
                                if (cachedStatuses != null && cachedStatuses.Count == 1)
                                {
                                    string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                                    GeneralDeviceDataListeners.Instance.GetGeneralDevicesData(endpointUrl, FilterNameEnum.IMEI, cachedStatuses.FirstOrDefault().IMEI);
                                }

                                #endregion Get General Device Data - check if there is only one controller
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'Client_GetHAUserSettingsByGuidCompleted' method in ClientControllerTabsActivity");
            }
        }

        #region Listener for the event

        /// <summary>
        /// Subscribed in OnResume and removed in OnPause, so only a resumed instance reacts to it.
        /// It hides the spinner and progress dialog, then caches the received list. When the first
        /// entry is a real controller with a different IMEI, its settings are stored and this
        /// activity is restarted for it. Otherwise only the flyout is closed.
        /// </summary>
        private void GetGeneralDevicesDataCompleted(bool exceptionError, bool updateForm, Exception error)
        {
            if (error != null)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", error, "Error message came from the 'GetGeneralDeviceDataCompleted' method in ClientControllerTabsActivity");
            }
            Log.Info("nordaRex", "ClientControllerTabsActivity GetGeneralDevicesDataCompleted " + GeneralDeviceDataListeners.Instance.ControllersList.Count);
            try
            {
                RunOnUiThread(() =>
                {
                    LoadingIndicator.Visibility = ViewStates.Gone;
                    progressDialog?.Hide();
                });
                // Nothing is cached when the listener reported an exception or asked for no form
                // update.
                if (!exceptionError && updateForm && GeneralDeviceDataListeners.Instance.ControllersList != null)
                {
                    List<GeneralDeviceData> data = GeneralDeviceDataListeners.Instance.ControllersList;

                    var cache = new NordarexCache();
                    if (cache.SetGeneralDevicesData(data))
                    {
                        RunOnUiThread(() =>
                        {
                            // Only the first entry of the list is used to decide which controller
                            // to switch to.
                            GeneralDeviceData current = GeneralDeviceDataListeners.Instance.ControllersList[0];
                            if (GeneralDeviceDataListeners.NoDevicesDataMessage != current.ControllerName)
                            {
                                if (SelectedIMEI != current.IMEI)
                                {
                                    SetFlyOutMenuClosed();

                                    // These preferences are written before the restart, so the new
                                    // instance's OnCreate reads the camera and external-device
                                    // flags of the chosen controller.
                                    ClientPreferences.SetStringProperty(this.ApplicationContext, "LOGIN_IMEI", current.IMEI);
                                    ClientPreferences.SetStringProperty(this.ApplicationContext, "LOGIN_CONTROLLER_NAME", current.ControllerName);
                                    ClientPreferences.SetHasCameraSettings(this.ApplicationContext, current.IMEI, current.HasCamera);
                                    ClientPreferences.SetControlExternalDevices(this.ApplicationContext, current.IMEI, current.ControlExternalDevices);
                                    ClientPreferences.SetControlExternalDevicesPairRequired(this.ApplicationContext, current.IMEI, current.PairedRequired);
                                    ClientPreferences.SetAllowRemotePermissions(this.ApplicationContext, current.IMEI, current.AllowRemotePermissions);
                                    ClientPreferences.SetDeviceConnected(this.ApplicationContext, current.IMEI, current.Connected);
                                    ClientPreferences.SetChannelTypesMask(this.ApplicationContext, current.IMEI, current.ChannelTypesMask);
                                    ClientPreferences.SetControlerPINVerificationMode(this.ApplicationContext, current.IMEI, (int)current.PINVerification);

                                    // Resetting this flag lets the new instance track its own
                                    // contacts request.
                                    ClientControllerTabsActivity.ReceivedResponseFromServerForUserContacts = null;

                                    Intent tabActivity = new Intent(this, typeof(ClientControllerTabsActivity));
                                    // ClearTop with NewTask replaces the current instance in the
                                    // task, and Finish ends this one.
                                    tabActivity.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                                    tabActivity.PutExtra("IMEI", current.IMEI);
                                    tabActivity.PutExtra("ControllerName", current.ControllerName);
                                    this.StartActivity(tabActivity);
                                    this.Finish();
                                }
                                else
                                {
                                    SetFlyOutMenuClosedStatic();
                                }
                            }
                        });
                    }
                    else
                    {
                        // A failed cache write shows an alert whose OK logs the user out.
                        RunOnUiThread(() =>
                        {
                            progressDialog.Hide();
                            Log.Error("nordaRex", "ClientControllerTabsActivity GetGeneralDevicesDataCompleted: " + PELNOTOR.Mobile.Translations.Language.error_save_device_data);

                            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                            alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                            alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_save_device_data);
                            alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                            {
                                NewLoginActivity.ApplicationLogout(this, true);
                            });
                            alert.Show();
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'GetGeneralDeviceDataCompleted' method in ClientControllerTabsActivity");
                Android.Util.Log.Error("nordaRex", "GetGeneralDeviceDatatCompleted in ClientControllerTabsActivity exception: " + ex.ToString());
            }
        }


        #endregion Listener for the event

        #endregion GetGeneralDevicesData

        #endregion Get Data

        #region Get User Contacts from the server

        /// <summary>
        /// Polls on a worker thread every 500 ms until the tab content has a non-zero height,
        /// giving up after more than 30 seconds (about 61 polls). The measured size is sent as the
        /// logo and background dimensions with a bottom offset of 15. The IMEIs of all cached
        /// controllers are included in the request.
        /// </summary>
        async void GetUserContactsFromServer()
        {
            string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
            BasicHttpBinding basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();
            CommonAdministrationServiceClient client = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(endpointUrl));

            var tabContent = this.FindViewById<FrameLayout>(Android.Resource.Id.TabContentView);
            
            await Task.Run(() =>
            {
                double timeout = 0.0;
                while (tabContent == null || tabContent.Height == 0)
                {
                    Thread.Sleep(500);
                    timeout += 0.5;
                    if(timeout > 30.0)
                    {
                        break;
                    }
                }
            });

            ClientContactRequest clientContactRequest = new ClientContactRequest()
            {
                UserName = ClientPreferences.GetUserName(this),
                IMEIs = GetAllDevicesIMEIs(),
                LogoDimension = new LogoDimension()
                {
                    Height = tabContent.Height,
                    Width = tabContent.Width,
                    BottomOffset = 15
                },
                BackgroundLogoDimension = new LogoDimension()
                {
                    Height = tabContent.Height,
                    Width = tabContent.Width,
                    BottomOffset = 15
                }
            };
            client.GetClientContactsCompleted -= Client_GetClientContactsCompleted;
            client.GetClientContactsCompleted += Client_GetClientContactsCompleted;
            client.GetClientContactsAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), true, clientContactRequest);
        }

        /// <summary>
        /// An OK reply with contacts stores them, reloads the matching contact and rebuilds the
        /// side menu. An OK reply with no contacts clears them. Any non-null result marks contacts
        /// as requested, so OnResume will not ask again. A null result shows an alert and sets the
        /// flag to false.
        /// </summary>
        private void Client_GetClientContactsCompleted(object sender, GetClientContactsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'Client_GetClientContactsCompleted' method in ClientControllerTabsActivity");
                return;
            }
            if (e.Result != null)
            {
                if(e.Result.ResponseState == ResponseStateEnum.OK && e.Result.ClientContacts != null && e.Result.ClientContacts.Length > 0)
                {
                    byte[] clientContacts = PELNOTOR.Mobile.Classes.Converter.ConvertObjectToByteArray(e.Result.ClientContacts);
                    ClientPreferences.SetUserContacts(this.ApplicationContext, clientContacts);
                    LoadUserContactsFromClientPreferences(this.ApplicationContext);
                    SetSideFlyOutMenu();
                }
                else if(e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    ClearUserContacts(this);
                }
                ClientPreferences.SetAreContactsEverRequested(this.ApplicationContext, true);
                ClientControllerTabsActivity.ReceivedResponseFromServerForUserContacts = true;
            }
            else
            {
                RunOnUiThread(() =>
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                    alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_getting_information_from_server);
                    alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                    {
                    });
                    alert.Show();
                });
                ClientControllerTabsActivity.ReceivedResponseFromServerForUserContacts = false;
            }
        }

        #endregion Get User Contacts from the server

        #region User Contacts

        /// <summary>
        /// Contacts exist when the stored bytes deserialize to a non-null object.
        /// </summary>
        private static bool UserContactsExists(Context context)
        {
            bool result = false;

            if (PELNOTOR.Mobile.Classes.Converter.ConvertByteArrayToObject(ClientPreferences.GetUserContacts(context)) != null)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Chooses the first contact whose IMEI list contains the LOGIN_IMEI preference, which
        /// defaults to "All". An empty IMEI takes the first contact. The cached background image is
        /// cleared when no contact is chosen or the chosen contact's ID changed. Example: the
        /// previous contact ID was 5 and the new one is 7, so the image is cleared. The same ID 5
        /// keeps it.
        /// </summary>
        public static void LoadUserContactsFromClientPreferences(Context context)
        {
            string imei = ClientPreferences.GetStringProperty(context, "LOGIN_IMEI", "All");
            int clientContactIDBeforeLoadingContacts = -1;
            if (ClientControllerTabsActivity.UserContacts != null)
            {
                clientContactIDBeforeLoadingContacts = ClientControllerTabsActivity.UserContacts.ID;
                ClientControllerTabsActivity.UserContacts = null;
            }
            // The current contact was already set to null above, so when no contacts are stored it
            // stays null.
            if (UserContactsExists(context) && imei != null)
            {
                ClientContact[] clientContacts = (ClientContact[])PELNOTOR.Mobile.Classes.Converter.ConvertByteArrayToObject(ClientPreferences.GetUserContacts(context));
                if (clientContacts != null && clientContacts.Length > 0)
                {
                    if (!string.IsNullOrEmpty(imei))
                    {
                        foreach (var c in clientContacts)
                        {
                            if (c.IMEIs.Contains(imei))
                            {
                                ClientControllerTabsActivity.UserContacts = c;
                                break;
                            }
                        }
                    }
                    else
                    {
                        ClientControllerTabsActivity.UserContacts = clientContacts[0];
                    }
                }
                else
                {
                    ClientControllerTabsActivity.UserContacts = null;
                }
            }

            if (
                ClientControllerTabsActivity.UserContacts == null 
                ||
                (ClientControllerTabsActivity.UserContacts != null && clientContactIDBeforeLoadingContacts != ClientControllerTabsActivity.UserContacts.ID)
                )
            {
                ClientControllerTabsActivity.cachedBackgroundImage = null;
            }
        }

        /// <summary>
        /// Builds an array of the cached controllers' IMEIs in cache order, sized to the cached
        /// list.
        /// </summary>
        string[] GetAllDevicesIMEIs()
        {
            NordarexCache cache = new NordarexCache();
            List<GeneralDeviceData> data = cache.GetGeneralDevicesData();
            string[] result = new string[data.Count];
            int i = 0;
            foreach (var generalDeviceData in data)
            {
                result[i] = generalDeviceData.IMEI;
                i++;
            }

            return result;
        }

        /// <summary>
        /// Clears the static contact and its response flag, and stores an empty byte array in
        /// preferences.
        /// </summary>
        public static void ClearUserContacts(Context context)
        {
            ClientControllerTabsActivity.UserContacts = null;
            ClientControllerTabsActivity.ReceivedResponseFromServerForUserContacts = null;
            ClientPreferences.SetUserContacts(context.ApplicationContext, new byte[] { });
        }

        #endregion User Contacts

        #region SystemSettings

        /// <summary>
        /// Requests system settings on a fresh client with BLLEndpointURL set. OnResume runs this
        /// on a worker thread while it waits.
        /// </summary>
        void RequestTheNewSystemSettings()
        {
            string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
            BasicHttpBinding basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();
            CommonAdministrationServiceClient client = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(endpointUrl));
            client.GetSystemSettingsCompleted -= Client_GetSystemSettingsCompleted;
            client.GetSystemSettingsCompleted += Client_GetSystemSettingsCompleted;
            SystemSettingsRequest systemSettingsRequest = new SystemSettingsRequest() { BLLEndpointURL = true };
            client.GetSystemSettingsAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), true, systemSettingsRequest);
        }

        /// <summary>
        /// On an OK result the request time is stored in ticks for
        /// CheckIfSystemSettingsRequestIsRequired. An error returns before signalling, so OnResume
        /// then waits out its full timeout.
        /// </summary>
        private void Client_GetSystemSettingsCompleted(object sender, GetSystemSettingsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'Client_GetSystemSettingsCompleted' method in ClientControllerTabsActivity");
                return;
            }
            if (e.Result != null)
            {
                if(e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    ClientPreferences.SetSystemSettingsRequestedDate(this.ApplicationContext, DateTime.Now.Ticks);
                }
            }
            if (OnResumeAutoResetEvent != null)
            {
                OnResumeAutoResetEvent.Set();
            }
        }

        /// <summary>
        /// Required when no date is stored or when more than 5 whole days have passed. Example: 5
        /// days and 23 hours gives Days 5, which is not above 5, so no request is needed. 6 days is
        /// needed.
        /// </summary>
        bool CheckIfSystemSettingsRequestIsRequired()
        {
            string lastRequestedDate = ClientPreferences.GetSystemSettingsRequestedDate(this.ApplicationContext);
            if (!string.IsNullOrEmpty(lastRequestedDate))
            {
                DateTime savedDate = new DateTime(Int64.Parse(lastRequestedDate));
                if (DateTime.Now.Subtract(savedDate).Days > 5)
                {
                    return true;
                }
                return false;
            }

            return true;
        }

        #endregion SystemSettings

        #region OnPause()

        /// <summary>
        /// For one package name only: the alarm channel ID carries a stored counter. When the
        /// channel's sound is not the bundled alarm sound, that channel is deleted and a new one is
        /// created under the next number with that sound. A channel's sound cannot be changed after
        /// creation. Example: counter 0 and wrong sound: the channel ending in 0 is deleted, the
        /// counter becomes 1, and the channel ending in 1 is created.
        /// </summary>
        protected override void OnResume()
        {
            if(this.ApplicationContext.PackageName == "com.jalvatia.iot")
            {
                NotificationManager notifyManager = this.GetSystemService(NotificationService) as NotificationManager;

                int notificationChannelNumber = ClientPreferences.GetIntProperty(this.ApplicationContext, "com.pelnotor.mobile.notification.channel.alarm", 0);

                NotificationChannel notificationAlarmChannel = notifyManager.GetNotificationChannel("com.pelnotor.mobile.notification.channel.alarm" + notificationChannelNumber);
                if(notificationAlarmChannel != null)
                {
                    if(notificationAlarmChannel.Sound?.ToString() != string.Format("{0}://{1}/{2}", ContentResolver.SchemeAndroidResource, this.ApplicationContext.PackageName, Resource.Raw.alarm))
                    {
                        notifyManager.DeleteNotificationChannel("com.pelnotor.mobile.notification.channel.alarm" + notificationChannelNumber);
                        notificationChannelNumber++;
                        ClientPreferences.SetIntProperty(this.ApplicationContext, "com.pelnotor.mobile.notification.channel.alarm", notificationChannelNumber);
                        Android.Net.Uri alarmUri = Android.Net.Uri.Parse(string.Format("{0}://{1}/{2}", ContentResolver.SchemeAndroidResource, this.ApplicationContext.PackageName, Resource.Raw.alarm));
                        NotificationChannel notificationChannelForAlarm = new NotificationChannel("com.pelnotor.mobile.notification.channel.alarm" + notificationChannelNumber, "Alarm Events", NotificationImportance.High);
                        notificationChannelForAlarm.EnableVibration(true);
                        notificationChannelForAlarm.EnableLights(true);
                        notificationChannelForAlarm.LockscreenVisibility = NotificationVisibility.Public;
                        notificationChannelForAlarm.SetSound(alarmUri, new AudioAttributes.Builder().SetContentType(AudioContentType.Sonification).SetUsage(AudioUsageKind.Alarm).Build());
                        notifyManager.CreateNotificationChannel(notificationChannelForAlarm);
                    }
                }
            }

            // Subscribes to the general device data event. OnPause removes this subscription.
            GeneralDeviceDataListeners.Instance.GeneralDeviceDataHandlerEvents += this.GetGeneralDevicesDataCompleted;

            // The check is made before any refresh, so it uses the date stored at the previous
            // request.
            bool isSystemSettingsRequestRequired = CheckIfSystemSettingsRequestIsRequired();

            if (ReloadPermissionsAndGeneralDeviceData)
            {
                // The refresh is started with dummy sender and arguments, and the flag is cleared
                // so it runs once.
                RefreshBtn_Click(new object(), new EventArgs());
                ReloadPermissionsAndGeneralDeviceData = false;
            }
            
            activeForm = this;

            // Blocks the UI thread for at most 30 seconds until the reply signals the event, then
            // drops the event so a late reply no longer touches it.
            if(isSystemSettingsRequestRequired)
            {
                OnResumeAutoResetEvent = new AutoResetEvent(false);
                // Sent from a worker thread so the reply is not posted to the waiting UI thread.
                Task.Run(() => RequestTheNewSystemSettings());
                OnResumeAutoResetEvent.WaitOne(30000);
                OnResumeAutoResetEvent = null;
            }

            // IMPORTANT
            // All needed variables are set here in OnResume event bacause of the case of closing the application and then opening again.
            string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
            string username = ClientPreferences.GetUserName(this.ApplicationContext);
            string password = ClientPreferences.GetPassword(this.ApplicationContext);
            
            NordarexCache cache = new NordarexCache();
            List<MobileDeviceInfo> cachedStatuses = cache.GetDevicesInfo();
            
            // When the selection changed, the data listeners and running processes of the alarm,
            // events, snapshots and camera activities are cleared, and the device time zone is
            // converted again for the new IMEI.
            if(SelectedIMEI != CommonAdministrationClient.IMEI)
            {
                CommonAdministrationClient.ClearWaitServerEventsData();
                ClientAlarmControlActivity.ClearAlarmControlDataListeners();
                ClientAlarmsListViewActivity.ClearServerEventsDataListeners();
                ClientSnapshotsListViewActivity.ClearSnapshotsDataListeners();
                ClientCameraSnapshotActivity.ClearCameraSnapshotsDataListeners();
                // Clear the alarm control process
                // Clear the alarm messages process
                ClientAlarmControlActivity.ClearAlarmControlProcess();
                ClientAlarmsListViewActivity.ClearAlarmMessagesProcess();
                ClientSnapshotsListViewActivity.ClearSnapshotsProcess();
                ClientCameraSnapshotActivity.ClearCameraSnapshotsProcess();
                ConvertedTimeZoneID = PELNOTOR.Common.BLL.Helpers.Converter.ConvertTimeZoneIDToOlsonID(cache.GetDeviceTimeZoneID(SelectedIMEI));
            }

            // Registers this activity as the error listener before the service client is recreated
            // for the stored URL.
            CommonAdministrationClient.SetCommonAdministrationServiceErrorListener(this);
            CommonAdministrationClient.CreateCommonAdministrationServiceClient(endpointUrl, false);

            // Waiting for server events starts only for a specific controller. MaskExtension
            // chooses between the two mask values for this IMEI.
            if (!SelectedIMEI.Equals("All"))
            {
                if (MaskExtension.ShouldRequestSnapshotsAlso(this.ApplicationContext, SelectedIMEI))
                {
                    StartWaitServerEventsID = CommonAdministrationClient.StartWaitServerEventsMask(SelectedIMEI, ConvertedTimeZoneID, username, password, 6 /*2+4(Snapshots)*/, new string[] { ClientPreferences.ConvertTriggerTypeToString(VideoVerification.DB.TriggerTypes.None) });
                }
                else
                {
                    StartWaitServerEventsID = CommonAdministrationClient.StartWaitServerEventsMask(SelectedIMEI, ConvertedTimeZoneID, username, password, 2, new string[] { ClientPreferences.ConvertTriggerTypeToString(VideoVerification.DB.TriggerTypes.None) });
                }
            }

            // Captures whether the server asked for a new push notification before the value is
            // reset. When it has a value, the current build version is saved as the cache version,
            // so the version check in OnCreate does not run again.
            bool showNotificationChannelNotice = ReCreatePushNotification.GetValueOrDefault(false);
            if (ReCreatePushNotification.HasValue)
            {
                ClientPreferences.SetCacheVersion(this.ApplicationContext, NewLoginActivity.ApplicationBuildVersion);
                ReCreatePushNotification = null;
            }

            // The base OnResume runs after the listeners and server events are set up.
            base.OnResume();

            // Reload Tab Activity
            if (ClientPreferences.GetReloadTabActivity(this.ApplicationContext, CommonAdministrationClient.IMEI))
            {
                // The current tab is set to -1 before ClearAllTabs. The stored specs are then
                // re-added in the same order as OnCreate, using the permission rules for
                // CommonAdministrationClient.IMEI, and the first tab is selected.
                this.TabHost.CurrentTab = -1;
                this.TabHost.ClearAllTabs();

                bool hasCamera = ClientPreferences.GetHasCameraSettings(this.ApplicationContext, CommonAdministrationClient.IMEI);

                bool controlExternalDevices = false;
                ControllerPermitions controllerPermition = null;
                if (NordarexCache.UserSettings != null && NordarexCache.UserSettings.ControllerPermitions != null)
                {
                    controllerPermition = NordarexCache.UserSettings.ControllerPermitions.FirstOrDefault(x => x.IMEI == CommonAdministrationClient.IMEI);
                }
                if (controllerPermition != null)
                {
                    if (controllerPermition.RemoteArmDisarm.GetValueOrDefault(true))
                    {
                        if (controllerPermition.EnabledRemoteArmDisarm.GetValueOrDefault(false))
                        {
                            controlExternalDevices = true;
                        }
                        else
                        {
                            controlExternalDevices = ClientPreferences.GetControlExternalDevices(this.ApplicationContext, CommonAdministrationClient.IMEI);
                        }
                    }
                }

                if (controlExternalDevices && ControlExternalDevicesTabSpec != null)
                {
                    this.TabHost.AddTab(ControlExternalDevicesTabSpec);
                }

                this.TabHost.AddTab(ControlAlarmTabSpec);

                if (hasCamera && ControlSnapshotTabSpec != null)
                {
                    this.TabHost.AddTab(ControlSnapshotTabSpec);
                }
                this.TabHost.CurrentTab = 0;

                // The reload flag is cleared per IMEI, so the tabs are rebuilt once per request.
                ClientPreferences.SetReloadTabActivity(this.ApplicationContext, CommonAdministrationClient.IMEI, false);
            }

            if (cachedStatuses != null && NordarexCache.UserSettings != null) // If there is no this, the app sill shut down every time after RE-LOGIN
            {
                IControllersAdapter = new ClientControllerTabsControllersAdapter(this, cachedStatuses);
            }
            else
            {
                // A relogin launch with no cached data shows an alert whose OK logs out and
                // finishes. Other launches go back to login at once. Both return before the lists
                // are bound.
                if (this.Intent.GetBooleanExtra("Relogin", false))
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                    alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_get_device_data);
                    alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                    {
                        NewLoginActivity.ApplicationLogout(this, true);
                        this.Finish();
                    });
                    alert.Show();
                    return;
                }

                // Go to login activity
                NewLoginActivity.ApplicationRelogin(this, "ClientControllerTabsActivity OnResume: " + PELNOTOR.Mobile.Translations.Language.error_get_device_data, "");

                return;
            }

            // The adapters are bound here, after OnCreate, so each resume shows the latest cached
            // device list and menu.
            if (this.ListViewControllers != null)
            {
                this.ListViewControllers.Adapter = IControllersAdapter;
                this.ListViewControllers.InvalidateViews();
            }
            if (this.ListViewMenuSettings != null)
            {
                this.ListViewMenuSettings.Adapter = IMenuSettingsAdapter;
                this.ListViewMenuSettings.InvalidateViews();
            }
            if (this.LoadingIndicator != null)
            {
                LoadingIndicator.Visibility = ViewStates.Gone;
            }

            // Request the server for user contacts only if it is never done before
            if (!UserContactsExists(this.ApplicationContext))
            {
                if (!ClientPreferences.GetAreContactsEverRequested(this.ApplicationContext))
                {
                    ClientControllerTabsActivity.ReceivedResponseFromServerForUserContacts = null;
                    GetUserContactsFromServer();
                }
            }
            else
            {
                LoadUserContactsFromClientPreferences(this.ApplicationContext);
                SetSideFlyOutMenu();
                ClientControllerTabsActivity.ReceivedResponseFromServerForUserContacts = false;
            }

            // The notice shows when the server asked for a new push notification, whether the
            // reply arrived before the earlier reset or after it.
            if(showNotificationChannelNotice || (ReCreatePushNotification.HasValue && ReCreatePushNotification.Value))
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                alert.SetMessage(PELNOTOR.Mobile.Translations.Language.text_create_notification_channel);
                alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                {
                });
                alert.Show();
            }
        }

        /// <summary>
        /// Undoes the OnResume subscriptions and listeners, stops server events with the ID from
        /// OnResume, and clears activeForm so static helpers stop reaching this instance.
        /// </summary>
        protected override void OnPause()
        {
            GeneralDeviceDataListeners.Instance.GeneralDeviceDataHandlerEvents -= this.GetGeneralDevicesDataCompleted;
            ClientAlarmControlActivity.ClearAlarmControlDataListeners();
            ClientAlarmsListViewActivity.ClearServerEventsDataListeners();
            ClientSnapshotsListViewActivity.ClearSnapshotsDataListeners();
            ClientCameraSnapshotActivity.ClearCameraSnapshotsDataListeners();
            CommonAdministrationClient.StopWaitServerEventsMask(StartWaitServerEventsID, 6);
            if (activeForm != null)
            {
                activeForm = null;
            }

            base.OnPause();
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// The flyout is closed when the activity is no longer visible.
        /// </summary>
        protected override void OnStop()
        {
            SetFlyOutMenuClosed();
            base.OnStop();
        }

        #endregion OnPause()

        #region CreateTabView(Context context, string text, int tabID)

        /// <summary>
        /// Tab IDs 1 to 4 select the indicator layouts for status, messages, snapshots and devices.
        /// Any other ID, a null context or an exception returns null, and callers then skip that
        /// tab. The text and icon start black, and SetTabColor recolours the selected tab.
        /// </summary>
        private static View CreateTabView(Context context, string text, int tabID)
        {
            try
            {
                View view = null;
                if (context != null)
                {
                    switch (tabID)
                    {
                        case 1:
                            view = LayoutInflater.From(context).Inflate(Resource.Layout.tabview_statuses, null); // Inflate new view
                            break;

                        case 2:
                            view = LayoutInflater.From(context).Inflate(Resource.Layout.tabview_messages, null); // Inflate new view
                            break;

                        case 3:
                            view = LayoutInflater.From(context).Inflate(Resource.Layout.tabview_snapshots, null); // Inflate new view
                            break;

                        case 4:
                            view = LayoutInflater.From(context).Inflate(Resource.Layout.tabview_devices, null); // Inflate new view
                            break;
                    }

                    if (view != null)
                    {
                        TextView tv = (TextView)view.FindViewById(Resource.Id.text);
                        tv.SetText(text, TextView.BufferType.Normal);
                        tv.SetTextColor(Color.Black);
                        ImageView iv = (ImageView)view.FindViewById(Resource.Id.image);
                        iv.SetColorFilter(Color.Black);
                    }
                }
                return view;
            }
            catch (Exception ex)
            {
                System.Console.Write(ex.ToString());
                return null;
            }
        }

        #endregion CreateTabView(Context context, string text, int tabID)

        #region Tab Changed, SetTabColor

        /// <summary>
        /// Each tab change closes the flyout, recolours the tabs and rebuilds the side menu.
        /// </summary>
        public void OnTabChanged(string tabId)
        {
            // Click to be consumed and to close flyout tray if there is opened
            SetFlyOutMenuClosed();
            SetTabColor(this.TabHost);

            SetSideFlyOutMenu();
        }

        /// <summary>
        /// Colours every tab indicator black, then colours the current tab's icon and text dark
        /// blue. It needs every indicator to contain the image and text views.
        /// </summary>
        public void SetTabColor(TabHost tabhost)
        {
            for (int i = 0; i < tabhost.TabWidget.ChildCount; i++)
            {
                ImageView iv = tabhost.TabWidget.GetChildAt(i).FindViewById<ImageView>(Resource.Id.image);
                TextView tv = tabhost.TabWidget.GetChildAt(i).FindViewById<TextView>(Resource.Id.text);
                iv.SetColorFilter(Color.Black);
                tv.SetTextColor(Color.Black);
            }

            ImageView imageViewSelectedTabColor = tabhost.TabWidget.GetChildAt(tabhost.CurrentTab).FindViewById<ImageView>(Resource.Id.image);
            Color colorSelectedTabColor = new Color(Android.Support.V4.Content.ContextCompat.GetColor(this, Resource.Color.c_dark_blue));
            imageViewSelectedTabColor.SetColorFilter(colorSelectedTabColor);

            TextView textViewUnselectedTabColor = tabhost.TabWidget.GetChildAt(tabhost.CurrentTab).FindViewById<TextView>(Resource.Id.text);
            textViewUnselectedTabColor.SetTextColor(colorSelectedTabColor);
        }

        #endregion Tab Changed, SetTabColor

        #region Side Flyout Menu

        /// <summary>
        /// The menu list must be rebuilt before the adapter is set, because the adapter takes the
        /// current list.
        /// </summary>
        private void SetSideFlyOutMenu()
        {
            InitializeMenuSettingList();
            SetMenuSettingList(MenuSettingList);
        }

        #region CreateMenuSettingList()

        /// <summary>
        /// Items are added in this order: settings, contacts (only when a contact is chosen),
        /// messages, logout. The SettingIDs 1, 2, 4, 3 do not follow this order. Clicks are matched
        /// by SettingCode, not by ID.
        /// </summary>
        void InitializeMenuSettingList()
        {
            MenuSettingList.Clear();
            MenuSettingList.Add(new MenuSetting { SettingID = 1, SettingCode = "AlarmSettings", SettingName = PELNOTOR.Mobile.Translations.Language.text_settings, SettingParameters = "", SettingOwner = this });
            if (ClientControllerTabsActivity.UserContacts != null)
            {
                MenuSettingList.Add(new MenuSetting { SettingID = 2, SettingCode = "Contacts", SettingName = PELNOTOR.Mobile.Translations.Language.text_contacts, SettingParameters = "", SettingOwner = this });
            }
            GeneralDeviceData data = GetCurrentGeneralDeviceData();
            MenuSettingList.Add(new MenuSetting { SettingID = 4, SettingCode = "Messages", SettingName = PELNOTOR.Mobile.Translations.Language.text_messages, SettingParameters = "", SettingOwner = this });
            MenuSettingList.Add(new MenuSetting { SettingID = 3, SettingCode = "Logout", SettingName = PELNOTOR.Mobile.Translations.Language.text_log_out, SettingParameters = "", SettingOwner = this });
        }

        #endregion CreateMenuSettingList()

        /// <summary>
        /// Returns false when no instance is resumed. Otherwise it returns whether the menu was
        /// open and has been closed.
        /// </summary>
        public static bool SetFlyOutMenuClosedStatic()
        {
            if (activeForm != null)
            {
                return activeForm.SetFlyOutMenuClosed();
            }
            return false;
        }

        /// <summary>
        /// Sets Opened directly rather than the animated property, and returns true only when the
        /// menu was open.
        /// </summary>
        public bool SetFlyOutMenuClosed()
        {
            ClientControllerTabsFlyOutContainer consumer = FindViewById<ClientControllerTabsFlyOutContainer>(Resource.Id.flyOutContainenordaRexlerTabs);
            if (consumer != null && consumer.Opened)
            {
                consumer.Opened = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Toggles the animated state on the resumed instance, if there is one.
        /// </summary>
        public static void SetFlyOutMenuClickStatic()
        {
            if (activeForm != null)
            {
                activeForm.SetFlyOutMenuClick();
            }
        }

        /// <summary>
        /// Reads the open state through activeForm, which is null when no instance is resumed.
        /// </summary>
        public static bool GetFlyOutMenuStatusStatic()
        {
            return activeForm.GetFlyOutMenuStatus();
        }

        public bool GetFlyOutMenuStatus()
        {
            ClientControllerTabsFlyOutContainer consumer = FindViewById<ClientControllerTabsFlyOutContainer>(Resource.Id.flyOutContainenordaRexlerTabs);
            return consumer.Opened;
        }

        public void SetFlyOutMenuClick()
        {
            ClientControllerTabsFlyOutContainer consumer = FindViewById<ClientControllerTabsFlyOutContainer>(Resource.Id.flyOutContainenordaRexlerTabs);
            consumer.AnimatedOpened = !consumer.AnimatedOpened;
        }

        /// <summary>
        /// A new adapter is always created and stored in IMenuSettingsAdapter. It is bound on the
        /// UI thread only when the list view was found.
        /// </summary>
        public void SetMenuSettingList(List<MenuSetting> menuSettingList)
        {
            IMenuSettingsAdapter = new ClientControllerTabsMenuSettingsAdapter(this, menuSettingList);
            if (ListViewMenuSettings != null)
            {
                try
                {
                    this.RunOnUiThread(() =>
                    {
                        ListViewMenuSettings.Adapter = IMenuSettingsAdapter;
                        ListViewMenuSettings.InvalidateViews();
                    });

                }
                catch (Exception)
                {

                }
            }
        }

        #endregion Side Flyout Menu

        #region Controllers / Devices


        #region Controller Clicked

        /// <summary>
        /// The item is a Java object array whose element 0 is the controller IMEI. Clicking the
        /// controller already shown only closes the flyout. Any other controller shows a progress
        /// dialog and requests its general data. GetGeneralDevicesDataCompleted then restarts the
        /// activity for it.
        /// </summary>
        private void ControllersItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                ListView listView = (ListView)sender;
                if (listView != null)
                {
                    Java.Lang.Object[] itemAtPosition = (Java.Lang.Object[])listView.GetItemAtPosition(e.Position);
                    if (itemAtPosition != null && itemAtPosition.Length > 0)
                    {
                        string clickedIMEI = "";

                        for (int i = 0; i < itemAtPosition.Length; i++)
                        {
                            var first = itemAtPosition[i];
                            switch (i)
                            {
                                case 0:
                                    clickedIMEI = (string)first;
                                    break;
                                case 1: // HANodeID
                                    string observablePositionProperty = (string)first;
                                    break;
                                case 3: // Selected
                                    bool selected = (bool)first;
                                    break;
                                case 6: // External
                                    bool externalDevice = (bool)first;
                                    break;
                                case 7: // HasImage
                                    bool hasImage = (bool)first;
                                    break;
                                case 8: // HasCustomLogo
                                    bool hasCustomLogo = (bool)first;
                                    break;
                                case 9: // ImageStatus
                                    int imageStatus = (int)first;
                                    break;
                                case 10: // IsAlarmPanel
                                    bool isAlarmPanel = (bool)first;
                                    break;
                            }
                        }

                        SetFlyOutMenuClosed();

                        // Returning here keeps the activity as it is when the same controller is
                        // tapped again.
                        if(clickedIMEI == SelectedIMEI)
                        {
                            return;
                        }

                        progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_loading, PELNOTOR.Mobile.Translations.Language.text_wait, this);

                        GeneralDeviceDataListeners.Instance.LoginUserName = ClientPreferences.GetUserName(this.ApplicationContext);
                        GeneralDeviceDataListeners.Instance.LoginPassword = ClientPreferences.GetPassword(this.ApplicationContext);
                        GeneralDeviceDataListeners.Instance.EndpointClientName = ClientPreferences.GetUserName(this.ApplicationContext);
                        string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                        GeneralDeviceDataListeners.Instance.GetGeneralDevicesData(endpointUrl, FilterNameEnum.IMEI, clickedIMEI);
                    }
                }
            }
            catch (Exception ex)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_application_error);
                alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                {
                });

                alert.Show();
            }
        }

        #endregion Controller / Device Clicked

        #region MenuSettings Clicked
        /// <summary>
        /// Element 0 of the clicked item is the setting code. Only codes present in MenuSettingList
        /// are handled: logout, alarm settings, contacts and messages each start their own flow.
        /// Any exception shows a generic error alert.
        /// </summary>
        private void MenuSettingsItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                SetFlyOutMenuClosed();
                ListView listView = (ListView)sender;
                Java.Lang.Object[] itemAtPosition = (Java.Lang.Object[])listView.GetItemAtPosition(e.Position);
                string settingCode = "";
                if (itemAtPosition.Length > 0)
                {
                    settingCode = (string)itemAtPosition[0];
                    var menuSettingClicked = MenuSettingList.FirstOrDefault(m => m.SettingCode == settingCode);
                    if (menuSettingClicked != null)
                    {
                        if (settingCode == "Logout")
                        {
                            try
                            {
                                NewLoginActivity.ApplicationLogout(this, false);
                            }
                            catch (Exception ex)
                            {
                                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                                alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                                alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_application_error);
                                alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                                {
                                });

                                alert.Show();
                            }
                        }
                        else if (settingCode == "AlarmSettings")
                        {
                            Intent intent = new Intent(this, typeof(ClientAlarmSettingsListViewActivity));
                            this.StartActivity(intent);
                        }
                        else if (settingCode == "Contacts")
                        {
                            Intent intent = new Intent(this, typeof(ContactsActivity));
                            this.StartActivity(intent);
                        }
                        else if (settingCode == "Messages")
                        {
                            Intent intent = new Intent(this, typeof(MessagesActivity));

                            this.StartActivity(intent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_application_error);
                alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                {
                });

                alert.Show();
            }
        }
        #endregion MenuSettings Clicked

        #region GetUserPermissionsForCurrentController

        /// <summary>
        /// Copies the permissions of the entry matching SelectedIMEI into the static flags. Null
        /// values default to edit labels allowed, not main user, and remote arm and disarm allowed.
        /// When no entry matches, the flags keep their earlier values.
        /// </summary>
        void GetUserPermissionsForCurrentController()
        {
            string selectedIMEI = ClientControllerTabsActivity.SelectedIMEI;
            HomeAutomation.DB.LINQ.ControllerPermitions[] controllerPermitions = NordarexCache.UserSettings.ControllerPermitions;
            try
            {
                if (controllerPermitions != null && controllerPermitions.Length > 0)
                {
                    foreach (HomeAutomation.DB.LINQ.ControllerPermitions controllerPermition in controllerPermitions)
                    {
                        if (controllerPermition.IMEI == selectedIMEI)
                        {
                            ClientControllerTabsActivity.PermissionEditEventsLabels = controllerPermition.EditEventsLabel.GetValueOrDefault(true);
                            ClientControllerTabsActivity.PermissionMainUser = controllerPermition.MainUser.GetValueOrDefault(false);
                            ClientControllerTabsActivity.PermissionRemoteArmDisarm = controllerPermition.RemoteArmDisarm.GetValueOrDefault(true);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(this.ApplicationContext, SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'GetUserPermissionsForCurrentController' method in ClientControllerTabsActivity");
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_while_getting_user_permissions);
                alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                {
                });

                alert.Show();
            }
        }
        #endregion GetUserPermissionsForCurrentController

        #region OnAuthenticationError(ErrorHandler errorHandler)

        /// <summary>
        /// This method is called when there is unsuccessful authentication from the wcf service call
        /// </summary>
        public void OnAuthenticationError(ErrorHandler errorHandler)
        {
            // Only a login failure leads to the logout dialog. Other authentication errors are
            // ignored here.
            if (errorHandler.ErrorCode == (int)NordaRex.Common.Administration.BLL.ErrorType.LoginFailure)
            {
                // The alert is posted to the UI thread, where dialogs must be built, and its OK
                // logs the user out.
                this.RunOnUiThread(() =>
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_log_out);
                    alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_authentication);
                    alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                    {
                        NewLoginActivity.ApplicationLogout(this, true);
                    });

                    alert.Show();
                });
            }
        }

        #endregion OnAuthenticationError(ErrorHandler errorHandler)

        #region OnDnsNameResolutionFailureError(ErrorHandler errorHandler)

        /// <summary>
        /// This method is called when the name of the wcf service host cannot be resolved
        /// </summary>
        public void OnDnsNameResolutionFailureError(ErrorHandler errorHandler)
        {
            // A name resolution failure switches the service between the primary and backup URLs.
            // An exception shows its message in an alert.
            try
            {
                SwitchEndpointURL();
            }
            catch (Exception ex)
            {
                this.RunOnUiThread(() =>
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Exception");
                    alert.SetMessage(ex.Message);
                    alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                    {
                    });
                    alert.Show();
                });
            }
        }
        #endregion OnDnsNameResolutionFailureError(ErrorHandler errorHandler)

        #region OnNoEndpointListeningError(ErrorHandler errorHandler)

        /// <summary>
        /// This method is called when no endpoint of the wcf service is listening
        /// </summary>
        public void OnNoEndpointListeningError(ErrorHandler errorHandler)
        {
            // Handled the same way as a name resolution failure: the endpoint is switched.
            try
            {
                SwitchEndpointURL();
            }
            catch (Exception ex)
            {
                this.RunOnUiThread(() =>
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Exception");
                    alert.SetMessage(ex.Message);
                    alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                    {
                    });
                    alert.Show();
                });
            }
        }
        #endregion OnNoEndpointListeningError(ErrorHandler errorHandler)

        #region OnConnectionRefusedError(ErrorHandler errorHandler)

        /// <summary>
        /// This method is called when the connection to the wcf service is refused
        /// </summary>
        public void OnConnectionRefusedError(ErrorHandler errorHandler)
        {
            // A refused connection also switches the endpoint.
            try
            {
                SwitchEndpointURL();
            }
            catch (Exception ex)
            {
                this.RunOnUiThread(() =>
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Exception");
                    alert.SetMessage(ex.Message);
                    alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                    {
                    });
                    alert.Show();
                });
            }
        }
        #endregion OnConnectionRefusedError(ErrorHandler errorHandler)

        #region SwitchEndpointURL()

        /// <summary>
        /// Toggles between the two endpoints: when the stored URL is not the backup, the backup
        /// becomes current, and otherwise the primary. The matching server address, stored URL,
        /// primary flag and service client are updated together. Example: the primary fails, the
        /// backup is stored; the backup fails, the primary is stored again.
        /// </summary>
        private void SwitchEndpointURL()
        {
            if (ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext) != ClientPreferences.DefaultEndPointURLBackup)
            {
                ClientPreferences.EndPointURLPrimaryConnection = false;
                CommonAdministrationClient.BLL_Server_Address = ClientPreferences.BLL_Server_Address_Backup;
                ClientPreferences.SetCommonAdministrationServiceUrl(this.ApplicationContext, ClientPreferences.DefaultEndPointURLBackup);
                CommonAdministrationClient.CreateCommonAdministrationServiceClient(ClientPreferences.DefaultEndPointURLBackup);
            }
            else
            {
                ClientPreferences.EndPointURLPrimaryConnection = true;
                CommonAdministrationClient.BLL_Server_Address = ClientPreferences.BLL_Server_Address;
                ClientPreferences.SetCommonAdministrationServiceUrl(this.ApplicationContext, ClientPreferences.DefaultEndPointURL);
                CommonAdministrationClient.CreateCommonAdministrationServiceClient(ClientPreferences.DefaultEndPointURL);
            }
        }

        #endregion SwitchEndpointURL()
        #endregion Controllers / Devices

        #region class MenuSetting
        /// <summary>
        /// MenuSetting Model
        /// </summary>
        public class MenuSetting
        {
            public int SettingID { get; set; } // Represents the menu setting
            /// <summary>
            /// MenuSettingsItemClick matches this code against the clicked item, and the code picks
            /// which activity to start or whether to log out.
            /// </summary>
            public string SettingCode { get; set; }
            public string SettingName { get; set; }
            public string SettingParameters { get; set; }
            public ClientControllerTabsActivity SettingOwner { get; set; }
        }

        #endregion class MenuSetting
    }
}
