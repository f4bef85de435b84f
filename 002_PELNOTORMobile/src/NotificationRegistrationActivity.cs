/*
 * Screen where the user sets push notification preferences and sees whether the device holds a
 * push registration id. OnCreate wires up the views, OnResume refreshes the registration state
 * through UpdateView, and both buttons store the choices through PushClient and close the activity
 * with an OK result. The registered flag that UpdateView sets decides what the register button
 * does, so it relies on OnResume having run first.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using Android.Views;
using System.Collections.Generic;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Push Notification Registration", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NotificationRegistrationActivity : Activity
    {
        private const string TAG = "PushSharp-GCM";

        Spinner spinnerFilterName;
        TextView textRegistrationStatus;
        TextView textViewNotificationSMS;
        EditText editTextNotificationSMS;
        CheckBox checkBoxRegStartInLogin;
        Button buttonNotificationRegister;
        Button buttonNotificationContinue;

        /// <summary>
        /// True when PushClient holds a non-empty registration id; set in UpdateView and read by
        /// the register button.
        /// </summary>
        private bool registered;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.NotificationRegistration);

            TextView titleText = FindViewById<TextView>(Resource.Id.SectionTitle);
            if (titleText != null)
                titleText.Text = Translations.Language.text_push_notification_registration;


            spinnerFilterName = FindViewById<Spinner>(Resource.Id.spinnerNotificationFilter);
            spinnerFilterName.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(ItemSelected);
            if (spinnerFilterName != null)
            {
                // The only mode offered is position 0, and for that position
                // ValidateNotificationControls hides the SMS phone fields.
                List<string> items = new List<string> { "Notification Only" };
                ArrayAdapter<string> adapterTime1 = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, items);
                adapterTime1.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                // The stored mode is used directly as a spinner position, so it is treated as an
                // index into this list.
                int modeId = PELNOTOR.Mobile.FCM.PushClient.GetNotificationMode(ApplicationContext);
                spinnerFilterName.SetSelection(modeId, true);
                spinnerFilterName.Adapter = adapterTime1;
                ValidateNotificationControls(modeId);
            }


            textViewNotificationSMS = FindViewById<TextView>(Resource.Id.textViewNotificationSMS);
            editTextNotificationSMS = FindViewById<EditText>(Resource.Id.editTextNotificationSMS);

            textRegistrationStatus = FindViewById<TextView>(Resource.Id.textRegistrationStatus);
            checkBoxRegStartInLogin = FindViewById<CheckBox>(Resource.Id.checkBoxRegStartInLogin);

            buttonNotificationRegister = FindViewById<Button>(Resource.Id.buttonNotificationRegister);
            buttonNotificationContinue = FindViewById<Button>(Resource.Id.buttonNotificationContinue);
            if (buttonNotificationRegister != null)
                buttonNotificationRegister.Click += buttonNotificationRegisterClick;
            if (buttonNotificationContinue != null)
                buttonNotificationContinue.Click += buttonNotificationContinueClick;
        }

        private void buttonNotificationContinueClick(object sender, EventArgs e)
        {
            // The checkbox counts only when UpdateView made it visible, that is on a screen opened
            // at login while unregistered; its checked state is stored inverted, matching the
            // inversion in UpdateView.
            if (checkBoxRegStartInLogin != null && checkBoxRegStartInLogin.Visibility == ViewStates.Visible)
                FCM.PushClient.SetRegistrationStatInLogin(this.ApplicationContext, !checkBoxRegStartInLogin.Checked);

            GoToParentActivity();
        }

        /// <summary>
        /// When already registered, the push registration is dropped and the screen closes. When
        /// not registered, the chosen mode, phone number and login flag are saved and then the
        /// screen closes.
        /// </summary>
        private void buttonNotificationRegisterClick(object sender, EventArgs e)
        {
            if (registered == false)
            {
                Android.Util.Log.Info(TAG, "Registering...");
            }
            else
            {
                Android.Util.Log.Info(TAG, "Unregistering...");
                FCM.PushClient.UnRegister(this.ApplicationContext);
            }

            if (registered == false)
            {
                if (spinnerFilterName != null)
                    PELNOTOR.Mobile.FCM.PushClient.SetNotificationMode(this.ApplicationContext, spinnerFilterName.SelectedItemPosition);
                if (editTextNotificationSMS != null)
                    PELNOTOR.Mobile.FCM.PushClient.SetNotificationPhone(this.ApplicationContext, editTextNotificationSMS.Text);
                if (checkBoxRegStartInLogin != null && checkBoxRegStartInLogin.Visibility == ViewStates.Visible)
                    FCM.PushClient.SetRegistrationStatInLogin(this.ApplicationContext, !checkBoxRegStartInLogin.Checked);

                GoToParentActivity();
            }
            else
            {
                GoToParentActivity();
            }
        }

        private void GoToParentActivity()            
        {
            // Return RESULT_OK, indicating that this nested activity did finish successfully:
            SetResult(Result.Ok);

            // Go back one step in our activity stack:
            Finish();
        }

        /// <summary>
        /// Keeps the SMS phone fields in step with the selected mode.
        /// </summary>
        private void ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            int positionId = e.Position;
            ValidateNotificationControls(positionId);
        }

        protected override void OnResume()
        {
            base.OnResume();

            UpdateView();
        }

        /// <summary>
        /// Runs on every resume, so coming back to the screen shows the current registration state.
        /// A null or empty id counts as unregistered and the button reads "Register..."; otherwise
        /// it reads "Unregister...".
        /// </summary>
        private void UpdateView()
        {
            string regId = PELNOTOR.Mobile.FCM.PushClient.GetRegistrationId(this.ApplicationContext);
            if (string.IsNullOrEmpty(regId))
            {
                registered = false;
                if (textRegistrationStatus != null)
                    textRegistrationStatus.Text = Translations.Language.text_unregistered;
                if (buttonNotificationRegister != null)
                    buttonNotificationRegister.Text = "Register...";
                Android.Util.Log.Info(TAG, "Not registered...");
            }
            else
            {
                registered = true;
                if (textRegistrationStatus != null)
                    textRegistrationStatus.Text = Translations.Language.text_registered;
                if (buttonNotificationRegister != null)
                    buttonNotificationRegister.Text = "Unregister...";
                Android.Util.Log.Info(TAG, "Already Registered: " + regId);
            }

            if (editTextNotificationSMS != null)
            {
                string phone = PELNOTOR.Mobile.FCM.PushClient.GetNotificationPhone(this.ApplicationContext);
                editTextNotificationSMS.Text = phone;
            }

            if (checkBoxRegStartInLogin != null)
            {
                // The caller sets the Login extra. The checkbox appears only when the screen was
                // opened with Login true and the device is not yet registered. Example: Login true
                // with no id shows it, while a stored id hides it whatever the value of Login.
                bool login = this.Intent.GetBooleanExtra("Login", false);
                if ((registered == true) || (login == false))
                    checkBoxRegStartInLogin.Visibility = ViewStates.Invisible;
                else
                {
                    bool startUpRegistration = PELNOTOR.Mobile.FCM.PushClient.GetRegistrationStatInLogin(this.ApplicationContext);
                    // Shown checked when the stored flag is false, the reverse of what the buttons
                    // write back.
                    checkBoxRegStartInLogin.Checked = !startUpRegistration;
                    checkBoxRegStartInLogin.Visibility = ViewStates.Visible;
                }
            }

            buttonNotificationRegister.Enabled = true;
        }

        /// <summary>
        /// Position 0 hides both SMS fields with Gone so they take no space; any other position
        /// shows them. Does nothing until both views have been found.
        /// </summary>
        private void ValidateNotificationControls(int positionId)
        {
            if (textViewNotificationSMS != null && editTextNotificationSMS != null)
            {
                if (positionId == 0)
                {
                    textViewNotificationSMS.Visibility = ViewStates.Gone;
                    editTextNotificationSMS.Visibility = ViewStates.Gone;
                }
                else
                {
                    textViewNotificationSMS.Visibility = ViewStates.Visible;
                    editTextNotificationSMS.Visibility = ViewStates.Visible;
                }
            }
        }
    }
}
