/*
 * Shows a landscape screen for editing the common administration service URL. OnResume fills the
 * text box from ClientPreferences. The button handler checks the trimmed text: an address-like
 * value closes the screen, and a non-matching or empty value shows an alert and leaves the screen
 * open.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;
using System.Text.RegularExpressions;
using PELNOTOR.Mobile.Translations;

using Android.Content.PM;

namespace PELNOTOR.Mobile {
    [Activity(Label = "Login Settings", ScreenOrientation = ScreenOrientation.Landscape)]
    public class ClientLoginSettingsActivity : Activity {
        /// <summary>
        /// The save button is wired once per creation, and the null check lets a layout without
        /// that button still load.
        /// </summary>
        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

            this.SetContentView(Resource.Layout.activity_login_settings);

            Button buttonSaveLoginSettings = FindViewById<Button>(Resource.Id.buttonSaveLoginSettings);
            if (buttonSaveLoginSettings != null) {
                buttonSaveLoginSettings.Click += this.ButtonSaveLoginSettings_Click;
            }
        }

        /// <summary>
        /// Refilling in OnResume puts the stored value back each time the screen returns, replacing
        /// any edit that was not kept.
        /// </summary>
        protected override void OnResume() {
            base.OnResume();
            UpdateView();
        }

        private void UpdateView() {
            // Get URL.
            EditText editTextLoginSettingsURL = FindViewById<EditText>(Resource.Id.editTextLoginSettingsURL);
            if (editTextLoginSettingsURL != null) {
                editTextLoginSettingsURL.Text = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            }
        }

        private void ButtonSaveLoginSettings_Click(object sender, EventArgs e) {
            // Вибираємо URL.
            EditText editTextLoginSettingsURL = FindViewById<EditText>(Resource.Id.editTextLoginSettingsURL);
            // Text is trimmed before the emptiness test, so input of only spaces falls through to
            // the "write a URL" alert, as does a missing text box.
            if ((editTextLoginSettingsURL != null) && !String.IsNullOrEmpty(editTextLoginSettingsURL.Text.Trim())) {
                String inputText = editTextLoginSettingsURL.Text.Trim();

                // Просвічуємо регуляркою.
                Regex reg = new Regex(@"\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$");

                // Збереження дозволяємо тільки у випадку, коли введено правильне значення.
                if (reg.Match(inputText).Success) {
                    Finish();
                    return;
                }

                AlertDialog.Builder alertMessageBuilder = new AlertDialog.Builder(this);
                alertMessageBuilder.SetTitle(Language.text_attention);
                alertMessageBuilder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alertMessageBuilder.SetMessage("You have to write correct URL! Example: 111.111.111.111");
                // The empty handler lets OK just dismiss the dialog, so the entered text stays for
                // correction.
                alertMessageBuilder.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
                alertMessageBuilder.Show();

                // Returning here keeps the empty-input alert below from also appearing.
                return;
            }

            AlertDialog.Builder alertEmptyMessageBuilder = new AlertDialog.Builder(this);
            alertEmptyMessageBuilder.SetTitle(Language.text_attention);
            alertEmptyMessageBuilder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alertEmptyMessageBuilder.SetMessage("You have to write a URL!");
            alertEmptyMessageBuilder.SetPositiveButton(Language.text_ok, (sender1, e1) => { });
            alertEmptyMessageBuilder.Show();
        }
    }
}
