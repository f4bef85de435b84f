/*
 * Lets a user add a new zone, user or partition label, or rename an existing zone, user,
 * partition, UI control or output, and sends the result to the administration web service.
 * OnCreate reads mode flags and values from the Intent extras, builds the service client and then
 * fills the form. In edit mode the form shows the passed code, padded and locked. In add mode it
 * proposes the code after the highest one in LabelsActivity's static lists. ButtonAdd_Click checks
 * the read-only flag and the input, then calls AddAlarmZoneUserGroupPartitionAsync, or
 * InsertExternalDevicesAsync for outputs, after attaching a single completion handler. The dialog
 * helpers post their work to the UI thread, so service callbacks on other threads can call them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using PELNOTOR.Common.BLL;
using System.ServiceModel;
using HomeAutomation.DB.LINQ;
using Android.Support.V7.App;
using AlertDialog = Android.App.AlertDialog;
using Android.Views;
using Android.Widget;
using PELNOTOR.Mobile.Classes;
using PELNOTOR.Mobile.Interfaces;
using PELNOTOR.Mobile.Translations;
using HomeAutomation.Configuration;
using NordaRex.Common.Administration.BLL;
using Android.Util;


namespace PELNOTOR.Mobile
{
    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public partial class LabelsAddNewOrEditActivity : AppCompatActivity, ICommunicationErrors
    {
        #region Fields
        private EditText _editTextLabel;
        private EditText _editTextCode;
        private Button _buttonCancel;
        private Button _buttonAdd;
        private TextView _textViewCode;
        private TextView _textViewLabel;
        private CommonAdministrationServiceClient _commonAdministrationServiceClient;
        /// <summary>
        /// Comes from the "IsEditMode" extra and is true when that extra is missing. The other kind
        /// flags are tested in a fixed order (zone, user, UI control, output, then partition by
        /// default), so if several are set the first one wins.
        /// </summary>
        private bool _isEditMode;
        private bool _isZone;
        private bool _isUser;
        /// <summary>
        /// The new record built by an add click; it is reset at the start of every click.
        /// </summary>
        private AlarmZoneUserGroupPartition _infoToPass;
        /// <summary>
        /// Sent with every service call; it is captured once in OnCreate and falls back to "Unknown
        /// IMEI".
        /// </summary>
        private string _currentSelectedImei = string.Empty;
        private readonly CustomProgressDialog _progressDialog = new CustomProgressDialog();
        /// <summary>
        /// The replacement record built by an edit click, for every kind except outputs.
        /// </summary>
        private AlarmZoneUserGroupPartition _partitionOrZoneToEdit;
        private bool _isUiControl;
        private bool _isOutput;
        /// <summary>
        /// A raw Intent string that is parsed with int.Parse in edit mode, so it must then hold a
        /// number. For outputs it is also matched against a device PIN.
        /// </summary>
        private string _codeToEdit;
        private string _nameToEdit;
        /// <summary>
        /// Turned into a Guid on save, so when present it must be in Guid format.
        /// </summary>
        private string _userIdToEdit;
        /// <summary>
        /// The record Type that is sent back unchanged on an edit. It is 0 when the extra is
        /// missing.
        /// </summary>
        private int _typeToEdit;
        #endregion

        #region Methods

        /// <summary>
        /// Attaches two process-wide crash loggers: one to the managed AppDomain event and one to
        /// the Android runtime's raiser for exceptions that would pass into Java. Both use +=, so
        /// every OnCreate adds another pair.
        /// </summary>
        private void ProcessUnhandledExceptions()
        {
            AppDomain.CurrentDomain.UnhandledException +=
                delegate(object sender, UnhandledExceptionEventArgs e)
                    {
                        // Neither handler marks the exception as handled, so after logging, the
                        // default crash handling still follows.
                        Console.WriteLine("Exception caught through Mono " + e.ExceptionObject);
                        var loopCout = 0;
                        while (loopCout < 10000)
                        {
                            loopCout++;
                        }

                        Console.WriteLine("Mono: Exception handling completed");
                        Log.Error("nordaRex", "NewLoginActivity: " + e.ExceptionObject);
                    };

            // Catches exceptions that reach the Android layer, which the AppDomain event above may
            // not see first.
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += delegate(object sender, Android.Runtime.RaiseThrowableEventArgs e)
            {
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception);
                var loopCout = 0;
                while (loopCout < 10000)
                {
                    loopCout++;
                }

                Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Log.Error("nordaRex", "NewLoginActivity: " + e.Exception);

            };
        }

        /// <summary>
        /// The order matters here. The extras must be read before InitializeUIElements, because the
        /// form layout depends on the flags and the code values. The IMEI is needed only at click
        /// time, so setting it last is enough.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.CommonAdmin_LabelsAddNewOrEditActivity);

            //we need this to show up button in the top of the app
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            //we need this to show custom icon button in the top side of the app
            SupportActionBar.SetDisplayShowHomeEnabled(true);


            // Defaults to true, so a caller that wants add mode has to pass false explicitly.
            _isEditMode = Intent.GetBooleanExtra("IsEditMode", true);
            _isZone = Intent.GetBooleanExtra("IsZone", false);
            _isUser = Intent.GetBooleanExtra("IsUser", false);
            _isUiControl = Intent.GetBooleanExtra("IsUIControl", false);
            _isOutput = Intent.GetBooleanExtra("IsOutput", false);
            _codeToEdit = Intent.GetStringExtra("CodeToEdit");
            _nameToEdit = Intent.GetStringExtra("NameToEdit");
            _userIdToEdit = Intent.GetStringExtra("UserIdToEdit");
            _typeToEdit = Intent.GetIntExtra("TypeToEdit", 0);

            // Built before the buttons are wired, because the click handler uses it directly. If
            // construction fails, the error is only logged and the field stays null.
            InitializeCommonAddministrationServiceClient();
            InitializeUIElements();
            ProcessUnhandledExceptions();
            // A snapshot of the shared selection taken now; later changes to
            // ClientControllerTabsActivity.SelectedIMEI do not affect this screen.
            _currentSelectedImei = !string.IsNullOrEmpty(ClientControllerTabsActivity.SelectedIMEI) ? ClientControllerTabsActivity.SelectedIMEI : "Unknown IMEI";

        }

        /// <summary>
        /// Sets the texts, title and code field according to the mode, then wires the buttons. In
        /// add mode a parse failure returns early, before the handlers at the end are attached.
        /// </summary>
        private void InitializeUIElements()
        {
            _editTextCode = FindViewById<EditText>(Resource.Id.editText_CodeValue);
            _editTextLabel = FindViewById<EditText>(Resource.Id.editText_LabelValue);
            _buttonCancel = FindViewById<Button>(Resource.Id.button_Cancel);
            _buttonAdd = FindViewById<Button>(Resource.Id.button_Add);
            _textViewCode = FindViewById<TextView>(Resource.Id.textView_Code);
            _textViewLabel = FindViewById<TextView>(Resource.Id.textView_Label);

            // Only the two caption views are null-checked. The edit fields and buttons are used
            // without a check.
            if (_textViewLabel != null)
                _textViewLabel.Text = Language.text_label;
            if (_textViewCode != null)
                _textViewCode.Text = Language.text_code;

            // In edit mode the code is only shown, never changed. It is normalised by parsing and
            // padding, then disabled, so the record key stays the same.
            if (_isEditMode)
            {
                if (_isZone)
                {
                    Title = Language.text_edit_zone;
                    _editTextLabel.Text = _nameToEdit;
                    // Parsing first strips any padding the caller sent, then pads again. For
                    // example, "7" becomes "007" and "0042" becomes "042". PadLeft never
                    // truncates, so 1234 stays "1234".
                    _editTextCode.Text = int.Parse(_codeToEdit).ToString().PadLeft(3, '0');
                    _editTextCode.Enabled = false;
                }
                else
                {
                    if (_isUser)
                    {
                        Title = Language.text_edit_user;
                        _editTextLabel.Text = _nameToEdit;
                        _editTextCode.Text = int.Parse(_codeToEdit).ToString().PadLeft(3, '0');
                        _editTextCode.Enabled = false;
                    }
                    else
                    {
                        if (_isUiControl)
                        {
                            Title = Language.text_edit_ui_control;
                            // UI controls and outputs hide both the code caption and the code
                            // field, so only the name can be changed. The code is still set,
                            // because ButtonAdd_Click reads it.
                            _textViewCode.Visibility = ViewStates.Gone;
                            _editTextLabel.Text = _nameToEdit;
                            _editTextCode.Text = int.Parse(_codeToEdit).ToString().PadLeft(3, '0');
                            _editTextCode.Visibility = ViewStates.Gone;
                            _editTextCode.Enabled = false;
                        }
                        else
                        {
                            if (_isOutput)
                            {
                                Title = Language.text_edit_output;
                                _textViewCode.Visibility = ViewStates.Gone;
                                _editTextLabel.Text = _nameToEdit;
                                // Outputs use two-digit padding, the same as partitions, for
                                // example 5 becomes "05".
                                _editTextCode.Text = int.Parse(_codeToEdit).ToString().PadLeft(2, '0');
                                _editTextCode.Visibility = ViewStates.Gone;
                                _editTextCode.Enabled = false;
                            }
                            else
                            {
                                Title = Language.text_edit_partition;
                                _editTextLabel.Text = _nameToEdit;
                                _editTextCode.Text = int.Parse(_codeToEdit).ToString().PadLeft(2, '0');
                                _editTextCode.Enabled = false;
                            }
                        }
                    }
                }

                _buttonAdd.Text = Language.text_save;
            }
            else
            {
                // In add mode the form proposes the next free code as the highest existing one
                // plus 1. Gaps are not filled: with "001", "002" and "005" the proposal is "006".
                try
                {
                    if (_isZone)
                    {
                        Title = Language.text_add_new_zone;
                        // An empty or missing list starts zones at "001".
                        if (LabelsActivity.ListOfAllZones == null || LabelsActivity.ListOfAllZones.Count == 0)
                        {
                            _editTextCode.Text = "001";
                        }
                        else
                        {
                            // OrderBy compares the Code strings, not numbers. The last element is
                            // the numeric maximum only while all codes have the same zero-padded
                            // width. For example, "010" sorts after "009", but an unpadded "9"
                            // would sort after "10".
                            var listOfAllZonesSorted = LabelsActivity.ListOfAllZones.OrderBy(x => x.Code).ToList();
                            // Example: if the highest code is "041", parsing gives 41, adding 1
                            // gives 42, and padding gives "042". When the highest code is "999",
                            // the result is "1000".
                            _editTextCode.Text = (int.Parse(listOfAllZonesSorted[listOfAllZonesSorted.Count - 1].Code) + 1).ToString().PadLeft(3, '0');
                        }
                    }
                    else
                    {
                        if (_isUser)
                        {
                            Title = Language.text_add_new_user;
                            if (LabelsActivity.ListOfAllUsers == null || LabelsActivity.ListOfAllUsers.Count == 0)
                            {
                                _editTextCode.Text = "001";
                            }
                            else
                            {
                                var listOfAllUsersSorted = LabelsActivity.ListOfAllUsers.OrderBy(x => x.Code).ToList();
                                _editTextCode.Text = (int.Parse(listOfAllUsersSorted[listOfAllUsersSorted.Count - 1].Code) + 1).ToString().PadLeft(3, '0');
                            }
                        }
                        else
                        {
                            // In add mode, any request that is neither a zone nor a user is
                            // treated as a partition. The UI-control and output flags play no part
                            // here.
                            Title = Language.text_add_new_partition;
                            if (LabelsActivity.ListOfAllPartitions == null || LabelsActivity.ListOfAllPartitions.Count == 0)
                            {
                                // Partitions start at "01", because their codes are two digits
                                // wide.
                                _editTextCode.Text = "01";
                            }
                            else
                            {
                                var listOfAllPartitionsSorted = LabelsActivity.ListOfAllPartitions.OrderBy(x => x.Code).ToList();
                                _editTextCode.Text = (int.Parse(listOfAllPartitionsSorted[listOfAllPartitionsSorted.Count - 1].Code) + 1).ToString().PadLeft(2, '0');
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Reached when a stored Code cannot be parsed as an integer. The early return
                    // skips the button wiring below, so only the action bar's up button can close
                    // the screen.
                    ShowAlertDialog(Language.error_data_casting);
                    return;
                }

                _buttonAdd.Text = Language.text_add;

            }

            _buttonCancel.Text = Language.text_cancel;
            // The handlers are attached only here, after the mode-specific setup has succeeded.
            _buttonCancel.Click += ButtonCancel_Click;
            _buttonAdd.Click += ButtonAdd_Click;
        }
        /// <summary>
        /// Checks ASCII '0' to '9' only. An empty string returns true, because All over no
        /// characters is true. "12" passes, while "-0" and "+5" fail.
        /// </summary>
        private bool TextContainsDigitsOnly(string text)
        {
            return text.All(c => (c >= '0') && (c <= '9'));
        }

        /// <summary>
        /// Check order: read-only user, empty label, then in add mode the duplicate, range and
        /// digit checks for the chosen kind. After these checks it builds the record and starts the
        /// asynchronous save. Every failed check shows a dialog and returns before anything is
        /// sent.
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            // Both records are cleared so that only the one built on this click is set.
            _infoToPass = null;
            _partitionOrZoneToEdit = null;

            #region control is this user read-only or not
            // Read-only users get a notice and nothing is sent. This check comes before any input
            // check.
            if (NordarexCache.UserSettings.ReadOnly)
            {
                var builder = new AlertDialog.Builder(this);
                builder.SetTitle(Language.text_attention);
                builder.SetMessage(Language.text_read_only_user);
                builder.SetPositiveButton(Language.text_ok, delegate(object sender1, DialogClickEventArgs e1)
                {

                });

                builder.Show();
                return;
            }
            #endregion

            #region control text box value is empty or not

            // The label may be empty only for UI controls, whose name is the sole field but may be
            // blank.
            if (string.IsNullOrEmpty(_editTextLabel.Text) && !_isUiControl)
            {
                ShowAlertDialog(Language.error_label_cannot_be_empty);
                return;
            }

            #endregion
            // Only add mode checks the code. In edit mode the code field is locked, so its text is
            // the normalised value shown at start-up.
            if (!_isEditMode)
            {
                #region control duplicate
                if (_isZone)
                {
                    // The duplicate check pads the typed text before comparing, so "7" matches a
                    // stored "007". It runs before the empty, range and digit checks. With no
                    // zones loaded, the list is null and this check is skipped.
                    if (LabelsActivity.ListOfAllZones != null && LabelsActivity.ListOfAllZones.Exists(x => x.Code == _editTextCode.Text.PadLeft(3, '0')))
                    {
                        ShowAlertDialog(Language.error_there_is_zone_with_this_code);
                        return;
                    }

                    // A non-numeric entry fails to parse here and is reported as out of range,
                    // before the digits-only check below. That check therefore only sees text that
                    // int.TryParse accepts, for example a leading sign, which "-0" can still pass.
                    if (string.IsNullOrEmpty(_editTextCode.Text) || !int.TryParse(_editTextCode.Text, out var zoneCode) || zoneCode < 0 || zoneCode > 999)
                    {
                        ShowAlertDialog(Language.error_zone_number_between_0_and_999);
                        _editTextCode.Text = string.Empty;
                        return;
                    }

                    if (TextContainsDigitsOnly(_editTextCode.Text) == false)
                    {
                        ShowAlertDialog(Language.error_zone_number_only_digits);
                        _editTextCode.Text = string.Empty;
                        return;
                    }
                }
                else
                {
                    if (_isUser)
                    {
                        // Users follow the same order as zones, but the duplicate check pads to
                        // three digits and the range is 0 to 499.
                        if (LabelsActivity.ListOfAllUsers != null && LabelsActivity.ListOfAllUsers.Exists(x => x.Code == _editTextCode.Text.PadLeft(3, '0')))
                        {
                            ShowAlertDialog(Language.error_there_is_user_with_this_code);
                            return;
                        }

                        if (string.IsNullOrEmpty(_editTextCode.Text) || !int.TryParse(_editTextCode.Text, out var userCode) || userCode < 0 || userCode > 499)
                        {
                            ShowAlertDialog(Language.error_user_number_between_0_and_499);
                            _editTextCode.Text = string.Empty;
                            return;
                        }

                        if (TextContainsDigitsOnly(_editTextCode.Text) == false)
                        {
                            ShowAlertDialog(Language.error_user_number_only_digits);
                            _editTextCode.Text = string.Empty;
                            return;
                        }
                    }
                    else
                    {
                        // Partitions pad to two digits before the duplicate check, so "3" matches
                        // a stored "03".
                        if (LabelsActivity.ListOfAllPartitions != null && LabelsActivity.ListOfAllPartitions.Exists(x => x.Code == _editTextCode.Text.PadLeft(2, '0')))
                        {
                            ShowAlertDialog(Language.error_there_is_partition_with_this_code);
                            return;
                        }

                        // The range is 0 to 99. The literal 00 is simply 0.
                        if (string.IsNullOrEmpty(_editTextCode.Text) || !int.TryParse(_editTextCode.Text, out var partitionCode) || partitionCode < 00 || partitionCode > 99)
                        {
                            ShowAlertDialog(Language.error_partition_number_between_0_and_99);
                            _editTextCode.Text = string.Empty;
                            return;
                        }

                        if (TextContainsDigitsOnly(_editTextCode.Text) == false)
                        {
                            ShowAlertDialog(Language.error_partition_number_only_digits);
                            _editTextCode.Text = string.Empty;
                            return;
                        }
                    }
                }
                #endregion

                // The stored Type values are 0 for a zone, 1 for a user and 2 for a partition. The
                // Code gets the same padding as in the duplicate check, so "7" is sent as "007"
                // for a zone.
                if (_isZone)
                {
                    var infoToPass = new AlarmZoneUserGroupPartition
                    {
                        Type = 0,
                        Code = _editTextCode.Text.PadLeft(3, '0'),
                        Name = _editTextLabel.Text
                    };
                    _infoToPass = infoToPass;

                }
                else
                {
                    if (_isUser)
                    {
                        var infoToPass = new AlarmZoneUserGroupPartition
                        {
                            Type = 1,
                            Code = _editTextCode.Text.PadLeft(3, '0'),
                            Name = _editTextLabel.Text
                        };
                        _infoToPass = infoToPass;
                    }
                    else
                    {
                        var infoToPass = new AlarmZoneUserGroupPartition
                        {
                            Type = 2,
                            Code = _editTextCode.Text.PadLeft(2, '0'),
                            Name = _editTextLabel.Text
                        };
                        _infoToPass = infoToPass;
                    }
                }
                // The progress dialog is shown before the call. HideProgressDialog removes it
                // again.
                ShowProgressDialog(Language.text_saving);
                // Removing the handler before adding it keeps exactly one subscription, however
                // many times Add is pressed. Each response is therefore handled once.
                _commonAdministrationServiceClient.AddAlarmZoneUserGroupPartitionCompleted -= CommonAdministrationServiceClient_AddAlarmZoneUserGroupPartitionCompleted;
                _commonAdministrationServiceClient.AddAlarmZoneUserGroupPartitionCompleted += CommonAdministrationServiceClient_AddAlarmZoneUserGroupPartitionCompleted;

                // The username and password are read from preferences on each call. The call
                // returns at once and the result arrives through the completed event.
                _commonAdministrationServiceClient.AddAlarmZoneUserGroupPartitionAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), _currentSelectedImei, _infoToPass);
            }
            else
            {
                // Outputs are saved as external devices, not as labels. The device is looked up in
                // the last alarm control settings by PIN, skipping those with Regime 3, and is
                // renamed there before it is sent. If no device matches, nothing is sent, and no
                // message or progress dialog is shown.
                if (_isOutput)
                {
                    var extraDevice = ClientAlarmControlActivity.AlarmControlDataListeners.LastAlarmControlSettings.ExternalDevices.
                                            FirstOrDefault(x => x.Regime != 3 && x.DevicePIN != null && x.DevicePIN.Value == int.Parse(_codeToEdit));

                    if (extraDevice != null)
                    {
                        extraDevice.Name = _editTextLabel.Text;
                        _commonAdministrationServiceClient.InsertExternalDevicesCompleted -= _commonAdministrationServiceClient_InsertExternalDevicesCompleted;
                        _commonAdministrationServiceClient.InsertExternalDevicesCompleted += _commonAdministrationServiceClient_InsertExternalDevicesCompleted;
                        // Unlike the label path, no progress dialog is shown for this call.
                        _commonAdministrationServiceClient.InsertExternalDevicesAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), _currentSelectedImei, new ExternalDevice[] { extraDevice });
                    }
                }
                else
                {
                    // The same Add service call serves edits. The record carries the original Type
                    // and UserID so that it replaces the existing entry, and the Code is the
                    // padded text from the locked field.
                    _partitionOrZoneToEdit = new AlarmZoneUserGroupPartition();
                    // A null or empty id becomes a null UserID. Any other value must parse as a
                    // Guid, or the constructor throws.
                    _partitionOrZoneToEdit.UserID = !string.IsNullOrEmpty(_userIdToEdit) ? new Guid(_userIdToEdit) : (Guid?)null;
                    _partitionOrZoneToEdit.Type = _typeToEdit;
                    _partitionOrZoneToEdit.Code = _editTextCode.Text;
                    _partitionOrZoneToEdit.Name = _editTextLabel.Text;
                    ShowProgressDialog(Language.text_saving);
                    _commonAdministrationServiceClient.AddAlarmZoneUserGroupPartitionCompleted -= CommonAdministrationServiceClient_AddAlarmZoneUserGroupPartitionCompleted;
                    _commonAdministrationServiceClient.AddAlarmZoneUserGroupPartitionCompleted += CommonAdministrationServiceClient_AddAlarmZoneUserGroupPartitionCompleted;

                    _commonAdministrationServiceClient.AddAlarmZoneUserGroupPartitionAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), _currentSelectedImei, _partitionOrZoneToEdit);
                }
            }
        }

        /// <summary>
        /// Renames the matching output device in the shared in-memory settings on a new background
        /// thread. The match uses the same rule as ButtonAdd_Click: not Regime 3, and a PIN equal
        /// to devicePIN. Failures, including missing settings, are logged and not raised.
        /// </summary>
        private void CacheTheEditedOutputLabelAsync(Context context, int devicePIN, string labelText)
        {
            var thread = new System.Threading.Thread(
                () =>
                {
                    try
                    {
                        var extraDevice = ClientAlarmControlActivity.AlarmControlDataListeners.LastAlarmControlSettings.ExternalDevices.
                                FirstOrDefault(x => x.Regime != 3 && x.DevicePIN != null && x.DevicePIN.Value == devicePIN);

                        if (extraDevice != null)
                            extraDevice.Name = labelText;
                    }
                    catch (Exception ex)
                    {
                        LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'CacheTheEditedOutputLabelAsync' method in LabelsAddNewOrEditActivity");
                    }
                }
            );

            thread.Start();
        }
        /// <summary>
        /// Updates or adds one UI-control label in the per-IMEI label list kept in preferences, on
        /// a new background thread. It returns the started thread so a caller can wait on it. The
        /// code string is parsed as an integer and cast to AlarmControlEnum, so "05" means value 5.
        /// </summary>
        private System.Threading.Thread CacheTheEditedLabelAsync(Context context, string labelCode, string labelText)
        {
            var thread = new System.Threading.Thread(
                () =>
                {
                    try
                    {
                        // The IMEI comes from the last loaded settings, not from
                        // _currentSelectedImei, so the labels are stored under the device those
                        // settings belong to.
                        var imei = ClientAlarmControlActivity.AlarmControlDataListeners.LastAlarmControlSettings.IMEI;
                        // The labels are kept in preferences as a serialized byte array per IMEI.
                        // They are read, changed, and written back as a whole list, so two of
                        // these threads running at once could each overwrite the other's change.
                        var currentLabels = (IList<AlarmControlLabel>)Converter.ConvertByteArrayToObject(ClientPreferences.GetAlarmControlUILabels(context, imei));

                        // An existing label with this code gets its text replaced; otherwise a new
                        // entry is appended. Each code therefore appears at most once, as long as
                        // the stored list had no duplicates.
                        if (currentLabels.Any(x => x.Code == (AlarmControlEnum)int.Parse(labelCode)))
                        {
                            var labelToEdit = currentLabels.FirstOrDefault(x => x.Code == (AlarmControlEnum)int.Parse(labelCode));
                            if (labelToEdit != null)
                                labelToEdit.Label = labelText;
                        }
                        else
                        {
                            currentLabels.Add(new AlarmControlLabel { Code = (AlarmControlEnum)int.Parse(labelCode), Label = labelText });
                        }

                        // The list is copied into a List before it is serialised and written back
                        // under the same IMEI.
                        var byteArray = Converter.ConvertObjectToByteArray(currentLabels.ToList());
                        ClientPreferences.SetAlarmControlUILabels(context, byteArray, imei);
                    }
                    catch (Exception ex)
                    {
                        LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'CacheTheEditedLabelAsync' method in LabelsAddNewOrEditActivity");
                    }
                }
            );

            thread.Start();
            return thread;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Finish();
        }

        /// <summary>
        /// Builds a basic HTTP binding and endpoint from the service URL in preferences. A missing
        /// or malformed URL throws, and that error is only logged, leaving the client null.
        /// </summary>
        private void InitializeCommonAddministrationServiceClient()
        {
            try
            {
                var url = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
                var bind = CommonAdministrationClient.CreateBasicHttpBinding();
                var endPoint = new EndpointAddress(url);
                _commonAdministrationServiceClient = new CommonAdministrationServiceClient(bind, endPoint);
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'InitializeCommonAddministrationServiceClient' method in LabelsAddNewOrEditActivity");
            }
        }
        /// <summary>
        /// HideProgressDialog and ShowProgressDialog post to the UI thread, so service callbacks
        /// can call them from any thread.
        /// </summary>
        private void HideProgressDialog()
        {
            RunOnUiThread(() => _progressDialog.Hide());
        }
        /// <summary>
        /// The title is always the loading text. An empty message is replaced by the default
        /// "getting information" text.
        /// </summary>
        private void ShowProgressDialog(string textToDisplay = "")
        {
            RunOnUiThread(() => _progressDialog.Show(Language.text_loading, textToDisplay == "" ? Language.text_getting_information : textToDisplay, this));
        }
        /// <summary>
        /// Builds a simple notice on the UI thread. Its only button closes the dialog.
        /// </summary>
        private void ShowAlertDialog(string contentText)
        {
            RunOnUiThread(new Java.Lang.Runnable(() =>
            {
                var builder = new AlertDialog.Builder(this);
                builder.SetTitle(Language.text_attention);
                builder.SetMessage(contentText);
                builder.SetPositiveButton(Language.text_ok, delegate(object sender1, DialogClickEventArgs e1)
                {

                });

                builder.Show();
            }));
        }
        /// <summary>
        /// Handles only GetRCAlarmOfflineSettingsCompletedEventArgs and ignores every other
        /// argument type. Errors whose message contains "System error" are sorted further.
        /// Network-unreachable and name-resolution inner errors, and timeouts, mean no internet.
        /// EndpointNotFoundException means the service is unavailable. Anything else is a general
        /// communication error. Only the first two cases hide the progress dialog.
        /// </summary>
        public void TryToHandleCommunicationErrors(object e)
        {
            if (e is GetRCAlarmOfflineSettingsCompletedEventArgs)
            {
                if (!string.IsNullOrEmpty(((GetRCAlarmOfflineSettingsCompletedEventArgs)e).Error.Message) && ((GetRCAlarmOfflineSettingsCompletedEventArgs)e).Error.Message.Contains("System error"))
                {
                    if (!string.IsNullOrEmpty(((GetRCAlarmOfflineSettingsCompletedEventArgs)e).Error.InnerException?.Message))
                    {
                        // The timeout test reads the outer message, but it is reached only when
                        // the inner exception has a non-empty message.
                        if (((GetRCAlarmOfflineSettingsCompletedEventArgs)e).Error.InnerException.Message.Contains("Network is unreachable") ||
                            ((GetRCAlarmOfflineSettingsCompletedEventArgs)e).Error.InnerException.Message.Contains("NameResolutionFailure") ||
                            ((GetRCAlarmOfflineSettingsCompletedEventArgs)e).Error.Message.Contains("The operation has timed out"))
                        {
                            // HideProgressDialog posts to the UI thread itself, so wrapping it
                            // here adds a second, harmless posting step.
                            RunOnUiThread(new Java.Lang.Runnable(HideProgressDialog));
                            ShowAlertDialog(Language.error_no_internet_connection);
                            return;
                        }
                    }

                    // An exact type comparison, so subclasses of EndpointNotFoundException fall
                    // through to the general error.
                    if (((GetRCAlarmOfflineSettingsCompletedEventArgs)e).Error.GetType() == typeof(EndpointNotFoundException))
                    {
                        RunOnUiThread(new Java.Lang.Runnable(HideProgressDialog));
                        ShowAlertDialog(Language.error_service_not_available);
                        return;
                    }

                    ShowAlertDialog(Language.error_communication_error);
                }
                else
                {
                    ShowAlertDialog(Language.error_communication_error);
                }
            }
        }

        /// <summary>
        /// No menu is inflated, so the action bar shows only the up button enabled in OnCreate.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                //Back
                case Android.Resource.Id.Home:
                    // The up arrow closes the screen without saving, the same as Cancel.
                    Finish();
                    return true;

                default:
                    return base.OnOptionsItemSelected(item);
            }
        }
        #endregion
    }
}
