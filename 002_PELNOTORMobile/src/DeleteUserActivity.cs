/*
 * Confirms removing a user from a controller, or deleting the user permanently when allowed.
 * OnCreate reads the user name, IMEI and permission flag from the launching intent. It builds one
 * service client from the stored URL and subscribes the completion handler. The Delete button
 * shows a progress dialog and sends a JoinSplitUsers request. The completion handler hides the
 * progress dialog on the UI thread. On success it closes the screen; on an error or a non-OK
 * result it shows an alert.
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
    /// Confirms removing a user from the selected controller (or deleting it permanently) with JoinSplitControllersUsers.
    /// </summary>
    [Activity(Label = "Delete user", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DeleteUserActivity : Android.Support.V7.App.AppCompatActivity
    {
        string userNameToDelete;
        string currentSelectedIMEI;

        TextView TextViewUserName;
        TextView TextViewDescription;

        CheckBox CheckBoxDeletePermanently;

        Button ButtonDelete;
        Button ButtonCancel;

        /// <summary>
        /// This client is created once in OnCreate, and each delete request and its completion go
        /// through it.
        /// </summary>
        CommonAdministrationServiceClient commonAdministrationServiceClient;

        /// <summary>
        /// The dialog is shown by the Delete click and hidden only by the completion handler.
        /// </summary>
        CustomProgressDialog progressDialog = new CustomProgressDialog();

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            Title = Translations.Language.text_delete_user;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.DeleteUser);

            userNameToDelete = Intent.GetStringExtra("UserNameToDelete");
            // When the intent carries no IMEI, the screen uses the controller currently selected
            // in ClientControllerTabsActivity.
            currentSelectedIMEI = Intent.GetStringExtra("CurrentSelectedIMEI") ?? ClientControllerTabsActivity.SelectedIMEI;

            TextViewUserName = FindViewById<TextView>(Resource.Id.textViewUserName);
            TextViewDescription = FindViewById<TextView>(Resource.Id.textViewDescription);
            CheckBoxDeletePermanently = FindViewById<CheckBox>(Resource.Id.checkBoxDeletePermanently);
            ButtonDelete = FindViewById<Button>(Resource.Id.buttonDelete);
            ButtonCancel = FindViewById<Button>(Resource.Id.buttonCancel);

            // These views are used without null checks, so the DeleteUser layout must contain all
            // five of them.
            TextViewUserName.Text = Translations.Language.text_username + ": " + userNameToDelete;
            TextViewDescription.Text = Translations.Language.text_user_will_not_be_able_to_view_device_anymore;

            // Permanent deletion is offered only where UsersManagementActivity allowed it.
            CheckBoxDeletePermanently.Text = Translations.Language.text_delete_user_permanently;
            CheckBoxDeletePermanently.Checked = false;
            // A missing extra reads as false, which hides the option.
            CheckBoxDeletePermanently.Visibility = Intent.GetBooleanExtra("DeletePermanentlyPermission", false) ? ViewStates.Visible : ViewStates.Gone;

            ButtonDelete.Text = Translations.Language.text_delete;
            ButtonDelete.Click += ButtonDelete_Click;

            ButtonCancel.Text = Translations.Language.text_cancel;
            ButtonCancel.Click += (sender, e) => Finish();

            // The endpoint comes from preferences each time the screen is created, so a changed
            // service URL takes effect on the next opening.
            string commonAdminastrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            var basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();

            commonAdministrationServiceClient = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(commonAdminastrationServiceUrl));

            // Removing the handler before adding it keeps it attached once. On a freshly built
            // client the removal does nothing.
            commonAdministrationServiceClient.JoinSplitControllersUsersCompleted -= JoinSplitControllersUsersCompleted;
            commonAdministrationServiceClient.JoinSplitControllersUsersCompleted += JoinSplitControllersUsersCompleted;
        }

        void ButtonDelete_Click(object sender, EventArgs e)
        {
            progressDialog.Show(Translations.Language.text_wait, Translations.Language.text_deleting, this);

            // DeletePermanently is true only when the checkbox is both shown and ticked, so a
            // hidden box never asks for permanent deletion.
            JoinSplitUsers joinSplitUsers = new JoinSplitUsers()
            {
                LoginName = userNameToDelete,
                IMEI = currentSelectedIMEI,
                DeletePermanently = CheckBoxDeletePermanently.Visibility == ViewStates.Visible && CheckBoxDeletePermanently.Checked
            };

            // The call is authorized with the signed-in user's stored credentials, not those of
            // the user being removed. The result arrives in JoinSplitControllersUsersCompleted.
            commonAdministrationServiceClient.JoinSplitControllersUsersAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), joinSplitUsers);
        }

        private void JoinSplitControllersUsersCompleted(object sender, JoinSplitControllersUsersCompletedEventArgs e)
        {
            // The handler changes dialogs and finishes the activity, so its work is posted to the
            // UI thread.
            RunOnUiThread(() =>
            {
                progressDialog.Hide();

                // Transport failures are logged with the controller's IMEI and turned into a
                // translated text by CommunicationErrors.
                if (e.Error != null)
                {
                    LogTool.Exception.Log(ApplicationContext, currentSelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'JoinSplitControllersUsersCompleted' method in DeleteUserActivity");
                    ShowAlertDialog(CommunicationErrors.GetCommunicationErrorMessage(e.Error));
                    return;
                }

                // A null result or any state other than OK counts as failure and goes to the else
                // branch.
                if (e.Result != null && e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    // UsersManagementActivity reloads its list when it comes back to the front.
                    Finish();
                }
                else
                {
                    // The text depends on the checkbox's Checked state. A ticked box gives the
                    // cannot-execute-deleting message and an unticked one gives the not-split
                    // message.
                    ShowAlertDialog(CheckBoxDeletePermanently.Checked ? Translations.Language.error_cannot_execute_deleting_command_for_user : Translations.Language.error_user_was_not_splitted_successfully);
                }
            });
        }

        /// <summary>
        /// The OK button only dismisses the dialog; the screen stays open so the user can retry or
        /// cancel.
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

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any menu item, including the Up arrow, closes the screen without sending a request.
            Finish();
            return true;
        }
    }
}
