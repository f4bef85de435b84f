/*
 * Shows the zones of one alarm partition, lets the user collect zones to bypass or unbypass, and
 * sends those changes to the administration web service. Loading happens in two chained steps.
 * OnResume calls ReloadZones, which asks AlarmControlDataListeners for the controller settings.
 * The settings handler then sets the status text and bypass permission and requests zone labels;
 * the labels callback fills the list. Saving goes either straight to RemoteBypassExtAsync or
 * through StatusAndBypassingPinActivity, depending on the keybus mode. Pending selections and the
 * PIN live in public static fields that OnResume reads and OnPause resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;
using Newtonsoft.Json;
using NordaRex.Common.Administration.BLL;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Zones", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class StatusAndBypassingZonesActivity : AppCompatActivity, Interfaces.ICommunicationErrors, AbsListView.IOnScrollListener, View.IOnTouchListener
    {
        #region Public_Variables
        /// <summary>
        /// Zone IDs are held as strings and parsed with int.Parse when the command is built, so
        /// every entry must be numeric text; otherwise building throws and SaveChanges shows the
        /// save error. ReloadZones and OnPause replace both lists with new empty ones.
        /// </summary>
        public static List<string> ZonesToBypass = new List<string>();
        public static List<string> ZonesToUnbypass = new List<string>();
        /// <summary>
        /// When OnResume sees this flag together with a non-empty EnteredPinCode, it saves instead
        /// of reloading. OnPause clears both fields on every pause.
        /// </summary>
        public static bool CameFromPinActivity = false;
        public static string EnteredPinCode = string.Empty;
        #endregion

        #region Private_Variables
        CustomProgressDialog progressDialog = new CustomProgressDialog();
        /// <summary>
        /// Replaced by each settings event; FillTheListViewWithData looks up the current partition
        /// here by its PartitionNumber string.
        /// </summary>
        List<ExternalDevice> _listOfPartitions = new List<ExternalDevice>();
        /// <summary>
        /// Holds only labels whose Type is the Zone value. It is cleared before each label request,
        /// because SortTheReceivedInformation only appends.
        /// </summary>
        List<AlarmZoneUserGroupPartition> _listOfZonesLabels = new List<AlarmZoneUserGroupPartition>();
        /// <summary>
        /// Zone infos of the current partition, appended by FillTheListViewWithData and cleared
        /// together with the labels before each request.
        /// </summary>
        List<ZoneInfo> _listOfZones = new List<ZoneInfo>();
        private CommonAdministrationServiceClient _commonAdministrationServiceClient;
        private ImageView ImageViewReloadZones;
        private ListView ListViewZones;
        private LinearLayout LinearLayoutNoZonesToShow;
        private Button ButtonSaveZoneChanges;
        private Button ButtonCancelZoneChanges;
        private TextView TextViewZonesDescription;
        private TextView TextViewDevicesErrorTitle;
        private string _partitionNumber;
        private string _partitionNameAndStatus;
        /// <summary>
        /// Falls back to the text "Unknown IMEI" when no IMEI is selected; it is the key for the
        /// label request, the alarm user number lookup, the device lookup and the permission
        /// lookup.
        /// </summary>
        private string _currentSelectedImei = string.Empty;
        private ExternalDevice selectedPartition = new ExternalDevice();
        /// <summary>
        /// Set from the IMEI's BypassEnable permission in the settings handler, then forced to
        /// false in FillTheListViewWithData when the partition is armed; it decides whether Save
        /// and Cancel are visible.
        /// </summary>
        public bool CanBypass = false;
        #endregion




        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // The title is set here from the translation table rather than from the Activity label
            // attribute.
            Title = Translations.Language.text_zones;
        }

        /// <summary>
        /// Hooks both the AppDomain and the Android runtime unhandled-exception events, so failures
        /// on either path are written to the console and to the Android error log with the
        /// exception text.
        /// </summary>
        void ProcessUnhandledExceptions()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
                for (int i = 0; i < 10000; i++)
                {

                }
                Console.WriteLine("Mono: Exception handling completed");

                Android.Util.Log.Error ("nordaRex", "NewLoginActivity: " +  e.ExceptionObject.ToString ());
            };

            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());

                for (int i = 0; i < 10000; i++)
                {

                }
                Console.WriteLine("AndroidEnvironment: Exception handling completed");

                Android.Util.Log.Error ("nordaRex", "NewLoginActivity: " +  e.Exception.ToString ());
            };
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Enables the action-bar up arrow; its press arrives in OnOptionsItemSelected.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            SetContentView(Resource.Layout.StatusAndByassingZones);

            // The client must exist before OnResume, because ReloadZones ends in
            // LoadZonesLabelsFromTheServer and OnPause also uses it.
            InitializeCommonAddministrationServiceClient();

			// Read before InitializeUIElements, because that method copies this value into
			// TextViewZonesDescription.
			_partitionNameAndStatus = Intent.GetStringExtra("PartitionNameAndStatus");

            InitializeUIElements();

            ProcessUnhandledExceptions();

            // Kept as the raw intent string; it is compared by string equality with each
            // partition's PartitionNumber and parsed to an int when the bypass command is built.
            _partitionNumber = Intent.GetStringExtra("PartitionNumber");

            // Null or empty selected IMEI becomes "Unknown IMEI", so later lookups by IMEI simply
            // find no match instead of receiving null.
            _currentSelectedImei = ClientControllerTabsActivity.SelectedIMEI != null && ClientControllerTabsActivity.SelectedIMEI != string.Empty ? ClientControllerTabsActivity.SelectedIMEI : "Unknown IMEI";
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Returning with the flag set and a PIN sends the pending changes; with the flag set
            // but no PIN, neither a save nor a reload happens and the current list stays as shown.
            if (CameFromPinActivity)
            {
                if (!string.IsNullOrEmpty(EnteredPinCode))
                {
                    SaveChanges();
                }
            }
            else
            {
                ReloadZones();
            }
        }


        /// <summary>
        /// Loads the list of zones labels from the web server.
        /// </summary>
        public void LoadZonesLabelsFromTheServer()
        {
            // The callback appends to both lists, so clearing here keeps repeated reloads from
            // duplicating labels or rows.
            _listOfZonesLabels.Clear();
            _listOfZones.Clear();

            // Removing before adding keeps exactly one subscription, however often this method
            // runs, so each response is handled once.
            _commonAdministrationServiceClient.GetAlarmZoneUserGroupPartitionsCompleted -= _commonAdministrationServiceClient_GetAlarmZoneUserGroupPartitionsCompleted;
            _commonAdministrationServiceClient.GetAlarmZoneUserGroupPartitionsCompleted += _commonAdministrationServiceClient_GetAlarmZoneUserGroupPartitionsCompleted;

            // The call is asynchronous. Its result arrives in the completion handler below, which
            // hides the progress dialog and fills the list.
            _commonAdministrationServiceClient.GetAlarmZoneUserGroupPartitionsAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), _currentSelectedImei);
        }


        void _commonAdministrationServiceClient_GetAlarmZoneUserGroupPartitionsCompleted(object sender, GetAlarmZoneUserGroupPartitionsCompletedEventArgs e)
        {
            // The dialog is hidden first, so it disappears on error, on a non-OK state and on a
            // null result alike.
            HideProgressDialog();

            if (e.Error != null)
            {
                Classes.LogTool.Exception.Log(ApplicationContext, (ClientControllerTabsActivity.SelectedIMEI) ?? ("Unknown IMEI"), e.Error, "Error message came from the '_commonAdministrationServiceClient_GetAlarmZoneUserGroupPartitionsCompleted' method in StatusAndBypassingZonesActivity");

                // Maps the error to a user message such as no internet or service unavailable; the
                // list is left as it was.
                TryToHandleCommunicationErrors(e);
                return;
            }

            try
            {
                // A null result, or null AlarmZoneUserGroupPartitions with an OK state, shows
                // nothing new and leaves the list unchanged.
                if (e.Result != null)
                {
                    if (e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
                    {
                        if (e.Result.AlarmZoneUserGroupPartitions != null)
                        {
                            // The filter must run before the fill, because FillTheListViewWithData
                            // maps zone names from _listOfZonesLabels.
                            SortTheReceivedInformation(e.Result.AlarmZoneUserGroupPartitions.ToList());
                            FillTheListViewWithData(_listOfZonesLabels);
                        }
                    }
                    else
                    {
                        ShowAlertDialog(Translations.Language.error_getting_information_from_server);
                    }
                }

            }
            catch (System.Exception ex)
            {
                Classes.LogTool.Exception.Log(ApplicationContext, (ClientControllerTabsActivity.SelectedIMEI) ?? ("Unknown IMEI"), ex, "Exception message came from the 'catch' case in '_commonAdministrationServiceClient_GetAlarmZoneUserGroupPartitionsCompleted' method in StatusAndBypassingZonesActivity");
            }
        }


        /// <summary>
        /// Fills the list view with data.
        /// </summary>
        /// <param name="listOfZonesLabels">List of zones labels.</param>
        private void FillTheListViewWithData(List<AlarmZoneUserGroupPartition> listOfZonesLabels)
        {
            // Runs on the UI thread because it changes views and is reached from the service
            // completion callback.
            RunOnUiThread(() =>
            {
                // Uses the partition list from the latest settings event. No match means that
                // partition is missing from the settings, and only an alert is shown.
                selectedPartition = _listOfPartitions.Find( x => x.PartitionNumber == _partitionNumber);
                if (selectedPartition != null)
                {
                    ZoneInfo[] zones = selectedPartition.ZonesInfo;
                    // An armed partition hides Save and Cancel even when the permission allows
                    // bypassing. Nothing here sets CanBypass back to true; only the next settings
                    // event does.
                    if(selectedPartition.DeviceState == ExternalDevice.DeviceStateEnum.ON)
                    {
                        CanBypass = false;
                    }
                    ButtonSaveZoneChanges.Visibility = CanBypass ? ViewStates.Visible : ViewStates.Gone;
                    ButtonCancelZoneChanges.Visibility = CanBypass ? ViewStates.Visible : ViewStates.Gone;

                    // A null zone array shows the empty-state layout, while an empty array shows
                    // the list with no rows.
                    if (zones == null)
                    {
                        LinearLayoutNoZonesToShow.Visibility = ViewStates.Visible;
                        ListViewZones.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        LinearLayoutNoZonesToShow.Visibility = ViewStates.Gone;
                        ListViewZones.Visibility = ViewStates.Visible;

                        if (_listOfZones == null)
                        {
                            _listOfZones = new List<ZoneInfo>();
                        }

                        foreach (var item in zones)
                        {
                            // Null entries are dropped so the name mapping can read ZoneID on
                            // every element.
                            if (item != null)
                            {
                                _listOfZones.Add(item);
                            }
                        }
                        // The output keeps the order of the zones as received, not the order of
                        // the labels.
                        List<ZoneInfoExtended> zonesExtended = MapAllZonesWithTheirNames(listOfZonesLabels, _listOfZones);

                        // A new adapter is created on each fill, so nothing from the previous list
                        // is carried over.
                        ListViewZones.Adapter = new StatusAndBypassingZonesAdapter(this, zonesExtended);
                        ListViewZones.InvalidateViews();
                    }
                }
                else
                {
                    ShowAlertDialog(Translations.Language.error_current_selected_partition);
                }
            });
        }

        /// <summary>
        /// Maps all zones with their names.
        /// </summary>
        /// <returns>The all zones with their names.</returns>
        /// <param name="listOfZoneLabels">List of zone labels.</param>
        /// <param name="listOfZonesInfo">List of zones info.</param>
        private List<ZoneInfoExtended> MapAllZonesWithTheirNames(List<AlarmZoneUserGroupPartition> listOfZoneLabels, List<ZoneInfo> listOfZonesInfo)
        {
            List<ZoneInfoExtended> listOfExtendedZoneInformation = new List<ZoneInfoExtended>();

            // With no labels, every zone gets a generated name. For example, ZoneID "7" becomes
            // ZoneNumber "007" and ZoneName "<zone text> 007".
            if (listOfZoneLabels == null || listOfZoneLabels.Count == 0)
            {
                foreach (var item in listOfZonesInfo)
                {
                    listOfExtendedZoneInformation.Add(new ZoneInfoExtended { ZoneInfo = item, 
                        ZoneName = Translations.Language.text_zone + " " + item.ZoneID.PadLeft (3, '0'), ZoneNumber = item.ZoneID.PadLeft(3, '0')});
                }
            }
            else
            {
                for (int i = 0; i < listOfZonesInfo.Count; i++)
                {
                    // The match is exact string equality between label Code and ZoneID, so a Code
                    // of "007" does not match a ZoneID of "7", and that zone falls to the
                    // generated name below.
                    if (listOfZoneLabels.Any(x => x.Code == listOfZonesInfo[i].ZoneID))
                    {
                        // Any has just found a match, so FirstOrDefault returns that label: its
                        // Name becomes the zone name and its Code, padded to three digits, becomes
                        // the number.
                        string zoneName = listOfZoneLabels.FirstOrDefault(x => x.Code == listOfZonesInfo[i].ZoneID) != null ? listOfZoneLabels.FirstOrDefault(x => x.Code == listOfZonesInfo[i].ZoneID).Name : 
                            Translations.Language.text_unknown;
                        
                        string zoneNumber = listOfZoneLabels.FirstOrDefault(x => x.Code == listOfZonesInfo[i].ZoneID) != null ? listOfZoneLabels.FirstOrDefault(x => x.Code == listOfZonesInfo[i].ZoneID).Code.PadLeft (3, '0'): 
                            Translations.Language.text_unknown;

                        listOfExtendedZoneInformation.Add(new ZoneInfoExtended { ZoneInfo = listOfZonesInfo[i], ZoneName =  zoneName, ZoneNumber = zoneNumber});
                    }
                    else
                    {
                        listOfExtendedZoneInformation.Add(new ZoneInfoExtended { ZoneInfo = listOfZonesInfo[i], ZoneName = Translations.Language.text_zone + " " + listOfZonesInfo[i].ZoneID.PadLeft (3, '0'), ZoneNumber = listOfZonesInfo[i].ZoneID.PadLeft (3, '0')});
                    }
                }
            }
                
            return listOfExtendedZoneInformation;
        }

        /// <summary>
        /// Sorts the received information.
        /// </summary>
        /// <param name="listOfInformation">List of information.</param>
        private void SortTheReceivedInformation(IEnumerable<AlarmZoneUserGroupPartition> listOfInformation)
        {
            try
            {
                // Keeps only items whose Type equals UserZonePartitionEnum.Zone; other types in
                // the same response are skipped.
                foreach (var item in listOfInformation)
                {
                    if (item.Type == (int)UserZonePartitionEnum.Zone)
                    {
                        _listOfZonesLabels.Add(item);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // If enumeration throws partway through, the labels already added stay and the
                // fill goes ahead with that partial set.
                Classes.LogTool.Exception.Log(ApplicationContext, (ClientControllerTabsActivity.SelectedIMEI) ?? ("Unknown IMEI"), ex, "Exception message came from the 'catch' case in 'SortTheReceivedInformation' method in StatusAndBypassingZonesActivity");
            }
        }

        public void OpenActivityForPinBypass()
        {
            Intent activity = new Intent(this, typeof(StatusAndBypassingPinActivity));

            // The PIN screen receives the same list instances this class holds at this moment.
            // OnPause, which follows when that screen opens, gives this class new empty lists
            // without touching those instances.
            StatusAndBypassingPinActivity.ZonesToBypass = ZonesToBypass;
            StatusAndBypassingPinActivity.ZonesToUnbypass = ZonesToUnbypass;
            StartActivity(activity);
        }

        private void InitializeUIElements()
        {
            ImageViewReloadZones = FindViewById<ImageView>(Resource.Id.imageViewReloadZones);
            ListViewZones = FindViewById<ListView>(Resource.Id.listViewZones);
            LinearLayoutNoZonesToShow = FindViewById<LinearLayout>(Resource.Id.linearLayoutNoZonesToShow);
            TextViewZonesDescription = FindViewById<TextView>(Resource.Id.textViewZonesDescription);
            TextViewDevicesErrorTitle = FindViewById<TextView>(Resource.Id.textViewDevicesErrorTitle);
            ButtonSaveZoneChanges = FindViewById<Button>(Resource.Id.buttonSaveZoneChanges);
            ButtonCancelZoneChanges = FindViewById<Button>(Resource.Id.buttonCancelZoneChanges);

            // Each lookup is null-checked, so a layout without one of these views skips that setup
            // instead of throwing.
            if (TextViewDevicesErrorTitle != null)
                TextViewDevicesErrorTitle.Text = Translations.Language.text_no_zones_to_show;

            if (ImageViewReloadZones != null)
            {
                ImageViewReloadZones.Click += ImageViewReloadZones_Click;
            }

            if (ButtonSaveZoneChanges != null)
            {
                ButtonSaveZoneChanges.Text = Translations.Language.text_save;
                ButtonSaveZoneChanges.Click += ButtonSaveZoneChanges_Click;
            }

            if (ButtonCancelZoneChanges != null)
            {
                ButtonCancelZoneChanges.Text = Translations.Language.text_cancel;
                ButtonCancelZoneChanges.Click += ButtonCancelZoneChanges_Click;
            }

            if (ListViewZones != null)
            {
                // Both listeners are this activity. The scroll callbacks are empty, and OnTouch
                // only tracks gesture state.
                ListViewZones.SetOnScrollListener(this);
                ListViewZones.SetOnTouchListener(this);
            }

            if (TextViewZonesDescription != null)
            {
                // Shows the name and status passed in the intent until the settings handler
                // replaces it with freshly built text.
                TextViewZonesDescription.Text = _partitionNameAndStatus;
            }
        }

        private void ButtonCancelZoneChanges_Click(object sender, EventArgs e)
        {
            Finish();
        }

        private void ButtonSaveZoneChanges_Click(object sender, EventArgs e)
        {
            // Read-only users only get a notice, and nothing is sent.
            if (NordarexCache.UserSettings.ReadOnly)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetTitle(Translations.Language.text_attention);
                builder.SetMessage(Translations.Language.text_read_only_user);

                builder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) => { 

                });
                builder.Show();
            }
            else
            {
                // With no pending changes in either list, no request or PIN screen is started.
                if (!ZonesToBypass.Any() && !ZonesToUnbypass.Any())
                {
                    ShowAlertDialog(Translations.Language.text_no_changes_to_save);
                }
                else
                {
                    // Any keybus mode other than null, empty or "NONE" sends straight away. For
                    // example, mode "NONE" opens the PIN screen instead. A keybus send made
                    // without a PIN goes out as "EMPTY" in FormTheBypassExtCommand.
                    if (ClientAlarmControlActivity.DeviceKeybusMode != null &&
                        ClientAlarmControlActivity.DeviceKeybusMode != "" &&
                        ClientAlarmControlActivity.DeviceKeybusMode != "NONE")
                    {
                        SaveChanges();
                    }
                    else
                    {
                        OpenActivityForPinBypass();
                    }
                }
            }
        }

        private void ImageViewReloadZones_Click(object sender, EventArgs e)
        {
            ReloadZones();
        }

        /// <summary>
        /// Forms the bypass command sent to the server.
        /// </summary>
        private NordaRex.Common.Administration.BLL.BypassExtCommand FormTheBypassExtCommand()
        {
            // Missing user settings trigger a re-login and then throw. SaveChanges catches the
            // exception and shows the save error alert.
            if (NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(this, "FormTheBypassCommand: " + Translations.Language.error_getting_user_settings,"");
                throw new System.Exception("UserProfile was null.");
            }

            // Stays -1 when the settings list no alarm user for this IMEI. int.Parse throws on a
            // non-numeric Number, which also ends in SaveChanges' catch.
            int userID = -1;
            AlarmIMEIUserNumber device = null;
            if (NordarexCache.UserSettings.AlarmIMEIUserNumbers != null)
            {
                device = NordarexCache.UserSettings.AlarmIMEIUserNumbers.FirstOrDefault(c => c.IMEI == _currentSelectedImei);
            }

            if (device != null)
            {
                userID = int.Parse(device.Number);
            }
            
            NordarexCache nordarexCache = new NordarexCache(false);
            // SerialNumber below becomes null when the cached device data has no entry for this
            // IMEI.
            GeneralDeviceData currentDevice = nordarexCache.GetGeneralDevicesData().FirstOrDefault(x => x.IMEI == _currentSelectedImei);
            // UserPIN is "EMPTY" only when the keybus mode is set, not "NONE", and no PIN was
            // entered; otherwise it is EnteredPinCode as is. For example, mode "NONE" with PIN
            // "1234" sends "1234". The zone ID lists are parsed to integers here.
            return new NordaRex.Common.Administration.BLL.BypassExtCommand()
            {
                AlarmUserId = userID,
                IMEI = _currentSelectedImei,
                Partition = int.Parse(_partitionNumber),
                SerialNumber = currentDevice?.SerialNumber,
				UserPIN = !string.IsNullOrEmpty(ClientAlarmControlActivity.DeviceKeybusMode) && ClientAlarmControlActivity.DeviceKeybusMode != "NONE" && string.IsNullOrEmpty(EnteredPinCode) ? "EMPTY" : EnteredPinCode,
				BypassZonesId = ZonesToBypass.Select(int.Parse).ToArray(),
                UnbypassZonesId = ZonesToUnbypass.Select(int.Parse).ToArray()
            };
        }


        /// <summary>
        /// Initializes the common addministration service client.
        /// </summary>
        private void InitializeCommonAddministrationServiceClient()
        {
            try
            {
                //controller server address
                string serverAddress = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);

                // Uses the basic HTTP binding that CommonAdministrationClient creates, pointed at
                // the URL stored in preferences.
                var controllerBinding = CommonAdministrationClient.CreateBasicHttpBinding();

                _commonAdministrationServiceClient = new CommonAdministrationServiceClient(controllerBinding,
                    new EndpointAddress(serverAddress));
            }
            catch (System.Exception ex)
            {
                // A failure is only logged, and _commonAdministrationServiceClient stays null.
                Classes.LogTool.Exception.Log(ApplicationContext, (ClientControllerTabsActivity.SelectedIMEI)?? ("Unknown IMEI"), ex, "Exception message came from the 'catch' case in 'InitializeCommonAddministrationServiceClient' method in StatusAndBypassingZonesActivity");
            }
        }

        /// <summary>
        /// Hides the progress dialog.
        /// </summary>
        private void HideProgressDialog()
        {
            // Posted to the UI thread so service callbacks on other threads can call it.
            RunOnUiThread(() => progressDialog.Hide());
        }

        /// <summary>
        /// Shows the progress dialog.
        /// </summary>
        private void ShowProgressDialog(string textToDisplay = "")
        {
            // An empty argument, the default, shows the "getting zones information" text; any
            // other text is shown as given.
            RunOnUiThread(() => progressDialog.Show(Translations.Language.text_loading, textToDisplay == "" ? Translations.Language.text_getting_zones_information : textToDisplay, this));
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;

            // Any item whose id differs from Resource.Id.home finishes the screen at once; a
            // matching id goes to the base handling.
            if (id != Resource.Id.home)
            {
                Finish();
                return true;
            }
            else
            {
                return base.OnOptionsItemSelected(item);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Both callbacks are unhooked so responses arriving while paused do not reach this
            // screen. ReloadZones and LoadZonesLabelsFromTheServer hook them again on the next
            // resume.
            ClientAlarmControlActivity.AlarmControlDataListeners.AlarmControlSettingsHandlerEvent -= AlarmControlDataListeners_AlarmControlSettingsHandlerEvent;

            _commonAdministrationServiceClient.GetAlarmZoneUserGroupPartitionsCompleted -= _commonAdministrationServiceClient_GetAlarmZoneUserGroupPartitionsCompleted;

            // After this reset, OnResume reloads zones unless the flag and PIN are set again
            // before the screen returns.
            CameFromPinActivity = false;
            ZonesToBypass = new List<string>();
            ZonesToUnbypass = new List<string>();
            EnteredPinCode = string.Empty;
        }

        /// <summary>
        /// Handles the communication errors.
        /// If we don't have internet we want to see the appropriate message on the screen instead of 'Communication error'
        /// </summary>
        /// <param name="e"></param>
        public void TryToHandleCommunicationErrors(object e)
        {
            // Anything that is not an AsyncCompletedEventArgs with a non-null Error is ignored
            // without a message.
            System.ComponentModel.AsyncCompletedEventArgs error = e as System.ComponentModel.AsyncCompletedEventArgs;

            if (error != null && error.Error != null)
            {
                // Only errors whose message contains "System error" get the finer checks. Every
                // other error shows the generic communication error.
                if (!string.IsNullOrEmpty(error.Error.Message) && error.Error.Message.Contains("System error"))
                {
                    if (!string.IsNullOrEmpty(error.Error.InnerException?.Message))
                    {
                        // The timeout text is checked on the outer message, but only when the
                        // inner exception has a non-empty message, because of the enclosing check.
                        if (error.Error.InnerException.Message.Contains("Network is unreachable") ||
                            error.Error.InnerException.Message.Contains("NameResolutionFailure") ||
                            error.Error.Message.Contains("The operation has timed out"))
                        {
                            // HideProgressDialog posts to the UI thread itself, so this call only
                            // adds one more hop.
                            RunOnUiThread(HideProgressDialog);
                            ShowAlertDialog(Translations.Language.error_no_internet_connection);
                            return;
                        }
                    }


                    // Exact type comparison: a subclass of EndpointNotFoundException does not
                    // match and falls through to the generic message.
                    if (error.Error.GetType() == typeof(EndpointNotFoundException))
                    {
                        RunOnUiThread(HideProgressDialog);
                        ShowAlertDialog(Translations.Language.error_service_not_available);
                        return;
                    }

                    ShowAlertDialog(Translations.Language.error_communication_error);
                    return;
                }
                else
                {
                    ShowAlertDialog(Translations.Language.error_communication_error);
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// Shows the alert dialog
        /// </summary>
        /// <param name="contentText">Content text.</param>
        private void ShowAlertDialog(string contentText)
        {
            // Built on the UI thread so it can be called from the service callbacks; the OK button
            // only dismisses the dialog.
            RunOnUiThread(() => {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetTitle(Translations.Language.text_attention);
                builder.SetMessage(contentText);

                builder.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) => {

                });
                builder.Show();
            });        
        }

        /// <summary>
        /// Empty bodies that satisfy AbsListView.IOnScrollListener.
        /// </summary>
        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
        }

        public void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState)
        {
        }

        /// <summary>
        /// firstTouch keeps the Y position where the current gesture started; startListening is
        /// true from finger-down until the gesture counts as a drag or multi-touch.
        /// </summary>
        float firstTouch;
        bool startListening;
        public bool OnTouch(View v, MotionEvent e)
        {
            // The view is looked up again on every touch event and compared by reference, so
            // touches from any other view are ignored.
            if (v != FindViewById<ListView>(Resource.Id.listViewZones))
                return false;

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    firstTouch = e.GetY();
                    startListening = true;
                    break;
                case MotionEventActions.Move:
                    float moveY = e.GetY();
                    // A move more than 150 pixels vertically from the start clears startListening.
                    // For example, down at Y=200 and a move to Y=360 gives a distance of 160,
                    // which clears it.
                    if(System.Math.Abs(firstTouch - moveY) > 150 && startListening)
                    {
                        startListening = false;
                    }
                    break;
                case MotionEventActions.PointerDown:
                case MotionEventActions.Pointer2Down:
                    startListening = false;
                    break;
                case MotionEventActions.Up:
                    break;
                case MotionEventActions.Cancel:
                    break;
                case MotionEventActions.Outside:
                    break;
                case MotionEventActions.PointerUp:
                    break;
                case MotionEventActions.Pointer2Up:
                    break;

            }
            // Always returns false, so the list still receives every touch and scrolls normally.
            return false;
        }



        /// <summary>
        /// Saves the all the changes made whether to bypass or unbypass different alarm zones
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                // The dialog uses the "saving changes" text instead of the default loading text.
                ShowProgressDialog(Translations.Language.text_saving_changes);
                // Resubscribing keeps a single handler, so a repeated save does not run the
                // completion logic twice.
                _commonAdministrationServiceClient.RemoteBypassExtCompleted -= RemoteBypassExtCompleted;
                _commonAdministrationServiceClient.RemoteBypassExtCompleted += RemoteBypassExtCompleted;
                // FormTheBypassExtCommand runs before the request is sent, so its exceptions land
                // in the catch below and no request goes out.
                _commonAdministrationServiceClient.RemoteBypassExtAsync(ClientPreferences.GetUserName (this), ClientPreferences.GetPassword (this), true, FormTheBypassExtCommand());

            }
            catch (System.Exception)
            {
                HideProgressDialog();
                ShowAlertDialog(Translations.Language.error_while_trying_to_save_changes);
            }         
        }

        private void RemoteBypassExtCompleted(object sender, RemoteBypassExtCompletedEventArgs e)
        {
            // The whole result is handled on the UI thread because it shows dialogs, finishes the
            // activity and changes views.
            RunOnUiThread(() => {
                if (e.Error != null)
                {
                    HideProgressDialog();
                    ShowAlertDialog(Translations.Language.text_server_returned_error + e.Error.Message);
                    return;
                }
                if (!e.Cancelled)
                {
                    if (e.Result != null)
                    {
                        if(e.Result.Success)
                        {
                            // Updated external devices are passed on to the shared listeners only
                            // when the response contains at least one; the screen then closes.
                            if(e.Result.ExternalDevices != null && e.Result.ExternalDevices.Length > 0)
                            {
                                ClientAlarmControlActivity.AlarmControlDataListeners.SetLastAlarmControlSettingsExternalDevices(e.Result.ExternalDevices);
                            }

                            HideProgressDialog();
                            Finish();
                        }
                        else
                        {
                            HideProgressDialog();
                            // An invalid PIN after a keybus send without a PIN opens the PIN
                            // screen. With a PIN already entered, it shows the wrong-PIN alert
                            // instead.
                            if (e.Result.ErrorString.Contains("INVALID PIN"))
                            {
                                if (ClientAlarmControlActivity.DeviceKeybusMode != null &&
                                  ClientAlarmControlActivity.DeviceKeybusMode != "" &&
                                  ClientAlarmControlActivity.DeviceKeybusMode != "NONE" && string.IsNullOrEmpty(EnteredPinCode))
                                {
                                    OpenActivityForPinBypass();
                                }
                                else
                                {
                                    ShowAlertDialog(Translations.Language.error_wrong_pin);
                                }
                            }
                            else if (e.Result.ErrorString.Contains("PIN REQUIRED"))
                            {
                                // The server asked for a PIN, so the pending lists are handed to
                                // the PIN screen to collect one.
                                OpenActivityForPinBypass();
                            }
                            else
                            {
                                ShowAlertDialog(Translations.Language.error_unsuccessful_save);
                            }
                        }
                    }
                }
                else
                {
                    HideProgressDialog();
                    ShowAlertDialog(Translations.Language.error_saving_process_cancelled);
                }
            });
        }

        /// <summary>
        /// Reloads the zones.
        /// </summary>
        private void ReloadZones(bool showLoadingDialog = true)
        {
            if(showLoadingDialog)
            {
                ShowProgressDialog("");
            }
            // Pending selections are dropped because the zone states are about to be read fresh.
            ZonesToBypass = new List<string>();
            ZonesToUnbypass = new List<string>();
            string CommonAdministrationServiceURL = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            // Removing before adding keeps one subscription even when reload is pressed
            // repeatedly.
            ClientAlarmControlActivity.AlarmControlDataListeners.AlarmControlSettingsHandlerEvent -= AlarmControlDataListeners_AlarmControlSettingsHandlerEvent;
            ClientAlarmControlActivity.AlarmControlDataListeners.AlarmControlSettingsHandlerEvent += AlarmControlDataListeners_AlarmControlSettingsHandlerEvent;

            // Assumes NordarexCache.UserSettings is not null. Partitions arrive through
            // AlarmControlDataListeners_AlarmControlSettingsHandlerEvent, which then requests the
            // zone labels.
            ClientAlarmControlActivity.AlarmControlDataListeners.GetAlarmControlUserSettings(NordarexCache.UserSettings.ID, CommonAdministrationServiceURL);
        }

        private bool CheckForAnyBypassedZones(ExternalDevice externalDevice)
        {
            // A null ZonesInfo counts as having no bypassed zones.
            bool check = false;
            if (externalDevice.ZonesInfo != null)
            {
                check = externalDevice.ZonesInfo.Any(x => x.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED);
            }
            return check;
        }
        private void AlarmControlDataListeners_AlarmControlSettingsHandlerEvent(AlarmControlSettings alarmControlSettings, int responseState)
		{
			// Null settings only show an alert; no label request follows, so the list is not
			// refreshed.
			if (alarmControlSettings != null)
			{
                _listOfPartitions.Clear();
                _listOfPartitions = alarmControlSettings.ExternalDevices.ToList();

                // Matches on the partition this screen was opened for.
                ExternalDevice currentPartition = _listOfPartitions.Find(x => x.PartitionNumber == _partitionNumber);
                
                if (currentPartition != null)
                {
                    // Builds the status text: disarmed, optionally with the not-ready addition, or
                    // armed or stay-armed, with the bypass addition when any zone is bypassed. For
                    // example, ON, stay-armed, with one bypassed zone gives the stay-armed label
                    // plus the with-bypass addition. Any other state leaves the text empty.
                    string textToSet = string.Empty;
                    if (currentPartition?.DeviceState == ExternalDevice.DeviceStateEnum.OFF)
                    {
                        if (currentPartition?.DeviceStateExt == ExternalDevice.DeviceStateExtEnum.RCAlarm_NotReady)
                        {
                            textToSet = ClientExternalDevicesAdapter.GetDisarmedStatusLabel("Disarmed") + " " + Translations.Language.text_not_ready_addition;
                        }
                        else
                        {
                            textToSet = ClientExternalDevicesAdapter.GetDisarmedStatusLabel("Disarmed");
                        }
                    }
                    else if (currentPartition?.DeviceState == ExternalDevice.DeviceStateEnum.ON)
                    {
                        if (CheckForAnyBypassedZones(currentPartition))
                        {
                            if (currentPartition?.DeviceStateExt == ExternalDevice.DeviceStateExtEnum.RCAlarm_StayArmed)
                            {
                                textToSet = ClientExternalDevicesAdapter.GetStayArmedStatusLabel("Armed Stay") + " " + Translations.Language.text_with_bypass_addition;
                            }
                            else
                            {
                                textToSet = ClientExternalDevicesAdapter.GetArmedStatusLabel("Armed") + " " + Translations.Language.text_with_bypass_addition;
                            }
                        }
                        else
                        {
                            if (currentPartition?.DeviceStateExt == ExternalDevice.DeviceStateExtEnum.RCAlarm_StayArmed)
                            {
                                textToSet = ClientExternalDevicesAdapter.GetStayArmedStatusLabel("Armed Stay");
                            }
                            else
                            {
                                textToSet = ClientExternalDevicesAdapter.GetArmedStatusLabel("Armed");
                            }
                        } 
                    }
                    RunOnUiThread(() => {
                        if (currentPartition != null)
                        {
                            // The text is "<partition name> <is> <status>", replacing the intent
                            // text shown since OnCreate.
                            TextViewZonesDescription.Text = currentPartition?.Name + " " + Translations.Language.text_is + " " + textToSet;                          
                        }
                    });
                }

				bool canBypass = false;

                try
                {
					// A missing permission entry for this IMEI, or an exception during lookup,
					// leaves bypass disabled.
					ControllerPermitions currentImeiPermit = NordarexCache.UserSettings?.ControllerPermitions?.FirstOrDefault(x => x.IMEI == _currentSelectedImei);

                    if (currentImeiPermit != null)
                    {
                        canBypass = currentImeiPermit.BypassEnable.GetValueOrDefault(false);
                    }
                }
                catch (System.Exception)
                {

                }

				CanBypass = canBypass;
				RunOnUiThread(() => {
					// These visibilities can still be overridden to hidden by
					// FillTheListViewWithData when the partition turns out to be armed.
					ButtonSaveZoneChanges.Visibility = CanBypass ? ViewStates.Visible : ViewStates.Gone;
					ButtonCancelZoneChanges.Visibility = CanBypass ? ViewStates.Visible : ViewStates.Gone;
				});

                // The second step of the chain: labels are requested only after the partitions are
                // known, because the label callback needs _listOfPartitions to find the current
                // partition.
                LoadZonesLabelsFromTheServer();
            }
            else
            {
                ShowAlertDialog(Translations.Language.error_could_not_get_info_from_server);
            }
        }
    }
}
