/*
 * Hosts a tabbed screen that lists the partition, zone and user labels of the selected device.
 * Output and UI-control tabs are added only when the last alarm control settings contain matching
 * external devices. On creation it builds the service client and the tabs, then requests all label
 * entries for the selected IMEI; the completion handler splits them by type into three public
 * static lists and raises DataReceivedEvent. Selecting a tab swaps in a new fragment for it, and
 * horizontal swipes step through the tabs in the order they are shown. Add and edit actions open
 * LabelsAddNewOrEditActivity with intent extras that describe the item; deletes ask for
 * confirmation, call the service and reload the whole data set when it succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Mobile.Classes;
using PELNOTOR.Mobile.Library;
using PELNOTOR.Mobile.Translations;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Common.BLL;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Exception = System.Exception;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;
using Object = Java.Lang.Object;
using Task = System.Threading.Tasks.Task;
using AlarmZoneUserGroupPartition = HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition;
using ActionBar = Android.Support.V7.App.ActionBar;
using AlertDialog = Android.App.AlertDialog;
using Android.Support.V7.App;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Labels", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LabelsActivity : AppCompatActivity, Interfaces.ICommunicationErrors, ActionBar.ITabListener
    {
        /// <summary>
        /// Built once in OnCreate and reused for both the load and the delete calls; it stays null
        /// if building it throws, because that exception is only logged.
        /// </summary>
        private CommonAdministrationServiceClient _commonAdministrationServiceClient;

        /// <summary>
        /// Holds only the most recent transaction started by AddFragment.
        /// </summary>
        private FragmentTransaction _fragmentTransaction;
        /// <summary>
        /// The five fragment fields keep the last instance created for each tab, so OnTabSelected
        /// can remove whichever ones are on screen when another tab is picked.
        /// </summary>
        private Fragment _partitionsFragment;
        private Fragment _zonesFragment;
        private Fragment _usersFragment;
        private Fragment _outputsFragment;
        private Fragment _uiControlsLabelsFragment;

        private GestureDetector _gestureDetector;
        private GestureListener _gestureListener;

        /// <summary>
        /// Falls back to "Unknown IMEI" in OnCreate when no device is selected, and is sent with
        /// every service request.
        /// </summary>
        private string _currentSelectedImei = string.Empty;

        /// <summary>
        /// Shared through static fields, so other classes can read the sorted results without a
        /// reference to this activity. They are cleared before every load and refilled by
        /// SortTheReceivedInformation.
        /// </summary>
        public static List<AlarmZoneUserGroupPartition> ListOfAllPartitions = new List<AlarmZoneUserGroupPartition>();
        public static List<AlarmZoneUserGroupPartition> ListOfAllZones = new List<AlarmZoneUserGroupPartition>();
        public static List<AlarmZoneUserGroupPartition> ListOfAllUsers = new List<AlarmZoneUserGroupPartition>();

        /// <summary>
        /// Holds the raw, unsorted entries from the last successful response.
        /// </summary>
        private List<AlarmZoneUserGroupPartition> _listOfRCAlarmZoneUserGroupPartitions = new List<AlarmZoneUserGroupPartition>();

        /// <summary>
        /// The tabs are named by field, not by position: tab is partitions, tab2 zones, tab3 users,
        /// tab5 outputs and tab4 UI controls. tab4 and tab5 remain null when their tab is not
        /// created.
        /// </summary>
        private ActionBar.Tab tab;
        private ActionBar.Tab tab2;
        private ActionBar.Tab tab3;
        private ActionBar.Tab tab4;
        private ActionBar.Tab tab5;

        public delegate void DataReceivedHandler();
        /// <summary>
        /// Raised once the static lists have been filled from a successful response, so subscribers
        /// read complete data.
        /// </summary>
        public event DataReceivedHandler DataReceivedEvent;

        private readonly CustomProgressDialog _progressDialog = new CustomProgressDialog();

        /// <summary>
        /// Sets the title from the translated string each time the window attaches, replacing the
        /// fixed "Labels" label given in the Activity attribute.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            Title = Language.text_labels;
        }

        /// <summary>
        /// Hooks both the process-wide AppDomain event and the Android environment raiser, so
        /// unhandled exceptions from managed code and from the Android runtime are written to the
        /// console and to the Android log.
        /// </summary>
        private void ProcessUnhandledExceptions()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                System.Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
                for (int i = 0; i < 10000; i++) { }
                System.Console.WriteLine("Mono: Exception handling completed");
                Log.Error("nordaRex", "NewLoginActivity: " + e.ExceptionObject.ToString());
            };

            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                System.Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
                for (int i = 0; i < 10000; i++) { }
                System.Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Log.Error("nordaRex", "NewLoginActivity: " + e.Exception.ToString());
            };
        }

        /// <summary>
        /// The order here matters: the window feature is requested before SetContentView, the
        /// service client exists before LoadInformationFromTheServer uses it, and the tabs are
        /// added before the request so a fragment is already on screen when data arrives.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            RequestWindowFeature(WindowFeatures.ActionBar);

            // Tab navigation has to be switched on before InitializeUIElements adds tabs to the
            // support action bar.
            SupportActionBar.NavigationMode = (int)ActionBar.NavigationModeTabs;
            SetContentView(Resource.Layout.LabelsActivity);

            // Shows the up arrow; OnOptionsItemSelected finishes the activity for it because that
            // item is not action_settings.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            InitializeCommonAddministrationServiceClient();

            InitializeUIElements();

            ProcessUnhandledExceptions();

            _currentSelectedImei = !string.IsNullOrEmpty(ClientControllerTabsActivity.SelectedIMEI) ? ClientControllerTabsActivity.SelectedIMEI : "Unknown IMEI";

            // The listener's LeftEvent moves forward through the tabs and RightEvent moves
            // backward. The detector is created here because DispatchTouchEvent passes every touch
            // to it.
            _gestureListener = new GestureListener();
            _gestureListener.LeftEvent += new System.Action(GestureRightToLeft);
            _gestureListener.RightEvent += new System.Action(GestureLeftToRight);
            _gestureDetector = new GestureDetector(this, _gestureListener);

            LoadInformationFromTheServer();
        }

        /// <summary>
        /// Moves one tab forward in display order: partitions, zones, users, outputs, UI controls,
        /// then back to partitions. Optional tabs that were not created are skipped; for example,
        /// with no outputs tab a swipe from users goes to UI controls, and with neither optional
        /// tab it wraps to partitions.
        /// </summary>
        private void GestureRightToLeft()
        {
            if (SupportActionBar.SelectedTab == tab)
            {
                SupportActionBar.SelectTab(tab2);

                return;
            }

            if (SupportActionBar.SelectedTab == tab2)
            {
                SupportActionBar.SelectTab(tab3);

                return;
            }

            // After users, outputs comes first because tab5 was added to the bar before tab4.
            if (SupportActionBar.SelectedTab == tab3)
            {
                if (tab5 != null)
                {
                    SupportActionBar.SelectTab(tab5);
                }
                else if (tab4 != null)
                {
                    SupportActionBar.SelectTab(tab4);
                }
                else
                {
                    SupportActionBar.SelectTab(tab);
                }

                return;
            }

            if (SupportActionBar.SelectedTab == tab5)
            {
                if (tab4 != null)
                {
                    SupportActionBar.SelectTab(tab4);
                }
                else
                {
                    SupportActionBar.SelectTab(tab);
                }

                return;
            }

            // Reached from the UI-controls tab, the last in display order, or when no known tab is
            // selected; either way it wraps to partitions.
            SupportActionBar.SelectTab(tab);
        }

        /// <summary>
        /// The mirror of GestureRightToLeft: it moves one tab backward and wraps from partitions to
        /// the last tab that exists (UI controls, then outputs, then users). Any unmatched
        /// selection lands on users.
        /// </summary>
        private void GestureLeftToRight()
        {
            if (SupportActionBar.SelectedTab == tab)
            {
                if (tab4 != null)
                {
                    SupportActionBar.SelectTab(tab4);
                }
                else if (tab5 != null)
                {
                    SupportActionBar.SelectTab(tab5);
                }
                else
                {
                    SupportActionBar.SelectTab(tab3);
                }

                return;
            }

            if (SupportActionBar.SelectedTab == tab2)
            {
                SupportActionBar.SelectTab(tab);

                return;
            }

            if (SupportActionBar.SelectedTab == tab3)
            {
                SupportActionBar.SelectTab(tab2);

                return;
            }

            if (SupportActionBar.SelectedTab == tab5)
            {
                SupportActionBar.SelectTab(tab3);

                return;
            }

            // From UI controls it steps back to outputs when that tab exists; otherwise it goes to
            // users.
            if (SupportActionBar.SelectedTab == tab4)
            {
                if (tab5 != null)
                {
                    SupportActionBar.SelectTab(tab5);
                }
                else
                {
                    SupportActionBar.SelectTab(tab3);
                }

                return;
            }

            SupportActionBar.SelectTab(tab3);
        }
        
        /// <summary>
        /// Every touch goes to the gesture detector first. Its result is ignored and the base
        /// dispatch always runs, so child views still receive taps and scrolls while swipes change
        /// tabs.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            _gestureDetector.OnTouchEvent(ev);

            return base.DispatchTouchEvent(ev);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Public so it can be called again; the delete completion handler uses it to refresh after
        /// a successful delete. The lists are cleared before the request, so any reader sees empty
        /// lists until the response has been sorted.
        /// </summary>
        public void LoadInformationFromTheServer()
        {
            ShowProgressDialog(Language.text_getting_information);

            ClearAllListsWithData();

            // Detaching before attaching keeps exactly one handler on the long-lived client,
            // however many times a reload runs, so each response is handled once.
            _commonAdministrationServiceClient.GetAlarmZoneUserGroupPartitionsCompleted -= CommonAdministrationServiceClient_GetAlarmZoneUserGroupPartitionsCompleted;
            _commonAdministrationServiceClient.GetAlarmZoneUserGroupPartitionsCompleted += CommonAdministrationServiceClient_GetAlarmZoneUserGroupPartitionsCompleted;
            _commonAdministrationServiceClient.GetAlarmZoneUserGroupPartitionsAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), _currentSelectedImei);
        }

        /// <summary>
        /// Runs when the asynchronous load finishes. The progress dialog is hidden first so it
        /// closes on every outcome.
        /// </summary>
        private void CommonAdministrationServiceClient_GetAlarmZoneUserGroupPartitionsCompleted(object sender, GetAlarmZoneUserGroupPartitionsCompletedEventArgs e)
        {
            HideProgressDialog();

            // Transport or service faults are logged with the selected IMEI, or "Unknown IMEI"
            // when none is set, and then turned into a user-facing message.
            if (e.Error != null)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'CommonAdministrationServiceClient_GetRCAlarmOfflineSettingsCompleted' method in LabelsRenameActivity");

                TryToHandleCommunicationErrors(e);
                return;
            }

            try
            {
                // A null result, or an OK result with a null collection, ends silently: no alert
                // is shown, the lists stay empty and DataReceivedEvent is not raised.
                if (e.Result != null)
                {
                    if (e.Result.ResponseState == ResponseStateEnum.OK)
                    {
                        if (e.Result.AlarmZoneUserGroupPartitions != null)
                        {
                            _listOfRCAlarmZoneUserGroupPartitions = e.Result.AlarmZoneUserGroupPartitions.ToList();

                            SortTheReceivedInformation(_listOfRCAlarmZoneUserGroupPartitions);

                            // Raised only after sorting, so subscribers find the static lists
                            // already filled.
                            DataReceivedEvent.Invoke();
                        }
                    }
                    else
                    {
                        // Any response state other than OK shows a generic alert, and the lists
                        // stay as cleared.
                        ShowAlertDialog(Language.error_getting_information_from_server);
                    }
                }
            }
            catch (Exception ex)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'CommonAdministrationServiceClient_GetRCAlarmOfflineSettingsCompleted' method in LabelsRenameActivity");
            }
        }

        private void ClearAllListsWithData()
        {
            _listOfRCAlarmZoneUserGroupPartitions.Clear();
            ListOfAllPartitions.Clear();
            ListOfAllZones.Clear();
            ListOfAllUsers.Clear();
        }

        /// <summary>
        /// Routes each entry to one static list by its Type cast to UserZonePartitionEnum; other
        /// types are dropped. If an entry throws, the loop stops and the exception is logged, so
        /// entries after it stay unsorted.
        /// </summary>
        private void SortTheReceivedInformation(IEnumerable<AlarmZoneUserGroupPartition> listOfInformation)
        {
            try
            {
                foreach (AlarmZoneUserGroupPartition alarmZoneUserGroupPartition in listOfInformation)
                {
                    switch ((UserZonePartitionEnum)alarmZoneUserGroupPartition.Type)
                    {
                        case UserZonePartitionEnum.Partition:
                            ListOfAllPartitions.Add(alarmZoneUserGroupPartition); //partition
                            break;
                        case UserZonePartitionEnum.Zone:
                            ListOfAllZones.Add(alarmZoneUserGroupPartition); //zone
                            break;
                        case UserZonePartitionEnum.User:
                            // Users are kept only when Code is non-empty and parses to 499 or
                            // less; for example "12" is added, while "500" and "" are skipped.
                            // int.Parse throws on a non-numeric code, which ends the loop through
                            // the catch below.
                            if (!string.IsNullOrEmpty(alarmZoneUserGroupPartition.Code) && int.Parse(alarmZoneUserGroupPartition.Code) <= 499)
                            {
                                ListOfAllUsers.Add(alarmZoneUserGroupPartition); //users
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'SortTheReceivedInformation' method in LabelsRenameActivity");
            }
        }

        /// <summary>
        /// Partitions, zones and users tabs are always added, in that order. The first tab added
        /// becomes selected, which calls OnTabSelected and shows the partitions fragment before any
        /// data has loaded.
        /// </summary>
        private void InitializeUIElements()
        {
            tab = SupportActionBar.NewTab();
            tab.SetText(Language.text_partitions);
            tab.SetTabListener(this);
            SupportActionBar.AddTab(tab);

            tab2 = SupportActionBar.NewTab();
            tab2.SetText(Language.text_zones);
            tab2.SetTabListener(this);
            SupportActionBar.AddTab(tab2);

            tab3 = SupportActionBar.NewTab();
            tab3.SetText(Language.text_users);
            tab3.SetTabListener(this);
            SupportActionBar.AddTab(tab3);

            // Reads the last alarm control settings kept by ClientAlarmControlActivity; when they
            // are null, neither optional tab is created.
            var alarmControlData = ClientAlarmControlActivity.AlarmControlDataListeners.LastAlarmControlSettings;

            // The outputs tab needs at least one external device whose Regime is not 3 and that
            // has a DevicePIN. A device with Regime 5 and PIN 7 qualifies, for example, but a
            // Regime 3 device does not.
            if (alarmControlData?.ExternalDevices != null 
                && alarmControlData.ExternalDevices.Any() 
                && alarmControlData.ExternalDevices.Any(x => x.Regime != 3 && x.DevicePIN != null))
            {
                tab5 = SupportActionBar.NewTab();
                tab5.SetText(Language.text_outputs);
                tab5.SetTabListener(this);
                SupportActionBar.AddTab(tab5);
            }

            // The UI-controls tab needs at least one device with Regime 3. Since it is added after
            // outputs, it appears last when both tabs exist.
            if (alarmControlData?.ExternalDevices != null 
                && alarmControlData.ExternalDevices.Any() 
                && alarmControlData.ExternalDevices.Any(x => x.Regime == 3))
            {
                tab4 = SupportActionBar.NewTab();
                tab4.SetText(Language.text_ui);
                tab4.SetTabListener(this);
                SupportActionBar.AddTab(tab4);
            }
        }

        /// <summary>
        /// Starts its own transaction and commits it at once, separate from the transaction the tab
        /// listener receives, so the new fragment is added into container_blue on top of whatever
        /// is still there.
        /// </summary>
        private void AddFragment(Fragment fragment)
        {
            _fragmentTransaction = SupportFragmentManager.BeginTransaction();

            _fragmentTransaction.Add(Resource.Id.container_blue, fragment);
            _fragmentTransaction.Commit();
        }

        /// <summary>
        /// The service address comes from stored preferences and the binding from the shared
        /// CommonAdministrationClient factory. A failure is only logged, which leaves
        /// _commonAdministrationServiceClient null.
        /// </summary>
        private void InitializeCommonAddministrationServiceClient()
        {
            try
            {
                var commonAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);

                var commonAdministrationBasicHttpBinding = Common.BLL.CommonAdministrationClient.CreateBasicHttpBinding();

                _commonAdministrationServiceClient = new CommonAdministrationServiceClient(commonAdministrationBasicHttpBinding, new EndpointAddress(commonAdministrationServiceUrl));

            }
            catch (Exception ex)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'InitializeCommonAddministrationServiceClient' method in LabelsRenameActivity");
            }
        }

        /// <summary>
        /// Wrapped in RunOnUiThread because the service completion handlers that call it may run
        /// off the UI thread.
        /// </summary>
        private void HideProgressDialog()
        {
            RunOnUiThread(() =>
            {
                _progressDialog.Hide();
            });
        }

        /// <summary>
        /// An empty text falls back to the zones-loading message. A call without arguments
        /// therefore shows that message, while loads and deletes pass their own text.
        /// </summary>
        private void ShowProgressDialog(string textToDisplay = "")
        {
            RunOnUiThread(() =>
            {
                _progressDialog.Show(Language.text_loading, textToDisplay == "" ? Language.text_getting_zones_information : textToDisplay, this);
            });
        }

        /// <summary>
        /// Picks the alert for a failed load. For the load event args, a message containing "System
        /// error" is checked further: an inner exception that mentions network unreachability or
        /// name resolution, or an outer message that mentions a timeout, gives the no-internet
        /// alert; an EndpointNotFoundException gives the service-unavailable alert. Everything
        /// else, including arguments of any other type, gets the generic communication-error alert.
        /// </summary>
        public void TryToHandleCommunicationErrors(object e)
        {
            var args = e as GetAlarmZoneUserGroupPartitionsCompletedEventArgs;
            if (args != null)
            {
                //The connection with server can not be stablished
                if (!string.IsNullOrEmpty(args.Error.Message) && args.Error.Message.Contains("System error"))
                {
                    if (!string.IsNullOrEmpty(args.Error.InnerException?.Message))
                    {
                        // The timeout check reads the outer message, but it is only reached when
                        // the inner exception has a non-empty message.
                        if (args.Error.InnerException.Message.Contains("Network is unreachable") || args.Error.InnerException.Message.Contains("NameResolutionFailure") || args.Error.Message.Contains("The operation has timed out"))
                        {
                            RunOnUiThread(new Java.Lang.Runnable(HideProgressDialog));
                            ShowAlertDialog(Language.error_no_internet_connection);

                            return;
                        }
                    }
                    // Compares the exact type, so subclasses of EndpointNotFoundException do not
                    // match and get the generic message. It is reached when the inner message is
                    // empty or matched none of the strings above.
                    if (args.Error.GetType() == typeof(EndpointNotFoundException))
                    {
                        RunOnUiThread(new Java.Lang.Runnable(HideProgressDialog));
                        ShowAlertDialog(Language.error_service_not_available);

                        return;
                    }

                    ShowAlertDialog(Language.error_communication_error);
                    return;

                }
                ShowAlertDialog(Language.error_communication_error);

                return;

            }
            ShowAlertDialog(Language.error_communication_error);
        }

        /// <summary>
        /// Applies the same rule as the user case in SortTheReceivedInformation (non-empty Code
        /// parsing to 499 or less) and returns a new list. A null or empty input gives an empty
        /// list, and a non-numeric code throws out of this method.
        /// </summary>
        private List<AlarmZoneUserGroupPartition> FilterUsersByCode(List<AlarmZoneUserGroupPartition> listOfAllUsers)
        {
            var tempListToSortCodes = new List<AlarmZoneUserGroupPartition>();

            if (listOfAllUsers != null && listOfAllUsers.Count > 0)
            {
                foreach (var user in listOfAllUsers)
                {
                    if (!string.IsNullOrEmpty(user.Code) && int.Parse(user.Code) <= 499)
                    {
                        tempListToSortCodes.Add(user);
                    }
                }
            }

            return tempListToSortCodes;
        }

        /// <summary>
        /// Runs on the UI thread so the completion handlers can call it directly. The OK button
        /// only closes the dialog.
        /// </summary>
        private void ShowAlertDialog(string contentText)
        {
            RunOnUiThread(() =>
            {
                var builder = new AlertDialog.Builder(this);

                builder.SetTitle(Language.text_attention);
                builder.SetMessage(contentText);
                builder.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                });
                builder.Show();
            });
        }

        /// <summary>
        /// The three add actions open the same editor activity with IsEditMode false. IsZone and
        /// IsUser choose the kind of item, and both false means a partition.
        /// </summary>
        public void AddNewPartition_Clicked()
        {
            var intent = new Intent(this, typeof(LabelsAddNewOrEditActivity));

            intent.PutExtra("IsEditMode", false);
            intent.PutExtra("IsZone", false);
            intent.PutExtra("IsUser", false);

            StartActivity(intent);
        }

        public void AddNewZone_Clicked()
        {
            var intent = new Intent(this, typeof(LabelsAddNewOrEditActivity));

            intent.PutExtra("IsEditMode", false);
            intent.PutExtra("IsZone", true);
            intent.PutExtra("IsUser", false);

            StartActivity(intent);
        }

        public void AddNewUser_Clicked()
        {
            var intent = new Intent(this, typeof(LabelsAddNewOrEditActivity));

            intent.PutExtra("IsEditMode", false);
            intent.PutExtra("IsZone", false);
            intent.PutExtra("IsUser", true);

            StartActivity(intent);
        }

        /// <summary>
        /// Edit actions pass the entry's Code, Name and Type unchanged, and UserID as a string. The
        /// editor reads these keys, so renaming a key here means changing it there as well.
        /// </summary>
        public void EditPartition_Clicked(AlarmZoneUserGroupPartition partition)
        {
            var intent = new Intent(this, typeof(LabelsAddNewOrEditActivity));

            intent.PutExtra("IsEditMode", true);
            intent.PutExtra("IsZone", false);
            intent.PutExtra("IsUser", false);

            intent.PutExtra("CodeToEdit", partition.Code);
            intent.PutExtra("UserIdToEdit", partition.UserID.ToString());
            intent.PutExtra("NameToEdit", partition.Name);
            intent.PutExtra("TypeToEdit", partition.Type);

            StartActivity(intent);
        }

        public void EditZone_Clicked(AlarmZoneUserGroupPartition zone)
        {
            var intent = new Intent(this, typeof(LabelsAddNewOrEditActivity));

            intent.PutExtra("IsEditMode", true);
            intent.PutExtra("IsZone", true);
            intent.PutExtra("IsUser", false);

            intent.PutExtra("CodeToEdit", zone.Code);
            intent.PutExtra("UserIdToEdit", zone.UserID.ToString());
            intent.PutExtra("NameToEdit", zone.Name);
            intent.PutExtra("TypeToEdit", zone.Type);

            StartActivity(intent);
        }

        /// <summary>
        /// UI-control labels add an IsUIControl flag. The Code is cast to int before being turned
        /// into a string, UserIdToEdit is empty and the type is fixed at 4.
        /// </summary>
        public void EditUILabel_Clicked(AlarmControlLabel alarmControlLabel)
        {
            var intent = new Intent(this, typeof(LabelsAddNewOrEditActivity));

            intent.PutExtra("IsUIControl", true);
            intent.PutExtra("IsEditMode", true);
            intent.PutExtra("IsZone", false);
            intent.PutExtra("IsUser", false);

            intent.PutExtra("CodeToEdit", ((int)alarmControlLabel.Code).ToString());
            intent.PutExtra("UserIdToEdit", string.Empty);
            intent.PutExtra("NameToEdit", alarmControlLabel.Label);
            intent.PutExtra("TypeToEdit", 4);

            StartActivity(intent);
        }

        /// <summary>
        /// Output labels add an IsOutput flag and send the device's Regime as the type.
        /// DevicePIN.Value throws when the device has no PIN, so the device passed in must carry
        /// one.
        /// </summary>
        public void EditOutputLabel_Clicked(ExternalDevice outputExternalDevice)
        {
            var intent = new Intent(this, typeof(LabelsAddNewOrEditActivity));

            intent.PutExtra("IsOutput", true);
            intent.PutExtra("IsEditMode", true);
            intent.PutExtra("IsZone", false);
            intent.PutExtra("IsUser", false);

            intent.PutExtra("CodeToEdit", outputExternalDevice.DevicePIN.Value.ToString());
            intent.PutExtra("UserIdToEdit", string.Empty);
            intent.PutExtra("NameToEdit", outputExternalDevice.Name);
            intent.PutExtra("TypeToEdit", outputExternalDevice.Regime);

            StartActivity(intent);
        }

        public void EditUser_Clicked(AlarmZoneUserGroupPartition user)
        {
            var intent = new Intent(this, typeof(LabelsAddNewOrEditActivity));

            intent.PutExtra("IsEditMode", true);
            intent.PutExtra("IsZone", false);
            intent.PutExtra("IsUser", true);

            intent.PutExtra("CodeToEdit", user.Code);
            intent.PutExtra("UserIdToEdit", user.UserID.ToString());
            intent.PutExtra("NameToEdit", user.Name);
            intent.PutExtra("TypeToEdit", user.Type);

            StartActivity(intent);
        }

        /// <summary>
        /// Read-only users get a notice and return before the confirmation dialog, so no delete
        /// request is sent. Otherwise Yes starts the delete and No only closes the dialog. The zone
        /// and user variants below follow the same pattern with their own question text.
        /// </summary>
        public void DeletePartition_Clicked(AlarmZoneUserGroupPartition partition)
        {
            var builder = new AlertDialog.Builder(this);

            if (NordarexCache.UserSettings.ReadOnly)
            {
                builder.SetTitle(Language.text_attention);
                builder.SetMessage(Language.text_read_only_user);
                builder.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                });
                builder.Show();

                return;
            }

            builder.SetTitle(Language.text_attention);
            builder.SetMessage(Language.text_delete_partition);
            builder.SetPositiveButton(Language.text_yes, (sender1, e1) =>
            {
                DeleteZoneUserOrPartition(partition);
            });
            builder.SetNegativeButton(Language.text_no, (sender2, e2) =>
            {

            });
            builder.Show();
        }

        public void DeleteZone_Clicked(AlarmZoneUserGroupPartition zone)
        {
            var builder = new AlertDialog.Builder(this);

            if (NordarexCache.UserSettings.ReadOnly)
            {
                builder.SetTitle(Language.text_attention);
                builder.SetMessage(Language.text_read_only_user);
                builder.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                });
                builder.Show();

                return;
            }

            builder.SetTitle(Language.text_attention);
            builder.SetMessage(Language.text_delete_zone);
            builder.SetPositiveButton(Language.text_yes, (sender1, e1) =>
            {
                DeleteZoneUserOrPartition(zone);
            });
            builder.SetNegativeButton(Language.text_no, (sender2, e2) =>
            {

            });
            builder.Show();
        }

        public void DeleteUser_Clicked(AlarmZoneUserGroupPartition user)
        {
            var builder = new AlertDialog.Builder(this);

            if (NordarexCache.UserSettings.ReadOnly)
            {
                builder.SetTitle(Language.text_attention);
                builder.SetMessage(Language.text_read_only_user);
                builder.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                });
                builder.Show();

                return;
            }

            builder.SetTitle(Language.text_attention);
            builder.SetMessage(Language.text_delete_user_question);
            builder.SetPositiveButton(Language.text_yes, (sender1, e1) =>
            {
                DeleteZoneUserOrPartition(user);
            });
            builder.SetNegativeButton(Language.text_no, (sender2, e2) =>
            {

            });
            builder.Show();
        }

        /// <summary>
        /// The progress dialog stays up until the completion handler hides it. The handler is
        /// detached and re-attached for the same single-subscription reason as in
        /// LoadInformationFromTheServer.
        /// </summary>
        private void DeleteZoneUserOrPartition(AlarmZoneUserGroupPartition zoneUserOrPartition)
        {
            ShowProgressDialog(Language.text_deleting);

            _commonAdministrationServiceClient.DeleteAlarmZoneUserGroupPartitionCompleted -= _commonAdministrationServiceClient_DeleteAlarmZoneUserGroupPartitionCompleted;
            _commonAdministrationServiceClient.DeleteAlarmZoneUserGroupPartitionCompleted += _commonAdministrationServiceClient_DeleteAlarmZoneUserGroupPartitionCompleted;
            _commonAdministrationServiceClient.DeleteAlarmZoneUserGroupPartitionAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), true, _currentSelectedImei, zoneUserOrPartition);
        }

        /// <summary>
        /// Runs when the delete call finishes. A true result reloads everything, so all three
        /// static lists are cleared and fetched again rather than edited locally; a false result
        /// shows the generic server alert.
        /// </summary>
        private void _commonAdministrationServiceClient_DeleteAlarmZoneUserGroupPartitionCompleted(object sender, DeleteAlarmZoneUserGroupPartitionCompletedEventArgs e)
        {
            HideProgressDialog();

            if (e.Error != null)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the '_commonAdministrationServiceClient_DeleteAlarmZoneUserGroupPartitionCompleted' method in LabelsActivity");

                // This args type is not the load event args, so TryToHandleCommunicationErrors
                // falls through to the generic communication-error alert.
                TryToHandleCommunicationErrors(e);
                return;
            }

            try
            {
                if (e.Result)
                {
                    LoadInformationFromTheServer();
                }
                else
                {
                    ShowAlertDialog(Language.error_getting_information_from_server);
                }
            }
            catch (Exception ex)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'CommonAdministrationServiceClient_GetRCAlarmOfflineSettingsCompleted' method in LabelsRenameActivity");
            }
        }

        #region ActionBar.ITabListener

        /// <summary>
        /// Left empty, so tapping the current tab does not add another copy of its fragment.
        /// </summary>
        public void OnTabReselected(ActionBar.Tab tab, FragmentTransaction ft)
        {
        }

        /// <summary>
        /// Matches the tab by its displayed text, which is the same Language string set in
        /// InitializeUIElements. A new fragment is created and added on every selection, and the
        /// other fragments are removed through the ft transaction passed in by the action bar, not
        /// through the one AddFragment commits.
        /// </summary>
        public void OnTabSelected(ActionBar.Tab tab, FragmentTransaction ft)
        {
            // The checks are separate ifs rather than else-ifs, so a text equal to more than one
            // of the Language strings would run every matching block.
            if (tab.Text == Language.text_partitions)
            {
                _partitionsFragment = new LabelsPartitionsFragment();
                AddFragment(_partitionsFragment);

                if (_zonesFragment != null)
                {
                    ft.Remove(_zonesFragment);
                }

                if (_usersFragment != null)
                {
                    ft.Remove(_usersFragment);
                }

                if (_outputsFragment != null)
                {
                    ft.Remove(_outputsFragment);
                }

                if (_uiControlsLabelsFragment != null)
                {
                    ft.Remove(_uiControlsLabelsFragment);
                }
            }
            if (tab.Text == Language.text_zones)
            {
                _zonesFragment = new LabelsZonesFragment();
                AddFragment(_zonesFragment);

                if (_partitionsFragment != null)
                {
                    ft.Remove(_partitionsFragment);
                }

                if (_usersFragment != null)
                {
                    ft.Remove(_usersFragment);
                }

                if (_outputsFragment != null)
                {
                    ft.Remove(_outputsFragment);
                }

                if (_uiControlsLabelsFragment != null)
                {
                    ft.Remove(_uiControlsLabelsFragment);
                }
            }
            if (tab.Text == Language.text_users)
            {
                _usersFragment = new LabelsUsersFragment();
                AddFragment(_usersFragment);

                if (_partitionsFragment != null)
                {
                    ft.Remove(_partitionsFragment);
                }

                if (_zonesFragment != null)
                {
                    ft.Remove(_zonesFragment);
                }

                if (_outputsFragment != null)
                {
                    ft.Remove(_outputsFragment);
                }

                if (_uiControlsLabelsFragment != null)
                {
                    ft.Remove(_uiControlsLabelsFragment);
                }
            }
            if (tab.Text == Language.text_outputs)
            {
                _outputsFragment = new LabelsOutputsFragment();
                AddFragment(_outputsFragment);

                if (_partitionsFragment != null)
                {
                    ft.Remove(_partitionsFragment);
                }

                if (_zonesFragment != null)
                {
                    ft.Remove(_zonesFragment);
                }

                if (_usersFragment != null)
                {
                    ft.Remove(_usersFragment);
                }

                if (_uiControlsLabelsFragment != null)
                {
                    ft.Remove(_uiControlsLabelsFragment);
                }
            }
            if (tab.Text == Language.text_ui)
            {
                _uiControlsLabelsFragment = new LabelsUIControlsFragment();
                AddFragment(_uiControlsLabelsFragment);

                if (_partitionsFragment != null)
                {
                    ft.Remove(_partitionsFragment);
                }

                if (_zonesFragment != null)
                {
                    ft.Remove(_zonesFragment);
                }

                if (_usersFragment != null)
                {
                    ft.Remove(_usersFragment);
                }

                if (_outputsFragment != null)
                {
                    ft.Remove(_outputsFragment);
                }
            }
        }

        /// <summary>
        /// Left empty; the outgoing fragment is removed when the next tab's OnTabSelected runs
        /// instead.
        /// </summary>
        public void OnTabUnselected(ActionBar.Tab tab, FragmentTransaction ft)
        {
        }

        #endregion

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Only action_settings goes to the base class. Every other item, including the up arrow
        /// enabled in OnCreate, closes the activity and reports the event as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_settings:

                    return base.OnOptionsItemSelected(item);

                default:

                    Finish();

                    return true;
            }
        }
    }
}
