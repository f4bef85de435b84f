/*
 * Shows one controller's diagnostics: signal level, operator name, supply voltage, door input and
 * device name. On resume it subscribes to the shared GeneralDeviceDataListeners singleton and asks
 * it for the device list filtered by the stored IMEI. The completion callback then requests
 * dashboard data for that IMEI through a service client built once in OnCreate. That client's
 * completion handler decodes the result into the views. A progress dialog is shown before each
 * request and hidden on every completion path, and every view change is posted through
 * RunOnUiThread because the results arrive in service callbacks.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using PELNOTOR.Common.BLL;
using NordaRex.Common.Administration.BLL;
using System.ServiceModel;
using Android.Support.V7.App;

namespace PELNOTOR.Mobile
{	
	/// <summary>
	/// Locks the screen to portrait; the Label is replaced at runtime by the translated title set
	/// in OnAttachedToWindow.
	/// </summary>
	[Activity (Label = "Device Diagnostics", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]			
	public class DeviceDiagnosticsActivity : AppCompatActivity
	{
		#region Private fields

        /// <summary>
        /// Login user name
        /// </summary>
		string enteredUsername = string.Empty;

        /// <summary>
        /// Login password
        /// </summary>
		string enteredPassword = string.Empty;

        /// <summary>
        /// IMEI of the device being diagnosed, read once in OnCreate and used as the filter for
        /// both the list request and the dashboard request.
        /// </summary>
        string currentDeviceIMEI = null;

        /// <summary>
        /// The progress dialog
        /// </summary>
        CustomProgressDialog progressDialog = new CustomProgressDialog();

        /// <summary>
        /// The client IMEI used for the device dashboard data request
        /// </summary>
        string clientIMEI = string.Empty;

        /// <summary>
        /// The web service client
        /// </summary>
        CommonAdministrationServiceClient commonAdministrationServiceClient;

        /// <summary>
        /// Set to the list entry whose IMEI matches currentDeviceIMEI, or null when the list has
        /// none.
        /// </summary>
        GeneralDeviceData GeneralDeviceData = null;

        #endregion

        /// <summary>
        /// View references are looked up once in OnCreate and must not be used before it runs.
        /// </summary>
        TextView operatorText;

		TextView voltageLevelText;

		TextView deviceNameText;

        ImageView signalLevelImage;

        ImageView voltageLevelImage;

        ImageView deviceInputImage;

		ImageView reloadImage;

		/// <summary>
		/// Taken from the last dashboard result and decides whether the indicators are filled or
		/// reset to defaults.
		/// </summary>
		bool deviceIsConnected = false;

        /// <summary>
        /// Built in OnCreate and passed to the service client created there.
        /// </summary>
        BasicHttpBinding binding;

		#region Activity events

		// OnAttachedToWindow
		// Summary:
		//     Called when the Window containing this Activity has been attached to the Window
		//     manager. See addContentView for more information.
		public override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
			// Runs after base so the translated title is applied once the window exists.
			Title = PELNOTOR.Mobile.Translations.Language.text_device_diagnostics;
		}


        /// <summary>
        /// Processes the unhandled exceptions.
        /// </summary>
		void ProcessUnhandledExceptions()
		{
            // Both global handlers only write the exception text to the console and the Android
            // log; they do not recover the app.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => 
            {
                System.Console.WriteLine ("Exception caught through Mono " + e.ExceptionObject.ToString ());
				
                for (int i = 0; i < 10000; i++) {
				}

                System.Console.WriteLine ("Mono: Exception handling completed");
				Android.Util.Log.Error("nordaRex", "NewLoginActivity: " + e.ExceptionObject.ToString ());
			};


            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) => 
            {
                System.Console.WriteLine ("Exception caught through AndroidEnvironment " + e.Exception.ToString ());
				
                for (int i = 0; i < 10000; i++) {
				}

                System.Console.WriteLine ("AndroidEnvironment: Exception handling completed");
				Android.Util.Log.Error("nordaRex", "NewLoginActivity: " + e.Exception.ToString ());
			};

			
		}

        /// <summary>
        /// The activity creation.
        /// </summary>
        /// <param name="bundle">The bundle.</param>
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

            // The up button is handled by OnOptionsItemSelected, which finishes the activity for
            // any item other than the settings item.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            SetContentView (Resource.Layout.DeviceDiagnosticsLayout);

            ProcessUnhandledExceptions();

            // Falls back to "All" when no IMEI was stored, and that value is then sent as the IMEI
            // filter.
            currentDeviceIMEI = ClientPreferences.GetStringProperty (ApplicationContext, "LOGIN_IMEI", "All");

            string commonAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
			binding = PELNOTOR.Common.BLL.CommonAdministrationClient.CreateBasicHttpBinding();
			enteredUsername = ClientPreferences.GetUserName(ApplicationContext);
            enteredPassword = ClientPreferences.GetPassword(ApplicationContext);

            signalLevelImage = (ImageView) FindViewById (Resource.Id.deviceGsmSignalPercentageImage);
            voltageLevelImage = (ImageView) FindViewById (Resource.Id.deviceVoltagePercentageImage);
            deviceInputImage = (ImageView) FindViewById (Resource.Id.deviceInputImage);
            reloadImage = (ImageView)
                          FindViewById (Resource.Id.deviceDiagnosticsReloadImage);
            operatorText = (TextView) FindViewById (Resource.Id.deviceGsmSignalOperator);
            voltageLevelText = (TextView) FindViewById (Resource.Id.deviceVoltagePercentage);
            deviceNameText = (TextView) FindViewById (Resource.Id.deviceNameTitle);

            // The client and its completed handler are created here only, so every later dashboard
            // request, from OnResume or from reload, reuses this one client.
            InitializeCommonAddministrationServiceClient (commonAdministrationServiceUrl, binding);

            #region Button Events

            // Reload repeats the list request. Its result arrives only through the subscription
            // made in OnResume.
            reloadImage.Click += ReloadImage_Click;

            #endregion
			
		}

        /// <summary>
        /// The common administration service client initializing.
        /// </summary>
        /// <param name="endpointUrl">The service client's Url.</param>
        /// <param name="basicHttpBinding">The basic binding.</param>
        private void InitializeCommonAddministrationServiceClient(string endpointUrl, BasicHttpBinding basicHttpBinding)
        {
			commonAdministrationServiceClient = new CommonAdministrationServiceClient (basicHttpBinding,
				new EndpointAddress(endpointUrl));

			// Subscribed once per client instance; the handler does all view updates for dashboard
			// results.
			commonAdministrationServiceClient.GetDeviceDashboardDataCompleted += CommonAdministrationServiceClient_GetDeviceDashboardDataCompleted;

        }

		// Dispatch onPause() to fragments.
		protected override void OnPause ()
		{
            base.OnPause ();
			// Removes the handler added in OnResume so a paused activity stops receiving results
			// from the shared singleton; the two calls must stay paired or results would be
			// handled twice.
			GeneralDeviceDataListeners.Instance.GeneralDeviceDataHandlerEvents -= GetGeneralDevicesDataCompleted;
        }
		
		// Dispatch onResume() to fragments.  Note that for better inter-operation
		// with older versions of the platform, at the point of this call the
		// fragments attached to the activity are <em>not</em> resumed.  This means
		// that in some cases the previous state may still be saved, not allowing
		// fragment transactions that modify the state.  To correctly interact
		// with fragments in their proper state, you should instead override
		// {@link #onResumeFragments()}.
		protected override void OnResume ()
		{
			base.OnResume ();

            string commonAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            // Credentials must be on the singleton before the request below, since it reads them
            // when contacting the service.
            InitializeGeneralDeviceDataListener(commonAdministrationServiceUrl);
            ShowProgressDialog();
            // Subscribing before issuing the request ensures the completion cannot be missed.
            GeneralDeviceDataListeners.Instance.GeneralDeviceDataHandlerEvents += GetGeneralDevicesDataCompleted;
            GeneralDeviceDataListeners.Instance.GetGeneralDevicesData (commonAdministrationServiceUrl, FilterNameEnum.IMEI, currentDeviceIMEI);
		}

        /// <summary>
        /// The general device data listener initializing.
        /// </summary>
        /// <param name="endpointUrl">The endpoint URL.</param>
        private void InitializeGeneralDeviceDataListener(string endpointUrl)
        {
            // Taking the endpoint client name and credentials
			GeneralDeviceDataListeners.Instance.LoginUserName = enteredUsername;
			GeneralDeviceDataListeners.Instance.LoginPassword = enteredPassword;
            // The endpoint client name is filled with the same user name used for login.
            GeneralDeviceDataListeners.Instance.EndpointClientName = enteredUsername;
        }

		void SetTheAppropriateSignalLevelImage(int deviceSignalLevel)
		{
			// Each level from 0 to 31 selects its own drawable. Level 0 and any value outside the
			// cases share the same image, so an unexpected value shows the level 0 picture.
			RunOnUiThread (() =>
				{
					switch (deviceSignalLevel)
					{
					case 0:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_50);
						break;
					case 1:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_51);
						break;
					case 2:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_62);
						break;
					case 3:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_73);
						break;
					case 4:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_76);
						break;
					case 5:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_77);
						break;
					case 6:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_78);
						break;
					case 7:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_79);
						break;
					case 8:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_80);
						break;
					case 9:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_81);
						break;
					case 10:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_52);
						break;
					case 11:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_53);
						break;
					case 12:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_54);
						break;
					case 13:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_55);
						break;
					case 14:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_56);
						break;
					case 15:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_57);
						break;
					case 16:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_58);
						break;
					case 17:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_59);
						break;
					case 18:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_60);
						break;
					case 19:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_61);
						break;
					case 20:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_63);
						break;
					case 21:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_64);
						break;
					case 22:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_65);
						break;
					case 23:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_66);
						break;
					case 24:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_67);
						break;
					case 25:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_68);
						break;
					case 26:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_69);
						break;
					case 27:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_70);
						break;
					case 28:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_71);
						break;
					case 29:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_72);
						break;
					case 30:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_74);
						break;
					case 31:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_75);
						break;
					default:
						signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_50);
						break;
					}
				});
		}

		#endregion

		#region Event Handlers
        /// <summary>
        /// Fires when get data completed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Event arguments.</param>
        void CommonAdministrationServiceClient_GetDeviceDashboardDataCompleted (object sender, GetDeviceDashboardDataCompletedEventArgs e)
		{
			// On a service error the handler returns after logging. No views are updated and
			// the progress dialog is hidden on this path.
			if(e.Error != null)
			{
				Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI",
											e.Error, "Exception message came from the 'CommonAdministrationServiceClient_GetDeviceDashboardDataCompleted' method in DeviceDiagnosticsActivity");
				HideProgressDialog();
				return;
			}
			
            try
            {
				// A null Result or DeviceCommonSettings throws here and ends in the catch block
				// below, which shows the not-connected message.
				deviceIsConnected = e.Result.DeviceCommonSettings.Connected;
				if(deviceIsConnected)
				{
                	#region Set The Signal Level View Indicators
					ProcessSignalLevel(e);
                	#endregion

                	#region Set The Voltage Level View Indicators
					ProcessVoltageLevel(e);
                	#endregion

                	#region Set The Device Inputs View Indicators
					ProcessDeviceInputs(e);
                	#endregion
				}
				else
				{
					// A disconnected device shows an error and resets every indicator to its
					// placeholder; the device name is still written below.
					ShowMessageBox(PELNOTOR.Mobile.Translations.Language.text_error, PELNOTOR.Mobile.Translations.Language.error_device_is_not_connected);
					SetDefaultInformationState();
				}
				// Runs on both the connected and disconnected paths; only an exception skips it.
				ProcessDeviceName();
			}
			catch(Exception ex)
			{
                Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex,
							"Exception message came from the 'catch' case in 'CommonAdministrationServiceClient_GetDeviceDashboardDataCompleted' method in ClientControllerTabsActivity");
				ShowMessageBox(PELNOTOR.Mobile.Translations.Language.text_error, PELNOTOR.Mobile.Translations.Language.error_device_is_not_connected);
				HideProgressDialog();
				return;
			}

            HideProgressDialog();
		}

		void ProcessSignalLevel(GetDeviceDashboardDataCompletedEventArgs e)
				{
			// Null or empty text maps to -1, the turned-off image; non-numeric text makes
			// int.Parse throw, which the caller's catch turns into the not-connected message.
			int deviceSignalLevel = string.IsNullOrEmpty(e.Result.DeviceCommonSettings.SignalLevel)
                                ? -1
                                : int.Parse(e.Result.DeviceCommonSettings.SignalLevel);
			string deviceConnectedOperator = e.Result.DeviceCommonSettings.CurrentOpertorName;

			// 0 to 31 is the graded range; -2 and any other value get the undetectable image, and
			// -1 gets the turned-off image.
			if (deviceSignalLevel >= 0 && deviceSignalLevel <= 31)
						{
				SetTheAppropriateSignalLevelImage (deviceSignalLevel);
			}
			else if (deviceSignalLevel == -2)
			{
				RunOnUiThread (() => {
					signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_undetectable);
				});
			}
			else if (deviceSignalLevel == -1)
			{
				RunOnUiThread (() => {
					signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_turned_off);
				});
			}
			else
			{
				RunOnUiThread (() => {
					signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_undetectable);
				});
			}

	        // The operator name is written whatever the signal value, including null.
	        RunOnUiThread (() => {
		        operatorText.Text = deviceConnectedOperator;
	        });
				}

		void ProcessVoltageLevel(GetDeviceDashboardDataCompletedEventArgs e)
		{
			double deviceVoltageLevel = e.Result.DeviceCommonSettings.Voltage;
			// A reading of exactly zero leaves the voltage text unchanged; any other value,
			// negative included, is formatted.
			if(deviceVoltageLevel != default(double))
					{
                // Two decimals plus "V": 12.5 gives "12.50V" (six characters, no padding), and 9.5
                // gives "9.50V" (five characters), which the third branch pads with one trailing
                // no-break space so both are six characters wide.
                string btnVoltage = deviceVoltageLevel.ToString("0.00") + "V";
                if (btnVoltage.Length < 4)
                {
                    btnVoltage = "\u00A0" + btnVoltage + "\u00A0\u00A0";
                }
                else if (btnVoltage.Length < 5)
                {
                    btnVoltage = "\u00A0" + btnVoltage + "\u00A0";
                }
                else if (btnVoltage.Length < 6)
                {
                    btnVoltage = btnVoltage + "\u00A0";
                }

				RunOnUiThread (() => {
					voltageLevelText.Text = btnVoltage;
				});
					}

			// A reading at or below zero posts the turned-off battery image. The chain below then
			// tests upper bounds in ascending order, so 9.5 gets the weak image, 12.0 the normal
			// one and 14.0 the good one.
			if (deviceVoltageLevel <= 0)
					{
				RunOnUiThread (() => {
					voltageLevelImage.SetImageResource (Resource.Drawable.device_dashboard_battery_turned_off);
				});
					}

			// Determine the level of voltage                    
			#region 12V

			if (deviceVoltageLevel <= 8)
			{
				RunOnUiThread (() => {
					voltageLevelImage.SetImageResource (Resource.Drawable.device_dashboard_voltage_bad);
				});
			}
			else if (deviceVoltageLevel <= 10.8)
			{
				RunOnUiThread (() => {
					voltageLevelImage.SetImageResource (Resource.Drawable.device_dashboard_voltage_weak);
				});
			}
			else if (deviceVoltageLevel <= 13.2)
			{
				RunOnUiThread (() => {
					voltageLevelImage.SetImageResource (Resource.Drawable.device_dashboard_voltage_normal);
				});
			}
			else
			{
				RunOnUiThread (() => {
					voltageLevelImage.SetImageResource (Resource.Drawable.device_dashboard_voltage_good);
				});
			}
			#endregion
		}

		void ProcessDeviceInputs(GetDeviceDashboardDataCompletedEventArgs e)
		{
			// PinsLayout and InputPins are comma-separated lists of entries whose parts are split
			// by colons. The connected list is matched by the text before its first colon.
			string deviceHardwareSpec = e.Result.DeviceCommonSettings.HardwareSpecification.PinsLayout;
			string deviceCurrentConnectedPin = e.Result.DeviceCommonSettings.HardwareSpecification.InputPins;
            // Bit n-1 of this mask belongs to pin order n. A set bit gives "PinNotClosed" and a
            // clear bit gives "PinClosed".
            long pinOrderMask = e.Result.DeviceCommonSettings.PinOrderMask;

			if(!string.IsNullOrEmpty(deviceHardwareSpec))
			{
				string[] splittedPins = deviceHardwareSpec.Split(',');
				// Runs only when the layout is non-empty; a null InputPins value then throws and
				// is handled by the caller's catch.
				string[] arrayConnectedPins = deviceCurrentConnectedPin.Split(',');

                // Entries before index 5 are not examined, and only the entry at index 5 can
                // change the door image.
                for (int i = 5; i < splittedPins.Length; i++)
                {
                    var splittedPin = splittedPins[i].Split(':');
                    if (splittedPin.Length > 1)
                    {
                        var order = splittedPin[1];

                        int newPinOrder;
                        string validPinResult = "";

                        // A missing or non-numeric order leaves the result empty, so that entry
                        // changes no image.
                        if (int.TryParse(order, out newPinOrder))
                        {
                            var actualPinOrder = newPinOrder - 1;
                            // Order 0 yields an empty result; otherwise the pin is "PinNotConn"
                            // unless an InputPins entry starts with the order number and a colon.
                            if (actualPinOrder == -1)
                            {
                                validPinResult = "";
                            }
                            else
                            if (arrayConnectedPins.FirstOrDefault(p => p.StartsWith(newPinOrder + ":")) == null)
                            {
                                validPinResult = "PinNotConn";
                            }
                            else
                            {
                                // Example: order 3 checks bit 2 (value 4); a mask of 4 gives
                                // "PinNotClosed" and a mask of 0 gives "PinClosed".
                                validPinResult = ((pinOrderMask & (1 << actualPinOrder)) == (1 << actualPinOrder) ) ? "PinNotClosed" : "PinClosed";
                            }

                        }

				
                        
                        // "PinClosed" shows the opened-door image and "PinNotClosed" the gray one.
                        // "PinNotConn" and an empty result leave the current image unchanged.
                        if (i == 5)
                        {
                            if (validPinResult == "PinClosed")
                            {
				RunOnUiThread (() => {
					deviceInputImage.SetImageResource (Resource.Drawable.device_dashboard_door_opened);
				});
                            }
                            else if (validPinResult == "PinNotClosed")
                            {
				RunOnUiThread (() => {
					deviceInputImage.SetImageResource (Resource.Drawable.device_dashboard_door_gray);
				});
                            }
                        }
					}
				}
			}
		}

		void ProcessDeviceName()
			{
			RunOnUiThread (() => {
				// The name comes from static state on ClientControllerTabsActivity, with a literal
				// fallback when none was selected.
				deviceNameText.Text = ClientControllerTabsActivity.SelectedControllerName ?? "Device Name";
			});
			}

		void SetDefaultInformationState()
		{
			RunOnUiThread (() => {
				// Placeholder state used when the device reports itself disconnected.
				voltageLevelImage.SetImageResource (Resource.Drawable.device_dashboard_battery_turned_off);
				signalLevelImage.SetImageResource (Resource.Drawable.device_dashboard_signal_undetectable);
				deviceInputImage.SetImageResource (Resource.Drawable.device_dashboard_door_closed);

				operatorText.Text = PELNOTOR.Mobile.Translations.Language.text_not_applicable;
				voltageLevelText.Text = "0,0 V";
			});
		}

		private void GetGeneralDevicesDataCompleted(bool exceptionError, bool updateForm, Exception error)
		{
			// The error is only logged here; the two flags below decide whether processing
			// continues.
			if (error != null)
					{
                Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", error,
						                        "Exception message came from the 'GetGeneralDeviceDataCompleted' method in DeviceDiagnosticsActivity");
            }
        
			try
                    {
				// Both flags are plain bools, so the non-short-circuit & gives the same result as
				// &&. The dashboard is requested only when there was no exception and the form
				// should update.
				if(!exceptionError & updateForm)
                    {
					clientIMEI = string.Empty;
					this.GeneralDeviceData = null;

					if(GeneralDeviceDataListeners.Instance.ControllersList != null)
					{
						// FirstOrDefault yields null when no entry matches, but the dashboard
						// request is still sent with currentDeviceIMEI.
						this.GeneralDeviceData = GeneralDeviceDataListeners.Instance.ControllersList.FirstOrDefault (x => x.IMEI == currentDeviceIMEI);
						clientIMEI = currentDeviceIMEI;

                        

                        //getting controlled device data
						commonAdministrationServiceClient.GetDeviceDashboardDataAsync (enteredUsername, enteredPassword, true,
                        new DeviceDashboardDataRequest
                            {
                            LoadDeviceOnlineSettings = true, 
							                                                                      IMEI = clientIMEI,
							                                                                      EndpointURLs = null
							                                                      });
					}
					else
					{
						// With no list the dialog is closed and the views keep their previous
						// contents.
						HideProgressDialog();
					}
				}
                    else
                    {
					// An exception flag, or updateForm false, shows a generic application error
					// and hides the dialog.
					ShowMessageBox(PELNOTOR.Mobile.Translations.Language.text_error, PELNOTOR.Mobile.Translations.Language.error_application_error);
					HideProgressDialog();
                    }
				}
			catch(Exception ex)
			{
                Classes.LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex,
                        "Exception message came from the 'catch' case in 'GetGeneralDeviceDataCompleted' method in ClientControllerTabsActivity");
                // The dialog is not hidden on this path.
                clientIMEI = string.Empty;
            }
        }


        /// <summary>
        /// Hides the progress dialog.
        /// </summary>
        private void HideProgressDialog()
        {
            // Posted to the UI thread because callers include service completion handlers.
            RunOnUiThread(() =>
            {
                progressDialog.Hide();
            }
            );
        }
		
        /// <summary>
        /// Shows the progress dialog.
        /// </summary>
        private void ShowProgressDialog()
        {
            RunOnUiThread(() =>
            {
                // Uses this activity as the dialog's context, so it must run while the activity is
                // alive.
                progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_device_diagnostics, PELNOTOR.Mobile.Translations.Language.text_getting_device_data, this);
            }
            );
        }

        void ReloadImage_Click (object sender, EventArgs e)
        {
			// Sets the same credentials as OnResume and repeats the filtered list request; the
			// result flows through the same completion chain.
			ShowProgressDialog();
            string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
			GeneralDeviceDataListeners.Instance.LoginUserName = enteredUsername;
			GeneralDeviceDataListeners.Instance.LoginPassword = enteredPassword;
			GeneralDeviceDataListeners.Instance.EndpointClientName = enteredUsername;
			GeneralDeviceDataListeners.Instance.GetGeneralDevicesData(endpointUrl, FilterNameEnum.IMEI, currentDeviceIMEI);
		}

        /// <summary>
        /// Shows the message box.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        private void ShowMessageBox(string title, string message)
        {
            RunOnUiThread( new Java.Lang.Runnable( () =>
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle(title);
                alert.SetMessage(message);
                // The OK button has an empty handler, so it only dismisses the dialog.
                alert.SetPositiveButton(PELNOTOR.Mobile.Translations.Language.text_ok, (sender1, e1) =>
                    {
                    
                });
                alert.Show();
            }));

        }
        #endregion

        #region Options Menu

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // No menu is inflated here; the base result is returned unchanged.
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;

            // The settings item is passed to the base implementation; every other item, including
            // the up button, closes the activity.
            if (id == Resource.Id.menu_OpenSettings)
            {
                return base.OnOptionsItemSelected(item);
            }

            Finish();

            return true;
        }
        #endregion
	}
}
