/*
 * Collects a controller's serial number and initial credentials, checks them, and registers the
 * device for the signed-in account through a System.ServiceModel administration client, then
 * reports the outcome. OnCreate sets the layout, builds the service client and binds the views and
 * their handlers. The Add button starts an asynchronous call, and its completion handler,
 * AddDeviceToHAUserCompleted, hides the progress dialog and either closes the screen or maps the
 * response or error to an alert. The serial-number and user-name handlers share a lock flag, so
 * the user name follows the serial number until the user edits it. The dialog helpers wrap their
 * work in RunOnUiThread, so the completion path can call them directly.
 */
using System;
using Android.App;
using Android.OS;
using Java.Nio.FileNio;
using Android.Widget;
using Android.Content;
using Android.Locations;
using PELNOTOR.Mobile.Interfaces;
using Android.Runtime;
using Android.Net;
using System.IO.Compression;
using Android.Views;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Common.BLL;
using Android.Graphics;
using System.Linq;
using System.Diagnostics;
using Android.Util;
using Android.Text;
using Java.Security;
using Android.Content.PM;
using static Android.Widget.AdapterView;
using HomeAutomation.Configuration;
using PELNOTOR.Mobile.Translations;
using Android.Support.V7.App;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Locked to portrait. AdjustPan pans the window instead of resizing it when the soft keyboard
    /// opens.
    /// </summary>
    [Activity(Label = "Add controller", WindowSoftInputMode = SoftInput.AdjustPan, ScreenOrientation = ScreenOrientation.Portrait)]
    public class AddNewControllerActivity : AppCompatActivity, ICommunicationErrors
    {
        #region Private Variables

        #region Common

        private Button ButtonAdd;
        private Button ButtonCancel;

        private EditText EditTextSerialNumber;
        private EditText EditTextUserName;
        private EditText EditTextPassword;

        private TextView TextViewPleaseProvide;

        private TextView TextViewInitPass;
        private TextView TextViewInitUser;
        private TextView TextViewSerialNumber;

        #endregion Common

        /// <summary>
        /// Created with the activity and shown or hidden only through ShowProgressDialog and
        /// HideProgressDialog, which run on the UI thread.
        /// </summary>
        private CustomProgressDialog progressDialog = new CustomProgressDialog();

        /// <summary>
        /// Built once in OnCreate and stays null if construction throws. Its completed event is the
        /// only route by which the add request reports back.
        /// </summary>
        private CommonAdministrationServiceClient commonAdministrationServiceClient;

        /// <summary>
        /// True once the user-name field has lost focus while holding text. While it is true,
        /// serial-number edits no longer overwrite the user name.
        /// </summary>
        private bool EditTextUserNameIsLocked = false;

        #endregion Private Variables
        /// <summary>
        /// This runs after OnCreate in the lifecycle, so this title replaces the one set there.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            Title = Language.text_add_controller;
        }
        #region Overrides

        /// <summary>
        /// Hooks both the Mono AppDomain and the Android environment unhandled-exception events.
        /// Each handler writes the exception to the console and to the Android error log under the
        /// nordaRex tag.
        /// </summary>
        private void ProcessUnhandledExceptions()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => {
                Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
                for (int i = 0; i < 10000; i++) ;
                Console.WriteLine("Mono: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "NewLoginActivity: " + e.ExceptionObject.ToString());
            };
            AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) => {
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
                for (int i = 0; i < 10000; i++) ;
                Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "NewLoginActivity: " + e.Exception.ToString());
            };
        }
        /// <summary>
        /// SetContentView must come before InitializeUIElements, because FindViewById only finds
        /// views in the inflated layout.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.add_controller);
            InitializeCommonAddministrationServiceClient();
            InitializeUIElements();

            ProcessUnhandledExceptions();

            Title = Language.text_add_device;
        }
        /// <summary>
        /// Each view is null-checked before use, so a layout lacking a control just skips that
        /// control's text and handler instead of throwing.
        /// </summary>
        private void InitializeUIElements()
        {
            ButtonAdd = FindViewById<Button>(Resource.Id.buttonAdd);
            ButtonCancel = FindViewById<Button>(Resource.Id.buttonCancel);

            EditTextUserName = FindViewById<EditText>(Resource.Id.editTextUserName);
            EditTextPassword = FindViewById<EditText>(Resource.Id.editTextPassword);
            EditTextSerialNumber = FindViewById<EditText>(Resource.Id.editTextSerialNumber);

            TextViewPleaseProvide = FindViewById<TextView>(Resource.Id.textViewPleaseProvide);
            TextViewSerialNumber = FindViewById<TextView>(Resource.Id.textViewSerialNumber);
            TextViewInitPass = FindViewById<TextView>(Resource.Id.textViewInitPass);
            TextViewInitUser = FindViewById<TextView>(Resource.Id.textViewInitUser);

            if (EditTextSerialNumber != null)
            {
                EditTextSerialNumber.TextChanged += EditTextSerialNumber_TextChanged;
            }

            if (EditTextUserName != null)
            {
                EditTextUserName.FocusChange += EditTextUserName_FocusChange;
            }

            if (ButtonAdd != null)
            {
                ButtonAdd.Text = Language.text_add;
                ButtonAdd.Click += ButtonAdd_Click;
            }

            if (ButtonCancel != null)
            {
                ButtonCancel.Text = Language.text_cancel;
                ButtonCancel.Click += ButtonCancel_Click;
            }

            if (TextViewPleaseProvide != null)
            {
                TextViewPleaseProvide.PaintFlags = PaintFlags.FakeBoldText;
                TextViewPleaseProvide.Text = Language.invite_provide_initial_credentials;
            }

            if(TextViewSerialNumber != null)
            {
                TextViewSerialNumber.Text = Language.text_serial_number;
            }

            if(TextViewInitPass != null)
            {
                TextViewInitPass.Text = Language.text_init_pass;
            }

            if(TextViewInitUser != null)
            {
                TextViewInitUser.Text = Language.text_init_user;
            }
        }

        /// <summary>
        /// Example: the user types "admin" into the user-name field and moves on, so the flag
        /// becomes true. Focusing the field again, or leaving it empty, sets the flag back to
        /// false.
        /// </summary>
        private void EditTextUserName_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if(EditTextUserName.IsFocused == false && EditTextUserName.Text != "")
            {
                EditTextUserNameIsLocked = true;
            }
            else
            {
                EditTextUserNameIsLocked = false;
            }
        }

        /// <summary>
        /// While unlocked, the user name is kept as "u" plus the serial: serial "1234" gives
        /// "u1234", and an empty serial clears the user name.
        /// </summary>
        private void EditTextSerialNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            if(EditTextUserNameIsLocked == false)
            {
                if (EditTextSerialNumber.Text != "")
                {
                    EditTextUserName.Text = ("u" + EditTextSerialNumber.Text);
                }
                else     
                {
                    EditTextUserName.Text = "";
                }
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Finish();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, so each tap shows at most one
        /// validation alert.
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            if (EditTextSerialNumber != null && string.IsNullOrEmpty(EditTextSerialNumber.Text))
            {
                ShowAlertDialog(Language.error_serial_number_field_is_empty);
                return;
            }

            if(EditTextUserName != null && string.IsNullOrEmpty(EditTextUserName.Text))
            {
                ShowAlertDialog(Language.error_username_field_is_empty);
                return;
            }

            if(EditTextPassword != null && string.IsNullOrEmpty(EditTextPassword.Text))
            {
                ShowAlertDialog(Language.error_password_field_is_empty);
                return;
            }

            // Four characters is the minimum: "abc" is rejected and "abcd" passes.
            if(EditTextPassword != null && EditTextPassword.Text.Length < 4)
            {
                ShowAlertDialog(Language.error_password_is_too_short);
                return;
            }

            ShowProgressDialog(Language.text_adding_the_device);

            // The controller's own credentials go in MainUser and MainPass, while UserName carries
            // the stored account name.
            AddDeviceToHAUserRequest request = new AddDeviceToHAUserRequest();
            request.SerialNumber = EditTextSerialNumber.Text;
            request.MainPass = EditTextPassword.Text;
            request.MainUser = EditTextUserName.Text;
            request.UserName = ClientPreferences.GetUserName(ApplicationContext);

            // The stored account name and password are passed as the call's credentials. The
            // method returns at once, and the result arrives through AddDeviceToHAUserCompleted,
            // which also hides the progress dialog shown above.
            commonAdministrationServiceClient.AddDeviceToHAUserAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), request);
        }

       

        #endregion Overrides

        #region Common Administration

        /// <summary>
        /// Reads the service URL from preferences and builds a basic HTTP binding for it. Any
        /// exception is logged with the selected IMEI, or "Unknown IMEI", and then swallowed.
        /// </summary>
        private void InitializeCommonAddministrationServiceClient()
        {
            try
            {
                string commonAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);

                var binding = CommonAdministrationClient.CreateBasicHttpBinding();
                commonAdministrationServiceClient = new CommonAdministrationServiceClient(binding, new System.ServiceModel.EndpointAddress(commonAdministrationServiceUrl));
                // Removing the handler before adding it keeps exactly one subscription, so each
                // completion runs the handler once.
                commonAdministrationServiceClient.AddDeviceToHAUserCompleted -= new EventHandler<AddDeviceToHAUserCompletedEventArgs>(AddDeviceToHAUserCompleted);
                commonAdministrationServiceClient.AddDeviceToHAUserCompleted += new EventHandler<AddDeviceToHAUserCompletedEventArgs>(AddDeviceToHAUserCompleted);
            }
            catch (Exception ex)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'InitializeCommonAddministrationServiceClient' method in AddNewControllerActivity");
            }
        }

        private void AddDeviceToHAUserCompleted(object sender, AddDeviceToHAUserCompletedEventArgs e)
        {
            // The dialog is hidden first, so every outcome, success or failure, clears it.
            HideProgressDialog();

            if (e.Error != null)
            {
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'AddDeviceToHAUserCompleted' method in AddNewControllerActivity");

                TryToHandleCommunicationErrors(e);
            }
              
            if(e.Error == null)
            {
                try
                {
                    // A null Result with no error shows nothing and leaves the screen open.
                    if (e.Result != null)
                    {
                        // Anything other than OK is classified by substring tests on
                        // ResponseResult in the order below. Because "DEVICE" is contained in
                        // "MAIN DEVICE", the "MAIN DEVICE" test must come first to be reached at
                        // all.
                        if (e.Result.ResponseState == ResponseStateEnum.OK)
                        {
                            // Success is the only outcome that closes the screen; every other
                            // state leaves it open with an alert.
                            ClientControllerTabsActivity.ReloadPermissionsAndGeneralDeviceData = true;
                            Finish();
                        }
                        else if (e.Result.ResponseResult.Contains("EXCEPTION"))
                        {
                            ShowAlertDialog(Language.error_unknown_error_while_adding_the_device);
                        }
                        else if (e.Result.ResponseResult.Contains("MAIN VALIDATION"))
                        {
                            ShowAlertDialog(Language.error_wrong_username_or_password);
                        }
                        else if (e.Result.ResponseResult.Contains("MAIN DEVICE"))
                        {
                            ShowAlertDialog(Language.error_credentials_are_not_sufficient);
                        }
                        else if (e.Result.ResponseResult.Contains("DEVICE"))
                        {
                            ShowAlertDialog(Language.error_wrong_serial_number);
                        }
                        else if (e.Result.ResponseResult.Contains("USER"))
                        {
                            ShowAlertDialog(Language.error_invalid_username);
                        }
                        else
                        {
                            // A ResponseResult matching none of the markers falls through to a
                            // generic failure alert.
                            ShowAlertDialog(Language.error_could_not_add_device);
                        }
                    }
                   
                }
                catch (Exception ex)
                {
                    PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'AddDeviceToHAUserCompleted' method in AddNewControllerActivity");
                }
               
            }
            else
            {
                // Reached whenever Error is set, after the handling at the top of this method has
                // already run. That path therefore logs the error a second time and queues a
                // second alert.
                PELNOTOR.Mobile.Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the else case in 'AddDeviceToHAUserCompleted' method in AddNewControllerActivity");

                ShowAlertDialog(Language.error_command_for_adding_device_was_not_executed);
            }
        }
        #endregion Common Administration



        #region ICommunicationErrors implementation

        /// <summary>
        /// Only AddDeviceToHAUserCompletedEventArgs are handled; any other argument returns without
        /// an alert. Errors whose message contains "System error" are narrowed down by inner
        /// exception and exception type. Everything else gets the generic communication alert.
        /// </summary>
        public void TryToHandleCommunicationErrors(object e)
        {
            if(!(e is AddDeviceToHAUserCompletedEventArgs))
            {
                return;
            }

            if(((AddDeviceToHAUserCompletedEventArgs)e).Error.Message != null && !string.IsNullOrEmpty(((AddDeviceToHAUserCompletedEventArgs)e).Error.Message)
               && ((AddDeviceToHAUserCompletedEventArgs)e).Error.Message.Contains("System error"))
            {
                // "Network is unreachable" or "NameResolutionFailure" in the inner message, or a
                // timeout in the outer message, is treated as no connectivity. This only applies
                // when a non-empty inner message exists.
                if (((AddDeviceToHAUserCompletedEventArgs)e).Error.InnerException != null
                   && !string.IsNullOrEmpty(((AddDeviceToHAUserCompletedEventArgs)e).Error.InnerException.Message))
                {
                    // No network or no net connection
                    if (((AddDeviceToHAUserCompletedEventArgs)e).Error.InnerException.Message.Contains("Network is unreachable") ||
                         ((AddDeviceToHAUserCompletedEventArgs)e).Error.InnerException.Message.Contains("NameResolutionFailure") ||
                         ((AddDeviceToHAUserCompletedEventArgs)e).Error.Message.Contains("The operation has timed out"))
                    {

                        RunOnUiThread(() => {
                            HideProgressDialog();
                        });
                        ShowAlertDialog(Language.error_no_internet_connection);

                        return;
                    }
                }

                // This is an exact type comparison, so a subclass of EndpointNotFoundException
                // falls through to the generic alert.
                if (((AddDeviceToHAUserCompletedEventArgs)e).Error.GetType() == typeof(System.ServiceModel.EndpointNotFoundException))
                {
                    RunOnUiThread(() => {
                        HideProgressDialog();
                    });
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

        /// <summary>
        /// Builds the alert on the UI thread so that any callback can call this. The OK button does
        /// nothing beyond dismissing the alert.
        /// </summary>
        private void ShowAlertDialog(string contentText)
        {
            RunOnUiThread(() =>
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle(Language.text_attention);
                alert.SetMessage(contentText);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) => {
                });
                alert.Show();
            });
        }

        private void HideProgressDialog()
        {
            RunOnUiThread((System.Action)(() =>
            {
                progressDialog.Hide();
            }));
        }

        /// <summary>
        /// An empty text, which is the default, falls back to the generic "getting users" message.
        /// </summary>
        private void ShowProgressDialog(string textToDisplay = "")
        {
            RunOnUiThread((System.Action)(() =>
            {
                if (textToDisplay == "")
                {
                    progressDialog.Show(Language.text_loading, Language.text_getting_users, this);
                }
                else
                {
                    progressDialog.Show(Language.text_loading, textToDisplay, this);
                }
            }));
        }
        #endregion ICommunicationErrors implementation

        #region Menu
        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Any item whose id is not Resource.Id.home closes the activity; only that id reaches the
        /// base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            int id = item.ItemId;
            if (id != Resource.Id.home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
        #endregion Menu
    }
}
