/*
 * Shows the event message list for the selected device, grouped by day with date header rows,
 * together with credit and voucher notice lists and a connection-error badge. The event data lives
 * in the shared ServerEventsDataListeners singleton. OnResume subscribes to its three response
 * events and OnPause removes them, and each handler moves to the UI thread, rebuilds the rows with
 * GetAdapterList and restores the scroll position kept in static fields. Vertical drags on the
 * list and the date picker result ask the listener for pages of older or newer events around a
 * reference time. On resume the voucher expiry of the selected device is also checked through the
 * administration service, and the reply fills the voucher notice list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using HomeAutomation.DB;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using PELNOTOR.Mobile.Translations;
using Android.Content.Res;

using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Library;
using VideoVerification.DB;
using NordaRex.Communication.Metadata;
using PELNOTOR.Common.BLL.Helpers;
using System.ServiceModel;
using NordaRex.Common.Administration.BLL;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Event Messages", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, NoHistory = true)]
    public class ClientAlarmsListViewActivity : Activity,
                                                Android.Widget.AbsListView.IOnScrollListener,
                                                Android.Views.View.IOnTouchListener
    {
        /// <summary>
        /// Request code passed to StartActivityForResult for the date picker; OnActivityResult acts
        /// only on results that carry this code.
        /// </summary>
        private const int DATE_TIME_ACTIVITY_ID = 1;
        Android.Widget.ListView ListViewAlarmMessages;
        TextView TextViewEventsNewAlarms;
        TextView TextViewEventsNewWarnings;
        TextView TextViewEventsNewReports;
        TextView TextViewBadge;
        TextView TextViewNewEvents;
        TextView TextViewTapToRefresh;        

        /// <summary>
        /// These are static so the scroll position lasts across new instances of this NoHistory
        /// activity. The index is the first visible row and the top value is that row's pixel
        /// offset. OnScrollStateChanged stores them when scrolling stops, and each adapter rebuild
        /// restores them through SetSelectionFromTop.
        /// </summary>
        public static int IndexListViewAlarmMessages = 0;
        public static int TopListViewAlarmMessages = 0;
        /// <summary>
        /// Number of rows visible on screen, written by OnScroll. ProcessServerEventsByCount uses
        /// it to limit how far the saved index moves after a page of events is added.
        /// </summary>
        public static int ScreenListViewAlarmMessages = 0;
        /// <summary>
        /// When true on resume, the flag is reset and the screen jumps to the newest events, as if
        /// the New banner had been tapped.
        /// </summary>
        public static bool ComeFromAlarmControlActivity = false;
        RelativeLayout LinearLayoutAlarmControlEvents;
        LinearLayout ConnectionErrorBadge;
        TextView devicesErrorTitle;
        public TextView segment_date_client;
        public TextView segment_count_client;
        /// <summary>
        /// Number of date header rows added by the most recent GetAdapterList call. It is reset at
        /// the start of every rebuild, and the today placeholder row is not counted.
        /// </summary>
        private static int HeaderCount = 0;

        /// <summary>
        /// Rows built by the most recent GetAdapterList call. Click and scroll handlers index into
        /// this list by list position to read a row's type and date text, so it must match the
        /// adapter currently shown.
        /// </summary>
        private List<EventsAdapterItems> adapterListResult;
        private CustomProgressDialog progressDialog = new CustomProgressDialog();
        /// <summary>
        /// True while the shown range ends today. GetAdapterList then adds a "no events today"
        /// placeholder when the newest cached event falls on an earlier day. A date picked in the
        /// picker sets it, and any return to the live range sets it to true.
        /// </summary>
        bool TodayRequest = true;

        /// <summary>
        /// Administration service client built in OnCreate. CheckVoucherExpirationDate sends its
        /// status requests through it.
        /// </summary>
        CommonAdministrationServiceClient client;

        private LocalNotificationsManager notificationManager;
        private ListView listViewCreditNotifications;
        private ListView listViewVoucherNotifications;

        /// <summary>
        /// Last first-visible row reported by OnScroll, read when the scroll state changes to
        /// choose the header date.
        /// </summary>
        private int currentPos;
        /// <summary>
        /// firstTouch is the Y of the last finger-down on the list. startListening allows at most
        /// one page load per gesture: it is set on down and cleared once a load fires or a second
        /// finger touches.
        /// </summary>
        private float firstTouch;
        private bool startListening;
        
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // The title is set here, when the window is attached, using the translated text.
            Title = Language.text_event_messages;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            #region C# logging
            // First handle any unhandled exceptions from the .NET framework
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                // Both handlers only write the exception to the console and the Android error log.
                // They do not change what the runtime does with the exception afterwards.
                System.Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
                for (int i = 0; i < 10000; i++) ;
                System.Console.WriteLine("Mono: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "ClientAlarmsListViewActivity: " + e.ExceptionObject.ToString());
            };


            // Xamarin's Android runtime wraps .NET exceptions into Java ones, so we have to handle the event from the JNI Environment
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                System.Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
                for (int i = 0; i < 10000; i++) ;
                System.Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "ClientAlarmsListViewActivity: " + e.Exception.ToString());
            };
            #endregion

            // Every view below is looked up after the layout is set. Most lookups are null-checked
            // before handlers or texts are attached, so a layout without that view still loads.
            SetContentView(Resource.Layout.ClientAlarmsListLayout);
            
            ListViewAlarmMessages = FindViewById<Android.Widget.ListView>(Resource.Id.listViewAlarmMessages);
            if (ListViewAlarmMessages != null)
            {
                // This activity is both the scroll listener and the touch listener for the event
                // list (see OnScroll, OnScrollStateChanged and OnTouch).
                ListViewAlarmMessages.SetOnScrollListener(this);
                ListViewAlarmMessages.SetOnTouchListener(this);
                ListViewAlarmMessages.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(AlarmMessagesItemClick);
            }
            
            // Labels for the counts of unseen alarms, warnings and reports, filled by
            // UpdateNewEventMessagesControlState.
            TextViewEventsNewAlarms = FindViewById<TextView>(Resource.Id.TextViewEventsNewAlarms);
            TextViewEventsNewWarnings = FindViewById<TextView>(Resource.Id.TextViewEventsNewWarnings);
            TextViewEventsNewReports = FindViewById<TextView>(Resource.Id.TextViewEventsNewReports);
            
            LinearLayoutAlarmControlEvents = FindViewById<RelativeLayout>(Resource.Id.LinearLayoutAlarmControlEvents);
            ConnectionErrorBadge = FindViewById<LinearLayout>(Resource.Id.ConnectionErrorBadge);
            
            LinearLayout newEvents = FindViewById<LinearLayout>(Resource.Id.NewEvents);
            if (newEvents != null)
            {
                // Tapping the New banner jumps to the newest events.
                newEvents.Click += NewEventMessagesClick;
            }
            
            ImageView scroll = FindViewById<ImageView>(Resource.Id.scroll);
            if (scroll != null)
            {
                scroll.Click += EventsScrollTopClick;
            }

            ImageView date = FindViewById<ImageView>(Resource.Id.date);
            if (date != null)
            {
                date.Click += GetEventMessagesByDateClick;
            }
            
            TextViewNewEvents = FindViewById<TextView>(Resource.Id.TextViewNewEvents);
            if(TextViewNewEvents != null)
            {
                TextViewNewEvents.Text = Language.text_new;
            }
            
            TextViewBadge = FindViewById<TextView>(Resource.Id.TextViewBadge);
            if (TextViewBadge != null)
            {
                TextViewBadge.Text = Language.error_connection_wtih_server_lost;
            }
            
            TextViewTapToRefresh = FindViewById<TextView>(Resource.Id.TapToRefreshTextView);
            if(TextViewTapToRefresh != null)
            {
                TextViewTapToRefresh.Text = Language.text_tap_to_refresh;
            }
            
            devicesErrorTitle = FindViewById<TextView>(Resource.Id.TextViewNoData);
            if(devicesErrorTitle != null)
            {
                devicesErrorTitle.Text = Language.text_no_data;
            }
            
            segment_date_client = FindViewById<TextView>(Resource.Id.segment_date_client);
            segment_count_client = FindViewById<TextView>(Resource.Id.segment_count_client);
            // Gives the date header an initial value from cached data before any response arrives.
            SetDefaultHeaderDate();
            
            // The handler does nothing. Attaching it makes the menu layout clickable, so taps on
            // it are consumed there.
            FindViewById(Resource.Id.menu_layout).Click += (object sender, EventArgs e) => { { } };
            
            listViewCreditNotifications = FindViewById<ListView>(Resource.Id.listViewCreditNotifications);

            listViewVoucherNotifications = FindViewById<ListView>(Resource.Id.listViewVoucherNotifications);

            // The manager raises OnTriggerNotification to fill or clear the credit notice list.
            // OnResume starts the check with CheckCredits.
            notificationManager = new LocalNotificationsManager(this.ApplicationContext);
            notificationManager.OnTriggerNotification += notificationManager_OnTriggerNotification;
            
            // The endpoint comes from the stored service URL and uses a basic HTTP binding. All
            // voucher status calls from this screen go through this one client.
            var url = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
            var binding = CommonAdministrationClient.CreateBasicHttpBinding();
            client = new CommonAdministrationServiceClient(binding, new EndpointAddress(url));
        }
        
        /// <summary>
        /// Reads the cached data for the selected device and acts only when the device is prepaid
        /// and has an expiry date. If the date has passed, or falls within the device's notify
        /// window (30 days when unset), it asks the server for the latest status, and
        /// Client_GetDeviceStatusesCompleted picks the notice text. Otherwise any voucher notice is
        /// cleared. Example: expiry in 10 days with no notify value gives 10 &lt; 30, so a request
        /// is sent. All exceptions are swallowed.
        /// </summary>
        private void CheckVoucherExpirationDate()
        {
            try
            {
                NordarexCache nordaRexCache = new NordarexCache(false);
                // A null or empty selection falls back to a placeholder IMEI that no cached device
                // has, so both lookups return null and nothing further happens.
                String currentSelectedImei = ClientControllerTabsActivity.SelectedIMEI != null && ClientControllerTabsActivity.SelectedIMEI != "" ? ClientControllerTabsActivity.SelectedIMEI : "Unknown IMEI";
                List<GeneralDeviceData> devicesData = nordaRexCache.GetGeneralDevicesData();
                DateTime? prepaymentExpirationDate = devicesData?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentExpirationDate;
                bool? hasPrepayment = devicesData?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.Prepayment;

                if ((hasPrepayment ?? false) == true && prepaymentExpirationDate.HasValue)
                {
                    #region check if expired to show suspended or just soon to expire
                    // TimeSpan.Days truncates toward zero, so a date up to a day in the past gives
                    // Days 0. The second clause catches those cases through a negative Hours
                    // value. Example: expiry 3 hours ago gives Days 0 and Hours -3, so it counts
                    // as expired. Expiry 20 minutes ago gives Days 0 and Hours 0, which falls to
                    // the next branch.
                    if ((prepaymentExpirationDate.Value - DateTime.Now).Days < 0 || ((prepaymentExpirationDate.Value - DateTime.Now).Days == 0 && (prepaymentExpirationDate.Value - DateTime.Now).Hours < 0))
                    {
                        #region expired, get latest device status
                        // The handler is removed before it is added, so repeated resumes leave one
                        // subscription and each reply is handled once.
                        client.GetDeviceStatusesCompleted -= Client_GetDeviceStatusesCompleted;
                        client.GetDeviceStatusesCompleted += Client_GetDeviceStatusesCompleted;
                        
                        // The request mask asks only for the latest device status.
                        DeviceStatusesRequest req = new DeviceStatusesRequest() { IMEI = currentSelectedImei, RequestMask = (int)DeviceRequestMaskEnum.LatestDeviceStatus, DeviceRequestMaskEnum = DeviceRequestMaskEnum.LatestDeviceStatus };
                        client.GetDeviceStatusesAsync(
                            loginUserName: ClientPreferences.GetUserName(this.ApplicationContext),
                            loginPassword: ClientPreferences.GetPassword(this.ApplicationContext),
                            haAuthentication: true,
                            deviceStatusesRequest: req);
                        #endregion
                    }
                    #endregion
                    #region not expired yet, check if its about to expire in X days
                    else if ((prepaymentExpirationDate.Value - DateTime.Now).Days < (devicesData?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentNotifyDays ?? 30))
                    {
                        client.GetDeviceStatusesCompleted -= Client_GetDeviceStatusesCompleted;
                        client.GetDeviceStatusesCompleted += Client_GetDeviceStatusesCompleted;
                        
                        DeviceStatusesRequest req = new DeviceStatusesRequest() { IMEI = currentSelectedImei, RequestMask = (int)DeviceRequestMaskEnum.LatestDeviceStatus, DeviceRequestMaskEnum = DeviceRequestMaskEnum.LatestDeviceStatus };
                        client.GetDeviceStatusesAsync(
                            loginUserName: ClientPreferences.GetUserName(this.ApplicationContext),
                            loginPassword: ClientPreferences.GetPassword(this.ApplicationContext),
                            haAuthentication: true,
                            deviceStatusesRequest: req);
                    }
                    #endregion
                    #region it hasnt expired and its not about to expire soon, clear list if it isnt cleared already
                    else
                    {
                        ((CustomNotificationsAdapter)listViewVoucherNotifications.Adapter)?.ClearItems();
                    }
                    #endregion
                }
            }
            catch (Exception)
            { }
        }
        
        #region Client Service GetDeviceStatuses Completed, to check if device has expired
        /// <summary>
        /// Handles the status reply. It first stores the server's expiry date in the cache when it
        /// differs from the cached one, then applies the same expired and about-to-expire rules to
        /// that server date to choose the voucher notice. Every exception is swallowed and leaves
        /// the notice list as it was.
        /// </summary>
        private void Client_GetDeviceStatusesCompleted(object sender, GetDeviceStatusesCompletedEventArgs e)
        {
            try
            {
                // A failed call is ignored, and the voucher list keeps whatever it showed before.
                if (e.Error != null)
                {
                    return;
                }
                
                // This value is read with .Value further down, so a reply without an expiry time
                // throws there and ends in the empty catch.
                DateTime? prepaymentExpirationDate = e.Result.ExpirationTime;

                #region Response OK
                if (e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    #region if prepayment date has changed, update it
                    NordarexCache nordaRexCache = new NordarexCache(false);
                    String currentSelectedImei = ClientControllerTabsActivity.SelectedIMEI != null && ClientControllerTabsActivity.SelectedIMEI != "" ? ClientControllerTabsActivity.SelectedIMEI : "Unknown IMEI";
                    List<GeneralDeviceData> devicesData = nordaRexCache.GetGeneralDevicesData();
                    DateTime? prepaymentExpirationDateElement = devicesData?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentExpirationDate;
                    
                    // The cache is written back only when the server's expiry time differs from
                    // the cached one.
                    if (prepaymentExpirationDateElement != prepaymentExpirationDate)
                    {
                        #region set new values
                        (devicesData != null ? devicesData.FirstOrDefault(x => x.IMEI == currentSelectedImei) : null).PrepaymentExpirationDate = prepaymentExpirationDate;
                        #endregion

                        #region save new values
                        nordaRexCache.SetGeneralDevicesData(devicesData);
                        #endregion
                    }
                    #endregion
                    
                    #region check if expired to show suspended or just soon to expire
                    // Same expiry test as in CheckVoucherExpirationDate, now applied to the date
                    // returned by the server.
                    if ((prepaymentExpirationDate.Value - DateTime.Now).Days < 0 || ((prepaymentExpirationDate.Value - DateTime.Now).Days == 0 && (prepaymentExpirationDate.Value - DateTime.Now).Hours < 0))
                    {
                        #region expired, show suspension notice
                        // The cache is read again. The device's Connected flag picks the text: a
                        // still-connected device "will be" suspended, and any other device "has
                        // been" suspended. Either way the single notice is marked critical.
                        GeneralDeviceData data = nordaRexCache.GetGeneralDevicesData().FirstOrDefault(x => x.IMEI == currentSelectedImei);

                        List<CustomNotification> items = new List<CustomNotification>();
                        if (data != null && data.Connected == true)
                        {
                            items.Add(new CustomNotification() { Text = Language.text_voucher_expired_device_will_be_suspended, Type = CustomNotificationType.Vouchers, IsCritical = true });
                        }
                        else
                        {
                            items.Add(new CustomNotification() { Text = Language.text_voucher_expired_device_has_been_suspended, Type = CustomNotificationType.Vouchers, IsCritical = true });
                        }


                        RunOnUiThread(() => {
                            // A new adapter replaces any previous voucher notices, so only one
                            // voucher notice is shown at a time.
                            listViewVoucherNotifications.Adapter = new CustomNotificationsAdapter(this, items);
                            listViewVoucherNotifications.Invalidate();
                        });
                        #endregion

                        return;
                    }
                    #endregion
                    #region not expired yet, check if its about to expire in X days
                    else if ((prepaymentExpirationDate.Value - DateTime.Now).Days < (devicesData?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentNotifyDays ?? 30))
                    {
                        // Whole days left, truncated. Zero means less than 24 hours remain, so the
                        // hours are shown instead. Example: 5 h 30 min left gives Days 0 and Hours
                        // 5, so the text reads 5 hours.
                        int daysRemaining = (prepaymentExpirationDate.Value - DateTime.Now).Days;
                        
                        if (daysRemaining == 0)
                        {
                            #region show label with X hours remaining to pay
                            List<CustomNotification> items = new List<CustomNotification>();
                            items.Add(new CustomNotification() { Text = String.Format(Language.text_voucher_is_about_to_expire_in_x_hours, (prepaymentExpirationDate.Value - DateTime.Now).Hours), Type = CustomNotificationType.Vouchers, IsCritical = false });
                            listViewVoucherNotifications.Adapter = new CustomNotificationsAdapter(this, items);
                            listViewVoucherNotifications.Invalidate();
                            #endregion
                        }
                        else
                        {
                            #region show notification item thats about to expire
                            List<CustomNotification> items = new List<CustomNotification>();
                            items.Add(new CustomNotification() { Text = String.Format(Language.text_voucher_is_about_to_expire_in_x_days, daysRemaining), Type = CustomNotificationType.Vouchers, IsCritical = false });

                            RunOnUiThread(() => {
                                listViewVoucherNotifications.Adapter = new CustomNotificationsAdapter(this, items);
                                listViewVoucherNotifications.Invalidate();
                            });
                            #endregion
                        }

                        return;
                    }
                    #endregion
                    #region it hasnt expired and its not about to expire soon, clear list if it isnt cleared already
                    else
                    {
                        // Clearing runs only when an adapter has already been set. A list that was
                        // never filled is left alone.
                        if (listViewVoucherNotifications.Adapter != null)
                        {
                            RunOnUiThread(() => {
                                ((CustomNotificationsAdapter)listViewVoucherNotifications.Adapter).ClearItems();
                            });
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception)
            {
            }
        }
        #endregion
        
        /// <summary>
        /// Sets the date header to the local date of the first cached event, or to today when the
        /// list, the item or its message is missing. Event times are converted from the device's
        /// time zone to UTC and then to phone-local time. The "d" format is the short date pattern
        /// of the current culture.
        /// </summary>
        private void SetDefaultHeaderDate()
        {
            if (ServerEventsDataListeners.Instance.AlarmMessageItemList != null)
            {
                AlarmItem alarmItem = ServerEventsDataListeners.Instance.AlarmMessageItemList.FirstOrDefault();
                if (alarmItem != null)
                {
                    if (alarmItem.AlarmMessage != null)
                    {
                        DateTime eventTimeUTC = Converter.ConvertTimeToUTC(alarmItem.AlarmMessage.SetTime, ClientControllerTabsActivity.ConvertedTimeZoneID);
                        DateTime eventTime = eventTimeUTC.ToLocalTime();

                        segment_date_client.Text = eventTime.Date.ToString("d");
                    }
                    else
                        segment_date_client.Text = DateTime.Now.Date.ToString("d");
                }
                else segment_date_client.Text = DateTime.Now.Date.ToString("d");
            }
            else segment_date_client.Text = DateTime.Now.Date.ToString("d");
        }

        /// <summary>
        /// Runs on the UI thread. A ShowNotification action builds one notice for each matching
        /// type, low credits and subscription, and replaces the credit list with them; if neither
        /// type is present the list becomes empty. Any other action clears an existing adapter's
        /// items.
        /// </summary>
        private void notificationManager_OnTriggerNotification(NotificationEventArgs e)
        {
            RunOnUiThread(() => {
                if (e.Action == LocalNotificationAction.ShowNotification)
                {
                    List<CustomNotification> items = new List<CustomNotification>();
                    if (e.NotificationTypes.Contains(LocalNotificationType.LowCredits))
                    {
                        items.Add(new CustomNotification() { Text = Language.text_your_credits_are_getting_low, Type = CustomNotificationType.Credits, IsCritical = false });
                    }
                    if (e.NotificationTypes.Contains(LocalNotificationType.Subscription))
                    {
                        items.Add(new CustomNotification() { Text = Language.text_subscription_credits_low, Type = CustomNotificationType.Credits, IsCritical = false });
                    }

                    listViewCreditNotifications.Adapter = new CustomNotificationsAdapter(this, items);
                    listViewCreditNotifications.Invalidate();
                }
                else if(listViewCreditNotifications.Adapter != null) //5.1 NPE
                {
                    ((CustomNotificationsAdapter)listViewCreditNotifications.Adapter).ClearItems();
                }
            });
        }
        
        public void OpenVoucherFillActivity()
        {
            var Intent = new Intent(this, typeof(VoucherFillActivity));
            this.StartActivity(Intent);
        }

        public void OpenCreditsActivity()
        {
            var Intent = new Intent(this, typeof(CreditsActivity));
            this.StartActivity(Intent);
        }

        /// <summary>
        /// The connection badge and the event panel are shown one at a time: the badge replaces the
        /// events while the server is unreachable.
        /// </summary>
        private void ShowConnectionBadge()
        {
            ConnectionErrorBadge.Visibility = ViewStates.Visible;
            LinearLayoutAlarmControlEvents.Visibility = ViewStates.Gone;
        }

        private void HideConnectionBadge()
        {
            ConnectionErrorBadge.Visibility = ViewStates.Gone;
            LinearLayoutAlarmControlEvents.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Clears the shared event data and resets the saved scroll position, so the next time the
        /// list is shown it starts at the top.
        /// </summary>
        public static void ClearAlarmMessagesProcess()
        {
            ServerEventsDataListeners.Instance.ClearEventMessagesData();
            IndexListViewAlarmMessages = 0;
            TopListViewAlarmMessages = 0;
            ScreenListViewAlarmMessages = 0;
        }

        public static void ClearServerEventsDataListeners()
        {
            ServerEventsDataListeners.Instance.ClearServerEventsDataListeners();
        }

        /// <summary>
        /// The order matters. Credits and voucher checks run first, then the three listener events
        /// are subscribed, then the list is rebuilt from cached data and the new-event counters are
        /// refreshed. Next the IMEI from the starting intent is stored. Finally, either a progress
        /// dialog is shown while no data has arrived, or the screen jumps to new events when coming
        /// from the alarm control screen. The background logo load starts last.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            notificationManager.CheckCredits(this);
            CheckVoucherExpirationDate();

            // Each subscription is removed in OnPause, so a paused screen receives no list
            // updates.
            ServerEventsDataListeners.Instance.AlarmMessagesResponseHandlerEvent += ProcessAlarmMessagesResponseList;
            ServerEventsDataListeners.Instance.DBCameraSnapshotResponseHandlerEvent += ProcessDBCameraSnapshotResponseList;
            ServerEventsDataListeners.Instance.ServerEventsByCountHandlerEvents += ProcessServerEventsByCount;

            if (ListViewAlarmMessages != null)
            {
                var adapterList = GetAdapterList(ServerEventsDataListeners.Instance);
                
                // Must run before the adapter is replaced, because it compares against the current
                // adapter's rows to detect the first fill.
                UpdateSegmentDateElement(ListViewAlarmMessages.Adapter, adapterList);

                ListViewAlarmMessages.Adapter = new ClientAlarmsAdapter(this, adapterList, ClientControllerTabsActivity.ConvertedTimeZoneID);
                ListViewAlarmMessages.InvalidateViews();
                ListViewAlarmMessages.SetSelectionFromTop(IndexListViewAlarmMessages, TopListViewAlarmMessages);
            }
            UpdateNewEventMessagesState();

            lock (ServerEventsDataListeners.Instance.AlarmMessageItemLock)
            {
                // The IMEI comes from the starting intent, or is empty when the intent has none.
                // It is written under the same lock that guards the event lists.
                ServerEventsDataListeners.Instance.AlarmMessagesIMEI = Intent.GetStringExtra("IMEI") ?? string.Empty;
            }
            
            // No data yet and a single device shown (not "All"). The dialog stays up until a
            // response handler hides it. Cancelling it runs CancelTasks, which seeds the list so
            // later resumes skip this branch.
            if (ServerEventsDataListeners.Instance.AlarmMessageItemList == null && ServerEventsDataListeners.Instance.AlarmMessagesIMEI != "All")
            {
                progressDialog.OnCancel += () => {
                    CancelTasks();
                };

                progressDialog.Show(Language.text_loading, Language.text_wait, this);
            }
            else if (ComeFromAlarmControlActivity == true)
            {
                ComeFromAlarmControlActivity = false;
                this.NewEventMessagesClick(null, null);
            }
            TryToLoadLogoImageAsBackground();
        }

        /// <summary>
        /// On a worker thread it polls every 500 ms until the contacts reply flag has a value,
        /// giving up once the waited time passes 30 s. That is 61 sleeps, since 30.0 is not above
        /// 30. After the await it decodes the logo bytes once into the shared static bitmap and
        /// sets it as the menu background; later calls reuse the cached bitmap. A decode exception
        /// shows an alert.
        /// </summary>
        private async void TryToLoadLogoImageAsBackground()
        {
            await Task.Run(() => {
                Double waitingTime = 0.0;
                while (!ClientControllerTabsActivity.ReceivedResponseFromServerForUserContacts.HasValue)
                {
                    Thread.Sleep(500);
                    waitingTime += 0.5;
                    
                    if (waitingTime > 30.0)
                        break;
                }
            });
            
            // Nothing is drawn unless the contacts reply carried a non-empty logo image.
            if (ClientControllerTabsActivity.UserContacts != null && ClientControllerTabsActivity.UserContacts.BackgroundLogoImage != null && ClientControllerTabsActivity.UserContacts.BackgroundLogoImage.Length > 0)
            {

                if (ClientControllerTabsActivity.cachedBackgroundImage == null)
                {
                    try
                    {
                        Android.Util.Log.Error("nordaRex", "TryToLoadLogoImageAsBackground: background logo image lenght decode:" + ClientControllerTabsActivity.UserContacts.BackgroundLogoImage.Length);
                        ClientControllerTabsActivity.cachedBackgroundImage = Android.Graphics.BitmapFactory.DecodeByteArray(ClientControllerTabsActivity.UserContacts.BackgroundLogoImage, 0, ClientControllerTabsActivity.UserContacts.BackgroundLogoImage.Length);

                        var layout = FindViewById<LinearLayout>(Resource.Id.menu_layout);
                        layout.SetBackgroundDrawable(new Android.Graphics.Drawables.BitmapDrawable(ClientControllerTabsActivity.cachedBackgroundImage));
                    }
                    catch (Exception)
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Language.text_attention);
                        alert.SetMessage(Language.error_trying_to_load_logo);
                        alert.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                        alert.Show();
                    }
                }
                else
                {
                    var layout = FindViewById<LinearLayout>(Resource.Id.menu_layout);
                    layout.SetBackgroundDrawable(new Android.Graphics.Drawables.BitmapDrawable(ClientControllerTabsActivity.cachedBackgroundImage));
                }
            }
        }
        
        /// <summary>
        /// Removes the three handlers added in OnResume and hides any progress dialog, so a hidden
        /// screen neither updates nor keeps a dialog open.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            ServerEventsDataListeners.Instance.AlarmMessagesResponseHandlerEvent -= ProcessAlarmMessagesResponseList;
            ServerEventsDataListeners.Instance.DBCameraSnapshotResponseHandlerEvent -= ProcessDBCameraSnapshotResponseList;
            ServerEventsDataListeners.Instance.ServerEventsByCountHandlerEvents -= ProcessServerEventsByCount;

            this.HideProgressDialog();
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnStop()
        {

            base.OnStop();
        }
        
        private void HideProgressDialog()
        {
            progressDialog.Hide();
        }

        /// <summary>
        /// Stops any running request for events by count. If no events have arrived yet, it
        /// initializes the listener's message and snapshot data and seeds the list with one empty
        /// item. From then on the list is non-null, so OnResume no longer shows the loading dialog.
        /// The list is then rebuilt from that data.
        /// </summary>
        private void CancelTasks()
        {
            if (CommonAdministrationClient.IsThreadsInProcessServerEventsByCount("ServerEventsDataListeners"))
            {
                CommonAdministrationClient.CancelServerEventsByCount();
            }

            if (ServerEventsDataListeners.Instance.AlarmMessageItemList == null)
            {
                ServerEventsDataListeners.Instance.OnInitAlarmMessages();
                ServerEventsDataListeners.Instance.OnInitDBCameraSnapshot();
                AlarmItem alarmItem = new AlarmItem();
                ServerEventsDataListeners.Instance.AlarmMessageItemList = new List<AlarmItem> { alarmItem };

                if (ListViewAlarmMessages != null)
                {
                    var adapterList = GetAdapterList(ServerEventsDataListeners.Instance);

                    UpdateSegmentDateElement(ListViewAlarmMessages.Adapter, adapterList);

                    ListViewAlarmMessages.Adapter = new ClientAlarmsAdapter(this, adapterList, ClientControllerTabsActivity.ConvertedTimeZoneID);
                    ListViewAlarmMessages.InvalidateViews();
                    ListViewAlarmMessages.SetSelectionFromTop(IndexListViewAlarmMessages, TopListViewAlarmMessages);
                }
            }
        }
        
        /// <summary>
        /// Returning false shows no options menu. The menu key toggles the tab activity's fly-out
        /// menu instead.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            ClientControllerTabsActivity.SetFlyOutMenuClickStatic();
            return false;
        }
        
        public void MenuItemAlarmSettingsClicked()
        {
            Intent intent = new Intent(this, typeof(ClientAlarmSettingsListViewActivity));
            if (intent != null)
                this.StartActivity(intent);
        }

        /// <summary>
        /// The picker starts at the current time when the live range is shown, and otherwise at the
        /// date currently selected. The value is passed as ticks.
        /// </summary>
        public void MenuItemByDateClicked()
        {
            Intent dateTimePickerIntent = new Intent(this, typeof(DateTimeActivity));
            if (dateTimePickerIntent != null)
            {
                if (ServerEventsDataListeners.Instance.RangePeriodNow)
                    dateTimePickerIntent.PutExtra("TicksDateTime", DateTime.Now.Ticks);
                else
                    dateTimePickerIntent.PutExtra("TicksDateTime", ServerEventsDataListeners.Instance.AlarmMessagesDateTime.Ticks);
                StartActivityForResult(dateTimePickerIntent, DATE_TIME_ACTIVITY_ID);
            }
        }

        /// <summary>
        /// Scrolls back to the top and restarts the listener for the newest events, with a
        /// cancellable loading dialog.
        /// </summary>
        public void MenuItemLatestEventsClicked()
        {
            IndexListViewAlarmMessages = 0;
            TopListViewAlarmMessages = 0;

            string commonAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
            ServerEventsDataListeners.Instance.RestartWaitServerEventsListener(new String[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.EventsNewest) }, commonAdministrationServiceUrl);

            progressDialog.OnCancel += () => {
                CancelTasks();
            };

            progressDialog.Show(Language.text_loading, Language.text_wait, this);
        }

        /// <summary>
        /// Handles a confirmed date from the picker. It resets the scroll position, sets
        /// TodayRequest when the chosen day is today, clears the loaded lists and leaves the live
        /// range. The chosen local time is converted through UTC into the device's time zone. A
        /// page of events before that time is then requested, using the snapshots trigger type only
        /// when snapshots should be fetched too.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == DATE_TIME_ACTIVITY_ID && resultCode == Result.Ok)
            {
                // If the extra is missing, the current time is used.
                long ticks = data.GetLongExtra("TicksDateTime", DateTime.Now.Ticks);
                lock (ServerEventsDataListeners.Instance.AlarmMessageItemLock)
                {
                    IndexListViewAlarmMessages = 0;
                    TopListViewAlarmMessages = 0;

                    DateTime dateTime = new DateTime(ticks);
                    TodayRequest = dateTime.Date.Equals(DateTime.Now.Date);
                    ServerEventsDataListeners.Instance.ClearEventMessagesListData();

                    ServerEventsDataListeners.Instance.RangePeriodNow = false;

                    // AlarmMessagesDateTime is kept in the device's time zone, and the paged
                    // request below uses it as its reference time.
                    ServerEventsDataListeners.Instance.AlarmMessagesDateTime = Converter.ConvertTimeFromUTC(dateTime.ToUniversalTime(), ClientControllerTabsActivity.ConvertedTimeZoneID);

                    if (MaskExtension.ShouldRequestSnapshotsAlso(Android.App.Application.Context, ServerEventsDataListeners.Instance.AlarmMessagesIMEI))
                    {
                        // The false argument marks this as a non-swipe request, so
                        // ProcessServerEventsByCount skips its scroll-position adjustments.
                        ServerEventsDataListeners.Instance.StartServerEventsByCount(string.Empty, true, ServerEventsDataListeners.Instance.AlarmMessagesDateTime, (int) TriggerTypes.EventsNewest, false, new String[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.EventsNewest) });
                    }
                    else
                    {
                        ServerEventsDataListeners.Instance.StartServerEventsByCount(string.Empty, true, ServerEventsDataListeners.Instance.AlarmMessagesDateTime, (int)TriggerTypes.EventsRecorded, false, new String[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.EventsNewest) });
                    }
                }
            }
        }
        /// <summary>
        /// Opens the date picker and closes the fly-out menu.
        /// </summary>
        private void GetEventMessagesByDateClick(object sender, EventArgs e)
        {

            MenuItemByDateClicked();
            ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
        }
        /// <summary>
        /// When the live range has unseen new events, this acts like tapping the New banner.
        /// Otherwise the list is rebuilt at the top and the header shows the first row's date.
        /// </summary>
        private void EventsScrollTopClick(object sender, EventArgs e)
        {
            
            if (ServerEventsDataListeners.Instance.RangePeriodNow && ServerEventsDataListeners.Instance.NewAlarmMessagesList != null && ServerEventsDataListeners.Instance.NewAlarmMessagesList.Count > 0)
            {
                this.NewEventMessagesClick(null, null);
            }
            else if (ListViewAlarmMessages != null)
            {
                IndexListViewAlarmMessages = 0;
                TopListViewAlarmMessages = 0;

                var adapterList = GetAdapterList(ServerEventsDataListeners.Instance);

                UpdateSegmentDateElement(ListViewAlarmMessages.Adapter, adapterList);

                ListViewAlarmMessages.Adapter = new ClientAlarmsAdapter(this, adapterList, ClientControllerTabsActivity.ConvertedTimeZoneID);
                ListViewAlarmMessages.InvalidateViews();
                ListViewAlarmMessages.SetSelectionFromTop(IndexListViewAlarmMessages, TopListViewAlarmMessages);
                if (adapterListResult != null && adapterListResult.Count > 0)
                {
                    segment_date_client.Text = adapterListResult[0].HeaderText;
                }

            }
            ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
        }

        /// <summary>
        /// Does anything only when unseen new events exist, and empties that list first. In the
        /// live range it rebuilds the list at the top. When a past date is shown, it switches back
        /// to the live range, restarts the newest-events listener, sets the header to today and
        /// waits with a loading dialog.
        /// </summary>
        private void NewEventMessagesClick(object sender, EventArgs e)
        {
            if (ServerEventsDataListeners.Instance.NewAlarmMessagesList != null && ServerEventsDataListeners.Instance.NewAlarmMessagesList.Count > 0)
            {   
                ServerEventsDataListeners.Instance.NewAlarmMessagesList.Clear();
                if (ServerEventsDataListeners.Instance.RangePeriodNow)
                {
                    if (ListViewAlarmMessages != null)
                    {
                        IndexListViewAlarmMessages = 0;
                        TopListViewAlarmMessages = 0;

                        // Passing true forces a rebuild even though the counters may not have
                        // changed.
                        UpdateNewEventMessagesState(true);
                    }
                }
                else
                {
                    IndexListViewAlarmMessages = 0;
                    TopListViewAlarmMessages = 0;
                    TodayRequest = true;

                    String commonAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);

                    ServerEventsDataListeners.Instance.RangePeriodNow = true;
                    ServerEventsDataListeners.Instance.RestartWaitServerEventsListener(new String[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.EventsNewest) }, commonAdministrationServiceUrl);

                    RunOnUiThread(() =>
                    {
                        segment_date_client.Text = DateTime.Now.Date.ToShortDateString();
                    });

                    progressDialog.OnCancel += () => {
                        CancelTasks();
                    };

                    progressDialog.Show(Language.text_loading, Language.text_wait, this);
                }
            }
            ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
        }

        /// <summary>
        /// Refreshes the counters from the shared list of unseen events. Passing true forces a list
        /// rebuild as well.
        /// </summary>
        private void UpdateNewEventMessagesState(bool invalidateView = false)
        {
            if (ServerEventsDataListeners.Instance.NewAlarmMessagesList != null)
            {
                UpdateNewEventMessagesControlState(ServerEventsDataListeners.Instance.NewAlarmMessagesList, invalidateView);
            }
        }

        /// <summary>
        /// Counts unseen messages in three level groups: Alarm; Trouble or Warning; Test or Info.
        /// Other levels are not counted. A group that drops to zero while its label showed
        /// something other than "0" sets newEvents, and that triggers a list rebuild. Example: the
        /// alarm label shows "3" and no alarms remain, so it becomes "0" and the list is rebuilt.
        /// Rising counts alone do not rebuild.
        /// </summary>
        public void UpdateNewEventMessagesControlState(List<AlarmMessage> newAlarmMessagesList, bool invalidateView)
        {
            if (newAlarmMessagesList != null)
            {
                bool newEvents = false;
                int qtAlarms;
                qtAlarms = newAlarmMessagesList.Count(a => a.LevelTypeCode.Equals("Alarm"));
                if (qtAlarms > 0)
                {
                    if (TextViewEventsNewAlarms != null)
                    {
                        TextViewEventsNewAlarms.Text = qtAlarms.ToString();
                    }
                }
                else if (TextViewEventsNewAlarms != null)
                {
                    newEvents |= TextViewEventsNewAlarms.Text != "0";
                    TextViewEventsNewAlarms.Text = "0";
                }
                qtAlarms = newAlarmMessagesList.Count(a => a.LevelTypeCode.Equals("Trouble") || a.LevelTypeCode.Equals("Warning"));
                if (qtAlarms > 0)
                {
                    if (TextViewEventsNewWarnings != null)
                    {
                        TextViewEventsNewWarnings.Text = qtAlarms.ToString();
                    }
                }
                else if (TextViewEventsNewWarnings != null)
                {
                    newEvents |= TextViewEventsNewWarnings.Text != "0";
                    TextViewEventsNewWarnings.Text = "0";
                }

                qtAlarms = newAlarmMessagesList.Count(a => a.LevelTypeCode.Equals("Test") || a.LevelTypeCode.Equals("Info"));
                if (qtAlarms > 0)
                {
                    if (TextViewEventsNewReports != null)
                    {
                        TextViewEventsNewReports.Text = qtAlarms.ToString();
                    }
                }
                else if (TextViewEventsNewReports != null)
                {
                    newEvents |= TextViewEventsNewReports.Text != "0";
                    TextViewEventsNewReports.Text = "0";
                }
                
                if (invalidateView || (ListViewAlarmMessages != null & newEvents))
                {
                    var adapterList = GetAdapterList(ServerEventsDataListeners.Instance);

                    UpdateSegmentDateElement(ListViewAlarmMessages.Adapter, adapterList);

                    ListViewAlarmMessages.Adapter = new ClientAlarmsAdapter(this, adapterList, ClientControllerTabsActivity.ConvertedTimeZoneID);
                    ListViewAlarmMessages.InvalidateViews();
                    ListViewAlarmMessages.SetSelectionFromTop(IndexListViewAlarmMessages, TopListViewAlarmMessages);
                }
            }
        }
        
        /// <summary>
        /// Handles a message update on the UI thread. The badge shows when the error message is
        /// non-empty, the dialog is hidden and the counters are refreshed. When updateForm is set,
        /// the list is rebuilt. If unseen new events exist, a sound and a toast may announce them,
        /// and the fly-out menu is closed.
        /// </summary>
        public void ProcessAlarmMessagesResponseList(bool updateForm, List<AlarmMessage> alarmMessages, ErrorHandler errorHandler)
        {
            RunOnUiThread(() =>
            {
                if (!string.IsNullOrEmpty(errorHandler.ErrorMessage))
                {
                    ShowConnectionBadge();
                }
                else
                {
                    HideConnectionBadge();
                }

                progressDialog.Hide();

                UpdateNewEventMessagesState();

                if (updateForm && ListViewAlarmMessages != null)
                {
                    var adapterList = GetAdapterList(ServerEventsDataListeners.Instance);

                    UpdateSegmentDateElement(ListViewAlarmMessages.Adapter, adapterList);

                    ListViewAlarmMessages.Adapter = new ClientAlarmsAdapter(this, adapterList, ClientControllerTabsActivity.ConvertedTimeZoneID);
                    ListViewAlarmMessages.InvalidateViews();
                    // When the user is not at the top, the index moves forward by the number of
                    // received messages, keeping the same rows in view as new ones are inserted
                    // above. Example: index 5 with 3 new messages becomes 8.
                    if (alarmMessages != null && IndexListViewAlarmMessages != 0)
                    {
                        IndexListViewAlarmMessages += alarmMessages.Count;
                    }
                    // The position is restored only when the saved pixel offset is non-zero.
                    if (TopListViewAlarmMessages != 0)
                    {
                        ListViewAlarmMessages.SetSelectionFromTop(IndexListViewAlarmMessages, TopListViewAlarmMessages);
                    }
                }

                if (ServerEventsDataListeners.Instance.NewAlarmMessagesList != null && ServerEventsDataListeners.Instance.NewAlarmMessagesList.Count > 0)
                {
                    string text;
                    // The helper picks a sound and toast text from the received messages; -1 means
                    // no sound applies. A MediaPlayer failure is ignored, and the toast is still
                    // shown.
                    int newAlarmSoundId = ClientAlarmsAdapter.GetMediaPlayerNewEventSoundID(alarmMessages, out text);

                    if (newAlarmSoundId != -1)
                    {
                        try
                        {
                            MediaPlayer alarmSound = MediaPlayer.Create(this, newAlarmSoundId);
                            alarmSound.Start();
                        }
                        catch(Exception)
                        {

                        }
                        Toast.MakeText(this, text, ToastLength.Short).Show();
                    }
                }

                ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
            });
        }

        /// <summary>
        /// Handles the camera snapshot reply: hides the dialog and rebuilds the list at the saved
        /// position.
        /// </summary>
        public void ProcessDBCameraSnapshotResponseList()
        {
            RunOnUiThread(() =>
            {
                progressDialog.Hide();

                if (ListViewAlarmMessages != null)
                {
                    var adapterList = GetAdapterList(ServerEventsDataListeners.Instance);

                    UpdateSegmentDateElement(ListViewAlarmMessages.Adapter, adapterList);

                    ListViewAlarmMessages.Adapter = new ClientAlarmsAdapter(this, adapterList, ClientControllerTabsActivity.ConvertedTimeZoneID);
                    ListViewAlarmMessages.InvalidateViews();
                    ListViewAlarmMessages.SetSelectionFromTop(IndexListViewAlarmMessages, TopListViewAlarmMessages);
                }

                ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
            });
        }
        
        /// <summary>
        /// Handles a page of events from a count request. For drag-started loads that returned
        /// events, it keeps the view steady. An older page moves the index forward by the count,
        /// capped at the visible rows. A newer page sets the index to the count minus the visible
        /// rows, or returns to the live range at the top when the page fits on screen. Example: 8
        /// visible rows with 20 newer events gives index 12, and 5 gives index 0 and the live
        /// range.
        /// </summary>
        public void ProcessServerEventsByCount(bool updateForm, bool beforeDate, bool touchScroll, int newAlarmsCount, ErrorHandler errorHandler)
        {
            RunOnUiThread(() =>
            {
                if (!string.IsNullOrEmpty(errorHandler.ErrorMessage))
                {
                    ShowConnectionBadge();
                }
                else
                {
                    HideConnectionBadge();
                }

                progressDialog.Hide();

                if (updateForm)
                {
                    if (touchScroll)
                    {
                        if (newAlarmsCount != 0)
                        {
                            TopListViewAlarmMessages = 0;

                            if (beforeDate)
                            {
                                if (newAlarmsCount > ScreenListViewAlarmMessages)
                                {
                                    IndexListViewAlarmMessages += ScreenListViewAlarmMessages;
                                }
                                else
                                {
                                    IndexListViewAlarmMessages += newAlarmsCount;
                                }
                            }
                            else
                            {
                                if (newAlarmsCount > ScreenListViewAlarmMessages)
                                {
                                    IndexListViewAlarmMessages = newAlarmsCount - ScreenListViewAlarmMessages;
                                }
                                else
                                {
                                    IndexListViewAlarmMessages = 0;
                                    TodayRequest = true;

                                    ServerEventsDataListeners.Instance.RangePeriodNow = true;
                                    if (ServerEventsDataListeners.Instance.NewAlarmMessagesList != null)
                                    {
                                        ServerEventsDataListeners.Instance.NewAlarmMessagesList.Clear();
                                    }

                                    segment_date_client.Text = DateTime.Now.Date.ToShortDateString();

                                    UpdateNewEventMessagesState();
                                }
                            }
                        }
                        else if (!beforeDate && IndexListViewAlarmMessages == 0)
                        {
                            TodayRequest = true;

                            ServerEventsDataListeners.Instance.RangePeriodNow = true;
                            if (ServerEventsDataListeners.Instance.NewAlarmMessagesList != null)
                            {
                                ServerEventsDataListeners.Instance.NewAlarmMessagesList.Clear();
                            }

                            segment_date_client.Text = DateTime.Now.Date.ToShortDateString();

                            UpdateNewEventMessagesState();
                        }
                    }
                    
                    if (ListViewAlarmMessages != null)
                    {
                        var adapterList = GetAdapterList(ServerEventsDataListeners.Instance);

                        UpdateSegmentDateElement(ListViewAlarmMessages.Adapter, adapterList);

                        ListViewAlarmMessages.Adapter = new ClientAlarmsAdapter(this, adapterList, ClientControllerTabsActivity.ConvertedTimeZoneID);
                        ListViewAlarmMessages.InvalidateViews();
                        ListViewAlarmMessages.SetSelectionFromTop(IndexListViewAlarmMessages, TopListViewAlarmMessages);
                    }
                }
                else if (touchScroll && newAlarmsCount == 0 && !beforeDate)
                {
                    TodayRequest = true;

                    ServerEventsDataListeners.Instance.RangePeriodNow = true;
                    if (ServerEventsDataListeners.Instance.NewAlarmMessagesList != null)
                    {
                        ServerEventsDataListeners.Instance.NewAlarmMessagesList.Clear();
                    }

                    segment_date_client.Text = DateTime.Now.Date.ToShortDateString();

                    UpdateNewEventMessagesState();

                    try
                    {
                        var adapterList = GetAdapterList(ServerEventsDataListeners.Instance);

                        ListViewAlarmMessages.Adapter = new ClientAlarmsAdapter(this, adapterList, ClientControllerTabsActivity.ConvertedTimeZoneID);
                        ListViewAlarmMessages.InvalidateViews();
                    }
                    catch(Exception)
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Language.text_attention);
                        alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                        alert.SetMessage(Language.error_while_trying_to_get_events);
                        alert.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                        alert.Show();
                    }
                }

                ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
            });
        }
        
        /// <summary>
        /// Changes the header only on the first fill, when the current adapter is missing or has no
        /// rows. It then shows the local date of the first new row. After that, the header follows
        /// scrolling instead.
        /// </summary>
        private void UpdateSegmentDateElement(IListAdapter currentAdapter, List<EventsAdapterItems> newAmountOfElements)
        {
            List<EventsAdapterItems> currentAmountOfElements = new List<EventsAdapterItems>();

            if (currentAdapter != null)
                currentAmountOfElements = (currentAdapter as ClientAlarmsAdapter).ServerEventsListener;
            
            if (currentAmountOfElements == null || currentAmountOfElements.Count == 0)
            {
                if (newAmountOfElements != null && newAmountOfElements.Count > 0 && segment_date_client != null)
                {
                    EventsAdapterItems last = newAmountOfElements.FirstOrDefault();
                    if (last != null)
                    {
                        // The first row may be the today placeholder, whose time is today's date.
                        DateTime eventTimeUTC = Converter.ConvertTimeToUTC(last.alarmItem.AlarmMessage.SetTime, ClientControllerTabsActivity.ConvertedTimeZoneID);
                        DateTime eventTime = eventTimeUTC.ToLocalTime();

                        segment_date_client.Text = eventTime.Date.ToString("d");
                    }
                    else
                        segment_date_client.Text = DateTime.Now.Date.ToString("d");
                }
            }
        }
        
        /// <summary>
        /// Each row's item is a Java object array. Slot 1, when non-empty, is a snapshot string,
        /// and the tap opens the snapshot screen with this screen's IMEI and controller name.
        /// Otherwise, unless the row is the today placeholder, slot 0 goes to OnAlarmItemClick. Any
        /// exception shows a generic error alert.
        /// </summary>
        private void AlarmMessagesItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if (e.Position != -1 && ListViewAlarmMessages != null)
                {
                    Java.Lang.Object[] selectedItemParams = (Java.Lang.Object[])ListViewAlarmMessages.GetItemAtPosition(e.Position);
                    if (selectedItemParams != null && selectedItemParams.Length > 0)
                    {

                        if (selectedItemParams.Length > 1 && !string.IsNullOrEmpty((string)selectedItemParams[1]))
                        {

                            ClientCameraSnapshotActivity.ClearCameraSnapshotsDataListeners();
                            ClientCameraSnapshotActivity.ClearCameraSnapshotsProcess();
                            var cameraSnapshotActivity = new Intent(this, typeof(ClientCameraSnapshotActivity));

                            string IMEI = Intent.GetStringExtra("IMEI") ?? string.Empty;
                            string ControllerName = Intent.GetStringExtra("ControllerName") ?? string.Empty;

                            cameraSnapshotActivity.PutExtra("IMEI", IMEI);
                            cameraSnapshotActivity.PutExtra("ControllerName", ControllerName);
                            cameraSnapshotActivity.PutExtra("CameraSnapshot", (string)selectedItemParams[1]);

                            this.StartActivity(cameraSnapshotActivity);
                        }
                        else if (adapterListResult[e.Position].ItemType != AdapterItemType.NoEventsOrSnapshotsToday)
                        {
                            OnAlarmItemClick(selectedItemParams);
                        }
                    }
                }
            }
            catch (Exception)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_attention);
                alert.SetMessage(Language.error_application_error);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                alert.Show();
            }
            ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
        }
        
        /// <summary>
        /// Records the first visible row for header updates and the visible row count for page
        /// handling. The count is written under the list lock.
        /// </summary>
        public void OnScroll(Android.Widget.AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            try
            {
                currentPos = firstVisibleItem;
            }
            catch (Exception)
            {

            }
            lock (ServerEventsDataListeners.Instance.AlarmMessageItemLock)
            {
                ScreenListViewAlarmMessages = visibleItemCount;
            }
        }
        
        /// <summary>
        /// On every scroll state change, the header shows the date text of the last recorded first
        /// visible row. When scrolling stops, the first row index and the first child's pixel top
        /// are saved. In the live range at the top, the unseen list is also cleared, which zeroes
        /// the counters and can rebuild the list.
        /// </summary>
        public void OnScrollStateChanged(Android.Widget.AbsListView view, Android.Widget.ScrollState scrollState)
        {
            if (this.adapterListResult != null && this.adapterListResult.Count > currentPos)
            {
                segment_date_client.Text = adapterListResult[currentPos].HeaderText;
            }
            if (scrollState == Android.Widget.ScrollState.Idle)
            {
                lock (ServerEventsDataListeners.Instance.AlarmMessageItemLock)
                {
                    IndexListViewAlarmMessages = ListViewAlarmMessages.FirstVisiblePosition;

                    View firstView = ListViewAlarmMessages.GetChildAt(0);
                    TopListViewAlarmMessages = (firstView == null) ? 0 : firstView.Top;

                    if (ServerEventsDataListeners.Instance.RangePeriodNow && IndexListViewAlarmMessages == 0)
                    {
                        if (ServerEventsDataListeners.Instance.NewAlarmMessagesList != null)
                        {
                            ServerEventsDataListeners.Instance.NewAlarmMessagesList.Clear();
                        }

                        UpdateNewEventMessagesState();
                    }
                }
            }
        }
        
        /// <summary>
        /// Only the event list is handled. A vertical drag of more than 30 px from the finger-down
        /// point fires one page load per gesture. Finger moving down (Y rising) asks for newer
        /// events, and moving up asks for older ones. Example: down at Y=100 and move to Y=140 is
        /// 40 &gt; 30 with 100 &lt; 140, so newer events are loaded. Returning false lets the list
        /// scroll normally.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (v != FindViewById<ListView>(Resource.Id.listViewAlarmMessages))
            {
                return false;
            }

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    {
                        firstTouch = e.GetY();
                        startListening = true;
                        break;
                    }
                case MotionEventActions.Move:
                    {
                        float newTouch = e.GetY();
                        if (Math.Abs(firstTouch - newTouch ) > 30 && startListening)
                        {
                            startListening = false;

                            if (firstTouch < newTouch)
                            {
                                this.OnTouchScrollChange(true);
                            }
                            else
                            {
                                this.OnTouchScrollChange(false);
                            }
                        }
                        break;
                    }
                // A second finger ends the gesture, so pinches do not trigger loads.
                case MotionEventActions.PointerDown:
                case MotionEventActions.Pointer2Down:
                    {
                        startListening = false;
                        break;
                    }
                case MotionEventActions.Up:
                    {
                        break;
                    }
            }
            return false;
        }

        /// <summary>
        /// Picks a reference time for the next page. Newer events are loaded only when the first
        /// row is visible, using the first loaded message's time. Older events are loaded only when
        /// the last row is visible, using the last loaded message's time. A null entry falls back
        /// to AlarmMessagesDateTime. If neither case applies, or the list is empty, the time stays
        /// MinValue and nothing is requested.
        /// </summary>
        public void OnTouchScrollChange(bool showTopAlarms)
        {
            bool beforeDate = false;
            DateTime dateTime = DateTime.MinValue;
            int firstRow = ListViewAlarmMessages.FirstVisiblePosition;

            if (showTopAlarms)
            {
                beforeDate = false;
                if (firstRow == 0)
                {
                    if (ServerEventsDataListeners.Instance.AlarmMessagesList != null && ServerEventsDataListeners.Instance.AlarmMessagesList.Count > 0)
                    {
                        if (ServerEventsDataListeners.Instance.AlarmMessagesList[0] != null)
                        {
                            dateTime = ServerEventsDataListeners.Instance.AlarmMessagesList[0].SetTime;
                        }
                        else
                        {
                            dateTime = ServerEventsDataListeners.Instance.AlarmMessagesDateTime;
                        }
                    }
                }
            }
            else
            {
                beforeDate = true;
                if (ServerEventsDataListeners.Instance.AlarmMessagesList != null && ServerEventsDataListeners.Instance.AlarmMessagesList.Count > 0 && ListViewAlarmMessages.LastVisiblePosition >= ListViewAlarmMessages.Count - 1)
                {
                    if (ServerEventsDataListeners.Instance.AlarmMessagesList[ServerEventsDataListeners.Instance.AlarmMessagesList.Count - 1] != null)
                    {
                        dateTime = ServerEventsDataListeners.Instance.AlarmMessagesList[ServerEventsDataListeners.Instance.AlarmMessagesList.Count - 1].SetTime;
                    }
                    else
                    {
                        dateTime = ServerEventsDataListeners.Instance.AlarmMessagesDateTime;
                    }
                }
            }

            if (dateTime != DateTime.MinValue)
            {
                if (MaskExtension.ShouldRequestSnapshotsAlso(Android.App.Application.Context, ServerEventsDataListeners.Instance.AlarmMessagesIMEI))
                {
                    // The true argument marks a drag-started load, which
                    // ProcessServerEventsByCount receives as touchScroll.
                    ServerEventsDataListeners.Instance.StartServerEventsByCount(string.Empty, beforeDate, dateTime, (int)TriggerTypes.EventsNewest, true, new String[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.EventsNewest) });
                }
                else
                {
                    ServerEventsDataListeners.Instance.StartServerEventsByCount(string.Empty, beforeDate, dateTime, (int)TriggerTypes.EventsRecorded, true, new String[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.EventsNewest) });
                }

                progressDialog.OnCancel += () => {
                    CancelTasks();
                };

                progressDialog.Show(Language.text_loading, Language.text_wait, this);
            }
        }
        
        /// <summary>
        /// Back first closes the fly-out menu if it is open. It leaves the screen only when there
        /// was nothing to close.
        /// </summary>
        public override void OnBackPressed()
        {
            if (ClientControllerTabsActivity.SetFlyOutMenuClosedStatic() == false)
            {
                base.OnBackPressed();
            }
        }
        
        /// <summary>
        /// Acts only when the device has camera settings. Slot 0 of the row is parsed as alarm XML,
        /// the snapshot list date is set to that alarm's time, and the parent tab host switches to
        /// the "Snapshots" tab. Nothing happens if the parent is not a TabActivity or parsing
        /// returns null, and any exception shows an alert.
        /// </summary>
        protected void OnAlarmItemClick(Java.Lang.Object[] selectedItemParams)
        {
            string IMEI = Intent.GetStringExtra("IMEI") ?? string.Empty;
            if (ClientPreferences.GetHasCameraSettings(this.ApplicationContext, IMEI))
            {
                try
                {
                    ClientSnapshotsListViewActivity.ClearSnapshotsListData();
                    ClientCameraSnapshotActivity.ClearCameraSnapshotsProcess();

                    if (Parent is TabActivity)
                    {
                        string alarmXml = string.Empty;
                        if (selectedItemParams.Length > 0)
                            alarmXml = (string)selectedItemParams[0];

                        AlarmMessage alarmMessage = ServerEventsDataListeners.CreateAlarmMessage(alarmXml);
                        if (alarmMessage != null)
                        {
                            ClientSnapshotsListViewActivity.SetSnapshotsDateTime(alarmMessage.SetTime);
                            (Parent as TabActivity).TabHost.SetCurrentTabByTag("Snapshots");
                        }
                    }
                }
                catch (Exception)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_attention);
                    alert.SetMessage(Language.error_application_error);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                    alert.Show();
                }
            }
        }

        /// <summary>
        /// Under the list lock, builds rows from AlarmMessageItemList. When TodayRequest is set and
        /// the first item is not from today, a today placeholder row comes first. For each item
        /// after that, a header row is added when the item's local date is earlier than the
        /// previous item's date, then the item row is added. Example, today the 6th with items on
        /// the 5th, 5th, 4th: placeholder(6th), header(5th), item, item, header(4th), item. An
        /// exception returns an empty list.
        /// </summary>
        private List<EventsAdapterItems> GetAdapterList(ServerEventsDataListeners serverEventsListener)
        {
            try
            {
                lock (serverEventsListener.AlarmMessageItemLock)
                {
                    adapterListResult = new List<EventsAdapterItems>();
                    AlarmItem lastItem = null;
                    HeaderCount = 0;
                    DateTime eventTime = DateTime.MinValue;

                    if (serverEventsListener.AlarmMessageItemList != null && serverEventsListener.AlarmMessageItemList.Count > 0)
                    {
                        // Event times are converted from the device's time zone to UTC and then to
                        // phone-local time before dates are compared.
                        DateTime eventTimeUTC = Converter.ConvertTimeToUTC(serverEventsListener.AlarmMessageItemList[0].AlarmMessage.SetTime, ClientControllerTabsActivity.ConvertedTimeZoneID);
                        eventTime = eventTimeUTC.ToLocalTime();

                        if (eventTime.Date != DateTime.Now.Date && TodayRequest == true)
                        {
                            lastItem = new AlarmItem() { AlarmMessage = new AlarmMessage() { SetTime = DateTime.Now.Date } };
                            adapterListResult.Add(new EventsAdapterItems { ItemType = AdapterItemType.NoEventsOrSnapshotsToday, alarmItem = lastItem, HeaderText = DateTime.Now.Date.ToString("d"), ItemsCount = 0 });
                        }
                    }

                    if (serverEventsListener != null && serverEventsListener.AlarmMessageItemList != null)
                    {
                        foreach (var alarmItem in serverEventsListener.AlarmMessageItemList)
                        {
                            DateTime eventTimeUTCH = Converter.ConvertTimeToUTC(alarmItem.AlarmMessage.SetTime, ClientControllerTabsActivity.ConvertedTimeZoneID);
                            eventTime = eventTimeUTCH.ToLocalTime();
                            if (lastItem != null)
                            {
                                DateTime eventTimeUTCHTest = Converter.ConvertTimeToUTC(lastItem.AlarmMessage.SetTime, ClientControllerTabsActivity.ConvertedTimeZoneID);
                                // A header is added only when the date moves earlier than the
                                // previous item's date, so items of the same day share one header.
                                if (DateTime.Compare(eventTimeUTCHTest.ToLocalTime().Date, eventTime.Date) > 0)
                                {
                                    adapterListResult.Add(new EventsAdapterItems { ItemType = AdapterItemType.Header, HeaderText = eventTime.Date.ToString("d"), ItemsCount = 0 });
                                    HeaderCount++;
                                }
                            }
                            adapterListResult.Add(new EventsAdapterItems { ItemType = AdapterItemType.Item, alarmItem = alarmItem, HeaderText = eventTime.Date.ToString("d"), ItemsCount = 0 });
                            lastItem = alarmItem;
                        }
                    }
                    // The result is also kept in adapterListResult, which click and scroll
                    // handlers read by list position.
                    return adapterListResult;
                }
            }
            catch (Exception)
            {
                return new List<EventsAdapterItems>();
            }
        }
    }
}
