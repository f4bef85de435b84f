/*
 * Sends a password-reset request for a user name, an e-mail address or both. OnCreate labels the
 * views, wires the buttons and builds one administration service client from the stored URL with
 * its completion handler. The Reset button checks the form and shows a progress dialog before
 * sending ResetHAUserPass. The completion handler hides the dialog on the UI thread and reports
 * the outcome. The screen closes only after the success alert's OK is pressed.
 */
using System;
using System.ServiceModel;
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// "Forgot your password?" screen from NewLoginActivity: sends ResetHAUserPass for a user name and/or e-mail.
    /// </summary>
    [Activity(Label = "Reset password", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class EmailResetPasswordActivity : Activity
    {
        /// <summary>
        /// Each view is null-checked while it is set up in OnCreate, so a missing one stays
        /// unlabeled or unwired.
        /// </summary>
        TextView TextViewUserName;
        TextView TextViewEmail;

        EditText EditTextUserName;
        EditText EditTextEmail;

        Button ButtonResetPassword;
        Button ButtonCancel;

        /// <summary>
        /// This client is created once in OnCreate and carries every reset request and its
        /// completion.
        /// </summary>
        CommonAdministrationServiceClient client;

        CustomProgressDialog progressDialog = new CustomProgressDialog();

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            Title = Translations.Language.text_forgot_your_password;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.EmailResetPassword);

            TextViewUserName = FindViewById<TextView>(Resource.Id.textViewUserName);
            TextViewEmail = FindViewById<TextView>(Resource.Id.textViewEmail);

            EditTextUserName = FindViewById<EditText>(Resource.Id.editTextUserName);
            EditTextEmail = FindViewById<EditText>(Resource.Id.editTextEmail);

            ButtonResetPassword = FindViewById<Button>(Resource.Id.buttonResetPassword);
            ButtonCancel = FindViewById<Button>(Resource.Id.buttonCancel);

            if (TextViewUserName != null)
            {
                TextViewUserName.Text = Translations.Language.text_username;
            }

            if (TextViewEmail != null)
            {
                TextViewEmail.Text = Translations.Language.text_email_address;
            }

            if (EditTextUserName != null)
            {
                EditTextUserName.Hint = Translations.Language.text_placeholder_enter_your_username;
            }

            if (EditTextEmail != null)
            {
                EditTextEmail.Hint = Translations.Language.text_placeholder_enter_your_email;
            }

            if (ButtonResetPassword != null)
            {
                ButtonResetPassword.Text = Translations.Language.text_reset_password;
                ButtonResetPassword.Click += ButtonResetPassword_Click;
            }

            if (ButtonCancel != null)
            {
                ButtonCancel.Text = Translations.Language.text_cancel;
                ButtonCancel.Click += (sender, e) => Finish();
            }

            string bindingURL = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            BasicHttpBinding binding = CommonAdministrationClient.CreateBasicHttpBinding();

            client = new CommonAdministrationServiceClient(binding, new EndpointAddress(bindingURL));

            // Removing the handler before adding it keeps exactly one subscription. On the new
            // client the removal does nothing.
            client.ResetHAUserPassCompleted -= HandleResetHAUserPassCompleted;
            client.ResetHAUserPassCompleted += HandleResetHAUserPassCompleted;
        }

        void ButtonResetPassword_Click(object sender, EventArgs e)
        {
            // Trimming makes input of only spaces count as empty in the checks below.
            string userName = EditTextUserName.Text.Trim();
            string email = EditTextEmail.Text.Trim();

            // Either field is enough. For example, user name "x" with an empty e-mail passes,
            // while two blank fields show the fill-the-form alert.
            if (string.IsNullOrEmpty(userName) && string.IsNullOrEmpty(email))
            {
                ShowAlert(Translations.Language.invite_fill_the_form);
                return;
            }

            // The e-mail format is checked only when an address was given; an empty e-mail next to
            // a user name is sent as it is.
            if (!string.IsNullOrEmpty(email) && !Converter.IsValidEmail(email))
            {
                ShowAlert(Translations.Language.error_email_address_format_is_not_correct);
                return;
            }

            // If starting the request throws, the progress dialog is hidden in the catch.
            // Otherwise only the completion handler hides it.
            try
            {
                progressDialog.Show(Translations.Language.text_wait, Translations.Language.text_sending_request, this);

                // Both values are sent even when one is empty, and no user state is passed to the
                // completion handler.
                client.ResetHAUserPassAsync(new HomeAutomation.DB.LINQ.ResetHAUserPassRequest() { UserName = userName, UserEmail = email }, null);
            }
            catch (Exception ex)
            {
                progressDialog.Hide();
                Log.Error("nordaRex", "EmailResetPasswordActivity: sending request for password reset error:" + ex.Message);
                ShowAlert(Translations.Language.error_while_trying_to_send_email_to_you);
            }
        }

        private void HandleResetHAUserPassCompleted(object sender, ResetHAUserPassCompletedEventArgs e)
        {
            // Dialog changes must happen on the UI thread, and the completion event is handled
            // there through RunOnUiThread.
            RunOnUiThread(() =>
            {
                progressDialog.Hide();

                // Communication failures are logged without a controller IMEI and mapped to a
                // translated text by CommunicationErrors.
                if (e.Error != null)
                {
                    LogTool.Exception.Log(ApplicationContext, "Unknown IMEI", e.Error, "Exception message came from the 'HandleResetHAUserPassCompleted' method in EmailResetPasswordActivity");
                    ShowAlert(CommunicationErrors.GetCommunicationErrorMessage(e.Error));
                    return;
                }

                // On success, OK closes the screen and returns to the screen that opened it.
                if (e.Result != null && e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    // The user reads the message, then returns to the login screen.
                    ShowAlert(Translations.Language.text_email_with_instructions_was_sent, () => Finish());
                }
                else
                {
                    // A null result or a non-OK state shows the send-failed text and leaves the
                    // form open for another try.
                    ShowAlert(Translations.Language.error_while_trying_to_send_email_to_you);
                }
            });
        }

        /// <summary>
        /// With no onOk callback, the OK button only dismisses the dialog; the success path passes
        /// Finish.
        /// </summary>
        void ShowAlert(string message, Action onOk = null)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle(Translations.Language.text_attention);
            alert.SetMessage(message);
            alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
            {
                onOk?.Invoke();
            });

            alert.Show();
        }
    }
}
