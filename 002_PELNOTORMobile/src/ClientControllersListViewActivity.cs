/*
 * Lists the user's controllers, filters them by search text, reloads them from the administration
 * service and opens the one picked. OnResume fills the device list from the local NordarexCache. A
 * refresh replaces it with the service's answer and writes it back, and every filter or reload
 * builds a new ClientControllersAdapter over it. Picking a row asks the shared
 * GeneralDeviceDataListeners instance for that controller's data; the answer arrives through an
 * event subscribed in OnResume and removed in OnPause. On success the data is cached, stored per
 * IMEI and used to open ClientControllerTabsActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;
using PELNOTOR.Mobile.Translations;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Runtime;
using NordarexCache = PELNOTOR.Mobile.NordarexCache;
using AlertDialog = Android.App.AlertDialog;
using Exception = System.Exception;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// NoHistory keeps the activity out of the back stack once the user leaves it, and the screen
    /// is fixed to portrait.
    /// </summary>
    [Activity(Label = "Client Controllers",
         ScreenOrientation = ScreenOrientation.Portrait,
         NoHistory = true)]
    public class ClientControllersListViewActivity : AppCompatActivity, TextView.IOnEditorActionListener
    {
        /// <summary>
        /// One dialog instance is shared by refresh, row clicks and the data callback; OnPause also
        /// hides it.
        /// </summary>
        private CustomProgressDialog progressDialog = new CustomProgressDialog();
        /// <summary>
        /// Rebuilt on each search, reset, reload and resume; whatever is set here is what
        /// ListViewControllers shows.
        /// </summary>
        public IListAdapter IControllersAdapter = null;
        /// <summary>
        /// The unfiltered device list that every new adapter is built from. OnResume reloads it
        /// from the cache and a successful refresh replaces it.
        /// </summary>
        private List<NordaRex.Communication.Metadata.MobileDeviceInfo> deviceData = new List<NordaRex.Communication.Metadata.MobileDeviceInfo>();
        private ListView ListViewControllers = null;

        private EditText searchField;
        private TextView textViewDashboard;
        private Button searchBtn;
        /// <summary>
        /// Set from the "search" intent extra. When true, the search field opens at once and Back
        /// returns to the previous screen instead of logging out.
        /// </summary>
        private bool isSearch;
        private Android.Support.V7.Widget.SearchView searchView;

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            Title = Language.text_client_controllers;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            // Both handlers write the exception to the console and to the Android log under the
            // tag nordaRex.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());

                for (int i = 0; i < 10000; i++)
                {
                }

                Console.WriteLine("Mono: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "ClientControllersListViewActivity: " + e.ExceptionObject.ToString());
            };

            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());

                for (int i = 0; i < 10000; i++)
                {
                }

                Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "ClientControllersListViewActivity: " + e.Exception.ToString());
            };
            
            SetContentView(Resource.Layout.ClientControllersListView);

            ClientControllersFlyOutContainer menu = FindViewById<ClientControllersFlyOutContainer>(Resource.Id.ClientControllersFlyoutMenu);
            View overFlow = FindViewById(Resource.Id.ActionOverflow);
            // The flyout starts closed. The overflow button toggles it, and the refresh and logout
            // items close it before they act.
            menu.AnimatedOpened = false;

            overFlow.Click += (object sender, EventArgs e) =>
            {
                menu.AnimatedOpened = !menu.AnimatedOpened;
            };

            var frameLayout = FindViewById(Resource.Id.container);

            // Attaching a click handler makes the container clickable, so taps on it are consumed
            // and do nothing.
            frameLayout.Click += (sender, e) =>
            {
                //Do nothing
            };

            ListViewControllers = FindViewById<ListView>(Resource.Id.listViewControllers);
            if (ListViewControllers != null)
            {
                ListViewControllers.ItemClick += OnControllerItemClick;
            }

            LinearLayout menuItemRefresh = FindViewById<LinearLayout>(Resource.Id.MenuItemRefresh);

            if (menuItemRefresh != null)
            {
                menuItemRefresh.Click += (object sender, EventArgs e) =>
                {
                    FindViewById<ClientControllersFlyOutContainer>(Resource.Id.ClientControllersFlyoutMenu).Opened = false;
                    MenuItemRefreshClicked();
                };
            }

            LinearLayout menuItemLogOut = FindViewById<LinearLayout>(Resource.Id.MenuItemLogout);

            if (menuItemLogOut != null)
            {
                menuItemLogOut.Click += (object sender, EventArgs e) =>
                {
                    FindViewById<ClientControllersFlyOutContainer>(Resource.Id.ClientControllersFlyoutMenu).Opened = false;
                    MenuItemLogoutClicked();
                };
            }

            searchBtn = FindViewById<Button>(Resource.Id.btnSearch);
            searchBtn.Click += searchBtn_Click;

            isSearch = Intent.GetBooleanExtra("search", false);

            searchField = FindViewById<EditText>(Resource.Id.editTextSearch);
            searchField.SetOnEditorActionListener(this);

            textViewDashboard = FindViewById<TextView>(Resource.Id.tvControllers);

            // In search mode the search field opens immediately, as if the search button had been
            // pressed.
            if (isSearch)
                searchBtn_Click(this, new EventArgs());
        }

        /// <summary>
        /// Swaps the title and search button for the text field, focuses the field and forces the
        /// soft keyboard open.
        /// </summary>
        void searchBtn_Click(object sender, EventArgs e)
        {
            searchField.Visibility = Android.Views.ViewStates.Visible;
            searchBtn.Visibility = Android.Views.ViewStates.Gone;
            textViewDashboard.Visibility = Android.Views.ViewStates.Gone;
            searchField.RequestFocus();

            InputMethodManager mgr = (InputMethodManager)this.GetSystemService(Context.InputMethodService);
            mgr.ShowSoftInput(searchField, ShowFlags.Forced);
            mgr.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);            
        }

        /// <summary>
        /// Only the keyboard's Search action is handled and reported as consumed; any other action
        /// returns false so the default handling runs. The header is restored, the keyboard is
        /// hidden, and a new adapter is built from the full deviceData with the typed text or an
        /// empty string. Each search therefore starts from the unfiltered list rather than
        /// narrowing the last result.
        /// </summary>
        public bool OnEditorAction(TextView v, Android.Views.InputMethods.ImeAction actionId, Android.Views.KeyEvent e)
        {
            bool result = false;

            if (actionId == Android.Views.InputMethods.ImeAction.Search)
            {
                result = true;

                searchField.Visibility = Android.Views.ViewStates.Gone;
                searchBtn.Visibility = Android.Views.ViewStates.Visible;
                textViewDashboard.Visibility = Android.Views.ViewStates.Visible;
                var imm = GetSystemService(global::Android.Content.Context.InputMethodService) as InputMethodManager;
                imm.HideSoftInputFromWindow(searchField.WindowToken, 0);

                if (!string.IsNullOrEmpty(searchField.Text))
                {
                    IControllersAdapter = new ClientControllersAdapter(this, deviceData, searchField.Text);
                    ListViewControllers.Adapter = IControllersAdapter;
                }
                else
                {
                    IControllersAdapter = new ClientControllersAdapter(this, deviceData, "");
                    ListViewControllers.Adapter = IControllersAdapter;
                }
                ListViewControllers.InvalidateViews();

                // The field is cleared only after the adapter has taken its text, so the next
                // search opens empty.
                searchField.Text = string.Empty;
            }

            return result;
        }

        public static void ClearGeneralDeviceDataListeners()
        {
        }

        public static void ClearGeneralDeviceProcess()
        {
        }

        protected override void OnResume()
        {
            base.OnResume();

            // OnPause removes this same handler, which keeps one subscription per resume and lets
            // answers requested from this screen reach GetGeneralDevicesDataCompleted.
            GeneralDeviceDataListeners.Instance.GeneralDeviceDataHandlerEvents += GetGeneralDevicesDataCompleted;
            NordarexCache nordaRexCacheRef = new NordarexCache(false);
            deviceData = nordaRexCacheRef.GetDevicesInfo();
            // The list is shown only when both the cached devices and the cached user settings
            // exist. Otherwise the user is sent back to log in, and the early return leaves the
            // list unbound.
            if (deviceData != null && NordarexCache.UserSettings != null)
            {
                IControllersAdapter = new ClientControllersAdapter(this, deviceData, "");
            }
            else
            {
                // With the Relogin extra set, the user confirms an error dialog, is logged out and
                // this screen finishes. Without it, ApplicationRelogin is called with a message
                // naming this screen.
                if (Intent.GetBooleanExtra("Relogin", false))
                {
                    //logout
                    AlertDialog.Builder alertDiag = new AlertDialog.Builder(this);
                    alertDiag.SetTitle(Language.text_attention);
                    alertDiag.SetMessage(Language.error_get_device_data);
                    alertDiag.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {
                        NewLoginActivity.ApplicationLogout(this, true);
                        Finish();
                    });
                    alertDiag.Show();
                    return;
                }
                else
                {
                    NewLoginActivity.ApplicationRelogin(this, "ClientControllersListViewActivity OnCreate: " + Language.error_get_device_data, "");
                    return;
                }
            }
            
            if (ListViewControllers != null)
            {
                ListViewControllers.Adapter = IControllersAdapter;
                ListViewControllers.InvalidateViews();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Pairs with the subscription in OnResume, so a callback that arrives while this
            // screen is paused is not handled here.
            GeneralDeviceDataListeners.Instance.GeneralDeviceDataHandlerEvents -= GetGeneralDevicesDataCompleted;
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

        private void HideProgressDialog()
        {
            progressDialog.Hide();
        }

        /// <summary>
        /// The search action view opens expanded. Submitting a query filters the list, an empty
        /// query shows every device, and closing the view restores the full list.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.ClientSearchActionMenu, menu);
            searchView = MenuItemCompat.GetActionView(menu.FindItem(Resource.Id.searchAction)).JavaCast<Android.Support.V7.Widget.SearchView>();
            searchView.Iconified = false;

            searchView.QueryTextSubmit += (sender, args) =>
            {
                if (!string.IsNullOrEmpty(args.Query))
                {
                    IControllersAdapter = new ClientControllersAdapter(this, deviceData, args.Query);
                    ListViewControllers.Adapter = IControllersAdapter;
                }
                else
                {
                    IControllersAdapter = new ClientControllersAdapter(this, deviceData, "");
                    ListViewControllers.Adapter = IControllersAdapter;
                }
                ListViewControllers.InvalidateViews();
            };

            searchView.Close += (sender, e) =>
                {
                    IControllersAdapter = new ClientControllersAdapter(this, deviceData, "");
                    ListViewControllers.Adapter = IControllersAdapter;
                    ListViewControllers.InvalidateViews();
                };

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The search item is consumed without action; any other item, including the home arrow
            // enabled in OnCreate, behaves like Back.
            switch (item.ItemId)
            {
                case Resource.Id.searchAction:
                    return true;

                default:
                    OnBackPressed();
                    return true;
            }
        }

        private void MenuItemRefreshClicked()
        {
            ClearGeneralDeviceProcess();
            GetGeneralDevicesData();
        }

        private void MenuItemLogoutClicked()
        {
            NewLoginActivity.ApplicationLogout(this, false);
        }

        public override void OnBackPressed()
        {
            // Outside search mode Back logs the user out. In search mode it hides the keyboard and
            // returns to the previous screen.
            if (!isSearch)
                NewLoginActivity.ApplicationLogout(this, false);
            else
            {
                var imm = GetSystemService(global::Android.Content.Context.InputMethodService) as InputMethodManager;
                imm.HideSoftInputFromWindow(searchField.WindowToken, 0);
                base.OnBackPressed();
            }
        }

        public void CancelTasks()
        {
            // Stops the controller-list threads; the progress dialog's cancel calls this.
            CommonAdministrationClient.CancelThreadsInProcessControllersList();
        }

        /*
         * Request Services
         */

        protected void GetGeneralDevicesData()
        {
            // Both branches show the same cancelable dialog; cancelling stops the controllers-list
            // threads. When none is running, the controllers list is read again and its end hides
            // the dialog.
            try
            {
                if (CommonAdministrationClient.IsThreadsInProcessControllersList())
                {
                    progressDialog.OnCancel += () =>
                    {
                        CancelTasks();
                    };
                    progressDialog.Show(Language.text_loading, Language.text_wait, this);
                }
                else
                {
                    progressDialog.OnCancel += () =>
                    {
                        CancelTasks();
                    };
                    progressDialog.Show(Language.text_loading, Language.text_wait, this);

                    // A new client is built for each refresh from the stored service URL and
                    // credentials. Its answer arrives in Client_GetMobileDevicesInfoCompleted,
                    // which also hides the dialog.
                    CommonAdministrationServiceClient client = new CommonAdministrationServiceClient(CommonAdministrationClient.CreateBasicHttpBinding(), new System.ServiceModel.EndpointAddress(ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext)));
                    client.GetMobileDevicesInfoCompleted += Client_GetMobileDevicesInfoCompleted;
                    client.GetMobileDevicesInfoAsync(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), new NordaRex.Common.Administration.BLL.DevicesInfoRequest());
                }
            }
            catch (Exception)
            {
                // Any failure while starting the request hides the dialog and shows a generic
                // error whose OK button only dismisses it.
                progressDialog.Hide();

                AlertDialog.Builder alertDiag = new AlertDialog.Builder(this);
                alertDiag.SetTitle(Language.text_attention);
                alertDiag.SetMessage(Language.error_application_error);
                alertDiag.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                    return;
                });
                alertDiag.Show();
            }
        }

        /// <summary>
        /// Hides the dialog; a list the server sent is cached and shown unfiltered.
        /// </summary>
        private void Client_GetMobileDevicesInfoCompleted(object sender, GetMobileDevicesInfoCompletedEventArgs e)
        {
            // The completion event may be raised off the UI thread, so all dialog and list work is
            // posted to it.
            RunOnUiThread(() =>
            {
                HideProgressDialog();
                // Error is checked first because reading Result of a failed async call throws. On
                // failure the dialog closes, the old list stays and no message is shown.
                if (e.Error == null && e.Result.Success && e.Result.MobileDevicesInfo != null)
                {
                    deviceData = e.Result.MobileDevicesInfo.ToList();
                    new NordarexCache(false).SetDevicesInfo(deviceData);
                    IControllersAdapter = new ClientControllersAdapter(this, deviceData, "");
                    ListViewControllers.Adapter = IControllersAdapter;
                    ListViewControllers.InvalidateViews();
                }
            });
        }

        /// <summary>
        /// Hides the keyboard and shows the dialog, then takes the clicked row's item as an object
        /// array whose first element is the IMEI.
        /// </summary>
        protected void OnControllerItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var imm = GetSystemService(global::Android.Content.Context.InputMethodService) as InputMethodManager;
                imm.HideSoftInputFromWindow(searchField.WindowToken, 0);
                progressDialog.OnCancel += () =>
                {
                    CancelTasks();
                };
                progressDialog.Show(Language.text_loading, Language.text_wait, this);
                ListView argSender = (ListView)sender;
                if (argSender != null)
                {
                    Java.Lang.Object[] data = (Java.Lang.Object[])argSender.GetItemAtPosition(e.Position);

                    if (data != null && data.Length > 0)
                    {
                        string IMEI = "";
                        // Only element 0 is kept. The other listed positions are cast and their
                        // values discarded, and positions missing from the switch are ignored.
                        for (int i = 0; i < data.Length; i++)
                        {
                            switch (i)
                            {
                                case 0:    // IMEI
                                    IMEI = (string)data[i];
                                    break;
                                case 1:
                                    _ = (string)data[i];
                                    break;
                                case 3:
                                    _ = (bool)data[i];
                                    break;
                                case 6:
                                    _ = (bool)data[i];
                                    break;
                                case 7:
                                    _ = (bool)data[i];
                                    break;
                                case 8:
                                    _ = (bool)data[i];
                                    break;
                                case 9:
                                    _ = (int)data[i];
                                    break;
                                case 10:
                                    _ = (bool)data[i];
                                    break;
                            }
                        }

                        // Choosing the controller already open in ClientControllerTabsActivity
                        // just closes this screen instead of reloading it.
                        if (IMEI == ClientControllerTabsActivity.SelectedIMEI)
                        {
                            Finish();
                            return;
                        }

                        // The shared listener needs the stored credentials before it requests data
                        // filtered by this IMEI. The answer comes back to
                        // GetGeneralDevicesDataCompleted through the event subscribed in OnResume.
                        GeneralDeviceDataListeners.Instance.LoginUserName = ClientPreferences.GetUserName(ApplicationContext);
                        GeneralDeviceDataListeners.Instance.LoginPassword = ClientPreferences.GetPassword(ApplicationContext);
                        GeneralDeviceDataListeners.Instance.EndpointClientName = ClientPreferences.GetUserName(ApplicationContext);

                        string comAdminServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
                        GeneralDeviceDataListeners.Instance.GetGeneralDevicesData(comAdminServiceUrl, FilterNameEnum.IMEI, IMEI);
                    }
                }
            }
            catch (Exception)
            {
                progressDialog.Hide();

                AlertDialog.Builder alertDiag = new AlertDialog.Builder(this);
                alertDiag.SetTitle(Language.text_attention);
                alertDiag.SetMessage(Language.error_application_error);
                alertDiag.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                    return;
                });
                alertDiag.Show();
            }
        }

        /// <summary>
        /// Handles the shared listener's answer, possibly on a background thread, so dialog and
        /// other UI work are posted with RunOnUiThread.
        /// </summary>
        private void GetGeneralDevicesDataCompleted(bool exceptionError, bool updateForm, Exception error)
        {
            if (error != null)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, "Unknown IMEI", error, "Exception message came from the 'catch' case in 'GetGeneralDeviceDataCompleted' method in ClientControllerTabsActivity");
            }

            try
            {
                RunOnUiThread(new Java.Lang.Runnable(() =>
                {
                    progressDialog.Hide();
                }));

                // Only an answer without an exception, marked to update the form and carrying a
                // list, goes further; in every other case the dialog just closes.
                if (!exceptionError && updateForm && GeneralDeviceDataListeners.Instance.ControllersList != null)
                {
                    List<NordaRex.Common.Administration.BLL.GeneralDeviceData> generalDevicesData = GeneralDeviceDataListeners.Instance.ControllersList;
                    NordarexCache nordaRexCacheRef = new NordarexCache(false);

                    // When caching succeeds, the first entry's settings are saved under its IMEI.
                    // With an empty list, the index throws and the catch below hides the dialog
                    // and logs the error.
                    bool setGeneralDevicesData = nordaRexCacheRef.SetGeneralDevicesData(generalDevicesData);
                    if (setGeneralDevicesData)
                    {
                        NordaRex.Common.Administration.BLL.GeneralDeviceData generalDeviceData = GeneralDeviceDataListeners.Instance.ControllersList[0];
                        ClientPreferences.SetHasCameraSettings(ApplicationContext, generalDeviceData.IMEI, generalDeviceData.HasCamera);
                        ClientPreferences.SetControlExternalDevices(ApplicationContext, generalDeviceData.IMEI, generalDeviceData.ControlExternalDevices);
                        ClientPreferences.SetControlExternalDevicesPairRequired(ApplicationContext, generalDeviceData.IMEI, generalDeviceData.PairedRequired);
                        ClientPreferences.SetAllowRemotePermissions(ApplicationContext, generalDeviceData.IMEI, generalDeviceData.AllowRemotePermissions);
                        ClientPreferences.SetDeviceConnected(ApplicationContext, generalDeviceData.IMEI, generalDeviceData.Connected);
                        ClientPreferences.SetChannelTypesMask(ApplicationContext, generalDeviceData.IMEI, generalDeviceData.ChannelTypesMask);
                        ClientPreferences.SetControlerPINVerificationMode(ApplicationContext, generalDeviceData.IMEI, (int)generalDeviceData.PINVerification);

                        RunOnUiThread(new Java.Lang.Runnable(() =>
                        {
                            // A controller named with the no-devices message is not opened and
                            // this screen stays. Otherwise the tabs screen starts with ClearTop
                            // and NewTask and gets the IMEI and name as extras. Both values are
                            // saved as the login controller before this screen finishes.
                            if (GeneralDeviceDataListeners.NoDevicesDataMessage != generalDeviceData.ControllerName)
                            {
                                Intent intent = new Intent(this, typeof(ClientControllerTabsActivity));
                                intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                                intent.PutExtra("IMEI", generalDeviceData.IMEI);
                                intent.PutExtra("ControllerName", generalDeviceData.ControllerName);

                                var imm = GetSystemService(global::Android.Content.Context.InputMethodService) as InputMethodManager;
                                imm.HideSoftInputFromWindow(searchField.WindowToken, 0);

                                ClientPreferences.SetStringProperty(ApplicationContext, "LOGIN_IMEI", generalDeviceData.IMEI);
                                ClientPreferences.SetStringProperty(ApplicationContext, "LOGIN_CONTROLLER_NAME", generalDeviceData.ControllerName);
                                StartActivity(intent);

                                Finish();
                            }
                        }));
                    }
                    else
                    {
                        // If the data could not be cached, the user is told and, on OK, logged
                        // out.
                        RunOnUiThread(new Java.Lang.Runnable(() =>
                        {
                            AlertDialog.Builder alertDiag = new AlertDialog.Builder(this);
                            alertDiag.SetTitle(Language.text_attention);
                            alertDiag.SetMessage(Language.error_save_device_data);
                            alertDiag.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                            {
                                NewLoginActivity.ApplicationLogout(this, true);
                            });
                            alertDiag.Show();
                        }));
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure here hides the dialog and is only logged.
                RunOnUiThread(new Java.Lang.Runnable(() =>
                {
                    progressDialog.Hide();
                }));

                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, "Unknown IMEI", e, "Exception message came from the 'catch' case in 'GetGeneralDeviceDataCompleted' method in ClientControllersListViewActivity");
                return;
            }
        }
    }
}
