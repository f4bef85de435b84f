/*
 * Runs the alarm-control tab of an Android client: it loads the user's alarm control settings
 * through the static AlarmControlDataListeners, turns their external devices into sorted list
 * rows, and sends arm, disarm, panic and pairing commands. Replies arrive as events that OnResume
 * or OnActivityResult subscribe and OnPause drops, with ListenersAdded keeping one subscription at
 * a time. A sent command sets IsWaitArmDisarmToCompleteStarted; if the reply is unconfirmed, a
 * background thread polls the settings and waits on a static AutoResetEvent before reporting.
 * Voucher, credit and event-counter banners are refreshed from the cache and a WCF client.
 */
namespace PELNOTOR.Mobile
{
    using Android.App;
    using Android.Content;
    using Android.Graphics;
    using Android.Media;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using HomeAutomation.DB;
    using HomeAutomation.DB.LINQ;
    using PELNOTOR.Common.BLL;
    using PELNOTOR.Mobile.Classes;
    using PELNOTOR.Mobile.Translations;
    using NordaRex.Common.Administration.BLL;
    using NordaRex.Communication.Metadata;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using Runnable = Java.Lang.Runnable;

    /// <summary>
    /// The class is its own dialog-cancel listener (OnCancel), scroll listener (both methods left
    /// empty) and touch listener (OnTouch, which turns a downward drag at the top of the device
    /// list into a refresh).
    /// </summary>
    [Activity(Label = "Alarm Control", NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ClientAlarmControlActivity : Activity, IDialogInterfaceOnCancelListener, AbsListView.IOnScrollListener, View.IOnTouchListener
    {
        /// <summary>
        /// Request codes passed to StartActivityForResult and matched in OnActivityResult: ON and
        /// OFF come back from the PIN screen with a "PIN" extra for TurnDeviceOn or TurnDeviceOff,
        /// PAIR_PREPARE leads on to the pair settings screen, and PAIR_SETTINGS returns the PIN
        /// used to allow remote access.
        /// </summary>
        protected const int ON_ACTIVITY_ID = 1;
        protected const int OFF_ACTIVITY_ID = 2;
        protected const int PAIR_PREPARE_ACTIVITY_ID = 3;
        protected const int PAIR_SETTINGS_ACTIVITY_ID = 4;
        /// <summary>
        /// Replaced by a new instance before each load or command, each with its own cancel
        /// delegate; completion handlers, OnPause, OnStop and the wait thread hide whichever
        /// instance is current at that moment.
        /// </summary>
        private CustomProgressDialog progressDialog = new CustomProgressDialog();
        /// <summary>
        /// Static and shared by every instance of this activity, so loaded settings, alarm messages
        /// and event subscriptions outlive a single activity; handlers attached here keep the
        /// activity reachable until OnPause removes them.
        /// </summary>
        public static AlarmControlDataListeners AlarmControlDataListeners = new AlarmControlDataListeners();
        /// <summary>
        /// Copied from the loaded settings whenever the device list is non-empty. When true, an OK
        /// command reply triggers a fresh settings load instead of the local guess made by
        /// UpdateAlarmControlsStatesBySentCommand, and the progress dialog is left for that load to
        /// hide.
        /// </summary>
        public static bool EnableZonesStatePermisson = false;
        /// <summary>
        /// Set in OnCreate; the small event bar and small trouble icons are used only when this is
        /// true and SotEventType is non-null.
        /// </summary>
        public static bool IsSmallScreen = false;
        /// <summary>
        /// Keybus mode of the selected device, read from the cache in OnResume; null, empty or
        /// "NONE" counts as off. When on, regime 3 arming with a required PIN sends "EMPTY" instead
        /// of asking, a "PIN REQUIRED" error opens the PIN screen, and no confirmation wait thread
        /// is started.
        /// </summary>
        public static string DeviceKeybusMode = "NONE";
        /// <summary>
        /// Copied from the cached device entry in GetAlarmControlSettingsCompleted; only whether it
        /// is null is read here, to choose between small and normal layouts. Being static, it keeps
        /// its last value when the device has no cache entry.
        /// </summary>
        private static SOTEventTypes SotEventType = null;
        /// <summary>
        /// Holds the settings last handed to GetAlarmControlSettingsCompleted, which may be null.
        /// </summary>
        public AlarmControlSettings TempAlarmControlSettings = new AlarmControlSettings();
        /// <summary>
        /// Retry budget for the remote access request: AllowRemoteControlUserAccess sets 2, every
        /// reply decrements it, and a timeout reply is resent only while it stays above zero. Null
        /// means no budget has been set yet.
        /// </summary>
        private int? waitTimeoutCount = null;
        /// <summary>
        /// The device a pending command is about. Each tap clears it, then sets it just before
        /// opening the PIN screen or calling TurnDeviceOn or TurnDeviceOff; OnActivityResult sends
        /// nothing while it is null. When taken from ExternalDeviceExtendedList, as the tap
        /// handlers do, it is the row's own object, so state written to it shows in the list.
        /// </summary>
        protected ExternalDevice ExternalDeviceAlarm;
        /// <summary>
        /// ID of the last tapped device, used after the reply to find its row again in the SMS NOT
        /// CONFIRMED check, the wait thread and the polled-state handler.
        /// </summary>
        protected int ExternalDeviceID;
        /// <summary>
        /// Target state of the last arm or disarm, set by TurnDeviceOn or TurnDeviceOff and
        /// compared with the state reported by a poll or by an event message.
        /// </summary>
        protected ExternalDevice.DeviceStateEnum desiredDeviceState;
        /// <summary>
        /// True while the remote-access countdown runs; OnPause then leaves the progress dialog
        /// visible while the pairing screens are on top.
        /// </summary>
        public static bool IsPairingProcedureInProgress = false;
        private const string ALARMCONTROLACTIVITY = "AlarmControlActivity";

        /// <summary>
        /// Composite format string with one placeholder that the countdown thread fills with the
        /// remaining seconds; chosen in AllowRemoteControlUserAccess by whether a PIN was supplied.
        /// </summary>
        string SetupRemoteAccessMessage = string.Empty;
        /// <summary>
        /// WCF client for the administration service, built in OnCreate and used for voucher status
        /// and remote access requests, whose completion events land in the handlers below.
        /// </summary>
        CommonAdministrationServiceClient client;

        /// <summary>
        /// True while this instance's five listener handlers are attached. OnResume and
        /// OnActivityResult attach them only when false, and OnPause detaches them and resets it,
        /// so a handler is never added twice.
        /// </summary>
        protected bool ListenersAdded = false;

        /// <summary>
        /// Bit flags from the last settings reply; UpdateExternalDeviceList stores it (null counts
        /// as OK) and OnAlarmControlSettingsChanged tests it flag by flag.
        /// </summary>
        protected int ResponseState;

        protected ListView ListViewExternalDevices;
        protected IListAdapter IExternalDevicesAdapter;
        /// <summary>
        /// Whether a pairing row (ID -1, regime 0) heads the list; recomputed in
        /// UpdateExternalDeviceList.
        /// </summary>
        protected bool PairedRequired = false;

        /// <summary>
        /// Rows shown in the device list. Null means nothing has loaded yet: OnResume then fetches,
        /// and OnAlarmControlSettingsChanged shows the missing-information text, which is why the
        /// cancel paths replace null with an empty list.
        /// </summary>
        protected List<ExternalDeviceExtended> ExternalDeviceExtendedList;

        /// <summary>
        /// Wait-thread timing: with 4 repeats and 15 seconds per wait, a normal device gets up to 4
        /// polls over about 75 seconds; a device in failover waits once for 30 seconds and is not
        /// polled.
        /// </summary>
        private int timesToRepeat = 4;
        private int secondsToSleep = 15;
        private int secondsToSleepInFailover = 30;

        /// <summary>
        /// Each counter and label exists in a normal and a small-screen variant; both are written
        /// together and only one event bar is visible at a time.
        /// </summary>
        TextView TextViewAlarmControlNewAlarms, TextViewAlarmControlNewWarnings, TextViewAlarmControlNewReports, 
        TextViewAlarmControlNewAlarmsSmallScreen, TextViewAlarmControlNewWarningsSmallScreen, TextViewAlarmControlNewReportsSmallScreen , 
        TextViewNewAlarms, TextViewNewWarnings, TextViewNewReports,TextViewTapToRefresh,TextViewBadge,
        TextViewNewAlarmsSmallScreen, TextViewNewWarningsSmallScreen, TextViewNewReportsSmallScreen;

        /// <summary>
        /// Trouble icons in both variants, toggled by ProcessTheACAlarmBatteryAndServiceIcons from
        /// the partition trouble mask.
        /// </summary>
        ImageView ImageViewLowBattery, ImageViewAcPower, ImageViewLowBatterySmallScreen, ImageViewAcPowerSmallScreen, ImageViewServiceRequired,
        ImageViewServiceRequiredSmallScreen;

        /// <summary>
        /// Event bars for both screen sizes, the connection error badge, and the tap-to-refresh
        /// panel that replaces the device list when it is empty or an error is shown.
        /// </summary>
        LinearLayout LinearLayoutAlarmControlEvents, LinearLayoutAlarmControlEventsSmallScreen, ConnectionErrorBadge, layoutRefresh;

        ImageView btnRefresh;
        TextView devicesErrorTitle;
        /// <summary>
        /// Static AutoResetEvent that cuts a wait-thread sleep short. Set by an arm or disarm event
        /// message, by a matching poll or by cancel; a Set with no thread waiting stays signalled
        /// until the next WaitOne consumes it.
        /// </summary>
        private static System.Threading.AutoResetEvent waitArmDisarmToCompleteThreadSleep = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Static list of arm and disarm event messages gathered while a command awaits
        /// confirmation; also the lock object that guards the wait flags.
        /// </summary>
        private static List<AlarmMessage> newAlarmMessagesList = new List<AlarmMessage>();
        /// <summary>
        /// Raises OnTriggerNotification, which fills or clears the credit notification list.
        /// </summary>
        LocalNotificationsManager notificationManager;
        ListView listViewCreditNotifications;
        ListView listViewVoucherNotifications;
        /// <summary>
        /// Sets the translated title once the window is attached.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            base.Title = Language.text_alarm_control;
        }

        /******alarm control***********/


        public static void ClearAlarmControlDataListeners()
        {
            // The listener object is static, so this clears the handlers for every instance of the
            // activity, not just this one.
            AlarmControlDataListeners.ClearAlarmControlDataListeners();
        }

        /// <summary>
        /// If the user is logged out the event handlers must be cleared to avoid memory leaks.
        /// </summary>
        public static void ClearAlarmControlProcess()
        {
            // Clears both the control data and the alarm message data kept on the shared listener
            // object.
            AlarmControlDataListeners.ClearAlarmControlData();
            AlarmControlDataListeners.ClearAlarmMessagesData();
        }
        /// <summary>
        /// Inflates the layout, looks up both screen variants of every counter and icon, fills the
        /// static labels from the translations, wires taps and builds the WCF client. Data loading
        /// is left to OnResume, which runs after this.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Both handlers only write the exception to the console and the Android log; they are
            // added to process-wide events.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                System.Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
                for (int i = 0; i < 10000; i++)
                { }
                System.Console.WriteLine("Mono: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "ClientAlarmControlActivity: " + e.ExceptionObject.ToString());
            };

            AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                System.Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
                for (int i = 0; i < 10000; i++)
                { }
                System.Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "ClientAlarmControlActivity: " + e.Exception.ToString());
            };
            // The layout must be set before any FindViewById below, otherwise every lookup returns
            // null.
            SetContentView(Resource.Layout.ClientControlAlarm);
            layoutRefresh = FindViewById<LinearLayout>(Resource.Id.layout_refresh);
            btnRefresh = FindViewById<ImageView>(Resource.Id.btn_refresh);
            devicesErrorTitle = FindViewById<TextView>(Resource.Id.devices_error_title);

            // The refresh icon and a pull-down at the top of the list (OnTouch) both lead to
            // MenuItemRefreshClicked.
            btnRefresh.Click += delegate { MenuItemRefreshClicked(); };

            // Credentials are copied onto the static listener object, which makes the later server
            // calls.
            AlarmControlDataListeners.LoginUserName = ClientPreferences.GetUserName(ApplicationContext);
            AlarmControlDataListeners.LoginPassword = ClientPreferences.GetPassword(ApplicationContext);

            // alarm states
            TextViewAlarmControlNewAlarms = FindViewById<TextView>(Resource.Id.textViewAlarmControlNewAlarms);
            TextViewAlarmControlNewWarnings = FindViewById<TextView>(Resource.Id.textViewAlarmControlNewWarnings);
            TextViewAlarmControlNewReports = FindViewById<TextView>(Resource.Id.textViewAlarmControlNewReports);
            // alarm states small screen
            TextViewAlarmControlNewAlarmsSmallScreen = FindViewById<TextView>(Resource.Id.textViewAlarmControlNewAlarms_small_screen);
            TextViewAlarmControlNewWarningsSmallScreen = FindViewById<TextView>(Resource.Id.textViewAlarmControlNewWarnings_small_screen);
            TextViewAlarmControlNewReportsSmallScreen = FindViewById<TextView>(Resource.Id.textViewAlarmControlNewReports_small_screen);
            // toolbar icons
            LinearLayoutAlarmControlEvents = FindViewById<LinearLayout>(Resource.Id.linearLayoutAlarmControlEvents);
            LinearLayoutAlarmControlEventsSmallScreen = FindViewById<LinearLayout>(Resource.Id.linearLayoutAlarmControlEventsSmallScreen);
            ConnectionErrorBadge = FindViewById<LinearLayout>(Resource.Id.linearLayoutConnectionErrorBadge);
            // list view
            ListViewExternalDevices = FindViewById<ListView>(Resource.Id.listViewExternalDevices);
            ImageViewAcPower = FindViewById<ImageView>(Resource.Id.imageViewAcPower);
            ImageViewLowBattery = FindViewById<ImageView>(Resource.Id.imageViewLowBattery);
            ImageViewAcPowerSmallScreen = FindViewById<ImageView>(Resource.Id.imageViewAcPower_small_screen);
            ImageViewLowBatterySmallScreen = FindViewById<ImageView>(Resource.Id.imageViewLowBattery_small_screen);
            ImageViewServiceRequired = FindViewById<ImageView>(Resource.Id.imageViewServiceRequired);
            ImageViewServiceRequiredSmallScreen = FindViewById<ImageView>(Resource.Id.imageViewServiceRequired_small_screen);
            // event counters labels
            TextViewNewAlarms = FindViewById<TextView>(Resource.Id.textViewNewAlarms);
            TextViewNewWarnings = FindViewById<TextView>(Resource.Id.textViewNewWarnings);
            TextViewNewReports = FindViewById<TextView>(Resource.Id.textViewNewReports);
            // event counters labels small screen
            TextViewNewAlarmsSmallScreen = FindViewById<TextView>(Resource.Id.textViewNewAlarms_small_screen);
            TextViewNewWarningsSmallScreen = FindViewById<TextView>(Resource.Id.textViewNewWarnings_small_screen);
            TextViewNewReportsSmallScreen = FindViewById<TextView>(Resource.Id.textViewNewReports_small_screen);
            // Tap to refresh text view
            TextViewTapToRefresh = FindViewById<TextView>(Resource.Id.textViewTapToRefresh);            
            // Connection text view
            TextViewBadge = FindViewById<TextView>(Resource.Id.textViewBadge);
            // Set Banner 
            if (TextViewNewAlarms != null)
            {
                // Every label is null-checked, so the code runs with whichever of the normal and
                // small-screen views the inflated layout provides.
                TextViewNewAlarms.Text = Language.text_alarms;
            }
            if (TextViewNewWarnings != null)
            {
                TextViewNewWarnings.Text = Language.text_troubles;
            }
            if (TextViewNewReports != null)
            {
                TextViewNewReports.Text = Language.text_reports;
            }
            if (TextViewNewAlarmsSmallScreen != null)
            {
                TextViewNewAlarmsSmallScreen.Text = Language.text_alarms;
            }
            if (TextViewNewWarningsSmallScreen != null)
            {
                TextViewNewWarningsSmallScreen.Text = Language.text_troubles;
            }
            if (TextViewNewReportsSmallScreen != null)
            {
                TextViewNewReportsSmallScreen.Text = Language.text_reports;
            }
            if (TextViewTapToRefresh != null)
            {
                TextViewTapToRefresh.Text = Language.text_tap_to_refresh;
            }
            if (devicesErrorTitle != null)
            {
                devicesErrorTitle.Text = Language.error_connection_wtih_server_lost;
            }
            if (TextViewBadge != null)
            {
                TextViewBadge.Text = Language.error_connection_wtih_server_lost;
            }
            // The touch listener drives the pull-to-refresh gesture; the scroll listener methods
            // are empty.
            ListViewExternalDevices.SetOnScrollListener(this);
            ListViewExternalDevices.SetOnTouchListener(this);

