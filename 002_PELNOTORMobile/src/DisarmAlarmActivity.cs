/*
 * Collects a PIN from an on-screen keypad and returns it to the caller. OnCreate binds the
 * layout's ten digit buttons to one handler, which maps the pressed button's id to its digit and
 * appends it. It also wires clear, OK, cancel and a show/hide toggle for the field. OK puts the
 * text in the "PIN" extra of the launching Intent with Result.Ok, and cancel returns
 * Result.Canceled. The footer shows the controller name chosen on the tabs screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Text;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Enter PIN", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DisarmAlarmActivity : Activity
    {
        EditText editTextAlarmPIN = null;
        ImageView imageViewPeekPassword = null;

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Sets the translated title once the window is attached.
            Title = Mobile.Translations.Language.text_enter_pin;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.FacilityControlLayout);

            #region Foorter Title

            TextView footerControllerTitle = FindViewById<TextView>(Resource.Id.FooterTextViewControllerTitleData);
            if (footerControllerTitle != null)
            {
                footerControllerTitle.Text = ClientControllerTabsActivity.SelectedControllerName;
            }

            #endregion

            editTextAlarmPIN = FindViewById<EditText>(Resource.Id.editTextPin);

            // Changes only the field's content type and leaves its other state as it is; digits
            // reach the field through the keypad buttons.
            editTextAlarmPIN.SetRawInputType(InputTypes.Null);

            imageViewPeekPassword = FindViewById<ImageView>(Resource.Id.imageViewPeekPassword);

            Button buttonClearPIN = FindViewById<Button>(Resource.Id.buttonClearPin);
            Button buttonPIN0 = FindViewById<Button>(Resource.Id.buttonPin0);
            Button buttonPIN1 = FindViewById<Button>(Resource.Id.buttonPin1);
            Button buttonPIN2 = FindViewById<Button>(Resource.Id.buttonPin2);
            Button buttonPIN3 = FindViewById<Button>(Resource.Id.buttonPin3);
            Button buttonPIN4 = FindViewById<Button>(Resource.Id.buttonPin4);
            Button buttonPIN5 = FindViewById<Button>(Resource.Id.buttonPin5);
            Button buttonPIN6 = FindViewById<Button>(Resource.Id.buttonPin6);
            Button buttonPIN7 = FindViewById<Button>(Resource.Id.buttonPin7);
            Button buttonPIN8 = FindViewById<Button>(Resource.Id.buttonPin8);
            Button buttonPIN9 = FindViewById<Button>(Resource.Id.buttonPin9);
            Button buttonPINOK = FindViewById<Button>(Resource.Id.buttonPinOK);
            // buttonStayDisarmed serves as the cancel button here.
            Button buttonPINCencel = FindViewById<Button>(Resource.Id.buttonStayDisarmed);
            TextView textViewEditPin = FindViewById<TextView>(Resource.Id.textViewEditPin);

            if (textViewEditPin != null)
            {
                textViewEditPin.Text = Mobile.Translations.Language.text_enter_pin;
            }

            if (buttonClearPIN != null)
            {
                buttonClearPIN.Click += new EventHandler(buttonPINDigitClearClick);
                buttonClearPIN.Text = Mobile.Translations.Language.text_clear;
            }

            // The digit, OK and cancel buttons and the show/hide toggle are wired only when all
            // twelve buttons are found. If any one is missing, none of them respond; the clear
            // button is wired separately above.
            if (buttonPIN0 != null && buttonPIN1 != null && buttonPIN2 != null && buttonPIN3 != null &&
                buttonPIN4 != null && buttonPIN5 != null && buttonPIN6 != null && buttonPIN7 != null &&
                buttonPIN8 != null && buttonPIN9 != null && buttonPINOK != null && buttonPINCencel != null)
            {
                buttonPIN0.Click += new EventHandler(buttonDisarmAlarmClick);
                buttonPIN1.Click += new EventHandler(buttonDisarmAlarmClick);
                buttonPIN2.Click += new EventHandler(buttonDisarmAlarmClick);
                buttonPIN3.Click += new EventHandler(buttonDisarmAlarmClick);
                buttonPIN4.Click += new EventHandler(buttonDisarmAlarmClick);
                buttonPIN5.Click += new EventHandler(buttonDisarmAlarmClick);
                buttonPIN6.Click += new EventHandler(buttonDisarmAlarmClick);
                buttonPIN7.Click += new EventHandler(buttonDisarmAlarmClick);
                buttonPIN8.Click += new EventHandler(buttonDisarmAlarmClick);
                buttonPIN9.Click += new EventHandler(buttonDisarmAlarmClick);
                buttonPINOK.Click += new EventHandler(buttonDisarmAlarmOKClick);
                buttonPINOK.Text = Mobile.Translations.Language.text_ok;
                buttonPINCencel.Click += new EventHandler(buttonDisarmAlarmCencelClick);
                buttonPINCencel.Text = Mobile.Translations.Language.text_cancel;

                imageViewPeekPassword.Click += new EventHandler(ImageViewPeekPassword_Click);

            }
        }

        private void ImageViewPeekPassword_Click(object sender, EventArgs e)
        {
            // The field starts with no input type, so the first tap takes the else branch and
            // masks the PIN. Later taps alternate between masked and visible, and the icon changes
            // with each switch.
            if (editTextAlarmPIN.InputType == (InputTypes.ClassText | InputTypes.TextVariationPassword))
            {
                editTextAlarmPIN.InputType = InputTypes.ClassText | InputTypes.TextVariationVisiblePassword;
                imageViewPeekPassword.SetImageResource(Resource.Drawable.hide_icon);
            }
            else
            {
                editTextAlarmPIN.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
                imageViewPeekPassword.SetImageResource(Resource.Drawable.show_icon);
            }
        }

        private void buttonPINDigitClearClick(object sender, EventArgs e)
        {
            if (editTextAlarmPIN != null)
            {
                // Empties the whole PIN; there is no single-digit delete.
                editTextAlarmPIN.Text = "";
            }
        }

        private void buttonDisarmAlarmOKClick(object sender, EventArgs e)
        {
            // Nothing checks the length or content, so an empty field returns an empty PIN.
            Intent.PutExtra("PIN", editTextAlarmPIN.Text);
            SetResult(Result.Ok, Intent);
            Finish();
        }

        private void buttonDisarmAlarmCencelClick(object sender, EventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }

        private void buttonDisarmAlarmClick(object sender, EventArgs e)
        {
            string digit = string.Empty;

            // Every digit button shares this handler, and the sender's id picks the digit. An id
            // not listed leaves digit empty, so nothing is added.
            switch (((Button)sender).Id)
            {
                case Resource.Id.buttonPin0:
                    digit = "0";
                    break;
                case Resource.Id.buttonPin1:
                    digit = "1";
                    break;
                case Resource.Id.buttonPin2:
                    digit = "2";
                    break;
                case Resource.Id.buttonPin3:
                    digit = "3";
                    break;
                case Resource.Id.buttonPin4:
                    digit = "4";
                    break;
                case Resource.Id.buttonPin5:
                    digit = "5";
                    break;
                case Resource.Id.buttonPin6:
                    digit = "6";
                    break;
                case Resource.Id.buttonPin7:
                    digit = "7";
                    break;
                case Resource.Id.buttonPin8:
                    digit = "8";
                    break;
                case Resource.Id.buttonPin9:
                    digit = "9";
                    break;
            }

            if (editTextAlarmPIN != null)
            {
                // Appends to the end, so pressing 1 then 2 gives 12.
                editTextAlarmPIN.Text += digit;
            }
        }
    }
}
