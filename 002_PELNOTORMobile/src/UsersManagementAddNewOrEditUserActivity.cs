/*
 * Add-or-edit form for one user of the selected controller. OnCreate reads the mode, the IMEI and
 * the prefilled values from the intent, then opens a service client with handlers for its two
 * calls. Save checks read-only access and the fields. For a new user it asks HAUserNameExists and
 * goes on to CreateOrUpdateUser only when the name is free; an edit goes straight to
 * CreateOrUpdateUser. The progress dialog shown by Save stays up across both calls and is hidden
 * by whichever handler ends the chain, and an OK answer closes the screen.
 */
using System;
using System.ServiceModel;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using HomeAutomation.Configuration;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Adds a user to the selected controller, or edits one, from UsersManagementActivity (CreateOrUpdateHALoginUser).
    /// </summary>
    [Activity(Label = "User", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class UsersManagementAddNewOrEditUserActivity : Android.Support.V7.App.AppCompatActivity
    {
        bool addNewUser;
        string currentSelectedIMEI;

        TextView TextViewUserName;
        TextView TextViewEmail;
        TextView TextViewPassword;

        EditText EditTextUserName;
        EditText EditTextEmail;
        EditText EditTextPassword;

        CheckBox CheckBoxMainUser;
        CheckBox CheckBoxRemoteArmDisarm;
        CheckBox CheckBoxEditEventsLabel;
        CheckBox CheckBoxEnabledUser;

        Button ButtonSave;
        Button ButtonCancel;

        CommonAdministrationServiceClient commonAdministrationServiceClient;

        CustomProgressDialog progressDialog = new CustomProgressDialog();

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // Runs after OnCreate, so addNewUser already holds the mode read from the intent.
            Title = addNewUser ? Translations.Language.text_add_new_user : Translations.Language.text_edit_user;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.UsersManagementAddNewOrEditUser);

            // Edit mode needs EditUser true and AddNewUser not true. With neither extra given the
            // screen adds a new user, and with both set to true it still adds.
            addNewUser = Intent.GetBooleanExtra("AddNewUser", false) || !Intent.GetBooleanExtra("EditUser", false);
            // The caller's IMEI wins; without it the controller selected in
            // ClientControllerTabsActivity is used. The same value goes into the saved permission
            // and the error logs.
            currentSelectedIMEI = Intent.GetStringExtra("CurrentSelectedIMEI") ?? ClientControllerTabsActivity.SelectedIMEI;

            TextViewUserName = FindViewById<TextView>(Resource.Id.textViewUserName);
            TextViewEmail = FindViewById<TextView>(Resource.Id.textViewEmail);
            TextViewPassword = FindViewById<TextView>(Resource.Id.textViewPassword);
            EditTextUserName = FindViewById<EditText>(Resource.Id.editTextUserName);
            EditTextEmail = FindViewById<EditText>(Resource.Id.editTextEmail);
            EditTextPassword = FindViewById<EditText>(Resource.Id.editTextPassword);
            CheckBoxMainUser = FindViewById<CheckBox>(Resource.Id.checkBoxMainUser);
            CheckBoxRemoteArmDisarm = FindViewById<CheckBox>(Resource.Id.checkBoxRemoteArmDisarm);
            CheckBoxEditEventsLabel = FindViewById<CheckBox>(Resource.Id.checkBoxEditEventsLabel);
            CheckBoxEnabledUser = FindViewById<CheckBox>(Resource.Id.checkBoxEnabledUser);
            ButtonSave = FindViewById<Button>(Resource.Id.buttonSave);
            ButtonCancel = FindViewById<Button>(Resource.Id.buttonCancel);

            TextViewUserName.Text = Translations.Language.text_username;
            TextViewEmail.Text = Translations.Language.text_email_address;
            TextViewPassword.Text = Translations.Language.text_password;

            CheckBoxMainUser.Text = Translations.Language.text_master_user;
            CheckBoxRemoteArmDisarm.Text = Translations.Language.text_remote_arming_or_disarming;
            CheckBoxEditEventsLabel.Text = Translations.Language.text_labels;
            CheckBoxEnabledUser.Text = Translations.Language.text_enabled_user;

            // The permission boxes start from the extras and are unchecked when an extra is
            // absent.
            CheckBoxMainUser.Checked = Intent.GetBooleanExtra("MainUserPermission", false);
            CheckBoxRemoteArmDisarm.Checked = Intent.GetBooleanExtra("RemoteArmDisarmPermission", false);
            CheckBoxEditEventsLabel.Checked = Intent.GetBooleanExtra("EditEventsLabel", false);
            // A new user is enabled unless unchecked.
            CheckBoxEnabledUser.Checked = Intent.GetBooleanExtra("EnabledUser", true);

            if (!addNewUser)
            {
                // The login name identifies the edited user, so it is not changed here; the
                // password is changed by the user in its own settings.
                EditTextUserName.Text = Intent.GetStringExtra("UserNameToEdit") ?? "";
                // The name box is disabled, so the original name is sent back unchanged, trimmed,
                // as LoginName.
                EditTextUserName.Enabled = false;
                EditTextEmail.Text = Intent.GetStringExtra("UserEmailToEdit") ?? "";
                // The password field is hidden with its label, and CreateOrUpdateUser sends no
                // password in this mode.
                TextViewPassword.Visibility = ViewStates.Gone;
                EditTextPassword.Visibility = ViewStates.Gone;
            }

            ButtonSave.Text = Translations.Language.text_save;
            ButtonSave.Click += ButtonSave_Click;

            ButtonCancel.Text = Translations.Language.text_cancel;
            ButtonCancel.Click += (sender, e) => Finish();

            // A client is built for each activity from the stored service URL, and its handlers
            // are wired once here and used by every save.
            string commonAdminastrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            var basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();

            commonAdministrationServiceClient = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(commonAdminastrationServiceUrl));

            // Removing before adding keeps each handler subscribed once, so one answer runs it
            // once.
            commonAdministrationServiceClient.HAUserNameExistsCompleted -= HAUserNameExistsCompleted;
            commonAdministrationServiceClient.HAUserNameExistsCompleted += HAUserNameExistsCompleted;
            commonAdministrationServiceClient.CreateOrUpdateHALoginUserCompleted -= CreateOrUpdateHALoginUserCompleted;
            commonAdministrationServiceClient.CreateOrUpdateHALoginUserCompleted += CreateOrUpdateHALoginUserCompleted;
        }

        void ButtonSave_Click(object sender, EventArgs e)
        {
            // Read-only accounts are stopped before any check or service call, as on the app's other edit screens
            // (UsersManagementActivity leaves this check to this screen).
            if (NordarexCache.UserSettings.ReadOnly)
            {
                ShowAlertDialog(Translations.Language.text_read_only_user);
                return;
            }

            // The name is trimmed, so a name of only spaces counts as empty; the trimmed name is
            // also what is checked and saved.
            if (string.IsNullOrEmpty(EditTextUserName.Text.Trim()))
            {
                ShowAlertDialog(Translations.Language.error_username_field_is_empty);
                return;
            }

            // E-mail is optional: only a non-empty address is checked for format.
            if (!string.IsNullOrEmpty(EditTextEmail.Text.Trim()) && !Converter.IsValidEmail(EditTextEmail.Text.Trim()))
            {
                ShowAlertDialog(Translations.Language.error_email_address_format_is_not_correct);
                return;
            }

            // A password is required only when adding, and it is not trimmed, so spaces in it are
            // kept. In edit mode its field is hidden.
            if (addNewUser && string.IsNullOrEmpty(EditTextPassword.Text))
            {
                ShowAlertDialog(Translations.Language.error_password_field_is_empty);
                return;
            }

            if (addNewUser)
            {
                // A new user name is checked first; CreateOrUpdateHALoginUser follows only if it is free.
                progressDialog.Show(Translations.Language.text_wait, Translations.Language.text_creating_the_user, this);
                // The credentials of the logged-in account go with the call, and its answer
                // arrives in HAUserNameExistsCompleted.
                commonAdministrationServiceClient.HAUserNameExistsAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), true, EditTextUserName.Text.Trim());
            }
            else
            {
                // Edit mode skips the name check: the name field is disabled and names the user
                // being edited.
                progressDialog.Show(Translations.Language.text_wait, Translations.Language.text_updating_the_user, this);
                CreateOrUpdateUser();
            }
        }

        private void HAUserNameExistsCompleted(object sender, HAUserNameExistsCompletedEventArgs e)
        {
            // The dialog and alerts are handled through RunOnUiThread, as in the save handler
            // below.
            RunOnUiThread(() =>
            {
                if (e.Error != null)
                {
                    // On a service error the dialog is hidden here, because no further call
                    // follows. The error is logged and shown as a communication message.
                    progressDialog.Hide();
                    LogTool.Exception.Log(ApplicationContext, currentSelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'HAUserNameExistsCompleted' method in UsersManagementAddNewOrEditUserActivity");
                    ShowAlertDialog(CommunicationErrors.GetCommunicationErrorMessage(e.Error));
                    return;
                }

                // True means the name is taken: the chain stops here and the dialog is hidden.
                // False falls through, and the dialog stays shown until the save answer arrives.
                if (e.Result)
                {
                    progressDialog.Hide();
                    ShowAlertDialog(Translations.Language.error_username_is_already_in_use);
                    return;
                }

                CreateOrUpdateUser();
            });
        }

        void CreateOrUpdateUser()
        {
            // Permissions are sent for the current IMEI only, as one entry built from the three
            // boxes; IsApproved follows the enabled box.
            HALoginUserData haLoginUserData = new HALoginUserData()
            {
                LoginName = EditTextUserName.Text.Trim(),
                EMail = EditTextEmail.Text.Trim(),
                IsApproved = CheckBoxEnabledUser.Checked,
                ControllerPermitions = new HomeAutomation.DB.LINQ.ControllerPermitions[]
                {
                    new HomeAutomation.DB.LINQ.ControllerPermitions()
                    {
                        IMEI = currentSelectedIMEI,
                        MainUser = CheckBoxMainUser.Checked,
                        RemoteArmDisarm = CheckBoxRemoteArmDisarm.Checked,
                        EditEventsLabel = CheckBoxEditEventsLabel.Checked
                    }
                }
            };

            // In edit mode LoginPass and OwnerUserID stay unset.
            if (addNewUser)
            {
                // The logged-in user owns the users it creates (UsersManagementActivity checks OwnerUserID).
                haLoginUserData.LoginPass = EditTextPassword.Text;
                haLoginUserData.OwnerUserID = NordarexCache.UserSettings?.ID;
            }

            // Add and edit use the same call; addNewUser decides only whether the password and
            // owner are filled in above. The answer comes to CreateOrUpdateHALoginUserCompleted.
            commonAdministrationServiceClient.CreateOrUpdateHALoginUserAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), true, currentSelectedIMEI, haLoginUserData);
        }

        private void CreateOrUpdateHALoginUserCompleted(object sender, CreateOrUpdateHALoginUserCompletedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                // The dialog is hidden first, so it closes on error, failure and success alike.
                progressDialog.Hide();

                if (e.Error != null)
                {
                    LogTool.Exception.Log(ApplicationContext, currentSelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'CreateOrUpdateHALoginUserCompleted' method in UsersManagementAddNewOrEditUserActivity");
                    ShowAlertDialog(CommunicationErrors.GetCommunicationErrorMessage(e.Error));
                    return;
                }

                // A null result counts as a failure, just like a non-OK ResponseState, and the
                // alert text follows the mode.
                if (e.Result != null && e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    // UsersManagementActivity reloads its list when it comes back to the front.
                    Finish();
                }
                else
                {
                    ShowAlertDialog(addNewUser ? Translations.Language.error_while_creating_user : Translations.Language.error_failed_to_save_new_settings);
                }
            });
        }

        /// <summary>
        /// Shows an alert with one OK button whose handler does nothing; pressing it just closes
        /// the alert.
        /// </summary>
        private void ShowAlertDialog(string contentText)
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
            alert.SetTitle(Translations.Language.text_attention);
            alert.SetMessage(contentText);
            alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
            {
            });
            alert.Show();
        }

        /// <summary>
        /// Any menu item, including Up, closes the screen without saving; returning true marks the
        /// item as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
    }
}