            // An empty handler still attaches a click listener, which makes the root layout
            // clickable.
            FindViewById(Resource.Id.linearLayoutAlarmControl).Click += (sender, e) =>
            {
            };

            // Tap handlers are attached only when the matching event bar exists; all six views of
            // a variant share AlarmControlEventsClick.
            if (LinearLayoutAlarmControlEvents != null)
            {
                TextViewAlarmControlNewAlarms.Click += AlarmControlEventsClick;
                TextViewAlarmControlNewWarnings.Click += AlarmControlEventsClick;
                TextViewAlarmControlNewReports.Click += AlarmControlEventsClick;

                TextViewNewAlarms.Click += AlarmControlEventsClick;
                TextViewNewWarnings.Click += AlarmControlEventsClick;
                TextViewNewReports.Click += AlarmControlEventsClick;
            }
            if (LinearLayoutAlarmControlEventsSmallScreen != null)
            {
                TextViewAlarmControlNewAlarmsSmallScreen.Click += AlarmControlEventsClick;
                TextViewAlarmControlNewWarningsSmallScreen.Click += AlarmControlEventsClick;
                TextViewAlarmControlNewReportsSmallScreen.Click += AlarmControlEventsClick;

                TextViewNewAlarmsSmallScreen.Click += AlarmControlEventsClick;
                TextViewNewWarningsSmallScreen.Click += AlarmControlEventsClick;
                TextViewNewReportsSmallScreen.Click += AlarmControlEventsClick;
            }
            // These lists are filled with CustomNotificationsAdapter instances by the voucher and
            // credit handlers and cleared through the same adapter type.
            listViewCreditNotifications = FindViewById<ListView>(Resource.Id.listViewCreditNotifications);
            listViewVoucherNotifications = FindViewById<ListView>(Resource.Id.listViewVoucherNotifications);

