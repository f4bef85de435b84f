/*
 * Collects a new remote-access PIN twice for the controller currently selected in
 * ClientControllerTabsActivity and returns it to the caller. OnCreate fills the translated labels
 * and asks for the soft keyboard. Continue validates the two entries; on success it stores the PIN
 * as the "PIN" extra on the start Intent and returns Result.Ok. Cancel and the matching menu items
 * hide the keyboard and return Result.Canceled. Failed checks show an alert and keep the screen
 * open with the entries intact.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content.PM;
using Android.Views.InputMethods;

using Android.Preferences;
using Android.Provider;
using Android.Support.V7.App;

using Newtonsoft.Json;


using NordaRex.Common.Administration.BLL;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Mobile;

using SQLite;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Remote access", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    public class PairSettingsActivity : AppCompatActivity
    {
        /// <summary>
        /// First PIN entry; its window token is also used to hide the keyboard.
        /// </summary>
        private EditText passText;
        /// <summary>
        /// Confirmation entry; its length is the one checked against the 4 to 6 range.
        /// </summary>
        private EditText confirmPassText;
        private TextView controllerName;
        private TextView TextViewNewRemotePIN;
        private TextView TextViewConfirmRemotePIN;
        private Button buttonContinue;
        private Button buttonCancel;

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            Title = PELNOTOR.Mobile.Translations.Language.text_remote_access;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);


            SetContentView(Resource.Layout.PairSettingsActivityLayout);
            buttonContinue = FindViewById<Button>(Resource.Id.buttonContinue);
            buttonCancel = FindViewById<Button>(Resource.Id.buttonCancel);

            passText = FindViewById<EditText>(Resource.Id.editText_new_remote_pin);
            confirmPassText = FindViewById<EditText>(Resource.Id.editText_confirm_remote_pin);
            TextViewNewRemotePIN = FindViewById<TextView>(Resource.Id.TextViewNewRemotePIN);
            TextViewConfirmRemotePIN = FindViewById<TextView>(Resource.Id.TextViewConfirmRemotePIN);

            // Labels are optional in the layout and are translated only when found.
            if (TextViewNewRemotePIN != null)
            {
                TextViewNewRemotePIN.Text = PELNOTOR.Mobile.Translations.Language.text_new_pin;
            }

            if (TextViewConfirmRemotePIN != null)
            {
                TextViewConfirmRemotePIN.Text = PELNOTOR.Mobile.Translations.Language.text_confirm_pin;
            }

            controllerName = FindViewById<TextView>(Resource.Id.textview_controller_name);
            // Used without a null check, so the layout must contain this view.
            controllerName.SetText(ClientControllerTabsActivity.SelectedControllerName, TextView.BufferType.Normal);

            if (buttonContinue != null)
            {
                buttonContinue.Text = PELNOTOR.Mobile.Translations.Language.text_continue;
                buttonContinue.Click += HandleContinueClick;
            }

            if (buttonCancel != null)
            {
                buttonCancel.Text = PELNOTOR.Mobile.Translations.Language.text_cancel;
                buttonCancel.Click += HandleCancelClick;
            }
            // Requests the keyboard for the first PIN field as the screen is created, so typing
            // can start at once.
            InputMethodManager imm = GetSystemService(Context.InputMethodService) as InputMethodManager;
            imm.ShowSoftInput(passText, ShowFlags.Forced);
            imm.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);

        }

        void HandleCancelClick(object sender, System.EventArgs e)
        {
            InputMethodManager inputManager = (InputMethodManager)GetSystemService(Activity.InputMethodService);
            // The keyboard is hidden before Finish so that it is closed together with this screen.
            inputManager.HideSoftInputFromWindow(passText.WindowToken, HideSoftInputFlags.None);
            inputManager.HideSoftInputFromWindow(confirmPassText.WindowToken, HideSoftInputFlags.None);

            SetResult(Result.Canceled);
            Finish();
        }

        void HandleContinueClick(object sender, System.EventArgs e)
        {
            // Validation runs in order: the first entry must be non-empty and the confirmation 4
            // to 6 characters long, then the two must match exactly. Since a match means equal
            // lengths, an accepted PIN is always 4 to 6 characters. "1234" twice passes. "123"
            // twice fails the length check. "1234" with "12345" passes the length check but fails
            // the match.
            if (!string.IsNullOrEmpty(passText.Text) && confirmPassText.Text.Length >= 4 && confirmPassText.Text.Length <= 6)
            {
                if (passText.Text.Equals(confirmPassText.Text))
                {

                    InputMethodManager inputManager = (InputMethodManager)GetSystemService(Activity.InputMethodService);
                    inputManager.HideSoftInputFromWindow(passText.WindowToken, HideSoftInputFlags.None);
                    inputManager.HideSoftInputFromWindow(confirmPassText.WindowToken, HideSoftInputFlags.None);
                    // The PIN travels back as an extra on the start Intent, so the caller reads it
                    // from the result data under the key "PIN".
                    this.Intent.PutExtra("PIN", passText.Text);
                    SetResult(Result.Ok, this.Intent);
                    Finish();
                    return;
                }
                AlertDialog.Builder alert = new AlertDialog.Builder(this);

                alert.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetMessage(PELNOTOR.Mobile.Translations.Language.error_remote_control_pins_mismatch);
                // The OK button only closes the alert; the screen stays open for correction.
                alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, delegate(object sender1, DialogClickEventArgs e1)
                {
                    return;
                });

                alert.Show();

                return;

            }
            // Reached when the first entry is empty or the confirmation length falls outside 4 to
            // 6.
            AlertDialog.Builder alert1 = new AlertDialog.Builder(this);

            alert1.SetTitle(PELNOTOR.Mobile.Translations.Language.text_attention);
            alert1.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alert1.SetMessage(PELNOTOR.Mobile.Translations.Language.error_remote_control_pin_length_four_to_six_chars);
            alert1.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, delegate(object sender1, DialogClickEventArgs e1)
            {
                return;
            });

            alert1.Show();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any item other than the one whose id is compared here hides the keyboard and
            // cancels, the same as the Cancel button.
            if (item.ItemId != 2131559009)
            {
                InputMethodManager inputManager = (InputMethodManager)GetSystemService(Activity.InputMethodService);
                inputManager.HideSoftInputFromWindow(passText.WindowToken, HideSoftInputFlags.None);
                inputManager.HideSoftInputFromWindow(confirmPassText.WindowToken, HideSoftInputFlags.None);
                SetResult(Result.Canceled);
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
