/*
 * Lets the user change the remote-control PIN of the selected controller. OnCreate sets translated
 * labels, wires the save and cancel buttons and builds a SOAP client for the common administration
 * service. HandleSaveClick checks the three PIN fields, then sends a "#changeuserpin" command for
 * the selected IMEI through that client. The reply arrives in RepeateATConnandToDeviceCompleted,
 * which hides the progress dialog and turns the result text into an error dialog or, on "OK", a
 * toast and Finish. While the activity is resumed it also listens to the alarm-control command
 * event and turns those results into messages the same way.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.OS;
using System.ServiceModel;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Mobile;
using PELNOTOR.Mobile.Classes;
using PELNOTOR.Common.BLL;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Mobile.Translations;
using Android.Content.PM;

using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using AlertDialog = Android.App.AlertDialog;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Change remote PIN", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChangePinActivity : AppCompatActivity
    {
        #region ChangePinActivity members

        private Button buttonSave;
        private Button buttonCancel;
        private EditText oldPinText;
        private EditText newPinText;
        private EditText confirmPinText;
        /// <summary>
        /// Created with the activity and shown only after a command has been sent; both result
        /// handlers call HideProgressDialog.
        /// </summary>
        private CustomProgressDialog progressDialog = new CustomProgressDialog();  
        private TextView controllerName;
        /// <summary>
        /// Created in OnCreate and aborted in OnDestroy; HandleSaveClick uses it without a null
        /// check, so it relies on OnCreate having run.
        /// </summary>
        private CommonAdministrationServiceClient client;
        private TextView textViewOldPin;
        private TextView textViewNewPin;
        private TextView textViewConfirmPin;
        #endregion

        #region ChangePinActivity overridden methods
        #region ChangePinActivity UI overridden methods
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Replaces the fixed English Label from the Activity attribute with the translated
            // title.
            Title = Language.text_change_remote_pin;
        }
        #endregion

        #region ChangePinActivity life cycle overridden methods

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //Log Unhandled Exceptions
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(
               (sender, e) =>
               {
                   System.Console.WriteLine(
                       "Exception caught through Mono " + e.ExceptionObject.ToString());
                   for (int i = 0; i < 10000; i++)
                   {
                   }
                   System.Console.WriteLine("Mono: Exception handling completed");
                   Android.Util.Log.Error("nordaRex", "ChangePinActivity: " + e.ExceptionObject.ToString());
               }
                );

            // Second hook, for exceptions raised through the Android runtime; it logs the same way
            // as the AppDomain handler above.
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                System.Console.WriteLine(
                    "Exception caught through AndroidEnvironment " + e.Exception.ToString());
                for (int i = 0; i < 10000; i++)
                {
                }
                System.Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "ChangePinActivity: " + e.Exception.ToString());
            };

            // Shows the up arrow in the action bar; taps on it reach OnOptionsItemSelected.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            SetContentView(Resource.Layout.ChangePin);
            buttonSave = FindViewById<Button>(Resource.Id.buttonSave);
            buttonCancel = FindViewById<Button>(Resource.Id.buttonCancel);
            oldPinText = FindViewById<EditText>(Resource.Id.editTextOldPin);
            newPinText = FindViewById<EditText>(Resource.Id.editTextNewPin);
            confirmPinText = FindViewById<EditText>(Resource.Id.editTextConfirmPin);
            controllerName = (TextView)FindViewById(Resource.Id.textviewControllerName);
            // The controller name is a static value held by ClientControllerTabsActivity, not
            // something passed in the intent.
            controllerName.SetText(ClientControllerTabsActivity.SelectedControllerName, TextView.BufferType.Normal);

            textViewOldPin = FindViewById<TextView>(Resource.Id.textViewOldPin);
            textViewNewPin = FindViewById<TextView>(Resource.Id.textViewNewPin);
            textViewConfirmPin = FindViewById<TextView>(Resource.Id.textViewConfirmPin);

            // The label and button lookups are null-checked, so a layout without one of these
            // views still loads; controllerName and the PIN fields are used without such a check.
            if (textViewOldPin != null)
            {
                textViewOldPin.Text = Language.text_old_pin;
            }

            if (textViewNewPin != null)
            {
                textViewNewPin.Text = Language.text_new_pin;
            }

            if (textViewConfirmPin != null)
            {
                textViewConfirmPin.Text = Language.text_confirm_pin;
            }

            if (buttonSave != null)
            {
                buttonSave.Text = Language.text_save;
                buttonSave.Click += HandleSaveClick;  
            }

            if (buttonCancel != null)
            {
                buttonCancel.Text = Language.text_cancel;
                buttonCancel.Click += HandleCancelClick;  
            }

            // Forces the soft keyboard open for the old PIN field as soon as the screen is built.
            var inputMethodManager = GetSystemService(InputMethodService) as InputMethodManager;
            inputMethodManager.ShowSoftInput(oldPinText, ShowFlags.Forced);
            inputMethodManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);

            // The service URL is read from the stored preferences on each create, so a changed URL
            // takes effect the next time this screen opens.
            var url = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            var basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();
            client = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(url));
            // Every async call made on this client reports back through
            // RepeateATConnandToDeviceCompleted.
            client.RepeateATConnandToDeviceExtCompleted += new EventHandler<RepeateATConnandToDeviceExtCompletedEventArgs>(RepeateATConnandToDeviceCompleted);
            
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Subscribes only while the activity is in the foreground; OnPause removes the
            // subscription again.
            ClientAlarmControlActivity.AlarmControlDataListeners.AlarmControlSendCommandsHandlerEvent +=
                new AlarmControlSendCommandsHandler(HandleAlarmControlSendCommandsHandlerEvent);
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Removing a newly created delegate works because C# delegates compare equal when
            // their target and method match.
            ClientAlarmControlActivity.AlarmControlDataListeners.AlarmControlSendCommandsHandlerEvent -=
                new AlarmControlSendCommandsHandler(HandleAlarmControlSendCommandsHandlerEvent);
        }

        protected override void OnDestroy()
        {
            // Detaches the completion handler first, then aborts the channel, which ends any call
            // still in flight.
            if (client != null)
            {
                client.RepeateATConnandToDeviceExtCompleted -= RepeateATConnandToDeviceCompleted;
                client.Abort();
            }
            base.OnDestroy();
        }
        #endregion
        #endregion

        #region ChangePinActivity event handlers
        /// <summary>
        /// Handles results delivered by the alarm-control command event. An empty result or a
        /// reported error message is checked first, then exact matches for "ERROR", "NO RESPONSE
        /// FROM DEVICE", "UNKNOWN CMD" and "OK". Any other text shows a generic-error toast and
        /// closes the screen. All UI work is posted through RunOnUiThread, so dialogs and toasts
        /// are created on the UI thread whatever thread raises the event.
        /// </summary>
        private void HandleAlarmControlSendCommandsHandlerEvent(string commandResult, string sendCommand, ErrorHandler errorHandler)
        {
            try
            {
                // commandResult is tested first, so errorHandler is read only for a non-empty
                // result; any exception thrown while choosing a branch is caught below and
                // ignored.
                if (string.IsNullOrEmpty(commandResult) || !string.IsNullOrEmpty(errorHandler.ErrorMessage))
                {
                    RunOnUiThread(() =>
                    {
                        HideProgressDialog();
                        var dialog = new AlertDialog.Builder(this);
                        dialog.SetTitle(Language.text_attention);
                        dialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                        dialog.SetMessage(Language.error_communication_error);
                        dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                        dialog.Show();
                    });

                    return;
                }

                // These comparisons are exact and case-sensitive: "error" or "ERROR " fall through
                // to the generic-error toast at the end.
                if (commandResult.Equals("ERROR"))
                {
                    RunOnUiThread(() =>
                    {
                            HideProgressDialog();           
                        
                        var dialog = new AlertDialog.Builder(this);
                        dialog.SetTitle(Language.text_attention);
                        dialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                        dialog.SetMessage(Language.text_device_error);
                        dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                        dialog.Show();
                    });

                    return;
                }

                if (commandResult.Equals("NO RESPONSE FROM DEVICE"))
                {
                    RunOnUiThread(() =>
                    {
                            HideProgressDialog();           

                        var dialog = new AlertDialog.Builder(this);
                        dialog.SetTitle(Language.text_attention);
                        dialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                        dialog.SetMessage(Language.error_device_is_not_connected);
                        dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                        dialog.Show();
                    });

                    return;
                }

                // Unlike the other error dialogs, dismissing this one finishes the activity.
                if (commandResult.Equals("UNKNOWN CMD"))
                {
                    RunOnUiThread(() =>
                    {
                        var dialog = new AlertDialog.Builder(this);
                        dialog.SetTitle(Language.text_attention);
                        dialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                        dialog.SetMessage(Language.error_device_does_not_support_feature);
                        dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { Finish(); });
                        dialog.Show();
                        HideProgressDialog();        
                    });


                    return;
                }

                // Success shows a toast and closes the screen.
                if (commandResult == "OK")
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(ApplicationContext, Language.text_pin_changed_successfully, ToastLength.Long).Show();
                        this.Finish();
                    });
                    return;
                }

                // Reached for any non-empty result that matched none of the strings above.
                RunOnUiThread(() =>
                {
                    Toast.MakeText(ApplicationContext, Language.text_generic_error, ToastLength.Long).Show();
                    this.Finish();
                });
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Runs the checks in order: missing cached user settings force a re-login, then the old
        /// PIN must be non-empty, each of the three PINs must be 4 to 6 characters long, and the
        /// new and confirmed PINs must be equal. The command is sent only when the selected IMEI
        /// has a user number in the cached settings. Otherwise a not-supported dialog appears, and
        /// dismissing it closes the screen.
        /// </summary>
        private void HandleSaveClick(object sender, EventArgs e)
        {
            var inputMethodManager = GetSystemService(InputMethodService) as InputMethodManager;
            // Closes the keyboard before any dialog or progress indicator appears.
            inputMethodManager.HideSoftInputFromWindow(oldPinText.WindowToken, 0);
            if (NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(this, "HandleSaveClick: " + Language.error_getting_user_settings, "");
                return;
            }
            if (!string.IsNullOrEmpty(oldPinText.Text))
            {
                // Length rule: "123" fails (3 characters), "1234567" fails (7), and "1234" and
                // "123456" pass. Only length is checked here, not which characters are used.
                if (oldPinText.Text.Length < 4 || oldPinText.Text.Length > 6
                    || newPinText.Text.Length < 4 || newPinText.Text.Length > 6
                    || confirmPinText.Text.Length < 4 || confirmPinText.Text.Length > 6)
                {
                    var dialog = new AlertDialog.Builder(this);
                    dialog.SetTitle(Language.text_error);
                    dialog.SetMessage(Language.error_remote_control_pin_length_four_to_six_chars);
                    dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                    dialog.Show();

                    return;
                }

                // Ordinal, case-sensitive comparison, so "1234" and "1234 " count as different.
                if (!newPinText.Text.Equals(confirmPinText.Text))
                {
                    var dialog = new AlertDialog.Builder(this);
                    dialog.SetTitle(Language.text_error);
                    dialog.SetMessage(Language.error_remote_pins_dont_match);
                    dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                    dialog.Show();

                    return;
                }
            }
            else
            {
                var dialog = new AlertDialog.Builder(this);
                dialog.SetTitle(Language.text_error);
                dialog.SetMessage(Language.error_empty_old_remote_pin);
                dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                dialog.Show();

                return;
            }

            // Stays false unless a matching user number is found and the command is sent.
            bool isAlarmIMEI = false;
            if (NordarexCache.UserSettings.AlarmIMEIUserNumbers != null)
            {
                // Takes the first entry whose IMEI equals the selected controller's IMEI; later
                // entries with the same IMEI are ignored.
                AlarmIMEIUserNumber res = NordarexCache.UserSettings.AlarmIMEIUserNumbers
                .FirstOrDefault<AlarmIMEIUserNumber>(c => (c.IMEI == ClientControllerTabsActivity.SelectedIMEI));
                if (res != null && !string.IsNullOrEmpty(res.Number))
                {
                    isAlarmIMEI = true;
                    // int.Parse throws on a non-numeric Number and drops leading zeros: Number
                    // "03", old "1234" and new "5678" give "#changeuserpin,3,1234,5678".
                    var sendCommand = string.Format("#changeuserpin,{0},{1},{2}", int.Parse(res.Number), oldPinText.Text,
                        newPinText.Text);
                    var request = new ATConnandSettingsRequest();
                    request.Command = sendCommand;
                    request.IMEI = ClientControllerTabsActivity.SelectedIMEI;
                    // Asks the service to wait up to 30 seconds for the device's reply and to send
                    // the command once.
                    request.WaitForResult = true;
                    request.WaitSeconds = 30;
                    request.RepeateCount = 1;
                    // Starts the call without blocking; its result arrives in
                    // RepeateATConnandToDeviceCompleted.
                    client.RepeateATConnandToDeviceExtAsync(ClientPreferences.GetUserName(ApplicationContext),
                        ClientPreferences.GetPassword(ApplicationContext),
                        ClientPreferences.GetUserName(ApplicationContext), true, request, sendCommand);

                    // Shown after the call starts; both the failure branch and the result branch
                    // of the completion handler hide it.
                    progressDialog.Show(Language.text_loading, Language.text_wait, this);

                    return;
                }
            }

            // Reached only when no entry with a non-empty number matched the selected IMEI.
            if (isAlarmIMEI == false)
            {
                var dialog = new AlertDialog.Builder(this);
                dialog.SetTitle(Language.text_attention);
                dialog.SetMessage(Language.error_device_does_not_support_feature);
                dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { Finish(); });
                dialog.Show();
            }
        }

        /// <summary>
        /// Runs when the web call finishes. Errors are logged and reported, and e.Result is not
        /// read for them.
        /// </summary>
        private void RepeateATConnandToDeviceCompleted(object sender, RepeateATConnandToDeviceExtCompletedEventArgs e)
        {
            // Reading e.Result on a failed call normally throws, so failed calls return before it
            // is read.
            if (e.Error != null)
            {
                // The IMEI in the log falls back to "Unknown IMEI" when none is selected.
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Exception message came from the 'RepeatATConnandToDeviceCompleted' method in ChangePinActivity");
                RunOnUiThread(() =>
                {
                    HideProgressDialog();
                    var dialog = new AlertDialog.Builder(this);
                    dialog.SetTitle(Language.text_error);
                    dialog.SetMessage(Language.error_communication_error);
                    dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                    dialog.Show();
                });
                return;
            }
         
            try
            {
                   // The result is matched with Contains in this order, and the first match wins:
                   // a reply such as "UNKNOWN CMD ERROR" shows the not-supported message, not the
                   // old-PIN error.
                   RunOnUiThread(() =>
                    {
                        HideProgressDialog();
                        
                        if (!string.IsNullOrEmpty(e.Result) && e.Result.Contains("UNKNOWN CMD"))
                        {
                            var dialog = new AlertDialog.Builder(this);
                            dialog.SetTitle(Language.text_error);
                            dialog.SetMessage(Language.error_device_does_not_support_feature);
                            dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                            dialog.Show();
                            return;
                        }

                        if (!string.IsNullOrEmpty(e.Result) && e.Result.Contains("NO RESPONSE FROM DEVICE"))
                        {
                            var dialog = new AlertDialog.Builder(this);
                            dialog.SetTitle(Language.text_error);
                            dialog.SetMessage(Language.error_check_if_device_is_connected);
                            dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                            dialog.Show();
                            return;
                        }

                        if (!string.IsNullOrEmpty(e.Result) && e.Result.Contains("NOT CONNECTED"))
                        {
                            var dialog = new AlertDialog.Builder(this);
                            dialog.SetTitle(Language.text_error);
                            dialog.SetMessage(Language.error_device_is_not_connected);
                            dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                            dialog.Show();
                            return;
                        }

                        // Any remaining reply that contains "ERROR" is reported as an old PIN that
                        // does not match.
                        if (!string.IsNullOrEmpty(e.Result) && e.Result.Contains("ERROR"))
                        {
                            var dialog = new AlertDialog.Builder(this);
                            dialog.SetTitle(Language.text_error);
                            dialog.SetMessage(Language.error_old_pin_does_not_match);
                            dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                            dialog.Show();
                            return;
                        }

                        // A null or empty result counts as a communication failure.
                        if (string.IsNullOrEmpty(e.Result))
                        {
                            var dialog = new AlertDialog.Builder(this);
                            dialog.SetTitle(Language.text_error);
                            dialog.SetMessage(Language.error_communication_error);
                            dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                            dialog.Show();
                            return;
                        }

                        // Only an exact "OK" shows success and closes the screen; other text, such
                        // as "OK ", leaves the screen open with the progress dialog already
                        // hidden.
                        if (!string.IsNullOrEmpty(e.Result) && e.Result.Equals("OK"))
                        {                            
                            Toast.MakeText(ApplicationContext, Language.text_pin_changed_successfully, ToastLength.Long).Show();
                            this.Finish();
                        }
                    });
            }
            catch (Exception ex)
            {
                // Logs any exception that escapes the RunOnUiThread call, with the same IMEI
                // fallback.
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'RepeatATConnandToDeviceCompleted' method in ChangePinActivity");
            }
        }

        #region progress dialog
        /// <summary>
        /// Shared by both result handlers to hide the single progress dialog this activity owns.
        /// </summary>
        private void HideProgressDialog()
        {
            progressDialog.Hide();
        }
        #endregion 

        /// <summary>
        /// Closes the keyboard, then the activity, without sending anything.
        /// </summary>
        private void HandleCancelClick(object sender, EventArgs e)
        {
            var inputMethodManager = GetSystemService(InputMethodService) as InputMethodManager;
            inputMethodManager.HideSoftInputFromWindow(oldPinText.WindowToken, 0);

            Finish();
        }
        #endregion
        /// <summary>
        /// Any item whose id is not Resource.Id.home finishes the activity and is reported as
        /// handled; an item with the home id is passed to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            int id = item.ItemId;

            if (id != Resource.Id.home)
            {
                this.Finish();
            }
            else
                return base.OnOptionsItemSelected(item);

            return true;
        }
    }
}