            // The trigger event is subscribed once per activity instance.
            notificationManager = new LocalNotificationsManager(ApplicationContext);
            notificationManager.OnTriggerNotification += notificationManager_OnTriggerNotification;
            string commonAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
            // The endpoint comes from preferences; the remote access completion handler is bound
            // here once, so every AllowRemoteAccessUserHAAsync call below reports to
            // AllowRemoteAccessUserHACompleted.
            var basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();
            client = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(commonAdministrationServiceUrl));
            client.AllowRemoteAccessUserHACompleted += new EventHandler<AllowRemoteAccessUserHACompletedEventArgs>(AllowRemoteAccessUserHACompleted);
            // Computed once per instance; the static flag is read by the layout choices.
            IsSmallScreen = DetermineIsSmallScreen();
        }

        /// <summary>
        /// Decides from the cached expiry date whether the voucher banner needs fresh data. When
        /// the prepaid voucher is expired or within its notify window, it asks the server for the
        /// voucher status and lets Client_GetDeviceStatusesCompleted build the banner; otherwise it
        /// clears the banner. Called from OnResume.
        /// </summary>
        private void CheckVoucherExpirationDate()
        {
            try
            {
                NordarexCache nordarexCache = new NordarexCache();

                // An empty selection is replaced by a placeholder IMEI; if no cached entry carries
                // it, the lookups below give null and nothing is done.
                var currentSelectedImei = string.IsNullOrEmpty(ClientControllerTabsActivity.SelectedIMEI)
                    ? "Unknown IMEI"
                    : ClientControllerTabsActivity.SelectedIMEI;

                var generalDeviceData = nordarexCache.GetGeneralDevicesData();
                DateTime? prepaymentExpirationDate = generalDeviceData?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentExpirationDate;
                bool? prepayment = generalDeviceData?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.Prepayment;

                // Only prepaid devices with a known expiry date are checked.
                if (prepayment == true && prepaymentExpirationDate != null)
                {
                    // TimeSpan.Days truncates toward zero, so an expiry 3 hours ago gives Days 0
                    // and Hours -3, which the second test catches; an expiry 2 days ago gives Days
                    // -2 and is caught by the first.
                    if ((prepaymentExpirationDate.Value - DateTime.Now).Days < 0 ||
                        ((prepaymentExpirationDate.Value - DateTime.Now).Days == 0 && (prepaymentExpirationDate.Value - DateTime.Now).Hours < 0))
                    {
                        // Removing before adding keeps exactly one subscription however often the
                        // check runs.
                        client.GetDeviceStatusesCompleted -= Client_GetDeviceStatusesCompleted;
                        client.GetDeviceStatusesCompleted += Client_GetDeviceStatusesCompleted;

                        // The expired and the near-expiry cases send the same voucher request; the
                        // reply handler works out again which message to show.
                        var request = new DeviceStatusesRequest()
                        {
                            IMEI = currentSelectedImei,
                            RequestMask = 1,
                            DeviceRequestMaskEnum = DeviceRequestMaskEnum.Voucher
                        };

                        client.GetDeviceStatusesAsync(ClientPreferences.GetUserName(ApplicationContext),
                            ClientPreferences.GetPassword(ApplicationContext),
                            true,
                            request);

                        return;
                    }

                    // A missing per-device notify window defaults to 30 days.
                    var notifyDays = generalDeviceData?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentNotifyDays;
                    if (notifyDays == null)
                    {
                        notifyDays = 30;
                    }

                    // Example: expiry in 10 days 4 hours gives Days 10, below 30, so fresh status
                    // is requested; expiry in 45 days falls through and clears the banner.
                    if (((prepaymentExpirationDate.Value - DateTime.Now).Days) < notifyDays)
                    {
                        client.GetDeviceStatusesCompleted -= Client_GetDeviceStatusesCompleted;
                        client.GetDeviceStatusesCompleted += Client_GetDeviceStatusesCompleted;

                        var request = new DeviceStatusesRequest()
                        {
                            IMEI = currentSelectedImei,
                            RequestMask = 1,
                            DeviceRequestMaskEnum = DeviceRequestMaskEnum.Voucher
                        };

                        client.GetDeviceStatusesAsync(ClientPreferences.GetUserName(ApplicationContext),
                            ClientPreferences.GetPassword(ApplicationContext),
                            true,
                            request);

                        return;
                    }

                    // Outside the window any old voucher notice is removed; the adapter exists
                    // only once a notice has been shown.
                    if (listViewVoucherNotifications.Adapter != null)
                    {
                        ((CustomNotificationsAdapter)listViewVoucherNotifications.Adapter).ClearItems();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure ends the check silently and leaves the banner as it was.
                return;
            }
        }

        /// <summary>
        /// Handles the voucher status reply: writes a changed expiry date back to the cache, then
        /// shows an expired notice, an hours-or-days countdown notice, or clears the banner.
        /// Transport errors and non-OK replies change nothing.
        /// </summary>
        private void Client_GetDeviceStatusesCompleted(object sender, GetDeviceStatusesCompletedEventArgs e)
        {
            try
            {
                // A transport error is dropped without a message.
                if (e.Error != null)
                {
                    return;
                }
                // The expiry is read before the state check; when it has no value, the .Value uses
                // below throw and the catch ends the handler.
                var newPrepaymentExpirationDate = e.Result.ExpirationTime;
                if (e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    NordarexCache nordarexCache = new NordarexCache();

                    var currentSelectedImei = string.IsNullOrEmpty(ClientControllerTabsActivity.SelectedIMEI)
                        ? "Unknown IMEI"
                        : ClientControllerTabsActivity.SelectedIMEI;

                    var generalDeviceData = nordarexCache.GetGeneralDevicesData();
                    DateTime? oldPrepaymentExpirationDate = generalDeviceData?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentExpirationDate;

                    // The cached entry is updated in place and the whole list saved back, so later
                    // checks start from the server's date.
                    if (oldPrepaymentExpirationDate != newPrepaymentExpirationDate)
                    {
                        (generalDeviceData?.FirstOrDefault(x => x.IMEI == currentSelectedImei))
                            .PrepaymentExpirationDate = newPrepaymentExpirationDate;
                        nordarexCache.SetGeneralDevicesData(generalDeviceData);
                    }

                    // Same expiry test as in CheckVoucherExpirationDate, now against the server's
                    // date.
                    if ((newPrepaymentExpirationDate.Value - DateTime.Now).Days < 0 ||
                        ((newPrepaymentExpirationDate.Value - DateTime.Now).Days == 0 &&
                         (newPrepaymentExpirationDate.Value - DateTime.Now).Hours < 0))
                    {
                        var result = nordarexCache.GetGeneralDevicesData()
                            .FirstOrDefault(x => x.IMEI == currentSelectedImei);
                        List<CustomNotification> creditNotifications = new List<CustomNotification>();
                        // A connected device gets the will-be-suspended text, any other the
                        // has-been-suspended text; both are marked critical.
                        if (result != null && result.Connected)
                        {
                            creditNotifications.Add(new CustomNotification()
                            {
                                Text = Language.text_voucher_expired_device_will_be_suspended,
                                Type = CustomNotificationType.Vouchers,
                                IsCritical = true
                            });
                        }
                        else
                        {
                            creditNotifications.Add(new CustomNotification()
                            {
                                Text = Language.text_voucher_expired_device_has_been_suspended,
                                Type = CustomNotificationType.Vouchers,
                                IsCritical = true
                            });
                        }

                        // The adapter swap is posted to the UI thread before the list view is
                        // touched.
                        RunOnUiThread(new Runnable(() =>
                        {
                            listViewVoucherNotifications.Adapter =
                                new CustomNotificationsAdapter(this, creditNotifications);
                            listViewVoucherNotifications.Invalidate();
                        }));

                        return;
                    }

                    // The notify window again defaults to 30 days.
                    var notifyDays = generalDeviceData?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentNotifyDays;
                    if (notifyDays == null)
                    {
                        notifyDays = 30;
                    }

                    if (((newPrepaymentExpirationDate.Value - DateTime.Now).Days) < notifyDays)
                    {                     
                        // Example: expiry in 5 hours 20 minutes gives diffDays 0 and the hours
                        // text with 5; expiry in 3 days 2 hours gives diffDays 3 and the days text
                        // with 3.
                        var diffDays = (newPrepaymentExpirationDate.Value - DateTime.Now).Days;

                        if (diffDays == 0)
                        {
                            List<CustomNotification> creditNotifications = new List<CustomNotification>();
                            creditNotifications.Add(new CustomNotification()
                            {
                                Text = string.Format(Language.text_voucher_is_about_to_expire_in_x_hours,
                                    (newPrepaymentExpirationDate.Value - DateTime.Now).Hours),
                                Type = CustomNotificationType.Vouchers,
                                IsCritical = false
                            });
                            listViewVoucherNotifications.Adapter = new CustomNotificationsAdapter(this, creditNotifications);
                            listViewVoucherNotifications.Invalidate();
                        }
                        else
                        {
                            List<CustomNotification> creditNotifications = new List<CustomNotification>();
                            creditNotifications.Add(new CustomNotification()
                            {
                                Text = string.Format(Language.text_voucher_is_about_to_expire_in_x_days, diffDays),
                                Type = CustomNotificationType.Vouchers,
                                IsCritical = false
                            });
                            RunOnUiThread(new Runnable(() =>
                            {
                                listViewVoucherNotifications.Adapter =
                                    new CustomNotificationsAdapter(this, creditNotifications);
                                listViewVoucherNotifications.Invalidate();
                            }));                          
                        }
                        return;
                    }

                    // Outside the window an existing notice is cleared on the UI thread.
                    if (listViewVoucherNotifications.Adapter != null)
                    {
                        RunOnUiThread(new Runnable(() =>
                        {
                            ((CustomNotificationsAdapter)listViewVoucherNotifications.Adapter).ClearItems();
                        }));
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Small means at most 500 pixels wide at hdpi or xhdpi density. Example: 480 px at hdpi is
        /// small, while 480 px at mdpi or 720 px at xhdpi is not.
        /// </summary>
        private bool DetermineIsSmallScreen()
        {
            var metrics = this.Resources.DisplayMetrics;
            var densityDpi = metrics.DensityDpi;
            if ((metrics.WidthPixels <= 500) && ((densityDpi == Android.Util.DisplayMetricsDensity.Hdpi) || (densityDpi == Android.Util.DisplayMetricsDensity.Xhdpi)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Divides by the density scale and truncates: 301 px at density 2.0 gives 150.
        /// </summary>
        private int ConvertPixelsToDp(float pixelValue)
        {
            var dp = (int)((pixelValue) / this.Resources.DisplayMetrics.Density);
            return dp;
        }

        /// <summary>
        /// Handles the credit manager's trigger on the UI thread: ShowNotification builds one row
        /// per reported type (low credits, subscription), so both types give two rows and neither
        /// gives an empty list; any other action clears the existing rows.
        /// </summary>
        private void notificationManager_OnTriggerNotification(NotificationEventArgs e)
        {
            RunOnUiThread(new Runnable(() =>
            {
                if (e.Action == LocalNotificationAction.ShowNotification)
                {
                    List<CustomNotification> creditNotifications = new List<CustomNotification>();
                    if (e.NotificationTypes.Contains(LocalNotificationType.LowCredits))
                    {
                        creditNotifications.Add(new CustomNotification()
                        {
                            Text = Language.text_your_credits_are_getting_low,
                            Type = CustomNotificationType.Credits,
                            IsCritical = false
                        });
                    }
                    if (e.NotificationTypes.Contains(LocalNotificationType.Subscription))
                    {
                        creditNotifications.Add(new CustomNotification()
                        {
                            Text = Language.text_subscription_credits_low,
                            Type = CustomNotificationType.Credits,
                            IsCritical = false
                        });
                    }     
                    listViewCreditNotifications.Adapter = new CustomNotificationsAdapter(this, creditNotifications);
                    listViewCreditNotifications.Invalidate();
                }
                else
                {
                    if (listViewCreditNotifications.Adapter != null)
                    {
                        ((CustomNotificationsAdapter)listViewCreditNotifications.Adapter).ClearItems();
                    }
                }
            }));
        }

        /// <summary>
        /// Starts the voucher screen; no result is awaited.
        /// </summary>
        public void OpenVoucherFillActivity()
        {
            var intent = new Intent(this, typeof(VoucherFillActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Starts the credits screen; no result is awaited.
        /// </summary>
        public void OpenCreditsActivity()
        {
            Intent intent = new Intent(this, typeof(CreditsActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Refreshes what the screen shows each time it comes to the front: keybus mode, voucher
        /// banner, the list from the last settings, credits, listener subscriptions, then either a
        /// new load or a redraw, the event counters and the background logo.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            NordarexCache nordarexCache = new NordarexCache();
            var currentSelectedImei = string.IsNullOrEmpty(ClientControllerTabsActivity.SelectedIMEI)
                ? "Unknown IMEI"
                : ClientControllerTabsActivity.SelectedIMEI;

            // Keybus mode is taken from the cached entry of the selected device; a missing entry
            // leaves it null, which counts as off.
            DeviceKeybusMode = nordarexCache.GetGeneralDevicesData()
                ?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.KeybusMode;
            // The listener object is told whether keybus mode is on: true only for a non-empty
            // value other than "NONE".
            AlarmControlDataListeners.SetDeviceKeyBusMode(!string.IsNullOrEmpty(DeviceKeybusMode) && DeviceKeybusMode != "NONE");

            CheckVoucherExpirationDate();

            // Drawing from LastAlarmControlSettings is done under the lock on the shared
            // AlarmMessagesList, as on the other redraw paths.
            lock (AlarmControlDataListeners.AlarmMessagesList)
            {
                if (AlarmControlDataListeners.LastAlarmControlSettings != null)
                {
                    UpdateExternalDeviceList(AlarmControlDataListeners.LastAlarmControlSettings, AlarmControlDataListeners.LastAlarmControlSettings?.ResponseState);
                }
            }

            // Asks the credit manager to check credits for this activity.
            notificationManager.CheckCredits(this);

            // Attached once per resume; OnPause removes the same five handlers and clears the
            // flag.
            if (!ListenersAdded)
            {
                AlarmControlDataListeners.AlarmControlAlarmMessagesResponseHandlerEvent += ProcessAlarmMessages;
                ServerEventsDataListeners.Instance.NewAlarmMessagesResponseHandlerEvent += ProcessNewAlarmMessagesResponseList;
                AlarmControlDataListeners.AlarmControlSettingsHandlerEvent += GetAlarmControlSettingsCompleted;
                AlarmControlDataListeners.AlarmControlSendCommandsHandlerEvent += SendATConnandToDeviceCompleted;
                AlarmControlDataListeners.AlarmControlSendArmDisarmCommandsHandlerEvent += SendArmDisarmATConnandToDeviceCompleted;
                                ListenersAdded = true;
            }

            // A per-IMEI preference forces one full reload: the list is dropped and the flag
            // reset, so the branch below fetches.
            if (ClientPreferences.GetReloadControlExternalDevices(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI))
            {
                ExternalDeviceExtendedList = null;
                ClientPreferences.SetReloadControlExternalDevices(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI, false);
            }

            // No list or an empty one means a fresh fetch; otherwise the existing list is reused.
            if (ExternalDeviceExtendedList == null || ExternalDeviceExtendedList.Count == 0)
            {
                GetAlarmControlSettings();
            }
            else
            {
                // A load or command is still running on background threads, so only a sending
                // dialog is shown and no new request is made.
                if (CommonAdministrationClient.IsThreadsInProcessAlarmControl() || CommonAdministrationClient.IsThreadsInProcessSendCommand())
                {
                    progressDialog = new CustomProgressDialog();
                    // Cancel path, repeated for every dialog below: stops the background
                    // alarm-control threads, makes the list non-null so the redraw does not fall
                    // into the missing-information branch, rebuilds the last settings from alarm
                    // messages (forceReload is not read afterwards) and redraws without error
                    // texts.
                    progressDialog.OnCancel += delegate
                    {
                        CommonAdministrationClient.CancelThreadsInProcessAlarmControl();
                        if (ExternalDeviceExtendedList == null)
                        {
                            ExternalDeviceExtendedList = new List<ExternalDeviceExtended>();
                        }
                        bool forceReload = false;
                        AlarmControlDataListeners.UpdateLastAlarmControlSettingsFromAlarmMessages(ref forceReload);
                        OnAlarmControlSettingsChanged(false);
                    };
                    progressDialog.Show(Language.text_sending, Language.text_wait, this);
                    // Returning here skips the counters and the logo until a later resume.
                    return;
                }
                else
                {
                    // Redraws the existing list, showing errors if the last reply was not OK.
                    OnAlarmControlSettingsChanged(true);
                }
            }

            // Counters come from the shared server-events list; when it is null they are left
            // untouched.
            UpdateNewEventMessagesControlState(ServerEventsDataListeners.Instance.NewAlarmMessagesList);

            // Not awaited; the logo appears once the contacts have arrived.
            TryToLoadLogoImageAsBackground();
        }
        /// <summary>
        /// Waits on a pool thread, polling every 500 ms, until the tab host has a reply for user
        /// contacts, giving up once more than 30 seconds have passed (61 polls). After the await it
        /// continues on the captured synchronization context, where the view work below runs. The
        /// decoded bitmap is kept in a static cache that later resumes reuse.
        /// </summary>
        private async void TryToLoadLogoImageAsBackground()
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                double waitTimeout = 0;
                while (ClientControllerTabsActivity.ReceivedResponseFromServerForUserContacts == null)
                {
                    System.Threading.Thread.Sleep(500);
                    waitTimeout += 0.5;
                    if (waitTimeout > 30)
                    {
                        break;
                    }
                }
            });

            // Contacts may still be null after the wait gives up; then the background is left as
            // it is.
            if (ClientControllerTabsActivity.UserContacts != null)
            {
                LinearLayout l = FindViewById<LinearLayout>(Resource.Id.linearLayoutAlarmControl);
                if (ClientControllerTabsActivity.UserContacts.BackgroundLogoImage != null
                    && ClientControllerTabsActivity.UserContacts.BackgroundLogoImage.Length > 0)
                {
                    // Decoded only once; later calls take the else branch and reuse the cached
                    // bitmap.
                    if (ClientControllerTabsActivity.cachedBackgroundImage == null)
                    {
                        // Any exception while decoding or setting the background shows the logo
                        // error alert instead.
                        try
                        {
                            Android.Util.Log.Error("nordaRex", "TryToLoadLogoImageAsBackground: " + "background logo image lenght decode:" + ClientControllerTabsActivity.UserContacts.BackgroundLogoImage.Length);
                            ClientControllerTabsActivity.cachedBackgroundImage = BitmapFactory.DecodeByteArray(ClientControllerTabsActivity.UserContacts.BackgroundLogoImage, 0, ClientControllerTabsActivity.UserContacts.BackgroundLogoImage.Length);
                            l.SetBackgroundDrawable(new Android.Graphics.Drawables.BitmapDrawable(ClientControllerTabsActivity.cachedBackgroundImage));
                        }
                        catch (Exception)
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle(Language.text_attention);
                            alert.SetMessage(Language.error_trying_to_load_logo);
                            alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                            {
                            });
                            alert.Show();
                        }
                    }
                    else
                    {
                        l.SetBackgroundDrawable(new Android.Graphics.Drawables.BitmapDrawable(ClientControllerTabsActivity.cachedBackgroundImage));
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the five handlers added in OnResume or OnActivityResult, so the static listener
        /// object no longer calls into a paused activity.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            if (ListenersAdded)
            {
                AlarmControlDataListeners.AlarmControlAlarmMessagesResponseHandlerEvent -= ProcessAlarmMessages;
                ServerEventsDataListeners.Instance.NewAlarmMessagesResponseHandlerEvent -= ProcessNewAlarmMessagesResponseList;
                AlarmControlDataListeners.AlarmControlSettingsHandlerEvent -= GetAlarmControlSettingsCompleted;
                AlarmControlDataListeners.AlarmControlSendCommandsHandlerEvent -= SendATConnandToDeviceCompleted;
                AlarmControlDataListeners.AlarmControlSendArmDisarmCommandsHandlerEvent -= SendArmDisarmATConnandToDeviceCompleted;
                ListenersAdded = false;
            }

            //If the progressbar is going to be blocked by another screen, we should not close it.
            if (!IsPairingProcedureInProgress&&!IsWaitArmDisarmToCompleteStarted)
            {
                // During the arm or disarm wait the dialog is kept as well, since the wait thread
                // hides it when done.
                progressDialog?.Hide();
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Unlike OnPause, hides the dialog in every case.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            progressDialog?.Hide();
        }

        /// <summary>
        /// Dialog cancel listener: the same steps as the cancel delegates, plus dismissing the
        /// dialog itself.
        /// </summary>
        public void OnCancel(IDialogInterface dialog)
        {
            dialog.Dismiss();
            CommonAdministrationClient.CancelThreadsInProcessAlarmControl();
            if (ExternalDeviceExtendedList == null)
            {
                ExternalDeviceExtendedList = new List<ExternalDeviceExtended>();
            }
            bool forceReload = false;
            AlarmControlDataListeners.UpdateLastAlarmControlSettingsFromAlarmMessages(ref forceReload);
            OnAlarmControlSettingsChanged(false);
        }

        /// <summary>
        /// Required by AbsListView.IOnScrollListener; scrolling needs no handling here.
        /// </summary>
        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
        }

        /// <summary>
        /// Also required by the interface and left empty.
        /// </summary>
        public void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState)
        {
        }
        /// <summary>
        /// Y position where the current touch started, and whether this gesture may still trigger a
        /// refresh.
        /// </summary>
        float firstTouch;
        bool startListening;
        /// <summary>
        /// Turns a vertical drag on the device list into OnTouchScrollChange, at most once per
        /// gesture, after the finger has moved more than 60 units vertically from where it went
        /// down. Always returns false, so the list still receives the events and scrolls normally.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (v != FindViewById<ListView>(Resource.Id.listViewExternalDevices))
            {
                return false;
            }
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    // A new gesture re-arms the trigger.
                    firstTouch = e.GetY();
                    startListening = true;
                    break;
                case MotionEventActions.Move:
                    float y = e.GetY();
                    // Example: down at y 100 and a move to y 170 gives 70, above 60, so the
                    // trigger fires once with direction down; later moves in the same gesture are
                    // ignored.
                    if (Math.Abs(y - firstTouch) > 60 && startListening)
                    {
                        startListening = false;

                        if (firstTouch < y)
                        {
                            OnTouchScrollChange(true);
                        }
                        else
                        {
                            OnTouchScrollChange(false);
                        }
                    }
                    break;
                // A second finger disarms the gesture, so pinches never refresh.
                case MotionEventActions.PointerDown:
                case MotionEventActions.Pointer2Down:
                    startListening = false;
                    break;
            }
            return false;
        }

        /// <summary>
        /// A downward drag refreshes only while the list shows its first row; upward drags and
        /// drags further down the list do nothing.
        /// </summary>
        public void OnTouchScrollChange(bool showTopAlarms)
        {
            var pl = ListViewExternalDevices.FirstVisiblePosition;
            if (showTopAlarms && pl == 0)
            {
                MenuItemRefreshClicked();
            }
        }

        /// <summary>
        /// Returning false shows no options menu; the menu key opens the fly-out menu of the tab
        /// host instead.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            ClientControllerTabsActivity.SetFlyOutMenuClickStatic();

            return false;
        }

        /// <summary>
        /// The control data on the shared listener is cleared first, so the fetch starts fresh.
        /// </summary>
        public void MenuItemRefreshClicked()
        {
            AlarmControlDataListeners.ClearAlarmControlData();
            GetAlarmControlSettings();
        }

        /// <summary>
        /// Starts a load of the user's alarm control settings behind a loading dialog. If a load is
        /// already running, only the dialog is shown and the running load's reply is awaited. The
        /// reply reaches GetAlarmControlSettingsCompleted; exceptions are logged and shown as an
        /// application error.
        /// </summary>
        private void GetAlarmControlSettings()
        {
            try
            {
                // No second request is sent while one is in flight.
                if (CommonAdministrationClient.IsThreadsInProcessAlarmControl())
                {
                    progressDialog = new CustomProgressDialog();
                    progressDialog.OnCancel += delegate
                    {
                        CommonAdministrationClient.CancelThreadsInProcessAlarmControl();
                        if (ExternalDeviceExtendedList == null)
                        {
                            ExternalDeviceExtendedList = new List<ExternalDeviceExtended>();
                        }
                        bool forceReload = false;
                        AlarmControlDataListeners.UpdateLastAlarmControlSettingsFromAlarmMessages(ref forceReload);
                        OnAlarmControlSettingsChanged(false);
                    };
                    progressDialog.Show(Language.text_loading, Language.text_wait, this);
                }
                else
                {
                    progressDialog = new CustomProgressDialog();
                    progressDialog.OnCancel += delegate
                    {
                        CommonAdministrationClient.CancelThreadsInProcessAlarmControl();
                        if (ExternalDeviceExtendedList == null)
                        {
                            ExternalDeviceExtendedList = new List<ExternalDeviceExtended>();
                        }
                        bool forceReload = false;
                        AlarmControlDataListeners.UpdateLastAlarmControlSettingsFromAlarmMessages(ref forceReload);
                        OnAlarmControlSettingsChanged(false);
                    };
                    // While an arm or disarm wait is running, the loading dialog is not shown.
                    if (!IsWaitArmDisarmToCompleteStarted)
                    {
                        progressDialog.Show(Language.text_loading, Language.text_wait, this);
                    }

                    // The list is made non-null before the request, so a later redraw reports
                    // errors instead of missing information.
                    if (ExternalDeviceExtendedList == null)
                    {
                        ExternalDeviceExtendedList = new List<ExternalDeviceExtended>();
                    }

                    // Without cached user settings there is no user ID to send, so the user is
                    // sent back through login.
                    if (NordarexCache.UserSettings == null)
                    {
                        NewLoginActivity.ApplicationRelogin(this, "TurnDeviceOff: " + Language.error_getting_user_settings, "");
                        return;
                    }

                    var mobileNordaRexServiceEndpointURL = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                    // When paused, the completion handler is attached alone; removing it first
                    // keeps it to one copy.
                    if (!ListenersAdded)
                    {
                        AlarmControlDataListeners.AlarmControlSettingsHandlerEvent -= GetAlarmControlSettingsCompleted;
                        AlarmControlDataListeners.AlarmControlSettingsHandlerEvent += GetAlarmControlSettingsCompleted;
                    }

                    // The request is made by the shared listener object; its reply raises
                    // AlarmControlSettingsHandlerEvent.
                    AlarmControlDataListeners.GetAlarmControlUserSettings(NordarexCache.UserSettings.ID, mobileNordaRexServiceEndpointURL);
                }
            }
            catch (Exception e)
            {
                // Even on failure the list is made non-null and the dialog hidden before the error
                // is logged and shown.
                if (ExternalDeviceExtendedList == null)
                {
                    ExternalDeviceExtendedList = new List<ExternalDeviceExtended>();
                }
                progressDialog.Hide();

                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e, "Exception message came from the 'catch' case in 'GetAlarmControlSettings' method in ClientAlarmControlActivity");
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_attention);
                alert.SetMessage(Language.error_application_error);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                });
                alert.Show();
            }
        }

        /// <summary>
        /// Handles a settings reply. It first updates the cached device entry and has the tab host
        /// redraw its status; then, unless an arm or disarm wait owns the screen, it hides the
        /// dialog and rebuilds and redraws the device list on the UI thread.
        /// </summary>
        private void GetAlarmControlSettingsCompleted(AlarmControlSettings alarmControlSettings, int responseState)
        {
            if (alarmControlSettings != null)
            {
                NordarexCache nordarexCache = new NordarexCache();
                var generalDevicesData = nordarexCache.GetGeneralDevicesData();
                if (generalDevicesData != null)
                {
                    var generalDevice = generalDevicesData.FirstOrDefault(x => x.IMEI == alarmControlSettings.IMEI);
                    if (generalDevice != null)
                    {
                        // Connected and Failover come from the reply; the cache is written back
                        // before the tab host redraws from it.
                        generalDevice.Connected = alarmControlSettings.Connected;
                        generalDevice.Failover = alarmControlSettings.Failover;
                        SotEventType = generalDevice.sotEventTypes;
                        nordarexCache.SetGeneralDevicesData(generalDevicesData);
                        if (this.Parent is ClientControllerTabsActivity)
                        {
                            ((ClientControllerTabsActivity)this.Parent).RedrawExternalDevicesStatus(nordarexCache.GetDevicesInfo());
                        }
                    }
                }
            }

            // While a command awaits confirmation, the wait thread and its poll handler own the
            // dialog and the list, so only the cache update above is done.
            if (IsWaitArmDisarmToCompleteStarted)
            {
                return;
            }

            RunOnUiThread(new Runnable(() =>
            {
                progressDialog.Hide();
                TempAlarmControlSettings = alarmControlSettings;

                // The list rebuild and redraw run under the shared AlarmMessagesList lock.
                lock (AlarmControlDataListeners.AlarmMessagesList)
                {
                    UpdateExternalDeviceList(alarmControlSettings, responseState);
                 
                    OnAlarmControlSettingsChanged(true);
                }

                // Closes the fly-out menu after every settings reply.
                ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
            }));
        }

        /// <summary>
        /// Reacts to the shared alarm message stream on the UI thread: updates the connection badge
        /// from the error text and, when updateForm is set and keybus mode is off, redraws the list
        /// from the listener's last settings without error texts.
        /// </summary>
        public void ProcessAlarmMessages(bool updateForm, ErrorHandler errorHandler)
        {
            RunOnUiThread(new Runnable(() =>
            {
                if (!string.IsNullOrEmpty(errorHandler.ErrorMessage))
                {
                    ShowConnectionBadge();
                }
                else
                {
                    HideConnectionBadge();
                }

                if (updateForm)
                {
                    // In keybus mode the list is not redrawn from alarm messages.
                    if (string.IsNullOrEmpty(DeviceKeybusMode) || DeviceKeybusMode == "NONE")
                    {
                        lock (AlarmControlDataListeners.AlarmMessagesList)
                        {
                            if (AlarmControlDataListeners.LastAlarmControlSettings != null)
                            {
                                UpdateExternalDeviceList(AlarmControlDataListeners.LastAlarmControlSettings, AlarmControlDataListeners.LastAlarmControlSettings?.ResponseState);
                                OnAlarmControlSettingsChanged(false);
                            }
                        }
                    }

                    ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
                }
            }));
        }

        /// <summary>
        /// Switches the tab host to the Events tab, but only when at least one normal-size counter
        /// shows something other than "0"; the small-screen counters always carry the same text. A
        /// failure shows an application error.
        /// </summary>
        private void AlarmControlEventsClick(object sender, EventArgs e)
        {
            if (TextViewAlarmControlNewAlarms.Text != "0" || TextViewAlarmControlNewWarnings.Text != "0" ||
                TextViewAlarmControlNewReports.Text != "0")
            {
                try
                {
                    // Works only when hosted inside a TabActivity; the flag tells the events list
                    // that the user came from here.
                    if (this.Parent is TabActivity)
                    {
                        ClientAlarmsListViewActivity.ComeFromAlarmControlActivity = true;
                        ((TabActivity)this.Parent).TabHost.SetCurrentTabByTag("Events");
                    }
                }
                catch (Exception)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_attention);
                    alert.SetMessage(Language.error_application_error);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
            }
        }

        /// <summary>
        /// Sends one command through the shared listener object with ",STATUS" appended. It first
        /// marks the arm or disarm wait as started with no thread running and clears the gathered
        /// messages, so event messages from now on are collected. Replies arrive in
        /// SendArmDisarmATConnandToDeviceCompleted; a failure hides the dialog, logs and shows an
        /// application error.
        /// </summary>
        protected void ButtonAlarmControlClick(string executeCommand, bool showWaitDialog)
        {
            try
            {
                // Without a wait dialog, as on the PIN-screen path, nothing blocks the screen
                // while the command runs.
                if (showWaitDialog == true)
                {
                    progressDialog = new CustomProgressDialog();
                    // This cancel also ends any arm or disarm wait: it clears both wait flags and
                    // sets the event, so a sleeping wait thread wakes, finds the wait over and
                    // exits.
                    progressDialog.OnCancel += delegate
                    {
                        CommonAdministrationClient.CancelThreadsInProcessAlarmControl();
                        if (ExternalDeviceExtendedList == null)
                        {
                            ExternalDeviceExtendedList = new List<ExternalDeviceExtended>();
                        }
                        bool forceReload = false;
                        AlarmControlDataListeners.UpdateLastAlarmControlSettingsFromAlarmMessages(ref forceReload);
                        OnAlarmControlSettingsChanged(false);
                        IsWaitArmDisarmToCompleteThreadStarted = false;
                        IsWaitArmDisarmToCompleteStarted = false;
                        waitArmDisarmToCompleteThreadSleep.Set();
                    };
                    progressDialog.Show(Language.text_sending, Language.text_wait, this);
                }
                // Flags and message list change together under the list's lock, which the message
                // handler also holds while adding to it.
                lock (newAlarmMessagesList)
                {
                    IsWaitArmDisarmToCompleteThreadStarted = false;
                    IsWaitArmDisarmToCompleteStarted = true;
                    newAlarmMessagesList.Clear();
                }
                var mobileNordaRexServiceEndpointURL = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                // When paused, both command reply handlers are attached alone, each removed first
                // so only one copy exists.
                if (!ListenersAdded)
                {
                    AlarmControlDataListeners.AlarmControlSendCommandsHandlerEvent -= SendATConnandToDeviceCompleted;
                    AlarmControlDataListeners.AlarmControlSendCommandsHandlerEvent += SendATConnandToDeviceCompleted;

                    AlarmControlDataListeners.AlarmControlSendArmDisarmCommandsHandlerEvent -= SendArmDisarmATConnandToDeviceCompleted;
                    AlarmControlDataListeners.AlarmControlSendArmDisarmCommandsHandlerEvent += SendArmDisarmATConnandToDeviceCompleted;
                }
                // Example: a command "#PANIC,12,1" is sent as "#PANIC,12,1,STATUS".
                AlarmControlDataListeners.SendArmDisarmATConnandToDevice(NordarexCache.UserSettings.ID, true, executeCommand + ",STATUS", 45, 1, 1, mobileNordaRexServiceEndpointURL);
            }
            catch (Exception e)
            {
                if (showWaitDialog)
                {
                    progressDialog.Hide();
                }

                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e, "Exception message came from the 'catch' case in 'ButtonAlarmControlClick' method in ClientAlarmControlActivity");
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_attention);
                alert.SetMessage(Language.error_application_error);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                });
                alert.Show();
            }
        }

        /// <summary>
        /// Handles a plain command reply on the UI thread: updates the connection badge and passes
        /// the result to OnButtonAlarmControlClick with updateStatus true. If posting throws, the
        /// error is logged and an empty result is passed, which shows the communication error.
        /// </summary>
        private void SendATConnandToDeviceCompleted(string commandResult, string sendCommand, ErrorHandler errorHandler)
        {
            try
            {
                RunOnUiThread(new Runnable(() =>
                {
                    if (!string.IsNullOrEmpty(errorHandler.ErrorMessage))
                    {
                        ShowConnectionBadge();
                    }
                    else
                    {
                        HideConnectionBadge();
                    }

                    OnButtonAlarmControlClick(sendCommand, commandResult, true);
                    ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
                }));
            }
            catch (Exception e)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e, "Exception message came from the 'catch' case in 'SendATConnandToDeviceCompleted' method in ClientAlarmControlActivity");

                RunOnUiThread(new Runnable(() =>
                {
                    OnButtonAlarmControlClick(sendCommand, "", true);
                    ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
                }));
            }
        }

        /// <summary>
        /// Handles an arm, disarm or panic reply. When the reply carries external devices, their
        /// states replace the matching rows by ID and the list is redrawn directly, so
        /// OnButtonAlarmControlClick gets updateStatus false and makes no local guess or reload. A
        /// null reply counts as an empty result.
        /// </summary>
        private void SendArmDisarmATConnandToDeviceCompleted(ArmDisarmATConnandResponse armDisarmATConnandResponse, string sendCommand, ErrorHandler errorHandler)
        {
            try
            {
                RunOnUiThread(new Runnable(() =>
                {
                    if (!string.IsNullOrEmpty(errorHandler.ErrorMessage))
                    {
                        ShowConnectionBadge();
                    }
                    else
                    {
                        HideConnectionBadge();
                    }

                    bool refreshExternalDevices = armDisarmATConnandResponse != null && armDisarmATConnandResponse.ExternalDevices != null && armDisarmATConnandResponse.ExternalDevices.Length > 0;
                    OnButtonAlarmControlClick(sendCommand, armDisarmATConnandResponse !=null ? armDisarmATConnandResponse.Result : "", !refreshExternalDevices);
                    ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();

                    if (refreshExternalDevices)
                    {
                        // Devices in the reply that have no row with the same ID are ignored.
                        foreach (var externalDevice in armDisarmATConnandResponse.ExternalDevices)
                        {
                            var foundExternalDevice = ExternalDeviceExtendedList.Find(x => x.ExternalDevice.ID == externalDevice.ID);
                            if (foundExternalDevice != null)
                            {
                                foundExternalDevice.ExternalDevice = externalDevice;
                            }
                        }

                        IExternalDevicesAdapter = new ClientExternalDevicesAdapter(this, ExternalDeviceExtendedList);
                        // The rebuilt adapter is set only when it has rows.
                        if (ListViewExternalDevices != null && IExternalDevicesAdapter.Count > 0)
                        {
                            ListViewExternalDevices.Adapter = IExternalDevicesAdapter;
                            ListViewExternalDevices.InvalidateViews();
                        }
                    }
                }));
            }
            catch (Exception e)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e, "Exception message came from the 'catch' case in 'SendATConnandToDeviceCompleted' method in ClientAlarmControlActivity");

                RunOnUiThread(new Runnable(() =>
                {
                    OnButtonAlarmControlClick(sendCommand, "", true);
                    ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
                }));
            }
        }

        /// <summary>
        /// Handles new event messages on the UI thread. While a command awaits confirmation, arm
        /// and disarm messages are gathered and, unless the device is in failover, the wait thread
        /// is woken for an immediate poll. Then the counters are refreshed and, if the shared list
        /// has entries, a sound and toast chosen from the new messages are played.
        /// </summary>
        public void ProcessNewAlarmMessagesResponseList(List<HomeAutomation.DB.AlarmMessage> newAlarmMessages, ErrorHandler errorHandler)
        {
            RunOnUiThread(new Runnable(() =>
            {
                if (!string.IsNullOrEmpty(errorHandler.ErrorMessage))
                {
                    ShowConnectionBadge();
                }
                else
                {
                    HideConnectionBadge();
                }
                // The wait flag is read under the same lock that ButtonAlarmControlClick and
                // OnButtonAlarmControlClick hold when changing it.
                lock (newAlarmMessagesList)
                {
                    if (IsWaitArmDisarmToCompleteStarted)
                    {
                        var isArmOrDisarm = false;
                        foreach (var message in newAlarmMessages)
                        {
                            if (IsArmOrDisarmState(message.Code))
                            {
                                isArmOrDisarm = true;
                                newAlarmMessagesList.Add(message);
                            }
                        }

                        // In failover the thread is not woken; it ends after its single 30-second
                        // wait and then reads the gathered messages.
                        var isDeviceInFailover = NordarexCache.IsDeviceInFailOverState(ClientControllerTabsActivity.SelectedIMEI);
                        if (isArmOrDisarm && !isDeviceInFailover)
                        {
                            waitArmDisarmToCompleteThreadSleep.Set();
                        }
                    }
                }

                // Counters are taken from the shared server list, not from the new messages alone.
                UpdateNewEventMessagesControlState(ServerEventsDataListeners.Instance.NewAlarmMessagesList);

                if (ServerEventsDataListeners.Instance.NewAlarmMessagesList != null
                    && ServerEventsDataListeners.Instance.NewAlarmMessagesList.Count > 0)
                {
                    string toastMsg;
                    // -1 means none of the new messages calls for a sound; then no toast is shown
                    // either.
                    var resID = ClientAlarmsAdapter.GetMediaPlayerNewEventSoundID(newAlarmMessages, out toastMsg);
                    if (resID != -1)
                    {
                        try
                        {
                            // A failing player is only logged; the toast is still shown.
                            MediaPlayer.Create(this, resID).Start();
                        }
                        catch (Exception e)
                        {
                            LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e, "Exception message came from the 'catch' case in 'ProcessNewAlarmMessagesResponseList' method in ClientAlarmControlActivity");
                        }

                        Toast.MakeText(this, toastMsg, ToastLength.Short).Show();
                    }
                }

                ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
            }));
        }

        /// <summary>
        /// Counts the given messages by level and writes each count to both screen variants: Alarm
        /// goes to alarms, Trouble and Warning to warnings, Test and Info to reports. Example: two
        /// Alarm, one Warning and one Trouble give "2", "2" and "0". A null list leaves the
        /// counters as they are.
        /// </summary>
        public void UpdateNewEventMessagesControlState(List<HomeAutomation.DB.AlarmMessage> newAlarmMessagesList)
        {
            if (newAlarmMessagesList != null)
            {
                int count = newAlarmMessagesList.Count(a => a.LevelTypeCode.Equals(AlarmMessageLevelType.Alarm.ToString()));
                if (count > 0)
                {
                    if (TextViewAlarmControlNewAlarms != null)
                    {
                        TextViewAlarmControlNewAlarms.Text = count.ToString();
                        TextViewAlarmControlNewAlarmsSmallScreen.Text = count.ToString();
                    }
                }
                else
                {
                    if (TextViewAlarmControlNewAlarms != null)
                    {
                        TextViewAlarmControlNewAlarms.Text = "0";
                        TextViewAlarmControlNewAlarmsSmallScreen.Text = "0";
                    }
                }

                // Each pair is written only when its normal-size view exists.
                count = newAlarmMessagesList.Count(a =>
                    a.LevelTypeCode.Equals(AlarmMessageLevelType.Trouble.ToString()) ||
                    a.LevelTypeCode.Equals(AlarmMessageLevelType.Warning.ToString()));
                if (count > 0)
                {
                    if (TextViewAlarmControlNewWarnings != null)
                    {
                        TextViewAlarmControlNewWarnings.Text = count.ToString();
                        TextViewAlarmControlNewWarningsSmallScreen.Text = count.ToString();
                    }
                }
                else
                {
                    if (TextViewAlarmControlNewWarnings != null)
                    {
                        TextViewAlarmControlNewWarnings.Text = "0";
                        TextViewAlarmControlNewWarningsSmallScreen.Text = "0";
                    }
                }

                count = newAlarmMessagesList.Count(a =>
                    a.LevelTypeCode.Equals(AlarmMessageLevelType.Test.ToString()) ||
                    a.LevelTypeCode.Equals(AlarmMessageLevelType.Info.ToString()));
                if (count > 0)
                {
                    if (TextViewAlarmControlNewReports != null)
                    {
                        TextViewAlarmControlNewReports.Text = count.ToString();
                        TextViewAlarmControlNewReportsSmallScreen.Text = count.ToString();
                    }
                }
                else
                {
                    if (TextViewAlarmControlNewReports != null)
                    {
                        TextViewAlarmControlNewReports.Text = "0";
                        TextViewAlarmControlNewReportsSmallScreen.Text = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Cancels a panic or alarm: when an off PIN is required, the PIN screen opens and
        /// OnActivityResult sends the off command; otherwise it is sent at once behind a wait
        /// dialog.
        /// </summary>
        public void ButtonCancelInPanicOrInAlarm_Clicked(ExternalDevice externalDevice)
        {
            if (externalDevice.OffPINRequired != null && externalDevice.OffPINRequired.Value == true)
            {
                Intent intent = new Intent(this, typeof(DisarmAlarmActivity));
                if (intent != null)
                {
                    ExternalDeviceAlarm = externalDevice;
                    this.StartActivityForResult(intent, OFF_ACTIVITY_ID);
                }
            }
            else
            {
                ExternalDeviceAlarm = externalDevice;
                TurnDeviceOff(true);
            }
        }

        /// <summary>
        /// Arms in SMS mode with the same rules as a tap on a disarmed device: the PIN screen when
        /// a PIN is required, except keybus mode on a regime 3 device, which sends "EMPTY" and lets
        /// a PIN REQUIRED reply open the screen.
        /// </summary>
        public void ButtonArmWhenInSmsMode_Clicked(ExternalDevice externalDevice)
        {
            if (externalDevice.OnPINRequired != null && externalDevice.OnPINRequired.Value == true)
            {
                if (string.IsNullOrEmpty(DeviceKeybusMode) || DeviceKeybusMode == "NONE" || externalDevice.Regime != 3)
                {
                    Intent intent = new Intent(this, typeof(DisarmAlarmActivity));
                    if (intent != null)
                    {
                        ExternalDeviceAlarm = externalDevice;
                        this.StartActivityForResult(intent, ON_ACTIVITY_ID);
                    }
                }
                else
                {
                    ExternalDeviceAlarm = externalDevice;
                    TurnDeviceOn(true, "EMPTY");
                }
            }
            else
            {
                ExternalDeviceAlarm = externalDevice;
                TurnDeviceOn(true);
            }
        }

        /// <summary>
        /// Disarms in SMS mode: the PIN screen when an off PIN is required, otherwise an immediate
        /// off command.
        /// </summary>
        public void ButtonDisarmWhenInSmsMode_Clicked(ExternalDevice externalDevice)
        {
            if (externalDevice.OffPINRequired != null && externalDevice.OffPINRequired.Value == true)
            {
                Intent intent = new Intent(this, typeof(DisarmAlarmActivity));
                if (intent != null)
                {
                    ExternalDeviceAlarm = externalDevice;
                    this.StartActivityForResult(intent, OFF_ACTIVITY_ID);
                }
            }
            else
            {
                ExternalDeviceAlarm = externalDevice;
                TurnDeviceOff(true);
            }
        }

        /// <summary>
        /// StayArmClicked makes TurnDeviceOn send OnStayCommand and the local state become
        /// stay-armed; the two RemainingSec fields are the remote access request token and the
        /// countdown's run flag.
        /// </summary>
        private bool StayArmClicked = false;
        private int StartUpdateRemainingSecID = 0;
        private bool StartUpdateRemainingSecContinue = false;
        /// <summary>
        /// Started: a command is out and awaits confirmation (set before sending; cleared after the
        /// reply unless the wait thread takes over, by a matching poll, or by cancel).
        /// ThreadStarted: the WaitArmDisarmToComplete thread is running, so no second one is
        /// started.
        /// </summary>
        private bool IsWaitArmDisarmToCompleteStarted;
        private bool IsWaitArmDisarmToCompleteThreadStarted;

        /// <summary>
        /// Stay-arm tap: the same as a normal device tap but with StayArmClicked set, so arming
        /// uses the stay command. Unknown IDs are ignored.
        /// </summary>
        public void StayArmButtonClick(int externalDeviceID)
        {
            StayArmClicked = true;

            ExternalDeviceID = externalDeviceID;

            var item = ExternalDeviceExtendedList.FirstOrDefault(ex => ex.ExternalDevice.ID == externalDeviceID);

            if (item != null)
            {
                ButtonImageExternalDeviceClick(item.ExternalDevice);
            }

            ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
        }

        /// <summary>
        /// Builds the panic command on the UI thread from "#PANIC", the user number for the
        /// selected IMEI or an empty field, and partition "1", joined with commas. Example: user
        /// number 12 gives "#PANIC,12,1". Sent behind a wait dialog.
        /// </summary>
        public void PanicButtonClick()
        {
            RunOnUiThread(new Runnable(() =>
            {
                AlarmIMEIUserNumber aIMEIUN = null;
                List<string> temp = new List<string>();
                //Rc panic field
                temp.Add("#PANIC");

                if (NordarexCache.UserSettings.AlarmIMEIUserNumbers != null)
                {
                    aIMEIUN = NordarexCache.UserSettings.AlarmIMEIUserNumbers.FirstOrDefault(c => c.IMEI == ClientControllerTabsActivity.SelectedIMEI);
                }
                if (aIMEIUN != null)
                {
                    //user nuber field
                    temp.Add(aIMEIUN.Number);
                }
                else
                {
                    //if there is no user number field
                    //do not send sring.empty to panel it can cause problems
                    temp.Add("");
                }

                //partition field
                temp.Add("1");
                var commandString = string.Join(",", temp.ToArray());

                ButtonAlarmControlClick(commandString, true);
            }));
        }


        /// <summary>
        /// Stops the countdown loop and hides the dialog; the loop notices on its next pass.
        /// </summary>
        private void StopUpdateRemainingSecText()
        {
            IsPairingProcedureInProgress = false;
            StartUpdateRemainingSecContinue = false;
            progressDialog.Hide();
        }

        /// <summary>
        /// Counts down once per second on a new thread, writing the remaining seconds into the
        /// dialog message through SetupRemoteAccessMessage; when the count passes below zero it
        /// stops itself and shows a timeout alert. Example: starting at 3, the fourth pass takes
        /// the count to -1, so the timeout comes about 4 seconds after the start. Replies and
        /// cancel end it sooner through StopUpdateRemainingSecText.
        /// </summary>
        private void StartUpdateRemainingSecText(int remainingSec)
        {
            StartUpdateRemainingSecContinue = true;
            IsPairingProcedureInProgress = true;
            System.Threading.Thread SecondsUpdateThread = new System.Threading.Thread(() =>
            {
                int seconds = remainingSec;
                while (StartUpdateRemainingSecContinue)
                {
                    lock (progressDialog)
                    {
                        // The message update is posted to the UI thread; the loop itself only
                        // counts and sleeps.
                        RunOnUiThread(new Runnable(() =>
                        {
                            progressDialog.SetMessage(string.Format(SetupRemoteAccessMessage, seconds));
                        }));
                    }

                    if (--seconds < 0)
                    {
                        StopUpdateRemainingSecText();
                        RunOnUiThread(new Runnable(() =>
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle(Language.text_error);
                            alert.SetMessage(Language.error_timeout_error);
                            alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                            {
                                return;
                            });
                            alert.Show();
                        }));
                    }

                    System.Threading.Thread.Sleep(new TimeSpan(0, 0, 1));
                }
            });

            SecondsUpdateThread.Start();
        }

        /// <summary>
        /// Handles a remote access reply. A connection timeout is resent while the retry budget
        /// lasts; a PIN REQUIRED data error opens the pair settings screen for a PIN; any other
        /// reply stops the countdown and is handed to
        /// RemoteArmDisarmActivity.AllowRemoteAccessUserResponse.
        /// </summary>
        private void AllowRemoteAccessUserHACompleted(object sender, AllowRemoteAccessUserHACompletedEventArgs e)
        {
            // A transport error is only logged here; the steps below still run and any exception
            // they raise is logged by the catch.
            if (e.Error != null)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Exception message came from the 'AllowRemoteAccessUserHACompleted' method in ClientAlarmControlActivity");
            }
            try
            {
                // The token is {request ID, PIN}; a reply whose ID is not the latest, or that
                // arrives after the countdown has stopped through cancel or timeout, is ignored.
                var state = (object[])e.UserState;
                if (StartUpdateRemainingSecID != (int)state[0])
                {
                    return;
                }
                if (!StartUpdateRemainingSecContinue)
                {
                    return;
                }
                // Example: the budget starts at 2; a first timeout leaves 1 and is resent, a
                // second timeout leaves 0 and falls through to the final branch, which stops the
                // countdown and reports the result.
                if (waitTimeoutCount != null)
                {
                    waitTimeoutCount = waitTimeoutCount - 1;
                }

                if (e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.ConnectionTimeoutError && waitTimeoutCount != null && waitTimeoutCount > 0)
                {
                    AllowRemoteAccessUserRequest request = new AllowRemoteAccessUserRequest();
                    request.IMEI = ClientControllerTabsActivity.SelectedIMEI;
                    request.NewPIN = (string)state[1];
                    request.Name = NordarexCache.UserSettings.Name;
                    request.UserID = NordarexCache.UserSettings.ID;
                    request.MasterPIN = "0000";

                    // The resent request gets a new ID, so a late reply to the old one is ignored.
                    StartUpdateRemainingSecID++;
                    client.AllowRemoteAccessUserHAAsync(
                        ClientPreferences.GetUserName(this.ApplicationContext),
                        ClientPreferences.GetPassword(this.ApplicationContext), request, new object[] { StartUpdateRemainingSecID, (string)state[1] });
                }
                else if (e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.IncomingDataError && e.Result.ResponseResult.Equals("PIN REQUIRED"))
                {
                    // The countdown stops before the PIN screen opens; its result returns as
                    // PAIR_SETTINGS_ACTIVITY_ID and calls AllowRemoteControlUserAccess with the
                    // PIN.
                    StopUpdateRemainingSecText();
                    Intent intent = new Intent(this, typeof(PairSettingsActivity));
                    if (intent != null)
                    {
                        this.StartActivityForResult(intent, PAIR_SETTINGS_ACTIVITY_ID);
                    }
                }
                else
                {
                    StopUpdateRemainingSecText();
                    var result = e.Result;
                    RemoteArmDisarmActivity.AllowRemoteAccessUserResponse(this, result);
                }

            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'AllowRemoteAccessUserHACompleted' method in ClientAlarmControlActivity");
            }
        }

        /// <summary>
        /// Normal device tap: clears StayArmClicked, remembers the ID and dispatches the row's
        /// device. Unknown IDs are ignored.
        /// </summary>
        public void ButtonExternalDeviceClick(int externalDeviceID)
        {
            StayArmClicked = false;

            ExternalDeviceID = externalDeviceID;

            var item = ExternalDeviceExtendedList.FirstOrDefault(ex => ex.ExternalDevice.ID == externalDeviceID);

            if (item != null)
            {
                ButtonImageExternalDeviceClick(item.ExternalDevice);
            }

            ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
        }

        /// <summary>
        /// Chooses the action for a tapped device by regime. Regimes 2, 3 and 4 toggle: ON with an
        /// off command turns off, OFF with an on command turns on, NONE does nothing. Regimes 1 and
        /// 5 always send the on command. Regime 0 with ID -1 is the pairing row. A required PIN
        /// first opens the PIN screen, whose result sends the command without a wait dialog;
        /// otherwise it goes at once with one.
        /// </summary>
        private void ButtonImageExternalDeviceClick(ExternalDevice externalDevice)
        {
            // Cleared first so a PIN screen result cannot act on a device from an earlier tap.
            ExternalDeviceAlarm = null;

            if (externalDevice.Regime == 3 || externalDevice.Regime == 2 || externalDevice.Regime == 4)
            {
                if (externalDevice != null	//ignore null.
                    && externalDevice.DeviceState != ExternalDevice.DeviceStateEnum.NONE)	// ignore device that are not armed, or disarmed.
                {
                    //if the state is armed - TurnDeviceOff.
                    if (externalDevice.DeviceState == ExternalDevice.DeviceStateEnum.ON && !string.IsNullOrEmpty(externalDevice.OffCommand))
                    {
                        if (externalDevice.OffPINRequired != null && externalDevice.OffPINRequired.Value == true)
                        {
                            Intent intent = new Intent(this, typeof(DisarmAlarmActivity));
                            if (intent != null)
                            {
                                ExternalDeviceAlarm = externalDevice;
                                this.StartActivityForResult(intent, OFF_ACTIVITY_ID);
                            }
                        }
                        else
                        {
                            ExternalDeviceAlarm = externalDevice;
                            TurnDeviceOff(true);
                        }
                    }
                    //if the state is disarmed - TurnDeviceOn.
                    else if (externalDevice.DeviceState == ExternalDevice.DeviceStateEnum.OFF && !string.IsNullOrEmpty(externalDevice.OnCommand))
                    {
                        if (externalDevice.OnPINRequired != null && externalDevice.OnPINRequired.Value == true)
                        {
                            // Keybus mode on a regime 3 device skips the PIN screen and sends
                            // "EMPTY"; if the panel then replies PIN REQUIRED,
                            // OnButtonAlarmControlClick opens the PIN screen.
                            if (string.IsNullOrEmpty(DeviceKeybusMode) || DeviceKeybusMode == "NONE" || externalDevice.Regime != 3)
                            {
                                Intent intent = new Intent(this, typeof(DisarmAlarmActivity));
                                if (intent != null)
                                {
                                    ExternalDeviceAlarm = externalDevice;
                                    this.StartActivityForResult(intent, ON_ACTIVITY_ID);
                                }
                            }
                            else
                            {
                                ExternalDeviceAlarm = externalDevice;
                                TurnDeviceOn(true, "EMPTY");
                            }
                        }
                        else
                        {
                            ExternalDeviceAlarm = externalDevice;
                            TurnDeviceOn(true);
                        }
                    }
                }
            }
            // alarm mode zone
            else if (externalDevice.Regime == 1 || externalDevice.Regime == 5)
            {
                if (!string.IsNullOrEmpty(externalDevice.OnCommand))
                {
                    if (externalDevice.OnPINRequired != null && externalDevice.OnPINRequired.Value == true)
                    {
                        if (string.IsNullOrEmpty(DeviceKeybusMode) || DeviceKeybusMode == "NONE" || externalDevice.Regime != 3)
                        {
                            Intent intent = new Intent(this, typeof(DisarmAlarmActivity));
                            if (intent != null)
                            {
                                ExternalDeviceAlarm = externalDevice;
                                this.StartActivityForResult(intent, ON_ACTIVITY_ID);
                            }
                        }
                        else
                        {
                            ExternalDeviceAlarm = externalDevice;
                            TurnDeviceOn(true, "EMPTY");
                        }
                    }
                    else
                    {
                        ExternalDeviceAlarm = externalDevice;
                        TurnDeviceOn(true);
                    }
                }
            }
            else if (externalDevice.Regime == 0 && externalDevice.ID == -1)
            {
                // With no PIN verification configured for this controller, the user goes through
                // the prepare and settings screens to pick a PIN; otherwise remote access is
                // requested at once with an empty PIN.
                if (ClientPreferences.GetControlerPINVerificationMode(ApplicationContext, CommonAdministrationClient.IMEI) == (int)NordaRex.Communication.Metadata.PINVerificationEnum.NONE)
                {
                    Intent intent = new Intent(this, typeof(PairPrepareActivity));
                    if (intent != null)
                    {
                        this.StartActivityForResult(intent, PAIR_PREPARE_ACTIVITY_ID);
                    }
                }
                else
                {
                    AllowRemoteControlUserAccess("");
                }
            }

            ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
        }

        /// <summary>
        /// Runs before OnResume when a started screen returns, so the handlers are attached here as
        /// well; otherwise the command sent below would reach no listener. The request code then
        /// decides the next step.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (!this.ListenersAdded)
            {
                AlarmControlDataListeners.AlarmControlAlarmMessagesResponseHandlerEvent += ProcessAlarmMessages;
                ServerEventsDataListeners.Instance.NewAlarmMessagesResponseHandlerEvent += ProcessNewAlarmMessagesResponseList;
                AlarmControlDataListeners.AlarmControlSettingsHandlerEvent += GetAlarmControlSettingsCompleted;
                AlarmControlDataListeners.AlarmControlSendCommandsHandlerEvent += SendATConnandToDeviceCompleted;
                AlarmControlDataListeners.AlarmControlSendArmDisarmCommandsHandlerEvent += SendArmDisarmATConnandToDeviceCompleted;
                ListenersAdded = true;
            }

            switch (requestCode)
            {
                case OFF_ACTIVITY_ID:
                    // A PIN screen result sends the command without a wait dialog, and a missing
                    // PIN extra becomes an empty string; a cancelled screen, a cleared
                    // ExternalDeviceAlarm or missing data sends nothing.
                    if (resultCode == Result.Ok && ExternalDeviceAlarm != null && data != null)
                    {
                        var code = data.GetStringExtra("PIN") ?? "";
                        TurnDeviceOff(false /*showWaitDialog*/, code);
                    }
                    break;
                case ON_ACTIVITY_ID:
                    if (resultCode == Result.Ok && ExternalDeviceAlarm != null && data != null)
                    {
                        var code = data.GetStringExtra("PIN") ?? "";
                        TurnDeviceOn(false /*showWaitDialog*/, code);
                    }
                    break;
                // Pairing step one is done: open the settings screen to get the PIN.
                case PAIR_PREPARE_ACTIVITY_ID:
                    if (resultCode == Result.Ok)
                    {
                        Intent intent = new Intent(this, typeof(PairSettingsActivity));
                        if (intent != null)
                        {
                            this.StartActivityForResult(intent, PAIR_SETTINGS_ACTIVITY_ID);
                        }
                    }
                    break;
                // Pairing step two is done: request remote access with the chosen PIN.
                case PAIR_SETTINGS_ACTIVITY_ID:
                    if (resultCode == Result.Ok && data != null)
                    {
                        var pin = data.GetStringExtra("PIN") ?? "";
                        AllowRemoteControlUserAccess(pin);
                    }
                    break;
            }
        }

        /// <summary>
        /// Requests remote access for the current user on the selected IMEI. It sets the retry
        /// budget to 2, shows a dialog whose message carries a countdown, sends the request with a
        /// fresh ID and the PIN as UserState, and starts the countdown thread. Cancel asks the
        /// server to cancel and stops the countdown, after which late replies are ignored.
        /// </summary>
        private void AllowRemoteControlUserAccess(string pin)
        {
            if (NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(this, "TurnDeviceOff: " + Language.error_getting_user_settings, "");
                return;
            }
            // Two means one resend after a first connection timeout.
            waitTimeoutCount = 2;
            progressDialog = new CustomProgressDialog();
            progressDialog.OnCancel += delegate
            {
                AllowRemoteAccessUserRequest request = new AllowRemoteAccessUserRequest();
                request.IMEI = ClientControllerTabsActivity.SelectedIMEI;

                client.CancelAllowRemoteAccessUserAsync(
                    ClientPreferences.GetUserName(this.ApplicationContext),
                    ClientPreferences.GetPassword(this.ApplicationContext),
                    true,
                    request);
                StopUpdateRemainingSecText();
            };
            // An empty PIN gets the plain wait text; with a PIN the user is told to arm or disarm
            // locally. Either text is then formatted with the seconds.
            if (string.IsNullOrEmpty(pin))
            {
                SetupRemoteAccessMessage = Language.text_wait;
            }
            else
            {
                SetupRemoteAccessMessage = Language.text_arm_or_disarm_system_locally;
            }
            progressDialog.Show(Language.text_setup_remote_access, string.Format(SetupRemoteAccessMessage, RemoteArmDisarmActivity.WaitResultSecond), this);

            AllowRemoteAccessUserRequest newRequest = new AllowRemoteAccessUserRequest();
            newRequest.IMEI = ClientControllerTabsActivity.SelectedIMEI;
            newRequest.NewPIN = pin;
            newRequest.Name = NordarexCache.UserSettings.Name;
            newRequest.UserID = NordarexCache.UserSettings.ID;
            newRequest.MasterPIN = "0000";

            // The ID is raised before sending so the reply handler can tell this request from
            // older ones.
            StartUpdateRemainingSecID++;
            client.AllowRemoteAccessUserHAAsync(
                       ClientPreferences.GetUserName(this.ApplicationContext),
                       ClientPreferences.GetPassword(this.ApplicationContext), newRequest, new object[] { StartUpdateRemainingSecID, pin });

            StartUpdateRemainingSecText(RemoteArmDisarmActivity.WaitResultSecond);
        }

        /// <summary>
        /// Builds and sends the on command for ExternalDeviceAlarm, which must be set. Regimes 1,
        /// 2, 4 and 5 use the on command as a template with {DELAY}, {USERID} and {PIN}
        /// placeholders; all other regimes build a comma-separated field list. Where a user number
        /// is needed and missing, it stops with an error.
        /// </summary>
        private void TurnDeviceOn(bool showWaitDialog, string PIN = "")
        {
            // User settings are needed for the user number; without them the user is sent back
            // through login.
            if (ExternalDeviceAlarm.OnAddAlarmUserNumber == true && NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(this, "TurnDeviceOn: " + Language.error_getting_user_settings, "");
                return;
            }
            AlarmIMEIUserNumber aIMEIUN = null;

            // Recorded before sending, for the reply and wait checks.
            desiredDeviceState = ExternalDevice.DeviceStateEnum.ON;
            //alarm zone
            if (ExternalDeviceAlarm.Regime == 1 || ExternalDeviceAlarm.Regime == 2 || ExternalDeviceAlarm.Regime == 4 || ExternalDeviceAlarm.Regime == 5)
            {
                var commandString = ExternalDeviceAlarm.OnCommand;
                var userID = "";

                // Regimes 1 and 2 always look up the user number, regimes 4 and 5 only when the
                // device asks for it.
                if (ExternalDeviceAlarm.OnAddAlarmUserNumber == true || ExternalDeviceAlarm.Regime == 1 || ExternalDeviceAlarm.Regime == 2)
                {
                    if (NordarexCache.UserSettings.AlarmIMEIUserNumbers != null)
                    {
                        aIMEIUN = NordarexCache.UserSettings.AlarmIMEIUserNumbers.FirstOrDefault(c => c.IMEI == ClientControllerTabsActivity.SelectedIMEI);
                        if (aIMEIUN != null)
                        {
                            userID = aIMEIUN.Number;
                        }
                    }
                    // Regimes 4 and 5 cannot go without a user number and stop here with an error;
                    // 1 and 2 go on with an empty one.
                    if (string.IsNullOrEmpty(userID))
                    {
                        if (ExternalDeviceAlarm.Regime == 4 || ExternalDeviceAlarm.Regime == 5)
                        {
                            RunOnUiThread(new Runnable(() =>
                            {
                                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                alert.SetTitle(Language.text_error);
                                alert.SetMessage(Language.error_invalid_user_number);
                                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                {
                                    return;
                                });
                                alert.Show();
                            }));
                            return;
                        }
                        //else manufacturer zone
                        //do not assign empty string
                        //single user can cause problems
                    }
                }
                // Example: a template "X,{USERID},{PIN},{DELAY}" with user number 12 and PIN 1234
                // becomes "X,12,1234,0"; {DELAY} is always 0 here.
                commandString = commandString.Replace("{DELAY}", "0");
                commandString = commandString.Replace("{USERID}", userID);
                commandString = commandString.Replace("{PIN}", PIN);
                ButtonAlarmControlClick(commandString, showWaitDialog);
            }
            else
            {
                // Field list for the remaining regimes. A flag that is null leaves its field out;
                // a false flag keeps an empty field so later positions do not shift.
                List<string> temp = new List<string>();

                // Stay arming uses the stay command as the first field.
                if (StayArmClicked)
                {
                    temp.Add(ExternalDeviceAlarm.OnStayCommand);
                }
                else
                {
                    temp.Add(ExternalDeviceAlarm.OnCommand);
                }

                // User number field: the number for the selected IMEI when the flag is true and
                // one exists, empty otherwise.
                if (ExternalDeviceAlarm.OnAddAlarmUserNumber != null)
                {
                    if (ExternalDeviceAlarm.OnAddAlarmUserNumber == true)
                    {
                        if (NordarexCache.UserSettings.AlarmIMEIUserNumbers != null)
                        {
                            aIMEIUN = NordarexCache.UserSettings.AlarmIMEIUserNumbers.FirstOrDefault(c => c.IMEI == ClientControllerTabsActivity.SelectedIMEI);
                        }
                        if (aIMEIUN != null)
                        {
                            temp.Add(aIMEIUN.Number);
                        }
                        else
                        {
                            temp.Add("");
                        }
                    }
                    else
                    {
                        temp.Add("");
                    }
                }
                if (ExternalDeviceAlarm.OnPINRequired != null)
                {
                    if (ExternalDeviceAlarm.OnPINRequired == true)
                    {
                        temp.Add(PIN);
                    }
                    else
                    {
                        temp.Add("");
                    }
                 }
                // Example: command "#RCARM", user number flag true with number 12, PIN flag true
                // with PIN 1234 and partition flag false give "#RCARM,12,1234,".
                if (ExternalDeviceAlarm.OnAddPartitionNumber != null)
                {
                    if (ExternalDeviceAlarm.OnAddPartitionNumber == true)
                    {
                        temp.Add(ExternalDeviceAlarm.PartitionNumber);
                    }
                    else
                    {
                        temp.Add("");
                    }
                }

                // #RCARM and #RCDISARM need a real user number; without one the user sees an error
                // and nothing is sent.
                if (IsCommandContainsRcArmOrRcDisarm(temp))
                {
                    if (aIMEIUN == null || string.IsNullOrEmpty(aIMEIUN.Number))
                    {
                        RunOnUiThread(new Runnable(() =>
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle(Language.text_error);
                            alert.SetMessage(Language.error_invalid_user_number);
                            alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                            {
                                return;
                            });
                            alert.Show();
                        }));
                        return;
                    }
                }
                var commandString = string.Join(",", temp.ToArray());
                ButtonAlarmControlClick(commandString, showWaitDialog);
            }
        }

        /// <summary>
        /// Builds and sends the off command like TurnDeviceOn, except that only regimes 2 and 4 use
        /// the template, only regime 4 requires a user number there, and there is no stay variant.
        /// </summary>
        private void TurnDeviceOff(bool showWaitDialog, string PIN = "")
        {
            if (ExternalDeviceAlarm.OffAddAlarmUserNumber == true && NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(this, "TurnDeviceOff: " + Language.error_getting_user_settings, "");
                return;
            }
            AlarmIMEIUserNumber aIMEIUN = null;

            desiredDeviceState = ExternalDevice.DeviceStateEnum.OFF;
            //Manufacturer zone
            if (ExternalDeviceAlarm.Regime == 2 || ExternalDeviceAlarm.Regime == 4)
            {
                var commandString = ExternalDeviceAlarm.OffCommand;
                var userID = "";

                // Regime 2 always looks up the user number, regime 4 only when the device asks for
                // it.
                if (ExternalDeviceAlarm.OffAddAlarmUserNumber == true || ExternalDeviceAlarm.Regime == 2)
                {
                    if (NordarexCache.UserSettings.AlarmIMEIUserNumbers != null)
                    {
                        aIMEIUN = NordarexCache.UserSettings.AlarmIMEIUserNumbers.FirstOrDefault(c => c.IMEI == ClientControllerTabsActivity.SelectedIMEI);
                        if (aIMEIUN != null)
                        {
                            userID = aIMEIUN.Number;
                        }
                    }
                    if (string.IsNullOrEmpty(userID) && ExternalDeviceAlarm.Regime == 4)
                    {
                        RunOnUiThread(new Runnable(() =>
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle(Language.text_error);
                            alert.SetMessage(Language.error_invalid_user_number);
                            alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                            {
                                return;
                            });
                            alert.Show();
                        }));
                        return;
                    }
                    //else manufacturer zone
                    //do not assign empty string
                    //single user can cause problems
                }
                commandString = commandString.Replace("{DELAY}", "0");
                commandString = commandString.Replace("{USERID}", userID);
                commandString = commandString.Replace("{PIN}", PIN);

                ButtonAlarmControlClick(commandString, showWaitDialog);
            }
            else
            {
                // Regimes other than 2 and 4 build the field list from the off flags, under the
                // same null and false rules as the on command.
                List<string> temp = new List<string>();
                temp.Add(ExternalDeviceAlarm.OffCommand);

                if (ExternalDeviceAlarm.OffAddAlarmUserNumber != null)
                {
                    if (ExternalDeviceAlarm.OffAddAlarmUserNumber == true)
                    {
                        if (NordarexCache.UserSettings.AlarmIMEIUserNumbers != null)
                        {
                            aIMEIUN = NordarexCache.UserSettings.AlarmIMEIUserNumbers.FirstOrDefault(c => c.IMEI == ClientControllerTabsActivity.SelectedIMEI);
                        }

                        if (aIMEIUN != null)
                        {
                            temp.Add(aIMEIUN.Number);
                        }
                        else
                        {
                            temp.Add("");
                        }
                    }
                    else
                    {
                        temp.Add("");
                    }
                }

                if (ExternalDeviceAlarm.OffPINRequired != null)
                {
                    if (ExternalDeviceAlarm.OffPINRequired == true)
                    {
                        temp.Add(PIN);
                    }
                    else
                    {
                        temp.Add("");
                    }
                }
                if (ExternalDeviceAlarm.OffAddPartitionNumber != null)
                {
                    if (ExternalDeviceAlarm.OffAddPartitionNumber == true)
                    {
                        temp.Add(ExternalDeviceAlarm.PartitionNumber);
                    }
                    else
                    {
                        temp.Add("");
                    }
                }

                // The same user-number check for #RCARM and #RCDISARM as on the on path.
                if (IsCommandContainsRcArmOrRcDisarm(temp))
                {
                    if (aIMEIUN == null || string.IsNullOrEmpty(aIMEIUN.Number))
                    {
                        RunOnUiThread(new Runnable(() =>
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle(Language.text_error);
                            alert.SetMessage(Language.error_invalid_user_number);
                            alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                            {
                                return;
                            });
                            alert.Show();
                        }));
                        return;
                    }
                }
                var commandString = string.Join(",", temp.ToArray());
                ButtonAlarmControlClick(commandString, showWaitDialog);
            }
        }

        /// <summary>
        /// True when any field equals #RCARM or #RCDISARM ignoring case; partial matches do not
        /// count. Example: ["#rcdisarm", "12"] gives true, ["#RCARM2"] gives false.
        /// </summary>
        public bool IsCommandContainsRcArmOrRcDisarm(List<string> commandToSend)
        {
            var value = false;

            foreach (var field in commandToSend)
            {
                if (field.ToUpper() == "#RCARM" || field.ToUpper() == "#RCDISARM")
                {
                    value = true;
                    break;
                }
            }

            return value;
        }

        /// <summary>
        /// Local guess of the new state after an OK reply when zone states are not permitted: for
        /// regimes 2, 3 and 4 the tapped device takes the desired state, stay-armed or full-armed
        /// for ON and disarmed for OFF; other regimes keep their state. Nothing happens without a
        /// device or a sent command.
        /// </summary>
        private void UpdateAlarmControlsStatesBySentCommand(string sentCommand)
        {
            if (ExternalDeviceAlarm == null || string.IsNullOrEmpty(sentCommand))
            {
                return;
            }
            if (ExternalDeviceAlarm.Regime == 3 || ExternalDeviceAlarm.Regime == 2 || ExternalDeviceAlarm.Regime == 4)
            {
                if (desiredDeviceState == ExternalDevice.DeviceStateEnum.OFF)
                {
                    ExternalDeviceAlarm.DeviceState = ExternalDevice.DeviceStateEnum.OFF;
                    ExternalDeviceAlarm.DeviceStateExt = ExternalDevice.DeviceStateExtEnum.RCAlarm_Disarmed;
                }
                else
                {
                    ExternalDeviceAlarm.DeviceState = ExternalDevice.DeviceStateEnum.ON;
                    if (StayArmClicked)
                    {
                        ExternalDeviceAlarm.DeviceStateExt = ExternalDevice.DeviceStateExtEnum.RCAlarm_StayArmed;
                    }
                    else
                    {
                        ExternalDeviceAlarm.DeviceStateExt = ExternalDevice.DeviceStateExtEnum.RCAlarm_FullArmed;
                    }
                }
            }

            // The list is redrawn for every regime, since a row object may have been changed in
            // place.
            IExternalDevicesAdapter = new ClientExternalDevicesAdapter(this, ExternalDeviceExtendedList);
            if (ListViewExternalDevices != null && IExternalDevicesAdapter.Count > 0)
            {
                ListViewExternalDevices.Adapter = IExternalDevicesAdapter;
                ListViewExternalDevices.InvalidateViews();
            }
        }

        /// <summary>
        /// Rebuilds ExternalDeviceExtendedList from a settings reply. It stores the response state,
        /// clears the list, and stops there when the device is not connected. It may add a pairing
        /// row, then one row per enabled device, marks unknown rows in failover, may add one panic
        /// row and, if any rows exist, sorts them and updates layout, icons and adapter. With no
        /// rows, no view is touched here.
        /// </summary>
        private void UpdateExternalDeviceList(AlarmControlSettings alarmControlSettings, int? responseState)
        {
            if (responseState != null)
            {
                ResponseState = (int)responseState;
            }
            else
            {
                ResponseState = (int)ResponseStateEnum.OK;
            }
            if (ExternalDeviceExtendedList == null)
            {
                ExternalDeviceExtendedList = new List<ExternalDeviceExtended>();
            }
            else
            {
                ExternalDeviceExtendedList.Clear();
            }

            // A disconnected device leaves an empty list; the caller's
            // OnAlarmControlSettingsChanged then decides what to show.
            if (alarmControlSettings != null && !alarmControlSettings.Connected)
            {
                return;
            }

            var isDeviceInFailover = NordarexCache.IsDeviceInFailOverState(ClientControllerTabsActivity.SelectedIMEI);

            // Starts from the server's flag; a null settings object counts as not required.
            PairedRequired = alarmControlSettings?.PairedRequired ?? false;

            if (PairedRequired == false)
            {
                // Pairing is also required when there is no regime 3 device and the user may arm
                // and disarm remotely on this controller (EnabledRemoteArmDisarm, null counted as
                // false).
                if (alarmControlSettings == null || alarmControlSettings.ExternalDevices == null
                    || alarmControlSettings.ExternalDevices.FirstOrDefault(x => x.Regime == 3) == null)
                {
                    ControllerPermitions controllerPermitions = null;
                    if (NordarexCache.UserSettings != null
                        && NordarexCache.UserSettings.ControllerPermitions != null)
                    {
                        controllerPermitions = NordarexCache.UserSettings.ControllerPermitions.FirstOrDefault(x => x.IMEI == CommonAdministrationClient.IMEI);
                        if (controllerPermitions != null)
                        {
                            if (controllerPermitions.EnabledRemoteArmDisarm.GetValueOrDefault(false) == true)
                            {
                                PairedRequired = true;
                            }
                        }
                    }
                }
            }

            // The pairing row has ID -1 and regime 0, the pair that ButtonImageExternalDeviceClick
            // checks for; in failover it is marked as being of unknown state.
            if (PairedRequired)
            {
                ExternalDevice externalDevice = new ExternalDevice();
                externalDevice.ID = -1;
                externalDevice.Regime = 0;

                ExternalDeviceExtended extDeviceExtended = new ExternalDeviceExtended();
                extDeviceExtended.UnknownState = isDeviceInFailover;
                extDeviceExtended.ExternalDevice = externalDevice;

                ExternalDeviceExtendedList.Add(extDeviceExtended);
            }

            // The pairing flag is saved per IMEI in preferences.
            ClientPreferences.SetControlExternalDevicesPairRequired(this.ApplicationContext, CommonAdministrationClient.IMEI, PairedRequired);

            if (alarmControlSettings != null && alarmControlSettings.ExternalDevices != null
                && alarmControlSettings.ExternalDevices.Length > 0)
            {
                foreach (ExternalDevice externalDevice in alarmControlSettings.ExternalDevices)
                {
                    // Uses the server's flag, not the local one: a pairing row added by the
                    // permission check above does not hide these regimes.
                    if (alarmControlSettings.PairedRequired && (externalDevice.Regime == 3 || externalDevice.Regime == 4 || externalDevice.Regime == 5))
                    {
                        continue;
                    }
                    //if the exDevice is enabled
                    if (externalDevice.Enabled)
                    {
                        ExternalDeviceExtended extDevice = new ExternalDeviceExtended();
                        extDevice.ExternalDevice = externalDevice;

                        // In failover, a regime 3 or 4 device with state NONE is marked unknown;
                        // every other row is shown as reported.
                        if (isDeviceInFailover && externalDevice.DeviceState == ExternalDevice.DeviceStateEnum.NONE)
                        {
                            if (externalDevice.Regime == 3 || externalDevice.Regime == 4)
                            {
                                extDevice.UnknownState = true;
                            }
                            else
                            {
                                extDevice.UnknownState = false;
                            }
                        }
                        else
                        {
                            extDevice.UnknownState = false;
                        }

                        extDevice.AlarmControlLabels = alarmControlSettings.AlarmControlLabels;
                        ExternalDeviceExtendedList.Add(extDevice);
                        // Called for each added row but adds at most one panic row.
                        ProcessThePanicButton(extDevice);
                    }
                }
            }

            // With at least one row, the permission flag, order, layout, icons and adapter are
            // refreshed.
            if (ExternalDeviceExtendedList.Count > 0)
            {
                EnableZonesStatePermisson = alarmControlSettings?.EnableZonesState ?? false;

                ExternalDeviceExtendedList = SortExternalDevices(ExternalDeviceExtendedList);

                ConnectionErrorBadge.Visibility = ViewStates.Gone;

                // The small event bar is used only on small screens with a known SotEventType;
                // exactly one of the two bars ends up visible.
                if (IsSmallScreen == true && SotEventType != null)
                {
                    LinearLayoutAlarmControlEventsSmallScreen.Visibility = ViewStates.Visible;
                    LinearLayoutAlarmControlEvents.Visibility = ViewStates.Gone;
                }
                else
                {
                    LinearLayoutAlarmControlEvents.Visibility = ViewStates.Visible;
                    LinearLayoutAlarmControlEventsSmallScreen.Visibility = ViewStates.Gone;
                }

                ProcessTheACAlarmBatteryAndServiceIcons();

                UpdateExternalDeviceAdapter();
            }
        }

        /// <summary>
        /// Sorts the external devices list. Firstly pairing button, remote external devices, LCD readers, zone contacts, smart external devices, then panic buttons
        /// </summary>
        private List<ExternalDeviceExtended> SortExternalDevices(List<ExternalDeviceExtended> externalDevicesToSort)
        {
            // Groups are appended in this order, each sorted by S: regime 0, regime 3, regime 4,
            // regime 5, regimes 1 and 2, then panic rows. Rows of any other regime are left out.
            // On any exception the list is returned unsorted.
            try
            {
                List<ExternalDeviceExtended> returnList = new List<ExternalDeviceExtended>();

                var pairButtons = externalDevicesToSort.Where(x => x.ExternalDevice.Regime == 0).OrderBy(y => y.ExternalDevice.S).ToList();
                var remoteDevices = externalDevicesToSort.Where(x => x.ExternalDevice.Regime == 3 && !x.PanicButton).OrderBy(y => y.ExternalDevice.S).ToList();
                var smartDevices = externalDevicesToSort.Where(x => (x.ExternalDevice.Regime == 2 || x.ExternalDevice.Regime == 1) && !x.PanicButton).OrderBy(y => y.ExternalDevice.S).ToList();
                // Panic rows are kept out of the regime 3 and regime 1 or 2 groups and dropped
                // entirely when a pairing row exists; the regime 4 and 5 groups do not test the
                // flag.
                var panicButtons = externalDevicesToSort.Where(x => x.PanicButton && pairButtons.Count == 0).ToList();
                var lcdReader = externalDevicesToSort.Where(x => x.ExternalDevice.Regime == 4).OrderBy(y => y.ExternalDevice.S).ToList();
                var zoneContact = externalDevicesToSort.Where(x => x.ExternalDevice.Regime == 5).OrderBy(y => y.ExternalDevice.S).ToList();

                returnList.AddRange(pairButtons);
                returnList.AddRange(remoteDevices);
                returnList.AddRange(lcdReader);
                returnList.AddRange(zoneContact);
                returnList.AddRange(smartDevices);
                returnList.AddRange(panicButtons);

                return returnList;
            }
            catch (Exception)
            {
                return externalDevicesToSort;
            }
        }

        /// <summary>
        /// Adds one panic row when the shared server-events listener reports IsDeviceSUPA and no
        /// panic row exists yet. The panic row shares the ExternalDevice and labels of the row it
        /// was made from, the first enabled device.
        /// </summary>
        private void ProcessThePanicButton(ExternalDeviceExtended externalDeviceExtended)
        {
            if (ServerEventsDataListeners.Instance.IsDeviceSUPA == true)
            {
                if (!ExternalDeviceExtendedList.Any(x => x.PanicButton))
                {
                    ExternalDeviceExtended extDevice = new ExternalDeviceExtended();
                    extDevice.PanicButton = true;
                    extDevice.ExternalDevice = externalDeviceExtended.ExternalDevice;
                    extDevice.AlarmControlLabels = externalDeviceExtended.AlarmControlLabels;
                    ExternalDeviceExtendedList.Add(extDevice);
                }
            }
        }

        /// <summary>
        /// Shows the trouble icons for the first row whose partition trouble mask is non-zero, in
        /// the active screen variant only: bit 0x01 the low battery icon, 0x02 the AC power icon,
        /// 0x20 the service icon.
        /// </summary>
        private void ProcessTheACAlarmBatteryAndServiceIcons()
        {
            // Example: a first non-zero mask of 0x21 shows low battery and service and hides AC
            // power; later rows are not read.
            var batteryPriority = ExternalDeviceExtendedList.FirstOrDefault(x => x.ExternalDevice.PartitionTroublesMask != 0);
            if (batteryPriority != null)
            {
                if ((batteryPriority.ExternalDevice.PartitionTroublesMask & 0x01) != 0)
                {
                    if (IsSmallScreen == true && SotEventType != null)
                    {
                        ImageViewLowBatterySmallScreen.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        ImageViewLowBattery.Visibility = ViewStates.Visible;
                    }
                }
                else
                {
                    if (IsSmallScreen == true && SotEventType != null)
                    {
                        ImageViewLowBatterySmallScreen.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        ImageViewLowBattery.Visibility = ViewStates.Gone;
                    }
                }

                if ((batteryPriority.ExternalDevice.PartitionTroublesMask & 0x02) != 0)
                {
                    if (IsSmallScreen == true && SotEventType != null)
                    {
                        ImageViewAcPowerSmallScreen.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        ImageViewAcPower.Visibility = ViewStates.Visible;

                    }
                }
                else
                {
                    if (IsSmallScreen == true && SotEventType != null)
                    {
                        ImageViewAcPowerSmallScreen.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        ImageViewAcPower.Visibility = ViewStates.Gone;
                    }
                }

                if ((batteryPriority.ExternalDevice.PartitionTroublesMask & 0x20) != 0)
                {

                    if (IsSmallScreen == true && SotEventType != null)
                    {
                        ImageViewServiceRequiredSmallScreen.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        ImageViewServiceRequired.Visibility = ViewStates.Visible;
                    }
                }
                else
                {
                    if (IsSmallScreen == true && SotEventType != null)
                    {
                        ImageViewServiceRequiredSmallScreen.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        ImageViewServiceRequired.Visibility = ViewStates.Gone;
                    }
                }
            }
            else
            {
                // With no such row, all three icons of the active variant become invisible but
                // keep their space in the layout.
                if (IsSmallScreen == true && SotEventType != null)
                {
                    ImageViewLowBatterySmallScreen.Visibility = ViewStates.Invisible;
                    ImageViewAcPowerSmallScreen.Visibility = ViewStates.Invisible;
                    ImageViewServiceRequiredSmallScreen.Visibility = ViewStates.Invisible;
                }
                else
                {
                    ImageViewLowBattery.Visibility = ViewStates.Invisible;
                    ImageViewAcPower.Visibility = ViewStates.Invisible;
                    ImageViewServiceRequired.Visibility = ViewStates.Invisible;
                }
            }
        }

        /// <summary>
        /// Sets a new adapter and shows the list when it has rows; otherwise shows the refresh
        /// panel and hides the error badge.
        /// </summary>
        private void UpdateExternalDeviceAdapter()
        {
            IExternalDevicesAdapter = new ClientExternalDevicesAdapter(this, ExternalDeviceExtendedList);

            if (ListViewExternalDevices != null && IExternalDevicesAdapter.Count > 0)
            {
                layoutRefresh.Visibility = ViewStates.Gone;
                ListViewExternalDevices.Visibility = ViewStates.Visible;
                ListViewExternalDevices.Adapter = IExternalDevicesAdapter;
                ListViewExternalDevices.InvalidateViews();
            }
            else
            {
                ListViewExternalDevices.Visibility = ViewStates.Gone;
                layoutRefresh.Visibility = ViewStates.Visible;
                ConnectionErrorBadge.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Turns a command reply into feedback. The result is matched with Contains, so order
        /// matters: UNKNOWN CMD, no response, NOT CONNECTED, the ERROR family, WRONG PIN, empty,
        /// then exact OK. Unless an early return hands over to the PIN screen or the wait thread,
        /// it hides the dialog, may reload settings when zone states are permitted, and ends the
        /// arm or disarm wait.
        /// </summary>
        protected void OnButtonAlarmControlClick(string sentCommand, string commandResult, bool updateStatus)
        {
            // Stays true except for an OK reply that triggers a reload; that reload's handler
            // hides the dialog instead.
            var showProgressDialog = true;
            // Set only by NOT READY, so that a reload also follows that error.
            var retryControlAlarmSettings = false;
            if (!string.IsNullOrEmpty(commandResult) && commandResult.Contains("UNKNOWN CMD"))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_error);
                alert.SetMessage(Language.error_device_does_not_support_feature);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                    return;
                });
                alert.Show();
            }
            else if (!string.IsNullOrEmpty(commandResult) &&
                     (commandResult.Contains("NO RESPONSE FROM DEVICE") || commandResult.Contains("BLL RESPONSE TIMEOUT")))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_error);
                alert.SetMessage(Language.error_no_response_from_device);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                    return;
                });
                alert.Show();
            }
            else if (!string.IsNullOrEmpty(commandResult) && commandResult.Contains("NOT CONNECTED"))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_error);
                alert.SetMessage(Language.error_device_is_not_connected);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                    return;
                });
                alert.Show();
            }
            else if (!string.IsNullOrEmpty(commandResult) && commandResult.Contains("ERROR"))
            {
                // PIN REQUIRED in keybus mode: the wait is ended here and the PIN screen opened,
                // whose result calls TurnDeviceOn with the entered PIN. The return skips the final
                // reset, which is already done.
                if (!string.IsNullOrEmpty(DeviceKeybusMode) && DeviceKeybusMode != "NONE" && commandResult.Contains("PIN REQUIRED"))
                {
                    RunOnUiThread(new Runnable(() =>
                    {
                        progressDialog.Hide();
                    }));
                    lock (newAlarmMessagesList)
                    {
                        IsWaitArmDisarmToCompleteStarted = false;
                        newAlarmMessagesList.Clear();
                    }
                    Intent intent = new Intent(this, typeof(DisarmAlarmActivity));
                    if (intent != null)
                    {
                        this.StartActivityForResult(intent, ON_ACTIVITY_ID);
                    }
                    return;
                }
                else if (commandResult.Contains("SMS NOT CONFIRMED"))
                {
                    // This branch must stay before the plain NOT CONFIRMED check, because its text
                    // contains that one too.
                    var exDevice = ExternalDeviceExtendedList.FirstOrDefault(ex => ex.ExternalDevice.ID == ExternalDeviceID);
                    // The wait thread starts only for the first unconfirmed reply, while the wait
                    // is active, and for a device with a known state; in keybus mode no thread
                    // starts and the code falls through to hide the dialog. Without those
                    // conditions the user is told the command was sent.
                    if (!IsWaitArmDisarmToCompleteThreadStarted && IsWaitArmDisarmToCompleteStarted
                        && exDevice != null
                        && exDevice.ExternalDevice.DeviceState != ExternalDevice.DeviceStateEnum.NONE)
                    {
                        if (string.IsNullOrEmpty(DeviceKeybusMode) || DeviceKeybusMode == "NONE")
                        {
                            // The return keeps the wait flag set and the dialog up for the thread.
                            System.Threading.Thread newThread = new System.Threading.Thread(WaitArmDisarmToComplete);
                            newThread.Start();
                            return;
                        }
                    }
                    else
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Language.text_error);
                        alert.SetMessage(Language.text_command_sent_successfully);
                        alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                        {
                            return;
                        });
                        alert.Show();
                    }
                }
                else if (commandResult.Contains("SMS API ERROR"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_command_not_sent_successfully);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.Contains("SMS SIM ERROR"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_config_command_not_sent);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.Contains("NOT CONFIRMED"))
                {
                    // The same hand-over to the wait thread for other unconfirmed replies, without
                    // the device check; otherwise it falls through silently to the reset.
                    if ((string.IsNullOrEmpty(DeviceKeybusMode) || DeviceKeybusMode == "NONE") && !IsWaitArmDisarmToCompleteThreadStarted && IsWaitArmDisarmToCompleteStarted)
                    {
                        System.Threading.Thread newThread = new System.Threading.Thread(WaitArmDisarmToComplete);
                        newThread.Start();
                        return;
                    }
                }
                else if (commandResult.Contains("NOT ALLOWED"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_no_permission_for_operation);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.Contains("NOT READY"))
                {
                    // This error also schedules a settings reload below when zone states are
                    // permitted.
                    retryControlAlarmSettings = true;
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_system_not_ready);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.Contains("EXECUTE ERROR"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_zones_opened_or_panel_config);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.Contains("INVALID PARTITION"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_invalid_partition);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.Contains("INVALID USER"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_invalid_user_while_pairing);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.Contains("WRONG CONFIG"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_device_is_not_configured);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.Contains("INVALID OUTPUT"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_invalid_output);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.Contains("INVALID PIN"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_wrong_pin);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.ToLower().Contains("no connection"))
                {
                    // This one text is matched without regard to case.
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_no_connection_to_device);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else if (commandResult.Contains("PIN LOCKED OUT"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_pin_locked_out);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
                else
                {
                    // Any other ERROR reply gets the unknown error text.
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_unknown);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }
            }
            else if (!string.IsNullOrEmpty(commandResult) && commandResult.Contains("WRONG PIN"))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_error);
                alert.SetMessage(Language.error_wrong_pin);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                    return;
                });
                alert.Show();
            }
            else if (string.IsNullOrEmpty(commandResult))
            {
                // A null or empty result, also produced by the reply handlers on failure, shows
                // the communication error.
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_error);
                alert.SetMessage(Language.error_communication_error);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                    return;
                });
                alert.Show();
            }
            else if (!string.IsNullOrEmpty(commandResult) && commandResult.Equals("OK"))
            {
                // For OK with updateStatus: with zone states permitted, the reload below redraws
                // and the dialog stays; otherwise the local guess is applied at once.
                if (updateStatus)
                {
                    if (EnableZonesStatePermisson == true)
                    {
                        showProgressDialog = false;
                    }
                    else
                    {
                        UpdateAlarmControlsStatesBySentCommand(sentCommand);
                    }
                }
            }

            if (showProgressDialog)
            {
                RunOnUiThread(new Runnable(() =>
                {
                    progressDialog.Hide();
                }));
            }

            // Reload after OK or NOT READY, attaching the completion handler alone when paused, as
            // elsewhere.
            if (updateStatus && EnableZonesStatePermisson == true)
            {
                if ((!string.IsNullOrEmpty(commandResult) && commandResult.Equals("OK")) || retryControlAlarmSettings)
                {
                    var mobileNordaRexServiceEndpointURL = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
                    if (!ListenersAdded)
                    {
                        AlarmControlDataListeners.AlarmControlSettingsHandlerEvent -= GetAlarmControlSettingsCompleted;
                        AlarmControlDataListeners.AlarmControlSettingsHandlerEvent += GetAlarmControlSettingsCompleted;
                    }

                    AlarmControlDataListeners.GetAlarmControlUserSettings(NordarexCache.UserSettings.ID, mobileNordaRexServiceEndpointURL);
                }
            }
            // Ends the wait and drops gathered messages on every path that reaches here.
            lock (newAlarmMessagesList)
            {
                IsWaitArmDisarmToCompleteStarted = false;
                newAlarmMessagesList.Clear();
            }
        }

        /// <summary>
        /// Background wait for an unconfirmed arm or disarm. It sleeps on the AutoResetEvent and
        /// polls the settings after each sleep, up to 4 polls, or sleeps once without polling in
        /// failover; a matching poll or cancel clears the wait and ends the loop. If the wait is
        /// still active afterwards, it reports from the newest gathered event message. Exceptions
        /// end the wait with a generic error.
        /// </summary>
        private void WaitArmDisarmToComplete()
        {
            try
            {
                var isDeviceInFailover = NordarexCache.IsDeviceInFailOverState(ClientControllerTabsActivity.SelectedIMEI);

                var counter = 0;
                // 15 seconds per sleep normally, 30 in failover.
                var timeSpan = new TimeSpan(0, 0, isDeviceInFailover ?
                    secondsToSleepInFailover : secondsToSleep);

                // Marks the thread as running, so OnButtonAlarmControlClick does not start a
                // second one.
                IsWaitArmDisarmToCompleteThreadStarted = true;
                while (IsWaitArmDisarmToCompleteStarted)
                {
                    // Returns early when Set; after a wake by an event message the wait is still
                    // active, so the loop goes straight on to the next poll.
                    waitArmDisarmToCompleteThreadSleep.WaitOne(timeSpan);
                    // Example without early wakes: sleeps 1 to 4 each end in a poll (counter 1 to
                    // 4), and sleep 5 sees counter 4 and leaves, about 75 seconds in all. In
                    // failover the first check breaks after 30 seconds.
                    if (!IsWaitArmDisarmToCompleteStarted || isDeviceInFailover || counter >= timesToRepeat)
                    {
                        break;
                    }
                    counter++;
                    var mobileNordaRexServiceEndpointURL =
                        ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);

                    // The poll handler is removed before it is added so it stays single;
                    // GetActualArmDisarmControlState ends the wait when the polled state matches.
                    AlarmControlDataListeners.AlarmControlSettingsHandlerEvent -= GetActualArmDisarmControlState;
                    AlarmControlDataListeners.AlarmControlSettingsHandlerEvent += GetActualArmDisarmControlState;

                    AlarmControlDataListeners.GetAlarmControlUserSettings(NordarexCache.UserSettings.ID, mobileNordaRexServiceEndpointURL);
                }

                // The dialog is hidden however the loop ended.
                RunOnUiThread(new Runnable(() =>
                {
                    progressDialog.Hide();
                }));

                // Still active means the polls ran out or the device is in failover; a matching
                // poll or cancel has already cleared the flag and skips the report.
                if (IsWaitArmDisarmToCompleteStarted)
                {
                    lock (newAlarmMessagesList)
                    {
                        IsWaitArmDisarmToCompleteStarted = false;
                    }
                    // The newest gathered arm or disarm message decides the report.
                    var newAlarmPushEvent = newAlarmMessagesList.OrderByDescending(x => x.SetTime).FirstOrDefault();
                    var foundExternalDevice = ExternalDeviceExtendedList.FirstOrDefault(ex => ex.ExternalDevice.ID == ExternalDeviceID);

                    if (newAlarmPushEvent == null)
                    {
                        // && binds tighter than ||: the alert shows unless the device is in
                        // failover and its row is missing or in state NONE.
                        if (!isDeviceInFailover || foundExternalDevice != null &&
                            foundExternalDevice.ExternalDevice.DeviceState !=
                            ExternalDevice.DeviceStateEnum.NONE)
                        {
                            RunOnUiThread(new Runnable(() =>
                            {
                                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                alert.SetTitle(Language.text_error);
                                if (desiredDeviceState == ExternalDevice.DeviceStateEnum.ON)
                                {
                                    alert.SetMessage(Language.error_could_not_arm);
                                }
                                else
                                {
                                    alert.SetMessage(Language.error_could_not_disarm);
                                }
                                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                {
                                    return;
                                });
                                alert.Show();
                            }));
                        }
                    }
                    else
                    {
                        // The seventh character of the message code gives the state: 1 maps to
                        // OFF, 3 to ON, anything else to NONE; a non-digit there makes
                        // Convert.ToInt32 throw into the catch below.
                        var armDisarmStatus = newAlarmPushEvent.Code.Substring(6, 1);
                        ExternalDevice.DeviceStateEnum deviceStatus = ExternalDevice.DeviceStateEnum.NONE;
                        if (Convert.ToInt32(armDisarmStatus) == 1)
                        {
                            deviceStatus = ExternalDevice.DeviceStateEnum.OFF;
                        }
                        else if (Convert.ToInt32(armDisarmStatus) == 3)
                        {
                            deviceStatus = ExternalDevice.DeviceStateEnum.ON;
                        }
                        // A message matching the target shows the with-warning text and reloads
                        // the list; in failover nothing is shown.
                        if (desiredDeviceState == deviceStatus)
                        {
                            if (!isDeviceInFailover)
                            {
                                RunOnUiThread(new Runnable(() =>
                                {
                                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                    alert.SetTitle(Language.text_error);
                                    if (desiredDeviceState == ExternalDevice.DeviceStateEnum.ON)
                                    {
                                        alert.SetMessage(Language.text_arm_with_warning);
                                    }
                                    else
                                    {
                                        alert.SetMessage(Language.text_disarm_with_warning);
                                    }
                                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                    {
                                        return;
                                    });
                                    alert.Show();
                                }));

                                RunOnUiThread(new Runnable(() =>
                                {
                                    MenuItemRefreshClicked();
                                }));
                            }
                        }
                        else
                        {
                            // A different state gets the unexpected-response error, under the same
                            // failover rule as above.
                            if (!isDeviceInFailover || foundExternalDevice != null &&
                                foundExternalDevice.ExternalDevice.DeviceState !=
                                ExternalDevice.DeviceStateEnum.NONE)
                            {
                                RunOnUiThread(new Runnable(() =>
                                {
                                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                    alert.SetTitle(Language.text_error);
                                    if (desiredDeviceState == ExternalDevice.DeviceStateEnum.ON)
                                    {
                                        alert.SetMessage(
                                            Language.error_unexpected_response_could_not_arm);
                                    }
                                    else
                                    {
                                        alert.SetMessage(
                                            Language.error_unexpected_response_could_not_disarm);
                                    }
                                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                    {
                                        return;
                                    });
                                    alert.Show();
                                }));
                            }
                        }
                    }
                }

                // Normal exit: drops the poll handler, marks the thread stopped and clears the
                // gathered messages.
                AlarmControlDataListeners.AlarmControlSettingsHandlerEvent -= GetActualArmDisarmControlState;
                lock (newAlarmMessagesList)
                {
                    IsWaitArmDisarmToCompleteThreadStarted = false;
                    newAlarmMessagesList.Clear();
                }
            }
            catch (Exception e)
            {
                // Any exception ends both the thread and the wait before the error is logged and
                // shown.
                AlarmControlDataListeners.AlarmControlSettingsHandlerEvent -= GetActualArmDisarmControlState;
                IsWaitArmDisarmToCompleteThreadStarted = false;
                lock (newAlarmMessagesList)
                {
                    IsWaitArmDisarmToCompleteStarted = false;
                    newAlarmMessagesList.Clear();
                }

                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e, "Exception message came from the 'catch' case in 'WaitArmDisarmToComplete' method in ClientAlarmControlActivity");

                RunOnUiThread(new Runnable(() =>
                {
                    progressDialog.Hide();
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_error);
                    alert.SetMessage(Language.error_sending_or_processing_command);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        return;
                    });
                    alert.Show();
                }));
            }
        }

        /// <summary>
        /// Poll reply during the wait: when the tapped device now reports the target state, the
        /// list is rebuilt and redrawn on the UI thread, the wait is ended and the thread woken so
        /// it exits without an alert. Replies that do not match, or that arrive after the wait,
        /// change nothing.
        /// </summary>
        private void GetActualArmDisarmControlState(AlarmControlSettings alarmControlSettings, int responseState)
        {
            if (!IsWaitArmDisarmToCompleteStarted)
            {
                return;
            }

            // Null settings or a null device list give null and are ignored.
            var exDevice = alarmControlSettings?.ExternalDevices?.FirstOrDefault(ex => ex.ID == ExternalDeviceID);
            if (exDevice != null && desiredDeviceState == exDevice.DeviceState)
            {
                RunOnUiThread(new Runnable(() =>
                {
                    lock (AlarmControlDataListeners.AlarmMessagesList)
                    {
                        UpdateExternalDeviceList(alarmControlSettings, responseState);
                        OnAlarmControlSettingsChanged(false);
                    }
                }));

                IsWaitArmDisarmToCompleteStarted = false;
                waitArmDisarmToCompleteThreadSleep.Set();
            }
        }

        /// <summary>
        /// Decides by format whether an event message code is an arm or disarm event: codes
        /// starting with "#" are parsed by the pattern and their two-letter code group compared
        /// with fifteen AlarmMessageCode names; codes starting with "$" of length 8, 9 or 10
        /// compare their last two characters with "04"; codes of length 16, 17, 18 or 91 read three
        /// digits and accept 400 to 410. Everything else gives false.
        /// </summary>
        private bool IsArmOrDisarmState(string messageCode)
        {
            // A default that passes none of the tests, so unhandled lengths give false.
            var messageType = "000";

            if (messageCode.StartsWith("#"))
            {
                var regExp = new System.Text.RegularExpressions.Regex(@"^#(?<siteno>[A-Z,0-9]{4,6})[|]N(/?ti(?<time>\d{1,2}:\d{1,2}))?(/?ri(?<group>\d{1,2}))?(/?id(?<user>\d{1,3}))?(/?pi(?<module>\d{1,3}))?(/?(?<code>[A-Z]{2})(?<codenumber>\d{1,4})?)([|]A(?<description>.+))?$");
                var match = regExp.Match(messageCode);
                if (match != null && match.Success && match.Groups["code"].Success)
                {
                    messageType = match.Groups["code"].Value;
                    if (messageType == AlarmMessageCode.CA.ToString() || messageType == AlarmMessageCode.CF.ToString() || messageType == AlarmMessageCode.CG.ToString() || messageType == AlarmMessageCode.CL.ToString()
                        || messageType == AlarmMessageCode.CP.ToString() || messageType == AlarmMessageCode.CS.ToString() || messageType == AlarmMessageCode.CZ.ToString() || messageType == AlarmMessageCode.OA.ToString()
                        || messageType == AlarmMessageCode.OG.ToString() || messageType == AlarmMessageCode.OP.ToString() || messageType == AlarmMessageCode.OJ.ToString() || messageType == AlarmMessageCode.OK.ToString()
                        || messageType == AlarmMessageCode.OR.ToString() || messageType == AlarmMessageCode.OS.ToString() || messageType == AlarmMessageCode.OZ.ToString())
                    {
                        return true;
                    }
                }
            }
            else if (messageCode.StartsWith("$"))
            {
                if (messageCode.Length == 8)
                {
                    messageType = messageCode.Substring(6, 2);
                }
                else if (messageCode.Length == 9)
                {
                    messageType = messageCode.Substring(7, 2);
                }
                else if (messageCode.Length == 10)
                {
                    messageType = messageCode.Substring(8, 2);
                }
                if (messageType == "04")
                {
                    return true;
                }
            }
            else if (messageCode.Length == 16 || messageCode.Length == 17 || messageCode.Length == 18 || messageCode.Length == 91)
            {
                // The three digits start at index 7 for lengths 16 and 91, 8 for 17 and 9 for 18.
                // Example: a 17-character code with "402" at indexes 8 to 10 gives 402, inside the
                // range.
                if (messageCode.Length == 16 || messageCode.Length == 91)
                {
                    messageType = messageCode.Substring(7, 3);
                }
                else if (messageCode.Length == 17)
                {
                    messageType = messageCode.Substring(8, 3);
                }
                else if (messageCode.Length == 18)
                {
                    messageType = messageCode.Substring(9, 3);
                }
                int value = 0;
                // A non-numeric field leaves value at 0, outside the range.
                int.TryParse(messageType, out value);
                //001 - 399  Zone is open,
                //400 ... 410 arm or disarm
                if ((value > 399) && (value < 411))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Shows the device list or an error in its place. The list is shown when ResponseState has
        /// the OK flag or the device is in failover; otherwise, with showErrors, the first matching
        /// flag in the order authentication, connection, communication, device data picks the text,
        /// with an application error as fallback. A null list with showErrors shows the
        /// missing-information text.
        /// </summary>
        protected void OnAlarmControlSettingsChanged(bool showErrors)
        {
            if (ExternalDeviceExtendedList != null)
            {
                if ((ResponseState & (int)ResponseStateEnum.OK) == (int)ResponseStateEnum.OK || NordarexCache.IsDeviceInFailOverState(ClientControllerTabsActivity.SelectedIMEI))
                {
                    UpdateExternalDeviceAdapter();
                }
                else if (showErrors)
                {
                    var error = string.Empty;
                    if ((ResponseState & (int)ResponseStateEnum.AuthenticationError) == (int)ResponseStateEnum.AuthenticationError)
                    {
                        error = Language.error_wrong_username_or_password;
                    }
                    else if ((ResponseState & (int)ResponseStateEnum.ConnectionError) == (int)ResponseStateEnum.ConnectionError)
                    {
                        error = Language.error_device_is_not_connected;
                    }
                    else if ((ResponseState & (int)ResponseStateEnum.CommunicationError) == (int)ResponseStateEnum.CommunicationError)
                    {
                        error = Language.error_communication_error;
                    }
                    else if ((ResponseState & (int)ResponseStateEnum.DeviceDataError) == (int)ResponseStateEnum.DeviceDataError)
                    {
                        error = Language.error_configuration_error;
                    }
                    else
                    {
                        error = Language.error_application_error;
                    }

                    if (!string.IsNullOrEmpty(error))
                    {
                        // The error replaces the list in the refresh panel, and the connection
                        // badge is hidden so only one message shows.
                        ListViewExternalDevices.Visibility = ViewStates.Gone;
                        layoutRefresh.Visibility = ViewStates.Visible;
                        ConnectionErrorBadge.Visibility = ViewStates.Gone;
                        devicesErrorTitle.Text = error;
                    }
                }
            }
            else if (showErrors)
            {
                ListViewExternalDevices.Visibility = ViewStates.Gone;   
                layoutRefresh.Visibility = ViewStates.Visible;                
                ConnectionErrorBadge.Visibility = ViewStates.Gone;
                devicesErrorTitle.Text = Language.text_missing_information;
            }
        }

        /// <summary>
        /// Opens the zones screen for one partition, passing its number and display text as extras
        /// under these keys.
        /// </summary>
        public void NavigateToZones(string partitionNumber, string partitionNameAndStatus)
        {
            Intent intent = new Intent(this, typeof(StatusAndBypassingZonesActivity));
            intent.PutExtra("PartitionNumber", partitionNumber);
            intent.PutExtra("PartitionNameAndStatus", partitionNameAndStatus);
            this.StartActivity(intent);
        }

        /// <summary>
        /// The default back action runs only when SetFlyOutMenuClosedStatic returns false.
        /// </summary>
        public override void OnBackPressed()
        {
            if(!ClientControllerTabsActivity.SetFlyOutMenuClosedStatic())
                base.OnBackPressed();
        }

        /// <summary>
        /// An error hides both event bars so the badge takes their place.
        /// </summary>
        private void ShowConnectionBadge()
        {
            ConnectionErrorBadge.Visibility = ViewStates.Visible;

            LinearLayoutAlarmControlEvents.Visibility = ViewStates.Gone;
            LinearLayoutAlarmControlEventsSmallScreen.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Clears the badge and brings back the event bar of the active screen variant, chosen the
        /// same way as in UpdateExternalDeviceList.
        /// </summary>
        private void HideConnectionBadge()
        {
            ConnectionErrorBadge.Visibility = ViewStates.Gone;

            if (IsSmallScreen == true && SotEventType != null)
            {
                LinearLayoutAlarmControlEvents.Visibility = ViewStates.Gone;
                LinearLayoutAlarmControlEventsSmallScreen.Visibility = ViewStates.Visible;
            }
            else
            {
                LinearLayoutAlarmControlEvents.Visibility = ViewStates.Visible;
                LinearLayoutAlarmControlEventsSmallScreen.Visibility = ViewStates.Gone;
            }
        }
    }
}
