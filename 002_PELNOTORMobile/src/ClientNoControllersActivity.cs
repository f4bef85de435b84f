/*
 * Shows a notice screen with a title, a lost-connection error, no-controllers and no-devices
 * texts, and an add-device button. OnCreate sets the layout and then calls InitializeUIElements,
 * which fills every text from Translations.Language. The title comes from the static name kept by
 * ClientControllerTabsActivity. The button's click handler opens AddNewControllerActivity.
 */
using System;
using Android.OS;
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Net;
using Android.Content.PM;

using PELNOTOR.Mobile.Classes;
using PELNOTOR.Common.BLL;
using NordaRex.Communication.Metadata;

namespace PELNOTOR.Mobile
{
	/// <summary>
	/// NoHistory finishes this activity as soon as the user moves to another one, so returning from
	/// AddNewControllerActivity does not land here again.
	/// </summary>
	[Activity(Label = "No controllers", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]			
	public class ClientNoControllersActivity : Activity
	{
		#region Private fields

		private Button ButtonAddNewDevice;
		private TextView TextViewBadge;
		private TextView TextViewNoControllersToShow;
		private TextView TextViewNoDevices;
		private TextView TextViewDevicesErrorTitle;
		private TextView TextViewTapToRefresh;

		#endregion

		#region Android events

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.ClientNoControllersActivity);

			// Must run after SetContentView, because each FindViewById call searches the layout
			// that was set there.
			InitializeUIElements();
		}

		#endregion

		#region Private methods

		private void InitializeUIElements()
		{
			// Button add controller

			ButtonAddNewDevice = FindViewById<Button>(Resource.Id.ButtonAddNewDevice);
			// Each view is looked up and filled only when it exists, so a layout that lacks any of
			// these ids still loads without an exception.
			if(ButtonAddNewDevice != null)
			{
                ButtonAddNewDevice.Text = Translations.Language.text_add_new_device;
				ButtonAddNewDevice.Click += ButtonAddNewDevice_Click;
			}

			// Title with true controller name

			TextView textViewControllerName = FindViewById<TextView>(Resource.Id.TextViewControllerName);
			if(textViewControllerName != null)
			{
				// Shows whatever name ClientControllerTabsActivity last stored in its static
				// field; if nothing was stored yet, the title gets that field's current value.
				textViewControllerName.Text = ClientControllerTabsActivity.SelectedControllerName;
			}

			// TextViewTapToRefresh

			TextViewTapToRefresh = FindViewById<TextView>(Resource.Id.TextViewTapToRefresh);
			if(TextViewTapToRefresh != null)
			{
				TextViewTapToRefresh.Text = Translations.Language.text_tap_to_refresh;
			}

			// TextViewDevicesErrorTitle

			TextViewDevicesErrorTitle = FindViewById<TextView>(Resource.Id.TextViewDevicesErrorTitle);
			if(TextViewDevicesErrorTitle != null)
			{
				TextViewDevicesErrorTitle.Text = Translations.Language.error_connection_wtih_server_lost;
			}

			// TextViewBadge

			TextViewBadge = FindViewById<TextView>(Resource.Id.TextViewBadge);
			if(TextViewBadge != null)
			{
				// The badge repeats the same lost-connection text as the error title above.
				TextViewBadge.Text = Translations.Language.error_connection_wtih_server_lost;
			}

			// TextViewNoControllersToShow

			TextViewNoControllersToShow = FindViewById<TextView>(Resource.Id.TextViewNoControllersToShow);
			if(TextViewNoControllersToShow != null)
			{
				TextViewNoControllersToShow.Text = Translations.Language.text_no_controllers;
			}

			// TextViewNoDevices

			TextViewNoDevices = FindViewById<TextView>(Resource.Id.TextViewNoDevices);
			if(TextViewNoDevices != null)
			{
				TextViewNoDevices.Text = Translations.Language.text_no_devices_for_this_account;
			}
		}

		#endregion

		#region UI events

		void ButtonAddNewDevice_Click(object sender, EventArgs e)
		{
			// Opens the add-controller screen. Because of NoHistory, this notice screen is
			// finished once the new one covers it.
			Intent intent = new Intent(this, typeof(AddNewControllerActivity));
			StartActivity(intent);
		}

		#endregion
	}
}
