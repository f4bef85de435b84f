/*
 * Shows a portrait list of camera snapshots for one device, grouped under local-date header rows,
 * together with credit and voucher-expiry notice lists. Snapshot data lives in a static
 * SnapshotsDataListeners guarded by its SnapshotsItemLock, and the scroll position is kept in
 * static fields, so both outlive each activity instance. Loads start from OnResume, the menu
 * actions or a vertical drag on the list. Results come back through ProcessServerEventsByCount and
 * ProcessCameraNewSnapshots, which OnResume subscribes and OnPause removes. Each result rebuilds
 * the rows with GetAdapterList and restores the saved position. Tapping a row rebuilds a request
 * from its "#;#"-separated string and opens ClientCameraSnapshotActivity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Math = System.Math;
using PELNOTOR.Common.BLL;
using VideoVerification.DB;
using PELNOTOR.Common.BLL.Helpers;
using System.ServiceModel;
using System.Threading;
using System.Globalization;
using System.Linq;
using NordaRex.Common.Administration.BLL;
using NordaRex.Communication.Metadata;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// NoHistory drops the activity from the back stack once the user leaves it, so each visit
    /// creates a new instance. List data and the scroll position carry over only because they are
    /// held in static fields further down.
    /// </summary>
    [Activity(Label = "Snapshots",
		ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, 
		NoHistory = true)]
    public class ClientSnapshotsListViewActivity : FragmentActivity, AbsListView.IOnScrollListener, View.IOnTouchListener
    {
        #region Android Methods
		
        /// <summary>
        /// Sets the title from the translation table each time the window is attached, after the
        /// base call has run.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            this.Title = PELNOTOR.Mobile.Translations.Language.text_snapshots;
        }

        /// <summary>
        /// Finds and labels the views, attaches the click, scroll and touch handlers, copies the
        /// stored credentials into the shared listener, and creates the notification manager and
        /// service client. OnResume uses the notification manager and the client without checking
        /// them, so they must be created here first.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Writes any unhandled managed exception to the console and to the Android error log,
            // tagged with this activity's name. The handler is attached to the process-wide
            // AppDomain event rather than to this instance.
            AppDomain.CurrentDomain.UnhandledException += delegate(object sender, UnhandledExceptionEventArgs e)
            {
                Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
                for (int i = 0; i < 10000; i++);
                Console.WriteLine("Mono: Exception handling completed");
                Log.Error("nordaRex", "ClientSnapshotsListViewActivity: " + e.ExceptionObject.ToString());
            };
            // Does the same logging for exceptions raised through AndroidEnvironment, which
            // reports unhandled exceptions crossing the Java/managed boundary.
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += delegate(object sender, RaiseThrowableEventArgs e)
            {
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
                for (int i = 0; i < 10000; i++);
                Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Log.Error("nordaRex", "ClientSnapshotsListViewActivity: " + e.Exception.ToString());
            };

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.ClientSnapshotsListView);

			// The stored user name and password are copied into the static listener before any
			// load can start. The endpoint client name is set to the same user name.
			snapshotsDataListeners.LoginUserName = ClientPreferences.GetUserName(ApplicationContext);
			snapshotsDataListeners.LoginPassword = ClientPreferences.GetPassword(ApplicationContext);
			snapshotsDataListeners.EndpointClientName = snapshotsDataListeners.LoginUserName;
    
            // Every view lookup below is null-checked before use, except segment_date, which
            // SetDefaultHeaderDate dereferences directly.
            ListViewSnapshots = FindViewById<ListView>(Resource.Id.mainListViewSnapshots);
            LinearLayoutAlarmControlEvents = FindViewById<RelativeLayout>(Resource.Id.snapshotsContent);
            ConnectionErrorBadge = FindViewById<LinearLayout>(Resource.Id.connection_error_badge);
            // The scroll listener records the first visible row and the visible row count, and
            // saves the position once scrolling stops. The touch listener turns a vertical drag
            // into a new load through OnTouchScrollChange.
            if (ListViewSnapshots != null)
            {
                ListViewSnapshots.SetOnScrollListener(this);
                ListViewSnapshots.SetOnTouchListener(this);
                ListViewSnapshots.ItemClick += SnapshotsItemClick;
			}
            TextViewNew = FindViewById<TextView>(Resource.Id.snapshots_new);
            if (TextViewNew != null)
            {
                TextViewNew.Text = PELNOTOR.Mobile.Translations.Language.text_new;
            }
            TextViewTapToRefresh = FindViewById<TextView>(Resource.Id.connection_error_tap_to_refresh);
            TextViewBadge = FindViewById<TextView>(Resource.Id.tap_to_refresh);
            devicesErrorTitle = FindViewById<TextView>(Resource.Id.connection_error_title);
            if (TextViewTapToRefresh != null)
            {
                TextViewTapToRefresh.Text = PELNOTOR.Mobile.Translations.Language.text_tap_to_refresh;
            }
            if (devicesErrorTitle != null)
            {
                devicesErrorTitle.Text = PELNOTOR.Mobile.Translations.Language.error_connection_wtih_server_lost;
            }
            if (TextViewBadge != null)
            {
                TextViewBadge.Text = PELNOTOR.Mobile.Translations.Language.error_connection_wtih_server_lost;
            }
            TextViewSnapshotsNewDB = FindViewById<TextView>(Resource.Id.snapshots_new_db);
            LinearLayout dbSnapshotsLayout = FindViewById<LinearLayout>(Resource.Id.snapshots_db_ll);
            if (dbSnapshotsLayout != null)
            {
                // Tapping the "new" badge area marks pending new items as seen and shows them,
                // through NewSnapshotsClick.
                dbSnapshotsLayout.Click += NewSnapshotsClick;
            }
            ImageView makeSnapshot = FindViewById<ImageView>(Resource.Id.make_snapshot);
            if (makeSnapshot != null)
            {
             makeSnapshot.Click += MakeSnapshotClick;
            }
            ImageView scrollTopSnapshot = FindViewById<ImageView>(Resource.Id.scroll_top_snapshots);
            if (scrollTopSnapshot != null)
            {
                scrollTopSnapshot.Click += SnapshotsScrollTopClick;
            }
			ImageView byDateSnapshot = FindViewById<ImageView>(Resource.Id.selectByDate_snapshots);
			if (byDateSnapshot != null)
			{
                byDateSnapshot.Click += GetSnapshotsByDateClick;
			}
            ImageView toggleDBSnapshot = FindViewById<ImageView>(Resource.Id.toggle_DB_snapshots);
            if (toggleDBSnapshot != null)
            {
                // The toggle keeps its handler but is hidden on the next line, so from this screen
                // DBOnlyImages keeps its initial value of true.
                toggleDBSnapshot.Click += ToggleDB;
                toggleDBSnapshot.Visibility = ViewStates.Gone;
            }
            segment_date = FindViewById<TextView>(Resource.Id.segment_date_snap);
            segment_count = FindViewById<TextView>(Resource.Id.segment_count);

            // segment_date must be assigned before this call, because SetDefaultHeaderDate writes
            // to it without a null check.
            SetDefaultHeaderDate();


            this.FindViewById(Resource.Id.drop_down).Click += delegate
            {
                // not implemented
            };
            listViewCreditNotifications = FindViewById<ListView>(Resource.Id.creditnotificationslistView);
            listViewVoucherNotifications = FindViewById<ListView>(Resource.Id.vouchernotificationslistView);
            // The manager's OnTriggerNotification event fills or clears the credit notice list
            // through notificationManager_OnTriggerNotification. OnResume calls its CheckCredits
            // method on every resume.
            notificationManager = new LocalNotificationsManager(ApplicationContext);
            notificationManager.OnTriggerNotification += notificationManager_OnTriggerNotification;

            // The client is built from the service URL stored in preferences. Only the
            // device-status request in CheckVoucherExpirationDate uses it.
            string url = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            BasicHttpBinding httpBinding = CommonAdministrationClient.CreateBasicHttpBinding();
            client = new CommonAdministrationServiceClient(httpBinding, new EndpointAddress(url));
        }

        

        /// <summary>
        /// Looks up the selected device in the cached device list, and acts only for prepaid
        /// devices that have an expiry date. An expired voucher, or one with fewer whole days left
        /// than the notify limit, triggers a server status request. Otherwise the voucher notice
        /// list is cleared. Any exception is swallowed, so a missing cache or device changes
        /// nothing.
        /// </summary>
        private void CheckVoucherExpirationDate()
        {
            try
            {
                var cache = new NordarexCache(false);
                // With no selected IMEI, the literal "Unknown IMEI" is used as the lookup key, so
                // only a cached device carrying that exact value could match.
                string currentSelectedImei = !string.IsNullOrEmpty(ClientControllerTabsActivity.SelectedIMEI) ? ClientControllerTabsActivity.SelectedIMEI : "Unknown IMEI";
                var devices = cache.GetGeneralDevicesData();
                DateTime? currentDeviceExpirationDate = devices?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentExpirationDate;
                bool? currentDevicePrepayment = devices?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.Prepayment;
                
                if (currentDevicePrepayment == true && currentDeviceExpirationDate != null)
                {
                    // TimeSpan.Days truncates toward zero, so a span of minus five hours has Days
                    // 0 and Hours -5. The second clause catches that case. A span of minus thirty
                    // minutes has 0 in both parts, so it is not treated as expired here and
                    // reaches the notify-days check instead.
                    if ((currentDeviceExpirationDate.Value - DateTime.Now).Days < 0 ||
                        (currentDeviceExpirationDate.Value - DateTime.Now).Days == 0 && (currentDeviceExpirationDate.Value - DateTime.Now).Hours < 0)
                    {
                        // Removing the handler before adding it keeps exactly one subscription on
                        // the client, even though this method runs on every resume.
                        client.GetDeviceStatusesCompleted -= Client_GetDeviceStatusesCompleted;
                        client.GetDeviceStatusesCompleted += Client_GetDeviceStatusesCompleted;

                        DeviceStatusesRequest deviceStatusesRequest = new DeviceStatusesRequest
                        {
                            IMEI = currentSelectedImei,
                            RequestMask = 1,
                            DeviceRequestMaskEnum = DeviceRequestMaskEnum.ModemInfo
                        };

                        // The answer is handled in Client_GetDeviceStatusesCompleted. The return
                        // skips the notify-days branch, which would otherwise send the same
                        // request a second time.
                        client.GetDeviceStatusesAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), true, deviceStatusesRequest);
                        return;
                    }

                    // When the cache has no notify value, 30 days is used. For example, an expiry
                    // 10 days 5 hours away gives Days 10, and 10 < 30 sends the request. An expiry
                    // 40 days away clears the notice list instead.
                    int notifyDays = devices?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentNotifyDays ?? 30;
                    int expiredDays = (currentDeviceExpirationDate.Value - DateTime.Now).Days;

                    if (expiredDays < notifyDays)
                    {
                        client.GetDeviceStatusesCompleted -= Client_GetDeviceStatusesCompleted;
                        client.GetDeviceStatusesCompleted += Client_GetDeviceStatusesCompleted;

                        DeviceStatusesRequest deviceStatusesRequest = new DeviceStatusesRequest
                        {
                            IMEI = currentSelectedImei,
                            RequestMask = 1,
                            DeviceRequestMaskEnum = DeviceRequestMaskEnum.ModemInfo
                        };

                        client.GetDeviceStatusesAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), true, deviceStatusesRequest);
                    }
                    else
                    {
                        ((CustomNotificationsAdapter)listViewVoucherNotifications.Adapter)?.ClearItems();
                    }
                }
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Takes the server's expiration time for the selected device, writes it back to the cache
        /// when it differs, and shows at most one voucher notice. The notice is critical when
        /// expired, otherwise an hours or days countdown, or the list is cleared when expiry is
        /// beyond the notify limit. A failed call returns at once. A null ExpirationTime makes
        /// .Value throw, which the catch absorbs.
        /// </summary>
        private void Client_GetDeviceStatusesCompleted(object sender, GetDeviceStatusesCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    return;
                }

                DateTime? destinationTime = e.Result.ExpirationTime;
                if (e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    var cache = new NordarexCache(false);
                    string currentSelectedImei = !string.IsNullOrEmpty(ClientControllerTabsActivity.SelectedIMEI) ? ClientControllerTabsActivity.SelectedIMEI : "Unknown IMEI";
                    var devices = cache.GetGeneralDevicesData();

                    if (devices?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentExpirationDate != destinationTime)
                    {
                        // Writing the server's time into the cache means the next
                        // CheckVoucherExpirationDate judges expiry by that time.
                        devices.FirstOrDefault(x => x.IMEI == currentSelectedImei).PrepaymentExpirationDate = destinationTime;
                        cache.SetGeneralDevicesData(devices);
                    }

                    if ((destinationTime.Value - DateTime.Now).Days < 0 ||
                        (destinationTime.Value - DateTime.Now).Days == 0 && (destinationTime.Value - DateTime.Now).Hours < 0)
                    {
                        // The cache is read again to get the device's Connected flag. A connected
                        // device gets the "will be suspended" text. A disconnected or missing
                        // device gets "has been suspended".
                        var expiredDevice = cache.GetGeneralDevicesData().FirstOrDefault(x => x.IMEI == currentSelectedImei);
                        var notifications = new List<CustomNotification>();
                        if (expiredDevice != null && expiredDevice.Connected)
                        {
                            notifications.Add(new CustomNotification
                            {
                                Text = PELNOTOR.Mobile.Translations.Language.text_voucher_expired_device_will_be_suspended,
                                Type = CustomNotificationType.Vouchers,
                                IsCritical = true
                            });
                        }
                        else
                        {
                            notifications.Add(new CustomNotification
                            {
                                Text = PELNOTOR.Mobile.Translations.Language.text_voucher_expired_device_has_been_suspended,
                                Type = CustomNotificationType.Vouchers,
                                IsCritical = true
                            });
                        }
                        // The completion event is not guaranteed to fire on the UI thread, so the
                        // adapter swap is posted to it.
                        RunOnUiThread(() =>
                        {
                            listViewVoucherNotifications.Adapter = new CustomNotificationsAdapter(this, notifications);
                            listViewVoucherNotifications.Invalidate();
                        });
                    }
                    else
                    {
                        int notifyDays = devices?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.PrepaymentNotifyDays ?? 30;
                        int expiredDays = (destinationTime.Value - DateTime.Now).Days;

                        if (expiredDays < notifyDays)
                        {
                            // Zero whole days means less than a day is left. For example, 7 h 40
                            // min gives Days 0 and Hours 7, so the text reads 7 hours.
                            if (expiredDays == 0)
                            {
                                var notificationsInHours = new List<CustomNotification>();
                                notificationsInHours.Add(new CustomNotification
                                {
                                    Text = string.Format(PELNOTOR.Mobile.Translations.Language.text_voucher_is_about_to_expire_in_x_hours, (destinationTime.Value - DateTime.Now).Hours),
                                    Type = CustomNotificationType.Vouchers,
                                    IsCritical = false
                                });

                                listViewVoucherNotifications.Adapter = new CustomNotificationsAdapter(this, notificationsInHours);
                                listViewVoucherNotifications.Invalidate();
                            }
                            else
                            {
                                var notificationsInDays = new List<CustomNotification>();
                                notificationsInDays.Add(new CustomNotification
                                {
                                    Text = string.Format(PELNOTOR.Mobile.Translations.Language.text_voucher_is_about_to_expire_in_x_days, expiredDays),
                                    Type = CustomNotificationType.Vouchers,
                                    IsCritical = false
                                });

                                RunOnUiThread(() =>
                                {
                                    listViewVoucherNotifications.Adapter = new CustomNotificationsAdapter(this, notificationsInDays);
                                    listViewVoucherNotifications.Invalidate();
                                });
                            }
                            
                        }
                        else
                        {
                            // The list is cleared only if it already has an adapter. When none has
                            // been set, there is nothing to remove.
                            if (listViewVoucherNotifications.Adapter != null)
                            {
                                RunOnUiThread(() =>
                                {
                                    ((CustomNotificationsAdapter)listViewVoucherNotifications.Adapter).ClearItems();
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Sets the header date from the first entry of
		/// ServerEventsDataListeners.Instance.CameraSnapshotRequestList, or to today when the list
		/// is null or empty. The snapshot time is treated as device-zone time, converted to UTC
		/// with ConvertedTimeZoneID, then to phone local time. The "d" format gives the short date
		/// pattern of the current culture.
		/// </summary>
		private void SetDefaultHeaderDate()
        {
			if (ServerEventsDataListeners.Instance.CameraSnapshotRequestList != null)
			{
				CameraSnapshotRequest snapItem = ServerEventsDataListeners.Instance.CameraSnapshotRequestList.FirstOrDefault();
				if (snapItem != null)
				{
					var snapLocalTime = Converter.ConvertTimeToUTC(snapItem.SnapshotTime, ClientControllerTabsActivity.ConvertedTimeZoneID).ToLocalTime();
					segment_date.Text = snapLocalTime.Date.ToString("d");
				}
				else
				{
					segment_date.Text = DateTime.Now.Date.ToString("d");

				}
			}
			else
			{
				segment_date.Text = DateTime.Now.Date.ToString("d");
            }
        }

        /// <summary>
        /// The whole body runs on the UI thread because the manager's event may be raised
        /// elsewhere. ShowNotification builds zero, one or two credit notices, one for low credits
        /// and one for the subscription. With neither type present, an empty adapter is set. Any
        /// other action clears an existing adapter.
        /// </summary>
        private void notificationManager_OnTriggerNotification(NotificationEventArgs e)
        {
            RunOnUiThread(() =>
            {
                if (e.Action == LocalNotificationAction.ShowNotification)
                {
                    var notifications = new List<CustomNotification>();
                    if (e.NotificationTypes.Contains(LocalNotificationType.LowCredits))
                    {
                        notifications.Add(new CustomNotification { Text = PELNOTOR.Mobile.Translations.Language.text_your_credits_are_getting_low, Type = CustomNotificationType.Credits, IsCritical = false });

                    }
                    if (e.NotificationTypes.Contains(LocalNotificationType.Subscription))
                    {
                        notifications.Add(new CustomNotification { Text = PELNOTOR.Mobile.Translations.Language.text_subscription_credits_low, Type = CustomNotificationType.Credits, IsCritical = false });
                    }
                    listViewCreditNotifications.Adapter = new CustomNotificationsAdapter(this, notifications);
                    listViewCreditNotifications.Invalidate();
                }
                else
                {
                    if (listViewCreditNotifications.Adapter != null)
                    {
                        ((CustomNotificationsAdapter)listViewCreditNotifications.Adapter).ClearItems();
                    }
                }
            });
        }

        public void OpenVoucherFillActivity()
        {
            Intent voucherFillActivity = new Intent(this, typeof(VoucherFillActivity));
            StartActivity(voucherFillActivity);
        }

        public void OpenCreditsActivity()
        {
            Intent creditsActivity = new Intent(this, typeof(CreditsActivity));
            StartActivity(creditsActivity);
        }
		
		/// <summary>
		/// This and the next statics let other screens reset the shared listener without an
		/// instance of this activity.
		/// </summary>
		public static void ClearSnapshotsDataListeners()
		{
			snapshotsDataListeners.ClearSnapshotsDataListeners();
		}
		
		public static void ClearSnapshotsProcess()
		{
			snapshotsDataListeners.ClearSnapshotsProcess();
		}
		
		public static void ClearSnapshotsListData()
		{
			snapshotsDataListeners.ClearSnapshotsListData();
		}

		/// <summary>
		/// Switches the shared listener off the "now" range and stores the given time as is.
		/// OnActivityResult, by contrast, converts its picked time into the device zone first.
		/// TodayRequest decides whether GetAdapterList adds the "no events today" row.
		/// </summary>
		public static void SetSnapshotsDateTime(DateTime setTime)
		{
			TodayRequest = Converter.ConvertTimeToUTC(setTime.Date, ClientControllerTabsActivity.ConvertedTimeZoneID).ToLocalTime() == DateTime.Now.Date;
			snapshotsDataListeners.RangePeriodNow = false;
			snapshotsDataListeners.SnapshotsDateTime = setTime;
		}
		
		public static void UpdateSnapshotRequestItem(CameraSnapshotRequest snapshotRequest)
		{
			snapshotsDataListeners.UpdateSnapshotRequestItem(snapshotRequest);
		}

        /// <summary>
        /// The connection badge and the snapshot content are toggled together, so exactly one of
        /// them is visible.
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
        /// When SetFlyOutMenuClosedStatic returns true, the back press goes no further than that
        /// call. Otherwise the default back handling runs.
        /// </summary>
        public override void OnBackPressed()
        {
            if (!ClientControllerTabsActivity.SetFlyOutMenuClosedStatic())
            {
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// Runs the credit and voucher checks, subscribes to the listener's events (removed again
        /// in OnPause), and reads the IMEI from the intent, empty if absent. It then rebuilds the
        /// list from the data already held and restores the saved position. Last, it picks one
        /// follow-up: wait on a load already running, load the camera settings, or just refill the
        /// camera names.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
			notificationManager.CheckCredits(this);
            CheckVoucherExpirationDate();
            snapshotsDataListeners.CameraNewSnapshotsHandlerEvents += ProcessCameraNewSnapshots;
            snapshotsDataListeners.ServerEventsByCountHandlerEvents += ProcessServerEventsByCount;
            snapshotsDataListeners.SnapshotsIMEI = this.Intent.GetStringExtra("IMEI") ?? "";

            if (ListViewSnapshots != null)
            {
                List<SnapshotsAdapterItems> result = new List<SnapshotsAdapterItems>();
                // GetAdapterList takes the same lock again inside. C# locks are reentrant on one
                // thread, so the nested lock does not block.
                lock (snapshotsDataListeners.SnapshotsItemLock)
                {
                    result = GetAdapterList(snapshotsDataListeners);
                }
                UpdateSegmentDateElement(ListViewSnapshots.Adapter, result);
                ListViewSnapshots.Adapter = new ClientSnapshotsAdapter(this, result, ClientControllerTabsActivity.ConvertedTimeZoneID);
                ListViewSnapshots.InvalidateViews();
                // The index and pixel offset come from the statics saved in OnScrollStateChanged,
                // so the position survives the instance being recreated.
                ListViewSnapshots.SetSelectionFromTop(IndexListViewSnapshots, TopListViewSnapshots);

            }
            lock (snapshotsDataListeners.SnapshotsItemLock)
            {
                UpdateNewSnapshotsState(snapshotsDataListeners.NewSnapshotRequestList);
            }
            // With no list yet and a load already running, LoadSnapshotData only shows the
            // progress dialog. The running load's result then arrives through
            // ProcessServerEventsByCount.
            if (snapshotsDataListeners.SnapshotRequestItemList == null && CommonAdministrationClient.IsThreadsInProcessServerEventsByCount("SnapshotsDataListeners"))
            {
                LoadSnapshotData();
            }
            else if (snapshotsDataListeners.DeviceCameraSettingList == null || snapshotsDataListeners.DeviceCameraSettingList.Count == 0)
            {
                LoadDeviceCameraSettings();
            }
            else if(snapshotsDataListeners.DeviceCameraSettingList != null && snapshotsDataListeners.DeviceCameraSettingList.Count >= 1)
            {
				FillCameraAdapter();
            }
            TryToLoadLogoImageAsBackground();
        }

        /// <summary>
        /// Waits on a pool thread for the tab activity's contacts response, then sets the decoded
        /// logo as the drop_down background. The bitmap is decoded once and kept in a static field,
        /// so later calls reuse it without decoding again. Being async void, the caller never waits
        /// for it. No logo, or an empty byte array, leaves the background unchanged.
        /// </summary>
        private async void TryToLoadLogoImageAsBackground()
        {
            await Task.Run(() =>
            {
                double sleptSecond = 0;

                while (ClientControllerTabsActivity.ReceivedResponseFromServerForUserContacts == null)
                {
                    Thread.Sleep(500);
                    sleptSecond += 0.500;
                    // Polls every 500 ms. After n sleeps the counter is 0.5·n, so the first value
                    // above 30 comes at n = 61, about 30.5 seconds, and the loop then gives up.
                    if (sleptSecond > 30)
                    {
                        break;
                    }
                }
            });
            
            if (ClientControllerTabsActivity.UserContacts != null && ClientControllerTabsActivity.UserContacts.BackgroundLogoImage != null && ClientControllerTabsActivity.UserContacts.BackgroundLogoImage.Length != 0)
            {
                if (ClientControllerTabsActivity.cachedBackgroundImage == null)
                {
                     
                    try
                    {
                        Android.Util.Log.Error("nordaRex", "TryToLoadLogoImageAsBackground: background logo image lenght decode:" + ClientControllerTabsActivity.UserContacts.BackgroundLogoImage.Length);
                        // Any exception while decoding or applying the bitmap shows an alert
                        // instead of ending the activity.
                        ClientControllerTabsActivity.cachedBackgroundImage = BitmapFactory.DecodeByteArray(ClientControllerTabsActivity.UserContacts.BackgroundLogoImage, 0, ClientControllerTabsActivity.UserContacts.BackgroundLogoImage.Length);
                        LinearLayout drawingLayout = FindViewById<LinearLayout>(Resource.Id.drop_down);
                        drawingLayout.SetBackgroundDrawable(new BitmapDrawable(ClientControllerTabsActivity.cachedBackgroundImage));
                    }
                    catch (Exception)
                    {
                        Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
                        dialog.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                        dialog.SetMessage(PELNOTOR.Mobile.Translations.Language.error_trying_to_load_logo);
                        dialog.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, delegate(object sender1, DialogClickEventArgs e1) { });
                        dialog.Show();
                    }
                }
                else
                {
                    LinearLayout drawingLayout = FindViewById<LinearLayout>(Resource.Id.drop_down);
                    drawingLayout.SetBackgroundDrawable(new BitmapDrawable(ClientControllerTabsActivity.cachedBackgroundImage));
                }
            }
        }

        /// <summary>
        /// Removing the same two handlers that OnResume added keeps a paused instance from reacting
        /// to list updates. The progress dialog is hidden as well.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
			snapshotsDataListeners.CameraNewSnapshotsHandlerEvents -= ProcessCameraNewSnapshots;
			snapshotsDataListeners.ServerEventsByCountHandlerEvents -= ProcessServerEventsByCount;
            HideProgressDialog();
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Hides the shared progress dialog. It is called from OnPause and after the load started
        /// in OnActivityResult.
        /// </summary>
        private void HideProgressDialog()
        {
            this.progressDialog.Hide();
        }
		
		/// <summary>
		/// Runs when the progress dialog is cancelled. It stops a running load of this listener. If
		/// no list has ever arrived, it installs an empty placeholder list and rebuilds the rows so
		/// the screen is not left blank.
		/// </summary>
		public void CancelTasks()
		{
			if (CommonAdministrationClient.IsThreadsInProcessServerEventsByCount("SnapshotsDataListeners"))
			{
				CommonAdministrationClient.CancelServerEventsByCount();
			}
			if (snapshotsDataListeners.SnapshotRequestItemList == null)
			{
				snapshotsDataListeners.SetEmptySnapshotRequestItem();
				if (ListViewSnapshots != null)
				{
					List<SnapshotsAdapterItems> result = new List<SnapshotsAdapterItems>();
					lock (snapshotsDataListeners.SnapshotsItemLock)
					{
						result = GetAdapterList(snapshotsDataListeners);
					}
					UpdateSegmentDateElement(ListViewSnapshots.Adapter, result);
					ListViewSnapshots.Adapter = new ClientSnapshotsAdapter(this, result, ClientControllerTabsActivity.ConvertedTimeZoneID);
					ListViewSnapshots.InvalidateViews();
                    ListViewSnapshots.SetSelectionFromTop(IndexListViewSnapshots, TopListViewSnapshots);
                }
			}
		}

        #endregion
		#region Top Menu
		
        /// <summary>
        /// Returning false means no system options menu is shown. The menu key toggles the fly-out
        /// menu instead.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            ClientControllerTabsActivity.SetFlyOutMenuClickStatic();
            return false;
        }
		
        /// <summary>
        /// With more than one enabled camera, a dialog lists their names, and the chosen index is
        /// mapped through CameraPositionAdapter to the full settings list. For example, settings [A
        /// enabled, B disabled, C enabled] give names [A, C] and positions [0, 2], so picking C
        /// (index 1) uses setting 2. With one camera it goes straight to position 0. With none, or
        /// an unfilled list, it shows the missing-settings alert.
        /// </summary>
        public void MenuItemMakeSnapshotClicked()
        {
            if (CameraAdapter != null && CameraAdapter.Count > 1)
            {
				var arrayAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, this.CameraAdapter);
				var transaction = this.SupportFragmentManager.BeginTransaction();
                var dialogFragment = new CameraListDialogFragment(CameraAdapter,this);
                dialogFragment.Show(transaction, "dialog_fragment");
                dialogFragment.DismissDialog += delegate(int position) 
                {
                    MakeCameraSnapshot(CameraPositionAdapter[position]);
                };
            }
            else if (CameraAdapter != null && CameraAdapter.Count == 1)
            {
                MakeCameraSnapshot(CameraPositionAdapter[0]);
            }
            else 
            {
                Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
                dialog.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                dialog.SetMessage(PELNOTOR.Mobile.Translations.Language.text_missing_camera_settings);
                dialog.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, delegate(object sender1, DialogClickEventArgs e1) { });
                dialog.Show();
            }
        }
		
		/// <summary>
		/// Starts a snapshot request for the camera at the given index of DeviceCameraSettingList.
		/// If that index has no setting, it shows the missing-settings alert.
		/// </summary>
		private void MakeCameraSnapshot(int position)
		{
            CameraSetting deviceCameraSetting = GetDeviceCameraSettingByPosision(snapshotsDataListeners.DeviceCameraSettingList, position);

            if (deviceCameraSetting != null)
            {
                this.OnMenuItemMakeSnapshotClick(deviceCameraSetting.CameraID, deviceCameraSetting.CameraName);
            }
            else
            {
                Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
                dialog.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                dialog.SetMessage(PELNOTOR.Mobile.Translations.Language.text_missing_camera_settings);
                dialog.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, delegate(object sender1, DialogClickEventArgs e1) { });
                dialog.Show();
            }
		}
		
		/// <summary>
		/// Returns null when the list is null or the position is past its end.
		/// </summary>
		private CameraSetting GetDeviceCameraSettingByPosision(List<CameraSetting> cameraSettings, int position)
		{
			if (cameraSettings != null && cameraSettings.Count > position)
			{
				return cameraSettings[position];
			}
			return null;
		}

        /// <summary>
        /// The IMEI is saved and put back around ClearSnapshotsProcess, so the reset does not lose
        /// which device is shown. The listener then switches to the "now" range and reloads, and
        /// the "no events today" row is allowed again.
        /// </summary>
        public void MenuItemLatestSnapshotsClicked()
        {
            TodayRequest = true;
			string currentIMEI = snapshotsDataListeners.SnapshotsIMEI;
			snapshotsDataListeners.ClearSnapshotsProcess();
			snapshotsDataListeners.SnapshotsIMEI = currentIMEI;
			snapshotsDataListeners.RangePeriodNow = true;
			LoadSnapshotData();
        }
		
        /// <summary>
        /// The date picker opens on today in "now" mode, otherwise on the stored date. The picked
        /// value returns as ticks to OnActivityResult under DATE_TIME_ACTIVITY_ID.
        /// </summary>
        public void MenuItemByDateClicked()
        {
            Intent dateTimeActivityIntent = new Intent(this, typeof(DateTimeActivity));
            if (dateTimeActivityIntent != null)
            {
                if (snapshotsDataListeners.RangePeriodNow)
                {
                    dateTimeActivityIntent.PutExtra("TicksDateTime", DateTime.Now.Ticks);
                }
                else
                {
                    dateTimeActivityIntent.PutExtra("TicksDateTime", snapshotsDataListeners.SnapshotsDateTime.Ticks);
                }

                this.StartActivityForResult(dateTimeActivityIntent, DATE_TIME_ACTIVITY_ID);
            }
        }


        /// <summary>
        /// If this listener's load is already running, it only shows the progress dialog. Otherwise
        /// it resets the saved position to the top, asks for 20 entries of the camera trigger type
        /// with the Get event type, and shows the dialog. A failure before or during the start only
        /// hides the dialog. Each call adds another OnCancel handler to the same dialog.
        /// </summary>
        public void LoadDeviceCameraSettings()
        {
            try
            {
                if (CommonAdministrationClient.IsThreadsInProcessServerEventsByCount("SnapshotsDataListeners"))
                {
					progressDialog.OnCancel += delegate 
					{
						CancelTasks();
					};
                    this.progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_loading, PELNOTOR.Mobile.Translations.Language.text_wait, this);
                }
                else
                {
					progressDialog.OnCancel += delegate 
					{
						CancelTasks();
					};
                    this.progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_loading, PELNOTOR.Mobile.Translations.Language.text_wait, this);
                    

                    IndexListViewSnapshots = 0;
                    TopListViewSnapshots = 0;
                    snapshotsDataListeners.SnapshotCountByCount = 20;
					// The start point is one hour after now, taken to UTC and then converted into
					// the device time zone by ConvertedTimeZoneID.
					DateTime startTime = Converter.ConvertTimeFromUTC(DateTime.Now.AddHours(1).ToUniversalTime(), ClientControllerTabsActivity.ConvertedTimeZoneID);

                    snapshotsDataListeners.StartServerEventsByCount(
						"", 
						false,
						startTime,
						(int)ServerEventsTypes.Get, 
						false, 
						new string[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.Camera) });
                }
            }
            catch (Exception)
            {
                this.progressDialog.Hide();
            }
        }
		
        /// <summary>
        /// Starts a snapshot load from now (plus one hour, in the device zone) in "now" mode, or
        /// from the stored date otherwise. The count and event type depend on whether camera
        /// settings are known and on DBOnlyImages. For example, settings present with DBOnlyImages
        /// true asks for 40 with GetBeforeOrEqual, and settings absent with it false asks for 20
        /// with GetBeforeWholeList. The saved position is reset to the top before the load.
        /// </summary>
        public void LoadSnapshotData()
        {
            try
            {
                if (CommonAdministrationClient.IsThreadsInProcessServerEventsByCount("SnapshotsDataListeners"))
                {
					this.progressDialog.OnCancel += delegate 
					{
						CancelTasks();
					};
                    this.progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_loading, PELNOTOR.Mobile.Translations.Language.text_wait, this);
                }
                else
                {
					DateTime startTime;
					if (snapshotsDataListeners.RangePeriodNow)
			        {
						startTime = Converter.ConvertTimeFromUTC(DateTime.Now.AddHours(1).ToUniversalTime(), ClientControllerTabsActivity.ConvertedTimeZoneID);
                    }
                    else
                    {
						startTime = snapshotsDataListeners.SnapshotsDateTime;
                    }

					this.progressDialog.OnCancel += delegate 
					{
						CancelTasks();
					};
                    this.progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_loading, PELNOTOR.Mobile.Translations.Language.text_wait, this);
                    
                    IndexListViewSnapshots = 0;
                    TopListViewSnapshots = 0;
                    if(snapshotsDataListeners.DeviceCameraSettingList == null || snapshotsDataListeners.DeviceCameraSettingList.Count == 0)
                    {
                        if (DBOnlyImages)
                        {
                            snapshotsDataListeners.SnapshotCountByCount = 20;
                            snapshotsDataListeners.StartServerEventsByCount(
                                "",
                                true,
                                startTime, 
                                (int)ServerEventsTypes.GetBefore, 
                                false, 
                                new string[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.Camera) });
                        }
                        else
                        {
                            snapshotsDataListeners.SnapshotCountByCount = 20;
                            snapshotsDataListeners.StartServerEventsByCount(
                                "", 
                                true,
                                startTime, 
                                (int)ServerEventsTypes.GetBeforeWholeList,
                                false,
                                new string[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.Camera) });
                        }
                    }
                    else
                    {
                        if (DBOnlyImages)
                        {
                            snapshotsDataListeners.SnapshotCountByCount = 40;
                            snapshotsDataListeners.StartServerEventsByCount(
                                "",
                                true,
                                startTime,
                                (int)ServerEventsTypes.GetBeforeOrEqual,
                                false,
                                new string[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.Camera) });
                        }
                        else
                        {
                            snapshotsDataListeners.SnapshotCountByCount = 20;
                            snapshotsDataListeners.StartServerEventsByCount(
                                "",
                                true,
                                startTime,
                                (int)ServerEventsTypes.GetBeforeOrEqualWholeList, 
                                false, 
                                new string[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.Camera) });
                        }

                    }
                }
            }
            catch (Exception)
            {
                // On failure with no list, an empty placeholder list is installed and the rows are
                // rebuilt, so the view is not left blank behind the error alert.
                if (snapshotsDataListeners.SnapshotRequestItemList == null)
                {
                    snapshotsDataListeners.SetEmptySnapshotRequestItem();
                    if (ListViewSnapshots != null)
                    {
                        List<SnapshotsAdapterItems> result = new List<SnapshotsAdapterItems>();
                        lock (snapshotsDataListeners.SnapshotsItemLock)
                        {
                            result = GetAdapterList(snapshotsDataListeners);
                        }
                        UpdateSegmentDateElement(ListViewSnapshots.Adapter, result);
                        ListViewSnapshots.Adapter = new ClientSnapshotsAdapter(this, result, ClientControllerTabsActivity.ConvertedTimeZoneID);
                        ListViewSnapshots.InvalidateViews();
                        ListViewSnapshots.SetSelectionFromTop(IndexListViewSnapshots, TopListViewSnapshots);
                    }

                }

                this.progressDialog.Hide();
                Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
                dialog.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                dialog.SetMessage(PELNOTOR.Mobile.Translations.Language.error_application_error);
                dialog.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, delegate(object sender1, DialogClickEventArgs e1) { });
                dialog.Show();
            }
        }

		/// <summary>
		/// Stores the picked date converted into the device time zone, clears the list and starts
		/// the load from that date.
		/// </summary>
		protected override void OnActivityResult(
            int requestCode, 
            [GeneratedEnum] Result resultCode, 
            Intent data)
		{
            // Only a successful result for the date picker's request code changes anything. If the
            // extra is missing, it falls back to the current time.
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == DATE_TIME_ACTIVITY_ID)
            {
                if (resultCode == Result.Ok)
                {
                    long dateTimeTicks = data.GetLongExtra("TicksDateTime", DateTime.Now.Ticks);
                    DateTime dateTime = new DateTime(dateTimeTicks);
					TodayRequest = dateTime.Date == DateTime.Now.Date;
                    snapshotsDataListeners.ClearSnapshotsListData();
                    snapshotsDataListeners.RangePeriodNow = false;
					snapshotsDataListeners.SnapshotsDateTime = Converter.ConvertTimeFromUTC(dateTime.ToUniversalTime(), ClientControllerTabsActivity.ConvertedTimeZoneID);
                    // OnResume, which follows, shows the progress while this load runs: its
                    // dialog would otherwise stand a second time, never hidden.
                    LoadSnapshotData();
                    HideProgressDialog();
                }
            }
		}
		
		/// <summary>
		/// Builds the same "#;#"-separated string that list rows carry and that
		/// ClientCameraSnapshotActivity reads. The fields are the camera id, the name,
		/// int.MinValue, DateTime.MinValue in invariant format, 2 and 0. For example, camera 3
		/// named Gate gives "3#;#Gate#;#-2147483648#;#01/01/0001 00:00:00#;#2#;#0".
		/// </summary>
		protected void OnMenuItemMakeSnapshotClick(int cameraId, string cameraName)
		{
			StringBuilder itemParams = new StringBuilder();
			itemParams.Append(cameraId.ToString());
			itemParams.Append("#;#");
			itemParams.Append(cameraName);
			itemParams.Append("#;#");
			itemParams.Append(int.MinValue.ToString());//Int64
			itemParams.Append("#;#");
			itemParams.Append(DateTime.MinValue.ToString(DateTimeFormatInfo.InvariantInfo));
			itemParams.Append("#;#");
			itemParams.Append(2.ToString());//CameraSnapshotStateEnum
			itemParams.Append("#;#");
			itemParams.Append(0.ToString());//SnapshotSourceEnum
			this.GoToCameraSnapshot(itemParams.ToString());
		}

        /// <summary>
        /// In "now" mode with pending new items, it hands over to NewSnapshotsClick, which shows
        /// them. Otherwise it rebuilds from the data held, resets the saved position and scrolls
        /// smoothly to the first row.
        /// </summary>
        private void SnapshotsScrollTopClick(object sender, EventArgs e)
        {
            if (snapshotsDataListeners.RangePeriodNow && snapshotsDataListeners.NewSnapshotRequestList != null && snapshotsDataListeners.NewSnapshotRequestList.Count > 0)
            {
                NewSnapshotsClick(null, null);
            }
            else if (ListViewSnapshots != null)
            {
                IndexListViewSnapshots = 0;
                TopListViewSnapshots = 0;

                List<SnapshotsAdapterItems> result = new List<SnapshotsAdapterItems>();
                lock (snapshotsDataListeners.SnapshotsItemLock)
                {
                    result = GetAdapterList(snapshotsDataListeners);
                }
                UpdateSegmentDateElement(ListViewSnapshots.Adapter, result);
                ListViewSnapshots.Adapter = new ClientSnapshotsAdapter(this, result, ClientControllerTabsActivity.ConvertedTimeZoneID);
                ListViewSnapshots.InvalidateViews();
                ListViewSnapshots.SmoothScrollToPosition(0);
                if (adapterListResult != null && adapterListResult.Count > 0)
                {
                    // Only read when adapterListResult has at least one row.
                    segment_date.Text = adapterListResult[0].HeaderText;
                }
            }
            ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
        }

        /// <summary>
        /// Flips between the two event-type families used by the loads, drops the current list and
        /// reloads from the same start point.
        /// </summary>
        private void ToggleDB(object sender, EventArgs e)
        {
            DBOnlyImages = !DBOnlyImages;
            ClearSnapshotsListData();
            LoadSnapshotData();
        }

		
		private void GetSnapshotsByDateClick(object sender, EventArgs e)
        {
			MenuItemByDateClicked();
			ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
		}

        private void MakeSnapshotClick(object sender, EventArgs e)
        {
            MenuItemMakeSnapshotClicked();
            ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
        }

        /// <summary>
        /// Acts only when pending new items exist, and clears them under the lock. In "now" mode
        /// the rows already hold the new items, so it only rebuilds and jumps to the top. Otherwise
        /// it returns to "now" mode, keeping the IMEI, and reloads. The fly-out menu is closed
        /// either way.
        /// </summary>
        private void NewSnapshotsClick(object sender, EventArgs e)
        {
			lock (snapshotsDataListeners.SnapshotsItemLock)
			{
				if (snapshotsDataListeners.NewSnapshotRequestList != null && snapshotsDataListeners.NewSnapshotRequestList.Count > 0)
				{
					snapshotsDataListeners.NewSnapshotRequestList.Clear();
					if (snapshotsDataListeners.RangePeriodNow)
					{
						if (ListViewSnapshots != null)
						{
							TodayRequest = true;
							UpdateNewSnapshotsState(snapshotsDataListeners.NewSnapshotRequestList);
							IndexListViewSnapshots = 0;
							TopListViewSnapshots = 0;

							List<SnapshotsAdapterItems> result = GetAdapterList(snapshotsDataListeners);
							UpdateSegmentDateElement(ListViewSnapshots.Adapter, result);
							ListViewSnapshots.Adapter = new ClientSnapshotsAdapter(this, result, ClientControllerTabsActivity.ConvertedTimeZoneID);
							ListViewSnapshots.InvalidateViews();
                            ListViewSnapshots.SetSelectionFromTop(IndexListViewSnapshots, TopListViewSnapshots);
                    }
					}
					else
					{
						TodayRequest = true;
						IndexListViewSnapshots = 0;
						TopListViewSnapshots = 0;
						string currentIMEI = snapshotsDataListeners.SnapshotsIMEI;
						snapshotsDataListeners.ClearSnapshotsProcess();
						snapshotsDataListeners.SnapshotsIMEI = currentIMEI;
						snapshotsDataListeners.RangePeriodNow = true;
						LoadSnapshotData();
					}
				}
				ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
			}
        }

        /// <summary>
        /// The badge counts pending items whose Source is DB. When that count drops to zero while
        /// the badge still shows a non-zero value, the rows are rebuilt once. For example, "3"
        /// becomes "0" with one rebuild, and a badge already at "0" is left alone. A null list
        /// changes nothing.
        /// </summary>
        private void UpdateNewSnapshotsState(List<CameraSnapshotRequest> newSnapshotRequestList)
        {
            if (newSnapshotRequestList != null)
            {
				int newDBSnapshotsCount = newSnapshotRequestList.Count(s => s.Source == SnapshotSourceEnum.DB);
				if (newDBSnapshotsCount > 0)
				{
					if (this.TextViewSnapshotsNewDB != null)
					{
						this.TextViewSnapshotsNewDB.Text = newDBSnapshotsCount.ToString();
					}
				}
				else
				{
					if (this.TextViewSnapshotsNewDB != null)
					{
                        if (ListViewSnapshots != null && TextViewSnapshotsNewDB.Text != "0")
                        {
                            List<SnapshotsAdapterItems> result = GetAdapterList(snapshotsDataListeners);
                            UpdateSegmentDateElement(ListViewSnapshots.Adapter, result);
                            ListViewSnapshots.Adapter = new ClientSnapshotsAdapter(this, result, ClientControllerTabsActivity.ConvertedTimeZoneID);
                            ListViewSnapshots.InvalidateViews();
                            ListViewSnapshots.SetSelectionFromTop(IndexListViewSnapshots, TopListViewSnapshots);
                        }
					    this.TextViewSnapshotsNewDB.Text = "0";
					}
				}
            }
        }
		
		/// <summary>
		/// A ControllerData snapshot asks for confirmation before downloading. Any other source is
		/// opened directly when it is paid. An unpaid one offers the credits screen instead. A null
		/// request does nothing.
		/// </summary>
		protected void OnSnapshotItemClick(CameraSnapshotRequest cameraSnapshotRequest, string itemParams)
		{
  			try
			{
				if (cameraSnapshotRequest != null)
				{
					if (cameraSnapshotRequest.Source == SnapshotSourceEnum.ControllerData)
					{
						//Download information from server or not?
						Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
						dialog.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
						dialog.SetMessage(PELNOTOR.Mobile.Translations.Language.text_are_you_sure_you_want_to_download_image);
						dialog.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_yes, delegate(object sender1, DialogClickEventArgs e1) 
						{
							this.GoToCameraSnapshot(itemParams);
						});
						dialog.SetNegativeButton(PELNOTOR.Mobile.Translations.Language.text_no, delegate(object sender1, DialogClickEventArgs e1) 
						{
						});
						dialog.Show();
					}
					else
					{
						if (!cameraSnapshotRequest.SnapshotPaid)
						{
							Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
                            dialog.SetTitle(PELNOTOR.Mobile.Translations.Language.text_error);
							dialog.SetMessage(PELNOTOR.Mobile.Translations.Language.text_not_enough_credits_to_view_snapshot);
							dialog.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_yes, delegate(object sender1, DialogClickEventArgs e1) 
							{
								Intent creditsActivityIntent = new Intent(this, typeof(CreditsActivity));
								this.StartActivity(creditsActivityIntent);
							});
								
							dialog.SetNegativeButton(PELNOTOR.Mobile.Translations.Language.text_no, delegate(object sender1, DialogClickEventArgs e1) 
							{
							});
							dialog.Show();
						}
						else
						{
							this.GoToCameraSnapshot(itemParams);
						}
					}
				}
			}
			catch (Exception)
			{
				Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
				dialog.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
					dialog.SetMessage(PELNOTOR.Mobile.Translations.Language.error_application_error);
				dialog.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, delegate(object sender1, DialogClickEventArgs e1) 
				{
				});
				dialog.Show();
			}
		}
				
		/// <summary>
		/// Resets the target activity's static state before starting it. The IMEI and controller
		/// name are passed on from this activity's own intent, each empty when absent, together
		/// with the row's parameter string.
		/// </summary>
		private void GoToCameraSnapshot(string itemParams)
		{
			ClientCameraSnapshotActivity.ClearCameraSnapshotsDataListeners();
			ClientCameraSnapshotActivity.ClearCameraSnapshotsProcess();
			Intent cameraSnapshotIntent = new Intent(this, typeof(ClientCameraSnapshotActivity));
			string gpsIMEI = this.Intent.GetStringExtra("IMEI") ?? "";
			string gpsControllerName = this.Intent.GetStringExtra("ControllerName") ?? "";
			cameraSnapshotIntent.PutExtra("IMEI", gpsIMEI);
            cameraSnapshotIntent.PutExtra("ControllerName", gpsControllerName);
			cameraSnapshotIntent.PutExtra("CameraSnapshot", itemParams);
			this.StartActivity(cameraSnapshotIntent);
		}

        /// <summary>
        /// Each row's item is a Java object array whose first element is the "#;#" parameter
        /// string. A missing or empty array gives an empty string. If parsing yields null, nothing
        /// opens. A cast or parse exception shows the generic error alert.
        /// </summary>
        private void SnapshotsItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Java.Lang.Object[] itemParamsArr = (Java.Lang.Object[])((ListView)sender).GetItemAtPosition(e.Position);
                string itemParams = "";
                if (itemParamsArr != null && itemParamsArr.Length > 0)
                {
                    itemParams = (string)itemParamsArr[0];
                }
				CameraSnapshotRequest itemCameraSnapshot = PELNOTOR.Common.BLL.SnapshotsDataListeners.CreateCameraSnapshotRequest(itemParams);
                if (itemCameraSnapshot != null)
                {
                    OnSnapshotItemClick(itemCameraSnapshot, itemParams);
                }
            }
            catch (Exception)
            {
				Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
				dialog.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
					dialog.SetMessage(PELNOTOR.Mobile.Translations.Language.error_application_error);
				dialog.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, delegate(object sender1, DialogClickEventArgs e1) 
				{
				});
				dialog.Show();
            }
			ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
		}
		
		
		#endregion
		#region Scrolling

        /// <summary>
        /// Records the first visible row for OnScrollStateChanged. The visible row count is written
        /// under the shared lock, and ProcessServerEventsByCount uses it to cap how far the saved
        /// index moves.
        /// </summary>
        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            try
            {
                curPosition = firstVisibleItem;
            }
            catch (Exception)
            { 
                
            }
            lock (snapshotsDataListeners.SnapshotsItemLock)
            {
                ScreenListViewSnapshots = visibleItemCount;
            }
        }

		/// <summary>
		/// Shows the date of the row at the first visible position. Once scrolling stops, it saves
		/// that position and the pixel offset of its top (0 when no child view exists), which later
		/// rebuilds restore. Reaching the top in "now" mode treats pending new items as seen.
		/// </summary>
		public void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState)
        {
            if (adapterListResult != null)
            {
                segment_date.Text = adapterListResult[curPosition].HeaderText;
            }
            if (scrollState == ScrollState.Idle)
            {
                IndexListViewSnapshots = ListViewSnapshots.FirstVisiblePosition;
                View v = ListViewSnapshots.GetChildAt(0);
                TopListViewSnapshots = (v == null) ? 0 : v.Top;
                if (snapshotsDataListeners.RangePeriodNow && IndexListViewSnapshots == 0)
                {
					lock (snapshotsDataListeners.SnapshotsItemLock)
					{
                        if (snapshotsDataListeners.NewSnapshotRequestList != null)
                        {
                            snapshotsDataListeners.NewSnapshotRequestList.Clear();
                        }
						UpdateNewSnapshotsState(snapshotsDataListeners.NewSnapshotRequestList);
					}
				}
            }
        }


        /// <summary>
        /// Reacts only to the main snapshot list. A drag of more than 30 pixels triggers one load
        /// per gesture. A finger moving down fetches newer items and moving up fetches older ones.
        /// For example, a press at y=400 moved to y=435 gives 35 &gt; 30 and calls
        /// OnTouchScrollChange(true). A second pointer disarms the gesture. Returning false lets
        /// the list still scroll normally.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (v != FindViewById<ListView>(Resource.Id.mainListViewSnapshots))
            {
                return false;
            }

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    firstTouch = e.GetY();
                    startListening = true;
                    break;
                case MotionEventActions.Move:
                    float recentTouch = e.GetY();
                    if (Math.Abs(firstTouch - recentTouch) > 30 && startListening)
                    {
                        startListening = false;
                        if (firstTouch < recentTouch)
                        {
							OnTouchScrollChange(true);
                        }
                        else
                        {
							OnTouchScrollChange(false);
                        }
                    }
                    break;
                case MotionEventActions.Pointer2Down:
                case MotionEventActions.PointerDown:
                    startListening = false;
                    break;
                case MotionEventActions.Up:
                    break;
                case MotionEventActions.Cancel:
                    break;
                case MotionEventActions.Outside:
                    break;
                case MotionEventActions.Pointer1Up:
                    break;
                case MotionEventActions.Pointer2Up:
                    break;
                default:
                    break;
            }

            return false;
        }
		
		/// <summary>
		/// Picks where a drag-triggered load should start. Dragging at the top takes the first
		/// item's time, or the end of its video. Dragging near the bottom takes the last item's
		/// time, or the start of its video. If neither edge condition holds, startTime stays
		/// DateTime.MinValue and no load starts. The listener's list is read under the shared lock.
		/// </summary>
		public void OnTouchScrollChange(bool showTopSnapshots)
		{
			bool beforeDate = false;
			DateTime startTime = DateTime.MinValue;
            int firstVisibleItem = ListViewSnapshots.FirstVisiblePosition;
            int lastVisibleItem = ListViewSnapshots.LastVisiblePosition;
            int itemsCount = HeaderCount;
            lock (snapshotsDataListeners.SnapshotsItemLock)
            {
                if (showTopSnapshots)
                {
                    // beforeDate is true when there is no real data yet: a null list, an empty
                    // list, or a single placeholder whose CameraID is -1.
                    if (snapshotsDataListeners.SnapshotRequestItemList == null ||
                        (snapshotsDataListeners.SnapshotRequestItemList.Count == 1
                        && snapshotsDataListeners.SnapshotRequestItemList[0].CameraID == -1) ||
                        snapshotsDataListeners.SnapshotRequestItemList.Count == 0)
                    {
                        beforeDate = true;
                    }
                    else
                    {
                        beforeDate = false;
                    }
                    // A top load needs the first adapter row to be visible and at least one item
                    // present. The first item supplies the time, falling back to SnapshotsDateTime
                    // when that item is null.
                    if (firstVisibleItem == 0 && snapshotsDataListeners.SnapshotRequestItemList != null &&
                        snapshotsDataListeners.SnapshotRequestItemList.Count > 0)
                    {
                        CameraSnapshotRequest firstSnapshot = snapshotsDataListeners.SnapshotRequestItemList[0];
                        if (snapshotsDataListeners.SnapshotRequestItemList[0] != null)
                        {
                            if (firstSnapshot.SnapshotVideo.GetValueOrDefault(false))
                            {
                                if (firstSnapshot.VideoEndTime != null)
                                {
                                    startTime = (DateTime)firstSnapshot.VideoEndTime;
                                }
                                else
                                {
                                    startTime = (DateTime)firstSnapshot.SnapshotTime;
                                }
                            }
                            else
                            {
                                startTime = (DateTime)firstSnapshot.SnapshotTime;
                            }
                        }
                        else
                        {
                            startTime = (DateTime)snapshotsDataListeners.SnapshotsDateTime;
                        }
                    }
                }
                else
                {
                    beforeDate = true;
                    // The bottom check compares the last visible adapter position with the item
                    // count minus one. For example, with 25 items, a last visible position of 24
                    // or more starts a load from item 24's time.
                    if (snapshotsDataListeners.SnapshotRequestItemList != null && snapshotsDataListeners.SnapshotRequestItemList.Count > 0 &&
                        ListViewSnapshots.LastVisiblePosition >= snapshotsDataListeners.SnapshotRequestItemList.Count - 1)
                    {
                        CameraSnapshotRequest firstSnapshot = snapshotsDataListeners.SnapshotRequestItemList[snapshotsDataListeners.SnapshotRequestItemList.Count - 1];
                        if (firstSnapshot != null)
                        {
                            if (firstSnapshot.SnapshotVideo.GetValueOrDefault(false))
                            {
                                if (firstSnapshot.VideoStartTime != null)
                                {
                                    startTime = (DateTime)firstSnapshot.VideoStartTime;
                                }
                                else
                                {
                                    startTime = (DateTime)firstSnapshot.SnapshotTime;
                                }
                            }
                            else
                            {
                                startTime = (DateTime)firstSnapshot.SnapshotTime;
                            }
                        }
                        else
                        {
                            startTime = (DateTime)snapshotsDataListeners.SnapshotsDateTime;
                        }
                    }
                }
            }

            // The load is started with the touch flag set to true, and the progress dialog is
            // shown afterwards. ProcessServerEventsByCount hides the dialog again.
            if (startTime != DateTime.MinValue)
            {
                if (DBOnlyImages)
                {
                    snapshotsDataListeners.StartServerEventsByCount(
                        "",
                        beforeDate,
                        startTime, 
                        (int)ServerEventsTypes.GetBeforeOrEqual, 
                        true,
                        new string[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.Camera) });
                }
                else
                {
                    snapshotsDataListeners.StartServerEventsByCount(
                        "", 
                        beforeDate,
                        startTime,
                        (int)ServerEventsTypes.GetBeforeOrEqualWholeList, 
                        true,
                        new string[] { ClientPreferences.ConvertTriggerTypeToString(TriggerTypes.Camera) });
                }
                this.progressDialog.OnCancel += delegate 
                {
                    CancelTasks();
                };
                this.progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_loading, PELNOTOR.Mobile.Translations.Language.text_wait, this);
            }
        }

        /// <summary>
        /// Runs on the UI thread. It shows or hides the connection badge by the error message,
        /// refills the camera names and hides the dialog. It then moves the saved index so the rows
        /// the user saw stay in view, and rebuilds the list. A newer load that finds nothing at the
        /// top returns the screen to "now" mode.
        /// </summary>
        public void ProcessServerEventsByCount(bool updateForm, bool beforeDate, bool touchScroll, int newEventsCount, ErrorHandler errorHandler)
        {
            RunOnUiThread(() =>
            {
                if (!string.IsNullOrEmpty(errorHandler.ErrorMessage))
                {
                    ShowConnectionBadge();
                    this.progressDialog.Hide();
                }
                else
                {
                    HideConnectionBadge();
                }

                FillCameraAdapter();
                this.progressDialog.Hide();
                
                if (updateForm)
                {
                    if (touchScroll)
                    {
                        if (newEventsCount != 0)
                        {
                            TopListViewSnapshots = 0;
                            if (beforeDate)
                            {
                                // When loading older items, the index moves down by the new count,
                                // but never by more than one screenful. For example, index 10 with
                                // 6 visible rows and 4 new gives 14, while 9 new gives 16.
                                if (newEventsCount > ScreenListViewSnapshots)
                                {
                                    IndexListViewSnapshots = IndexListViewSnapshots + ScreenListViewSnapshots;
                                }
                                else
                                {
                                    IndexListViewSnapshots = IndexListViewSnapshots + newEventsCount;
                                }
                            }
                            else
                            {
                                // When loading newer items, more than a screenful places the index
                                // that many rows minus a screen from the top. For example, 9 new
                                // with 6 visible gives 3. Fewer goes to the top and returns to
                                // "now" mode.
                                if (newEventsCount > ScreenListViewSnapshots)
                                {
                                    IndexListViewSnapshots = newEventsCount - ScreenListViewSnapshots;
                                }
                                else
                                {
                                    IndexListViewSnapshots = 0;
                                    
                                    TodayRequest = true;
                                    snapshotsDataListeners.RangePeriodNow = true;
                                    lock (snapshotsDataListeners.SnapshotsItemLock)
                                    {
                                        if (snapshotsDataListeners.NewSnapshotRequestList != null)
                                        {
                                            snapshotsDataListeners.NewSnapshotRequestList.Clear();
                                        }
                                        UpdateNewSnapshotsState(snapshotsDataListeners.NewSnapshotRequestList);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An upward load with nothing new while already at the top switches
                            // back to "now" mode, clears the pending items and shows today's date.
                            if (!beforeDate && IndexListViewSnapshots == 0)
                            {
                                TodayRequest = true;
                                snapshotsDataListeners.RangePeriodNow = true;
                                lock (snapshotsDataListeners.SnapshotsItemLock)
                                {
                                    if (snapshotsDataListeners.NewSnapshotRequestList != null)
                                    {
                                        snapshotsDataListeners.NewSnapshotRequestList.Clear();
                                    }
                                    UpdateNewSnapshotsState(snapshotsDataListeners.NewSnapshotRequestList);
                                }
                                segment_date.Text = DateTime.Now.Date.ToShortDateString();
                            }
                        }
                    }

                    if (ListViewSnapshots != null)
                    {
                        List<SnapshotsAdapterItems> result = new List<SnapshotsAdapterItems>();
                        lock (snapshotsDataListeners.SnapshotsItemLock)
                        {
                            result = GetAdapterList(snapshotsDataListeners);
                        }
                        UpdateSegmentDateElement(ListViewSnapshots.Adapter, result);
                        ListViewSnapshots.Adapter = new ClientSnapshotsAdapter(this, result, ClientControllerTabsActivity.ConvertedTimeZoneID);
                        ListViewSnapshots.InvalidateViews();
                        ListViewSnapshots.SetSelectionFromTop(IndexListViewSnapshots, TopListViewSnapshots);
                        // The header date follows the restored index only when that index falls
                        // inside the rows just built.
                        if (adapterListResult != null && IndexListViewSnapshots < adapterListResult.Count)
                        {
                            segment_date.Text = adapterListResult[IndexListViewSnapshots].HeaderText;
                        }
                    }
                    
                }
                else if (touchScroll && newEventsCount == 0 && !beforeDate)
                {
                    TodayRequest = true;
                    snapshotsDataListeners.RangePeriodNow = true;
                    lock (snapshotsDataListeners.SnapshotsItemLock)
                    {
                        if (snapshotsDataListeners.NewSnapshotRequestList != null)
                        {
                            snapshotsDataListeners.NewSnapshotRequestList.Clear();
                        }
                        UpdateNewSnapshotsState(snapshotsDataListeners.NewSnapshotRequestList);
                    }
                    try
                    {
                        List<SnapshotsAdapterItems> result = new List<SnapshotsAdapterItems>();
                        lock (snapshotsDataListeners.SnapshotsItemLock)
                        {
                            result = GetAdapterList(snapshotsDataListeners);
                        }
                        ListViewSnapshots.Adapter = new ClientSnapshotsAdapter(this, result, ClientControllerTabsActivity.ConvertedTimeZoneID);
                        ListViewSnapshots.InvalidateViews();
                    }
                    catch (Exception)
                    {
                        Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
                        dialog.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                        dialog.SetMessage(PELNOTOR.Mobile.Translations.Language.error_getting_information_from_server);
                        dialog.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, delegate(object sender1, DialogClickEventArgs e1) { });
                        dialog.Show();
                    }
                }
                ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
            });
        }
		
		/// <summary>
		/// Rebuilds two parallel lists holding the names of enabled cameras and each one's index in
		/// DeviceCameraSettingList. The counter advances for every setting, so the indices refer to
		/// the full list. When the settings list is null, both lists are left as they were.
		/// </summary>
		private void FillCameraAdapter()
		{
			if (snapshotsDataListeners.DeviceCameraSettingList != null)
            {
				if(this.CameraAdapter == null)
				{
					this.CameraAdapter = new List<string>();
					this.CameraPositionAdapter = new List<int>();
				}
				else
				{
					this.CameraAdapter.Clear();
					this.CameraPositionAdapter.Clear();
				}
                int i = 0;
                foreach (CameraSetting deviceCameraSetting in snapshotsDataListeners.DeviceCameraSettingList)
                {
					if (deviceCameraSetting.Enebled)
					{
						this.CameraAdapter.Add(deviceCameraSetting.CameraName);
						this.CameraPositionAdapter.Add(i);
					}
					i++;
				}
			}
		}

        /// <summary>
        /// Runs on the UI thread. It refreshes the badge, and rebuilds the rows unless a load is
        /// running. When the view is not at the top, the saved index moves down by the new count so
        /// the same rows stay on screen. For example, index 8 with 3 new becomes 11. New items also
        /// play a sound and show a short toast.
        /// </summary>
        public void ProcessCameraNewSnapshots(bool updateForm, List<CameraSnapshotRequest> newSnapshotRequestList)
        {
            RunOnUiThread(() =>
            {
                lock (snapshotsDataListeners.SnapshotsItemLock)
                {
                    UpdateNewSnapshotsState(snapshotsDataListeners.NewSnapshotRequestList);
                }
                if (updateForm && !CommonAdministrationClient.IsThreadsInProcessServerEventsByCount("SnapshotsDataListeners"))
                {
                    List<SnapshotsAdapterItems> result = new List<SnapshotsAdapterItems>();
                    lock (snapshotsDataListeners.SnapshotsItemLock)
                    {
                        result = GetAdapterList(snapshotsDataListeners);
                    }
                    UpdateSegmentDateElement(ListViewSnapshots.Adapter, result);
                    ListViewSnapshots.Adapter = new ClientSnapshotsAdapter(this, result, ClientControllerTabsActivity.ConvertedTimeZoneID);
                    ListViewSnapshots.InvalidateViews();
                    if (newSnapshotRequestList != null && IndexListViewSnapshots != 0)
                    {
                        IndexListViewSnapshots = IndexListViewSnapshots + newSnapshotRequestList.Count;
                    }

                    if (TopListViewSnapshots != 0)
                    {
                        ListViewSnapshots.SetSelectionFromTop(IndexListViewSnapshots, TopListViewSnapshots);
                    }
                }
                if (newSnapshotRequestList != null && newSnapshotRequestList.Count > 0)
                {
                    try
                    {
                        // Any failure to create or start the sound is ignored, so the toast still
                        // appears.
                        MediaPlayer player = MediaPlayer.Create(this, Resource.Raw.Note20);
                        player.Start();
                    }
                    catch (Exception)
                    {
                    }

                    Toast snapMessage = Toast.MakeText(this, PELNOTOR.Mobile.Translations.Language.text_new_snapshots, ToastLength.Short);
                    snapMessage.Show();
                }
                ClientControllerTabsActivity.SetFlyOutMenuClosedStatic();
            });

        }

        /// <summary>
        /// Sets the header date only when the current adapter had no rows and the new rows are not
        /// empty. The first new row is always an item or the "no events today" row, both of which
        /// carry a snapshot time. A Header row is only added after an earlier row, so it can never
        /// come first.
        /// </summary>
        private void UpdateSegmentDateElement(IListAdapter currentAdapter, List<SnapshotsAdapterItems> newAmountOfElements)
        {
            List<SnapshotsAdapterItems> snapshotsListeners = new List<SnapshotsAdapterItems>();

            if (currentAdapter != null)
            {
                // The as cast yields null when the adapter's data is not a List, which is then
                // handled like an empty list.
                snapshotsListeners = ((ClientSnapshotsAdapter)currentAdapter).SnapshotsDataListeners as List<SnapshotsAdapterItems>;
            }

            if (snapshotsListeners == null || snapshotsListeners.Count == 0 )
            {
                if (newAmountOfElements != null && newAmountOfElements.Count > 0 && segment_date != null)
                {
                    SnapshotsAdapterItems snap = newAmountOfElements.FirstOrDefault();
                    if (snap != null)
                    {
						var snapLocalTime = Converter.ConvertTimeToUTC(snap.snapshotItem.SnapshotTime, ClientControllerTabsActivity.ConvertedTimeZoneID).ToLocalTime();
						segment_date.Text = snapLocalTime.Date.ToString("d");
                    }
                    else
                    {
						segment_date.Text = DateTime.Now.Date.ToString("d");
                    }
                }
            }
        }

        /// <summary>
        /// Turns the listener's list into adapter rows and inserts a date header whenever an item's
        /// local date is earlier than the previous one's. For example, items dated 12, 12 and 11
        /// give [item, item, header 11, item], with HeaderCount 1. The rows are also kept in
        /// adapterListResult. A null list returns a new empty list and leaves adapterListResult and
        /// HeaderCount unchanged.
        /// </summary>
        private List<SnapshotsAdapterItems> GetAdapterList(SnapshotsDataListeners snapshotListener)
        {

            if (snapshotListener.SnapshotRequestItemList == null)
            {
                return new List<SnapshotsAdapterItems>();
            }
            int ItemType = 0;
            adapterListResult = new List<SnapshotsAdapterItems>();
            CameraSnapshotRequest previousCameraItem = null;
            HeaderCount = 0;

			lock (snapshotsDataListeners.SnapshotsItemLock)
            {
                if (snapshotListener.SnapshotRequestItemList.Count > 0)
                {
				    var snapLocalTime = Converter.ConvertTimeToUTC(snapshotListener.SnapshotRequestItemList[0].SnapshotTime, ClientControllerTabsActivity.ConvertedTimeZoneID).ToLocalTime();
                    // When today's list is wanted and the newest item is not from today, a "no
                    // events today" row dated today comes first. Because it also becomes the
                    // previous item, a first item dated earlier gets its own header row.
                    if (snapLocalTime.Date != DateTime.Now.Date && TodayRequest)
                    {
                        previousCameraItem = new CameraSnapshotRequest() { SnapshotTime = DateTime.Now.Date };
                        adapterListResult.Add(new SnapshotsAdapterItems() { ItemType = AdapterItemType.NoEventsOrSnapshotsToday, snapshotItem = previousCameraItem, ItemsCount = ItemType, HeaderText = DateTime.Now.Date.ToString("d") });
                    }
                }
				
                foreach (CameraSnapshotRequest cameraSnapshotItem in snapshotListener.SnapshotRequestItemList)
                {
					var snapshotTimeLocal = Converter.ConvertTimeToUTC(cameraSnapshotItem.SnapshotTime, ClientControllerTabsActivity.ConvertedTimeZoneID).ToLocalTime();
                    
                    if (previousCameraItem != null && DateTime.Compare(Converter.ConvertTimeToUTC(previousCameraItem.SnapshotTime, ClientControllerTabsActivity.ConvertedTimeZoneID).ToLocalTime().Date, snapshotTimeLocal.Date) > 0)
                    {
                        adapterListResult.Add(new SnapshotsAdapterItems() { ItemType = AdapterItemType.Header, snapshotItem = null, HeaderText = snapshotTimeLocal.Date.ToString("d"), ItemsCount = ItemType });
                        HeaderCount++;
                    }
					
					adapterListResult.Add(new SnapshotsAdapterItems() { ItemType = AdapterItemType.Item, snapshotItem = cameraSnapshotItem, HeaderText = snapshotTimeLocal.Date.ToString("d"), ItemsCount = ItemType });
                    
					previousCameraItem = cameraSnapshotItem;
				}
            }
                          

            return adapterListResult;
        }
		
		#endregion
		#region Vars
		
		/// <summary>
		/// Shared by every instance and by the static helpers above. Its SnapshotsItemLock guards
		/// the item, new-item and camera-setting lists that the handlers read.
		/// </summary>
		public static SnapshotsDataListeners snapshotsDataListeners = new SnapshotsDataListeners();
		
		/// <summary>
		/// The first visible adapter row and its top pixel offset. They are static so the position
		/// survives the activity being recreated.
		/// </summary>
		public static int IndexListViewSnapshots = 0;
		public static int TopListViewSnapshots = 0;
		/// <summary>
		/// The number of rows visible on screen, as last reported by OnScroll.
		/// </summary>
		public static int ScreenListViewSnapshots = 0;
		
		/// <summary>
		/// The number of date header rows added by the last GetAdapterList call.
		/// </summary>
		private static int HeaderCount = 0;

        /// <summary>
        /// Allows GetAdapterList to add the "no events today" row. It is set false only by picking
        /// a date other than today.
        /// </summary>
        private static bool TodayRequest = true;

        /// <summary>
        /// Request code matched in OnActivityResult for the date picker.
        /// </summary>
        private const int DATE_TIME_ACTIVITY_ID = 1;
		
        private ListView ListViewSnapshots = null;
        private TextView TextViewSnapshotsNewDB = null;

        /// <summary>
        /// CameraAdapter holds enabled camera names, and CameraPositionAdapter holds, at the same
        /// index, that camera's position in DeviceCameraSettingList.
        /// </summary>
        protected List<string> CameraAdapter;
        protected List<int> CameraPositionAdapter;
		
        private RelativeLayout LinearLayoutAlarmControlEvents = null;
        private LinearLayout ConnectionErrorBadge = null;

        public TextView segment_date;
        public TextView segment_count;
        private TextView TextViewNew;
        private TextView TextViewTapToRefresh;
        private TextView TextViewBadge;
        private TextView devicesErrorTitle;

        /// <summary>
        /// The one progress dialog used by all the loads. Every load start adds another cancel
        /// handler to it.
        /// </summary>
        CustomProgressDialog progressDialog = new CustomProgressDialog();

        /// <summary>
        /// Selects the event-type family for every load. ToggleDB flips it.
        /// </summary>
        private bool DBOnlyImages = true;

        /// <summary>
        /// The rows from the last GetAdapterList call, indexed by adapter position to look up
        /// header dates.
        /// </summary>
        List<SnapshotsAdapterItems> adapterListResult;

        private CommonAdministrationServiceClient client;

        private LocalNotificationsManager notificationManager;

        private ListView listViewCreditNotifications;
        private ListView listViewVoucherNotifications;

        /// <summary>
        /// curPosition is the first visible row from OnScroll. firstTouch and startListening hold
        /// one drag gesture's start Y and whether it can still trigger a load.
        /// </summary>
        private int curPosition;
        private float firstTouch;
        private bool startListening;

        #endregion
    }
}
