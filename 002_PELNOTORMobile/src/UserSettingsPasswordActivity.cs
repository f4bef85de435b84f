/*
 * Asks the user to re-enter the saved app password before a protected screen opens. OnCreate reads
 * the "ReturnActivityType" intent extra. HandleContinueClick compares the typed text with the
 * saved password; on a match it starts UserSettingsActivity or RemoteArmDisarmActivity, depending
 * on that extra, and finishes. An eye icon switches the field between hidden and visible text.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Text;
using Android.Support.V7.App;
using PELNOTOR.Mobile.Translations;
using AlertDialog = Android.App.AlertDialog;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// NoHistory keeps this screen out of the back stack once the user leaves it, so Back from the
    /// opened screen does not return here.
    /// </summary>
    [Activity(Label = "User Settings Password", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, NoHistory = true)]
    public class UserSettingsPasswordActivity : AppCompatActivity
    {
        #region UserSettingsPasswordActivity members

        private Button buttonContinue;
        private Button buttonCancel;
        private ImageView imageViewPeekPassword;
        protected ProgressDialog progressDialog;
        private EditText passText;
        private TextView controllerName;
        private TextView textViewEnterPasswordText;
        /// <summary>
        /// Decides which activity opens after a correct password; set once in OnCreate from the
        /// intent.
        /// </summary>
        private ReturnActivityTypesEnum returnActivityType;
        #endregion

        #region UserSettingsPasswordActivity overridden methods
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Replaces the fixed English Label with the translated title.
            Title = Language.text_user_settings_password;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.EnterPassword);

            buttonContinue = FindViewById<Button>(Resource.Id.buttonContinue);
            buttonCancel = FindViewById<Button>(Resource.Id.buttonCancel);
            passText = FindViewById<EditText>(Resource.Id.passText);
            textViewEnterPasswordText = FindViewById<TextView>(Resource.Id.textViewEnterPasswordText);
            controllerName = (TextView)FindViewById(Resource.Id.textviewControllerName);
            // The controller name comes from a static value on ClientControllerTabsActivity.
            controllerName.SetText(ClientControllerTabsActivity.SelectedControllerName, TextView.BufferType.Normal);

            if (textViewEnterPasswordText != null)
            {
                textViewEnterPasswordText.Text = Language.text_you_are_about_to_make_important_changes;
            }

            if (buttonCancel != null)
            {
                buttonCancel.Text = Language.text_cancel;
                buttonCancel.Click += (HandleCancelClick);
            }

            if (buttonContinue != null)
            {
                buttonContinue.Text = Language.text_continue;
                buttonContinue.Click += (HandleContinueClick);
            }

            // Forces the soft keyboard open for the password field when the screen is built.
            var inputMethodManager = GetSystemService(InputMethodService) as InputMethodManager;
            inputMethodManager.ShowSoftInput(passText, ShowFlags.Forced);
            inputMethodManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);

            imageViewPeekPassword = FindViewById<ImageView>(Resource.Id.imageViewPeekPassword);
            imageViewPeekPassword.Click += ImageViewPeekPassword_Click;

            // A missing extra gives 0, which is cast straight to the enum; a value that matches
            // neither member checked in HandleContinueClick just closes the screen after a correct
            // password.
            returnActivityType = (ReturnActivityTypesEnum)this.Intent.GetIntExtra("ReturnActivityType", 0);  
        }
        #endregion

        #region UserSettingsPasswordActivity event handlers
        private void HandleCancelClick(object sender, EventArgs e)
        {
            var inputMethodManager = GetSystemService(InputMethodService) as InputMethodManager;
            inputMethodManager.HideSoftInputFromWindow(passText.WindowToken, 0);

            Finish();
        }

        private void HandleContinueClick(object sender, EventArgs e)
        {
            // Empty input is rejected with its own message before any comparison takes place.
            if (string.IsNullOrEmpty(passText.Text))
            {
                var dialog = new AlertDialog.Builder(this);
                dialog.SetTitle(Language.text_attention);
                dialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                dialog.SetMessage(Language.error_password_field_is_empty);
                dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => {});
                dialog.Show();

                return;
            }

            // Ordinal comparison with the password saved in preferences, so case and trailing
            // spaces count.
            if (passText.Text.Equals(ClientPreferences.GetPassword(ApplicationContext)))
            {
                var inputMethodManager = GetSystemService(InputMethodService) as InputMethodManager;
                inputMethodManager.HideSoftInputFromWindow(passText.WindowToken, 0);

                if (returnActivityType == ReturnActivityTypesEnum.UserSettingsPasswordActivity)
                {
                    var userSettingsActivityIntent = new Intent(this, typeof(UserSettingsActivity));
                    StartActivity(userSettingsActivityIntent);
                }
                else if (returnActivityType == ReturnActivityTypesEnum.RemoteArmDisarmActivity)
                {
                    var remoteArmDisarmActivity = new Intent(this, typeof(RemoteArmDisarmActivity));
                    StartActivity(remoteArmDisarmActivity);
                }

                // Finishes on every correct password, including when neither activity was started.
                Finish();
            }
            else
            {
                // A wrong password keeps the screen open with the typed text for another try.
                var dialog = new AlertDialog.Builder(this);
                dialog.SetTitle(Language.text_attention);
                dialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                dialog.SetMessage(Language.error_wrong_password);
                dialog.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                dialog.Show();
            }
        }

        /// <summary>
        /// Toggles by comparing the whole InputType. Only the exact ClassText plus
        /// TextVariationPassword value counts as hidden; any other value switches to hidden on this
        /// tap. The icon is swapped to match.
        /// </summary>
        private void ImageViewPeekPassword_Click(object sender, EventArgs e)
        {
            if (passText.InputType == (InputTypes.ClassText | InputTypes.TextVariationPassword))
            {
                passText.InputType = InputTypes.ClassText | InputTypes.TextVariationVisiblePassword;
                imageViewPeekPassword.SetImageResource(Resource.Drawable.button_hide_password);
            }
            else
            {
                passText.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
                imageViewPeekPassword.SetImageResource(Resource.Drawable.button_show_password);
            }
        }
        #endregion

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            int id = item.ItemId;

            // Any item whose id is not Resource.Id.home finishes the activity and is reported as
            // handled; an item with the home id goes to the base class.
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
