/*
 * Asks for a PIN to confirm bypassing or restoring alarm zones, then returns the choice to
 * StatusAndBypassingZonesActivity through that activity's static fields. The caller fills the
 * static ZonesToBypass and ZonesToUnbypass lists before starting this screen, and their contents
 * decide which instructions are shown. OnCreate clears the zones activity's hand-off state first,
 * so leaving by any path other than the two buttons reports nothing. Confirm and Cancel both set
 * CameFromPinActivity and copy the lists back, and only Confirm passes a PIN. OnPause empties the
 * lists once the screen is finishing.
 */
namespace PELNOTOR.Mobile
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Runtime;
	using Android.Text;
	using Android.Views;
	using Android.Widget;
	using Mobile;
	using Mobile.Translations;
	using Newtonsoft.Json;
	using Android.Support.V7.App;

    [Activity(Label = "Bypass Zone", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class StatusAndBypassingPinActivity : AppCompatActivity
	{
		private EditText EditTextBypassPIN;
		private TextView TextViewBypassDescr;
		private TextView TextViewBypassWarning;
		private TextView TextViewUnbypassDescr;
		private Button ButtonCancelBypassZone;
		private Button ButtonBypassZone;

		/// <summary>
		/// Static so the caller can fill them before the activity exists; they are handed back by
		/// reference, not copied.
		/// </summary>
		public static List<string> ZonesToBypass = new List<string>();
		public static List<string> ZonesToUnbypass = new List<string>();
		CustomProgressDialog progressDialog = new CustomProgressDialog();

		public override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
			// Runs after OnCreate, so this title replaces the one set there while the screen is
			// shown.
			Title = Language.text_bypass_zone;
		}

		/// <summary>
		/// Registers process-wide handlers that only write the exception to the console and the
		/// Android log. They do not stop the exception. Each OnCreate adds another pair.
		/// </summary>
		private void ProcessUnhandledExceptions()
		{
			AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
			{
				Console.WriteLine("Exception caught through Mono " + args.ExceptionObject.ToString());
				for (int i = 0; i < 10000; i++) ;
				Console.WriteLine("Mono: Exception handling completed");
				Android.Util.Log.Error("nordaRex", "NewLoginActivity: " + args.ExceptionObject.ToString());
			};
			AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) =>
			{
				Console.WriteLine("Exception caught through AndroidEnvironment " + args.Exception.ToString());
				for (int i = 0; i < 10000; i++) ;
				Console.WriteLine("AndroidEnvironment: Exception handling completed");
				Android.Util.Log.Error("nordaRex", "NewLoginActivity: " + args.Exception.ToString());
			};
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Title = Language.text_remote_pin;
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetDisplayShowHomeEnabled(true);
			SetContentView(Resource.Layout.inputpopup);
			InitializeUIElements();

			ProcessUnhandledExceptions();
			// Clears the hand-off first, so a back press or menu exit leaves CameFromPinActivity
			// false and no PIN for the zones screen to act on.
			StatusAndBypassingZonesActivity.CameFromPinActivity = false;
			StatusAndBypassingZonesActivity.ZonesToBypass = new List<string>();
			StatusAndBypassingZonesActivity.ZonesToUnbypass = new List<string>();
			StatusAndBypassingZonesActivity.EnteredPinCode = String.Empty;
		}

		void InitializeUIElements()
		{
			EditTextBypassPIN = FindViewById<EditText>(Resource.Id.inputView);
			TextViewBypassDescr = FindViewById<TextView>(Resource.Id.tvPopupText);
			TextViewBypassWarning = FindViewById<TextView>(Resource.Id.tvText1);
			TextViewUnbypassDescr = FindViewById<TextView>(Resource.Id.tvText2);
			ButtonBypassZone = FindViewById<Button>(Resource.Id.btnOk);
			ButtonCancelBypassZone = FindViewById<Button>(Resource.Id.btnCancel);

			if (ButtonBypassZone != null)
			{
				ButtonBypassZone.Text = Language.text_confirm;
				ButtonBypassZone.Click += ButtonBypassZone_Click;
			}

			if (ButtonCancelBypassZone != null)
			{
				ButtonCancelBypassZone.Text = Language.text_cancel;
				ButtonCancelBypassZone.Click += ButtonCancelBypassZone_Click;
			}

			if (TextViewBypassWarning != null)
			{
				TextViewBypassWarning.Text = Language.text_bypassed_zones_will_no_longer_be_protected;
			}

			if (TextViewUnbypassDescr != null)
			{
				TextViewUnbypassDescr.Text = Language.text_confirm_unbypass_with_pin;
			}

			if (TextViewBypassDescr != null)
			{
				TextViewBypassDescr.Text = Language.text_confirm_bypass_with_pin;
			}

			// Any zone to bypass shows the bypass wording and warning. An empty bypass list shows
			// only the restore wording, even if ZonesToUnbypass is empty too.
			if (ZonesToBypass.Any())
			{
				TextViewUnbypassDescr.Visibility = ViewStates.Gone;
			}
			else
			{
				TextViewBypassDescr.Visibility = ViewStates.Gone;
				TextViewBypassWarning.Visibility = ViewStates.Gone;
			}
		}

		void ButtonCancelBypassZone_Click(object sender, System.EventArgs e)
		{
			// Cancel still reports a return from this screen and hands the lists back, but with an
			// empty PIN.
			StatusAndBypassingZonesActivity.CameFromPinActivity = true;
			StatusAndBypassingZonesActivity.ZonesToBypass = ZonesToBypass;
			StatusAndBypassingZonesActivity.ZonesToUnbypass = ZonesToUnbypass;
			StatusAndBypassingZonesActivity.EnteredPinCode = String.Empty;
			this.Finish();
		}

		protected void ButtonBypassZone_Click(object sender, System.EventArgs e)
		{
			// A null or empty PIN keeps the screen open with an alert. Any other text, including
			// spaces, is passed on unchecked.
			if (String.IsNullOrEmpty(EditTextBypassPIN.Text))
			{
				ShowAlertDialog(Language.error_empty_remote_pin);
				return;
			}

			StatusAndBypassingZonesActivity.CameFromPinActivity = true;
			StatusAndBypassingZonesActivity.ZonesToBypass = ZonesToBypass;
			StatusAndBypassingZonesActivity.ZonesToUnbypass = ZonesToUnbypass;
			// The raw text is handed over. Checking the PIN is left to the receiving screen.
			StatusAndBypassingZonesActivity.EnteredPinCode = EditTextBypassPIN.Text;
			this.Finish();
		}

		protected override void OnResume()
		{
			base.OnResume();
			ShowKeyboard(EditTextBypassPIN);
		}

		protected override void OnPause()
		{
			base.OnPause();
			HideKeyboard(EditTextBypassPIN);
			// Reset when the screen is finishing, so the caller must fill these static lists again
			// before each start of this screen; an empty ZonesToBypass then means the restore
			// wording is shown.
			if (IsFinishing)
			{
				ZonesToBypass = new List<string>();
				ZonesToUnbypass = new List<string>();
			}
		}

		// Show software keyboard
		public void ShowKeyboard(View pView)
		{
			// The argument is replaced by a fresh lookup of the PIN field, so whatever view is
			// passed has no effect.
			pView = FindViewById<EditText>(Resource.Id.inputView);
			if (pView != null)
			{
				pView.RequestFocus();
				var context = Application.GetSystemService(Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
				context?.ShowSoftInput(pView, Android.Views.InputMethods.ShowFlags.Implicit);
				// The forced toggle is added to the implicit show request to make the keyboard
				// appear when the screen resumes.
				context?.ToggleSoftInput(Android.Views.InputMethods.ShowFlags.Forced, Android.Views.InputMethods.HideSoftInputFlags.ImplicitOnly);
			}
		}

		// Hide software keyboard
		public void HideKeyboard(View pView)
		{
			if (pView != null)
			{
				var context = Application.GetSystemService(Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
				// Flags of 0 hide the keyboard whether it was opened implicitly or forced.
				context?.HideSoftInputFromWindow(pView.WindowToken, 0);
			}
		}

		void ShowAlertDialog(String contentText)
		{
			// Builds the dialog on the UI thread. The OK handler is empty, so tapping it only
			// dismisses the dialog and the PIN field stays for another try.
			RunOnUiThread(new Java.Lang.Runnable(() =>
			{
				var builder = new Android.App.AlertDialog.Builder(this);
				builder.SetTitle(Language.text_attention);
				builder.SetMessage(contentText);
				builder.SetPositiveButton(Language.text_ok, (sender1, e1) =>
				{
					// executes after press of OK button
				});
				builder.Show();
			}));
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			int id = item.ItemId;

			// Only the settings item goes to the base handling.
			if (id == Resource.Id.action_settings)
			{
				return base.OnOptionsItemSelected(item);
			}
			else
			{
				// Any other item, such as the Up arrow, closes the screen without a hand-off, so
				// the state cleared in OnCreate stays cleared.
				Finish();
			}
			return true;
		}
	}
}
