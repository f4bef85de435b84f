/*
 * Lets the signed-in user edit username, password, display name, email and UI language, checks the
 * input, and sends the whole cached settings object to the common administration web service
 * asynchronously. OnCreate fills the form from NordarexCache.UserSettings and the stored client
 * preferences, and builds a language spinner whose position 0 is "Auto" and whose position n maps
 * to ListOfAvailableLanguages[n - 1]. HandleSaveClick validates the form, writes the edits into
 * the cached settings object, records whether a relogin will be needed and starts the call.
 * HandleSetHAUserSettingsCompleted then reports the result: it logs out after credential changes,
 * or applies the chosen culture and closes the screen.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;
using System.ServiceModel;
using System;
using HomeAutomation.DB.LINQ;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;
using PELNOTOR.Mobile.Translations;
using Environment = System.Environment;
using Exception = System.Exception;

namespace PELNOTOR.Mobile
{
	[Activity(Label = "User Settings", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class UserSettingsActivity : Android.Support.V7.App.AppCompatActivity
	{
		EditText usernameText, passwordText, confirmText, nameText;
        EditText phoneText;
		TextView controllerName;
	    private TextView textViewUsername, textViewPassword, textViewConfirmPassword, textViewName, textViewEmail,
		  textViewLanguage;
	    private Spinner spinnerLanguage;
	    EditText emailText;
		Button buttonSave, buttonCancel;
		protected ProgressDialog progressDialog;
		/// <summary>
		/// Holds the selectable cultures without the "Auto" entry, so every spinner position is one
		/// higher than the matching index here.
		/// </summary>
		List<CultureInfo> ListOfAvailableLanguages = new List<CultureInfo>();
		/// <summary>
		/// Reset by IsValidEmail and set to true by EmailDomainMapper when the domain cannot be
		/// converted to ASCII; when true, IsValidEmail returns false.
		/// </summary>
		bool isValidEmail;
		private CommonAdministrationServiceClient clientCommonAdministrationService;
		/// <summary>
		/// Set by HandleSaveClick when the chosen language differs from the stored one, and read by
		/// the completion handler to decide whether to offer a relogin.
		/// </summary>
		private bool reloginOperationRequired;

		public override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
			// The title is set here rather than through the attribute label, so it uses the
			// current Language culture.
			Title = Language.text_user_settings;	
		}
        		
		protected override void OnCreate(Bundle bundle)
		{
		    base.OnCreate(bundle);
            // Both handlers only write the exception to the console and the Android log; they do
            // not stop the crash.
            AppDomain.CurrentDomain.UnhandledException += delegate (object sender, UnhandledExceptionEventArgs e) {
		        Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
		        for (int i = 0; i < 10000; i++) ;
		        Console.WriteLine("Mono: Exception handling completed");
		        Log.Error("nordaRex", "UserSettingsActivity: " + e.ExceptionObject.ToString());
		    };
		    Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += delegate (object sender, Android.Runtime.RaiseThrowableEventArgs e) {
		        Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
		        for (int i = 0; i < 10000; i++) ;
		        Console.WriteLine("AndroidEnvironment: Exception handling completed");
		        Log.Error("nordaRex", "UserSettingsActivity: " + e.Exception.ToString());
		    };
            // Without cached settings the form has nothing to show, so the app relogs in and
            // returns before any layout is inflated or any view is looked up.
            if (NordarexCache.UserSettings == null)
			{
				NewLoginActivity.ApplicationRelogin(this, "UserSettingsActivity -> OnCreate: " + Language.error_getting_user_settings, "");			    
			    return;
			}
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetDisplayShowHomeEnabled(true);

			SetContentView (Resource.Layout.UserSettings);

		    // The newline removal keeps the localized warning on one flowing text line.
		    TextView textViewVerifyPasswordRepairWarning = FindViewById<TextView>(Resource.Id.textViewVerifyPasswordRepairWarning);
		    if(textViewVerifyPasswordRepairWarning != null)
		        textViewVerifyPasswordRepairWarning.Text = Language.gdpr_set_email_pass_repair.Replace(Environment.NewLine, "");

			usernameText = FindViewById<EditText> (Resource.Id.editTextUsername);
			passwordText = FindViewById<EditText> (Resource.Id.editTextPassword);
			confirmText = FindViewById<EditText> (Resource.Id.editTextConfirmPassword);
			nameText = FindViewById<EditText> (Resource.Id.editTextName);
			controllerName = FindViewById<TextView> (Resource.Id.textViewControllerIMEI);
            phoneText = FindViewById<EditText>(Resource.Id.editTextPhone);
			emailText = FindViewById<EditText> (Resource.Id.editTextEmail);
		    textViewUsername = FindViewById<TextView> (Resource.Id.textViewUsername);
            textViewPassword = FindViewById<TextView> (Resource.Id.textViewPassword);
            textViewConfirmPassword = FindViewById<TextView> (Resource.Id.textViewConfirmPassword);
            textViewName = FindViewById<TextView> (Resource.Id.textViewName);
		    textViewEmail = FindViewById<TextView>(Resource.Id.textViewEmail);
		    textViewLanguage = FindViewById<TextView>(Resource.Id.textViewLanguage);
            spinnerLanguage = FindViewById<Spinner>(Resource.Id.spinnerLanguage);
			buttonSave = FindViewById<Button> (Resource.Id.Save);
			buttonCancel = FindViewById<Button> (Resource.Id.Cancel);

			// Each label and button is null-checked so a layout without that view does not throw,
			// but the edit texts, controllerName and spinnerLanguage are used below without
			// checks.
			if (buttonSave != null)
			{
				buttonSave.Text = Language.text_save;
				buttonSave.Click += HandleSaveClick;
			    
			}
			if (buttonCancel != null)
			{
				buttonCancel.Text = Language.text_cancel;
				buttonCancel.Click += HandleCancelClick;
			}

		    if (textViewUsername != null)
		    {
		        textViewUsername.Text = Language.text_username;
		    }
		    if (textViewPassword != null)
		    {
		        textViewPassword.Text = Language.text_password;
		    }
		    if (textViewConfirmPassword != null)
		    {
		        textViewConfirmPassword.Text = Language.text_confirm_password;
		    }
		    if (textViewName != null)
		    {
		        textViewName.Text = Language.text_name;
		    }
		    if (textViewEmail != null)
		    {
		        textViewEmail.Text = Language.text_email_address;
		    }
		    if (textViewLanguage != null)
		    {
		        textViewLanguage.Text = Language.text_language;
            }

		    // Builds the spinner items. For example, available cultures de-DE and pl-PL give the
		    // items "Auto", then the display name of each culture, and a stored culture of pl-PL
		    // selects position 2.
		    ListOfAvailableLanguages = GetListOfAvailableLanguages();
		    List<string> adapterStrings = PrepareLanguageValuesForAdapter(ListOfAvailableLanguages);
		    var adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, adapterStrings);
		    adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
			spinnerLanguage.Adapter = adapter;
            spinnerLanguage.SetSelection(DetermineSelectedItem());
			
            usernameText.SetText(ClientPreferences.GetUserName(ApplicationContext), TextView.BufferType.Normal);
			nameText.SetText(NordarexCache.UserSettings.Name, TextView.BufferType.Normal);
			emailText.SetText(NordarexCache.UserSettings.Email, TextView.BufferType.Normal);

		    controllerName.SetText(ClientControllerTabsActivity.SelectedControllerName, TextView.BufferType.Normal);


            // The client is created once per activity and reused by each Save click; its
            // completion event is the only route back into this screen after a save.
            var httpBinding = PELNOTOR.Common.BLL.CommonAdministrationClient.CreateBasicHttpBinding();
		    string serviceAddress = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
		    clientCommonAdministrationService = new CommonAdministrationServiceClient(httpBinding, new EndpointAddress(serviceAddress));
		    // Removing the handler before adding it keeps a single subscription, so one completed
		    // call raises one set of dialogs.
		    clientCommonAdministrationService.SetHAUserSettingsCompleted -= HandleSetHAUserSettingsCompleted;
		    clientCommonAdministrationService.SetHAUserSettingsCompleted += HandleSetHAUserSettingsCompleted;
		}

	    private List<string> PrepareLanguageValuesForAdapter(List<CultureInfo> listOfAvailableLanguages)
	    {
            // "Auto" is inserted first; everything else in the activity relies on this
            // one-position offset.
            var list = new List<string> {"Auto"};
            foreach (var c in listOfAvailableLanguages)
		    {
                // An empty string stands in for a missing display name, so the item count still
                // matches the culture list.
                list.Add(c.DisplayName ?? "");
		    }
		    return list;
		}

	    private int DetermineSelectedItem()
	    {
	        try
	        {
                // A null or empty stored culture, or one that is not in the list (including
                // "AUTO"), selects position 0.
                var selectedLanguage = NordarexCache.UserSettings.Culture;
                if (string.IsNullOrEmpty(selectedLanguage))
                {
                    return 0;
                }
                var culture = ListOfAvailableLanguages.FirstOrDefault(x => x.Name == selectedLanguage);
                if (culture != null)
                {
                    // we are adding 0 for Auto as the first element of the list
                    return ListOfAvailableLanguages.IndexOf(culture) + 1;
                }
                return 0;
            }
	        catch (Exception e)
	        {
	            Console.WriteLine(e);
	            // The exception is logged and rethrown, so a failure here still reaches the caller
	            // in OnCreate.
	            throw;
	        }
		}

	    private List<CultureInfo> GetListOfAvailableLanguages()
	    {
	        var result = new List<CultureInfo>();
	        // English is looked up by the exact name "en" and is the only entry used when the
	        // server sends no culture list.
	        var englishKey = CultureInfo.GetCultures(CultureTypes.AllCultures).FirstOrDefault(x => x.Name == "en");
	        try
	        {
	            
	            if (NordarexCache.UserSettings.AvailableCultures != null)
	            {
	                NordarexCache.UserSettings.AvailableCultures.SelectMany(x => x.Culture);
	                foreach (var c in NordarexCache.UserSettings.AvailableCultures)
	                {
	                    // Server entries named "AUTO", in any letter case, are skipped because the
	                    // spinner already adds its own "Auto" item.
	                    if (c.Culture.ToUpper() != "AUTO")
	                    {
	                        // The CultureInfo constructor throws for a name the platform does not
	                        // know; the catch below then replaces the whole list with English
	                        // only.
	                        result.Add(new CultureInfo(c.Culture));
	                    }
	                }
	            }
	            else
	            {
	                result.Add(englishKey);
	            }
	            return result;
	        }
	        catch (Exception e)
	        {
	            var alwaysEnglish = new List<CultureInfo>();
	            alwaysEnglish.Add(englishKey);
	            return alwaysEnglish;
	        }
		}

		protected override void OnResume()
		{
			base.OnResume ();

		}

		void HandleSetHAUserSettingsCompleted(object sender, SetHAUserSettingsCompletedEventArgs e)
		{
			// An empty password field means "keep the current password". The comparisons are made
			// against the stored preferences, which still hold the credentials used for this call.
			bool passwordIsDifferent = !string.IsNullOrEmpty(passwordText.Text) 
                && !passwordText.Text.Equals(ClientPreferences.GetPassword(ApplicationContext));
		    bool usernameIsDifferent = !usernameText.Text.Equals(ClientPreferences.GetUserName(ApplicationContext));

            // A transport or service error is logged with the selected controller IMEI, or
            // "Unknown IMEI" when none is selected, and then reported in a dialog. Any UI work is
            // posted through RunOnUiThread.
            if (e.Error != null)
			{
				LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Exception message came from the 'HandleSetHAUserSettingsCompleted' method in UserSettingsActivity");
				RunOnUiThread (() => {
					HideProgressDialog ();
					var errorDialog = new AlertDialog.Builder(this);
					errorDialog.SetTitle(Language.text_attention);
					errorDialog.SetMessage(Language.error_failed_to_save_new_settings);
					errorDialog.SetPositiveButton(Language.text_ok, delegate {

					});
					errorDialog.Show();
				});
				return;
			}

			RunOnUiThread (() => {
				HideProgressDialog ();

				if (e.Result.ResponseState == ResponseStateEnum.OK)
				{
					// The server reports separately whether it applied the username and the
					// password change, so each requested change is checked against its own flag.
					if (passwordIsDifferent || usernameIsDifferent)
					{
                        // The combined message appears only when both changes were requested and
                        // both were refused. If just one was refused, one of the next two checks
                        // shows its own message.
                        if (usernameIsDifferent && !e.Result.HAUserSettingsUpdateResult.UpdateUserName
                            && passwordIsDifferent && !e.Result.HAUserSettingsUpdateResult.UpdatePassword)
                        {
                            var dialog = new AlertDialog.Builder(this);
                            dialog.SetTitle(Language.text_attention);
                            dialog.SetMessage(Language.error_failed_to_save_new_password_and_new_username);
                            dialog.SetPositiveButton(Language.text_ok, delegate {

                            });
                            dialog.Show();
                            return;
                        }
					    if (usernameIsDifferent && !e.Result.HAUserSettingsUpdateResult.UpdateUserName)
					    {
					        var dialog = new AlertDialog.Builder(this);
					        dialog.SetTitle(Language.text_attention);
					        dialog.SetMessage(Language.error_failed_to_save_new_username);
					        dialog.SetPositiveButton(Language.text_ok, delegate {

					        });
					        dialog.Show();
					        return;
					    }
                        if (passwordIsDifferent && !e.Result.HAUserSettingsUpdateResult.UpdatePassword)
                        {
                            var dialog = new AlertDialog.Builder(this);
                            dialog.SetTitle(Language.text_attention);
                            dialog.SetMessage(Language.error_failed_to_save_new_password);
                            dialog.SetPositiveButton(Language.text_ok, delegate {
                                
                            });
                            dialog.Show();
                            return;
                        }
                        else
                        {
                            // Reached when the credentials changed and the server applied them. OK
                            // stops waiting for server events and logs the application out, so
                            // this branch never applies a language change.
                            var dialog = new AlertDialog.Builder(this);
                            dialog.SetTitle(Language.text_attention);
                            dialog.SetMessage(Language.text_profile_saved_successfully);
                            dialog.SetPositiveButton(Language.text_ok, delegate {
                                PELNOTOR.Common.BLL.CommonAdministrationClient.StopWaitServerEventsMask(ClientControllerTabsActivity.StartWaitServerEventsID, 6);
                                NewLoginActivity.ApplicationLogout(this, true);
                            });
                            dialog.Show();
                            return;
                        }
					}
				    
                    // The remaining path covers saves that kept the same username and password.
                    Toast.MakeText (ApplicationContext, Language.text_profile_saved_successfully, ToastLength.Long).Show ();
					
                    // The same cached object, already holding the edits from HandleSaveClick, is
                    // stored again in the cache.
                    NordarexCache.AddUserSettings (NordarexCache.UserSettings);
				    if (spinnerLanguage.SelectedItem != null)
				    {
                        int selectedCultureItem = spinnerLanguage.SelectedItemPosition;
				        // unchanged or auto
                        if (selectedCultureItem <= 0)
                        {
                            Language.Culture = new CultureInfo(NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name));
                            ClientPreferences.SetStringProperty(ApplicationContext, "LAST_USER_CULTURE", NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name));
                            // Choosing "No" only closes the dialog and leaves this activity open,
                            // because the negative handler does nothing and Finish is not called.
                            if (reloginOperationRequired)
                            {
                                var dialog = new AlertDialog.Builder(this);
                                dialog.SetTitle(Language.text_information);
                                dialog.SetMessage(Language.text_relogin_action_needed);

                                dialog.SetPositiveButton(Language.text_yes, (sender1, e1) => {
                                    NewLoginActivity.ApplicationRelogin(this, "HandleSetHAUserSettingsCompleted", ClientControllerTabsActivity.SelectedIMEI);
                                });
                                dialog.SetNegativeButton(Language.text_no, (sender1, e1) => {
                                });
                                dialog.Show();
                                return;
                            }
                            Finish();
                        } 
                        else if (selectedCultureItem > 0)
				        {
				            // With createIfNotExists true and tryParents false, GetResourceSet
				            // returns null when there is no resource set for exactly that culture.
				            var rm = new System.Resources.ResourceManager(typeof(Language));
				            // - 1 here because position 0 is reserved for "AUTO" culture
                            Language.Culture = new CultureInfo(ListOfAvailableLanguages[selectedCultureItem - 1].Name);
				            ClientPreferences.SetStringProperty(ApplicationContext, "LAST_USER_CULTURE", ListOfAvailableLanguages[selectedCultureItem - 1].Name);
				            var resource = rm.GetResourceSet(Language.Culture, true, false);
				            if (resource == null) // dialect, does not exist, fallback on general
				            {
                                // Falls back to the two-letter language, for example de-AT becomes
                                // de, and overwrites LAST_USER_CULTURE with the shorter name.
                                Language.Culture = new CultureInfo(ListOfAvailableLanguages[selectedCultureItem - 1].Name.Substring(0, 2));
				                resource = rm.GetResourceSet(Language.Culture, true, false);
                                ClientPreferences.SetStringProperty(ApplicationContext, "LAST_USER_CULTURE", ListOfAvailableLanguages[selectedCultureItem - 1].Name.Substring(0, 2));
				            }
				            // When even the neutral language has no resources, English aside, the
				            // culture stays set and the user is told that only part of the app is
				            // translated. OK finishes the activity without offering a relogin.
				            if (resource == null
				                && Language.Culture.Name != "en-US" 
				                && Language.Culture.Name != "en")
				            {
                                // if there is no translation of given text we show message box and finish activity
				                var dialog = new AlertDialog.Builder(this);
				                dialog.SetTitle(Language.text_information);
                                dialog.SetMessage($"The application does not fully support {ListOfAvailableLanguages[selectedCultureItem - 1].DisplayName} language. For now only device events and push notifications will be translated in {ListOfAvailableLanguages[selectedCultureItem - 1].DisplayName}.");
				                dialog.SetPositiveButton("OK", (sender1, e1) => { Finish(); });
				                dialog.Show();
                                return;
				            }
                            if (reloginOperationRequired)
                            {
                                var dialog = new AlertDialog.Builder(this);
                                dialog.SetTitle(Language.text_information);
                                dialog.SetMessage(Language.text_relogin_action_needed);

                                dialog.SetPositiveButton(Language.text_yes, (sender1, e1) =>
                                {
                                    NewLoginActivity.ApplicationRelogin(this, "HandleSetHAUserSettingsCompleted", ClientControllerTabsActivity.SelectedIMEI);
                                });
                                dialog.SetNegativeButton(Language.text_no, (sender1, e1) => {
                                });
                                dialog.Show();
                                return;
                            }
                            Finish();
						}
					}
					else
					{
                        // user has no selected culture but "Auto" we need to set his culture to the default one
				        Language.Culture = CultureInfo.InvariantCulture;
				        ClientPreferences.SetStringProperty(ApplicationContext, "LAST_USER_CULTURE", "");
                        Finish();
				    }

				}
				else
				{
					// Any response state other than OK leaves the activity open with a generic
					// failure message.
					var dialog = new AlertDialog.Builder(this);
					dialog.SetTitle(Language.text_attention);
					dialog.SetMessage(Language.error_failed_to_save_new_settings);
					dialog.SetPositiveButton(Language.text_ok, delegate {
						
					});
					dialog.Show();
				}
			});
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			
			// Dismissing here keeps the progress dialog from staying attached after the activity
			// leaves the foreground; the completion handler calls the same method again, which is
			// harmless.
			HideProgressDialog ();
		}

		void HandleCancelClick (object sender, EventArgs e)
		{
			Finish ();
		}

		void HandleSaveClick (object sender, EventArgs e)
		{
		    // Settings may have been cleared from the cache since OnCreate, so they are checked
		    // again before use.
		    if (NordarexCache.UserSettings == null)
		    {
				NewLoginActivity.ApplicationRelogin(this, "UserSettingsActivity -> HandleSaveClick: " + Language.error_getting_user_settings, "");	            
		        return;
		    }
			if (NordarexCache.UserSettings.ReadOnly)
			{
				var dialog1 = new AlertDialog.Builder(this);
				dialog1.SetTitle(Language.text_attention);
				dialog1.SetMessage(Language.text_read_only_user);
				dialog1.SetPositiveButton(Language.text_ok, delegate {
					
				});
				dialog1.Show();

				return;
			}

			// The minimum length of 4 is checked on both fields only when a new password was
			// typed; an empty password skips it.
			if (!string.IsNullOrEmpty (passwordText.Text)) 
			{
				if (passwordText.Text.Length < 4 || confirmText.Text.Length < 4)
				{
					var dialog1 = new AlertDialog.Builder(this);
					dialog1.SetTitle(Language.text_attention);
					dialog1.SetMessage(string.Format(Language.error_minimum_password_length, 4));
					dialog1.SetPositiveButton(Language.text_ok, delegate {
						
					});
					dialog1.Show();

					return;
				}
			}

			// Runs even when the password is empty, so an empty password with a filled
			// confirmation is reported as a mismatch.
			if (!passwordText.Text.Equals (confirmText.Text))
			{
				var dialog1 = new AlertDialog.Builder(this);
				dialog1.SetTitle(Language.text_attention);
				dialog1.SetMessage(Language.error_password_mismatch);
				dialog1.SetPositiveButton(Language.text_ok, delegate {

				});
				dialog1.Show();

				return;
			}

			if (!IsValidEmail (emailText.Text)) 
			{
				var dialog1 = new AlertDialog.Builder(this);
				dialog1.SetTitle(Language.text_attention);
				dialog1.SetMessage(Language.error_email_address_format_is_not_correct);
				dialog1.SetPositiveButton(Language.text_ok, delegate {
					// The email field is cleared only after the user presses OK.
					emailText.Text = "";
				});
				dialog1.Show();

				return;
			}

            // set selected culture to account
		    int selectedCultureItem = 0;
		    // Spinner reports -1 when nothing is selected; the value then stays 0 and is saved as
		    // "AUTO".
		    if (spinnerLanguage.SelectedItemPosition >= 0)
		    {
                // because position 0 is reserved for AUTO we need to handle it differently
		        selectedCultureItem = spinnerLanguage.SelectedItemPosition;
		    }

            if (spinnerLanguage.SelectedItemPosition >= 0)
            {
                var selectedCulture = selectedCultureItem == 0 ? "AUTO" : ListOfAvailableLanguages[selectedCultureItem - 1].Name;
                if (selectedCulture.ToUpper() == "AUTO")
                {
                    // For "Auto", a relogin is flagged only when the stored culture is neither the
                    // device's current culture nor already "AUTO". For example, stored pl-PL with
                    // a device culture of en-US sets the flag.
                    if (NordarexCache.UserSettings.Culture != NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name)
                        && NordarexCache.UserSettings.Culture != selectedCulture)
                    {
                        reloginOperationRequired = true;
                    }
                }
                else if (NordarexCache.UserSettings.Culture != selectedCulture)
                {
                    reloginOperationRequired = true;
                }
            }

            // The form values are written into the shared cached object before the server answers,
            // so the completion handler and later screens see them even if the save fails.
            NordarexCache.UserSettings.Name = nameText.Text;

            NordarexCache.UserSettings.PasswordNew = passwordText.Text;
            NordarexCache.UserSettings.UserNameNew = usernameText.Text;
			// PasswordOld comes from the stored preferences; the call also authenticates with the
			// stored username and password, not with the new values.
			NordarexCache.UserSettings.PasswordOld = ClientPreferences.GetPassword(ApplicationContext);
            
			NordarexCache.UserSettings.Email = emailText.Text;
			NordarexCache.UserSettings.Culture = selectedCultureItem == 0 ? "AUTO" : ListOfAvailableLanguages[selectedCultureItem - 1].Name;
			NordarexCache.UserSettings.PhoneCulture = NewLoginActivity.GetCurrentCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

			// The indeterminate progress dialog stays up until HideProgressDialog runs in the
			// completion handler or in OnPause.
			progressDialog = ProgressDialog.Show(this, Language.text_wait, Language.text_saving, true);
				
			clientCommonAdministrationService.SetHAUserSettingsAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), NordarexCache.UserSettings);
		}

		void HideProgressDialog ()
		{
			if (progressDialog != null) 
			{
				progressDialog.Dismiss ();
				// Clearing the field makes repeated calls do nothing.
				progressDialog = null;
			}
		}

		bool IsValidEmail(string strIn)
		{
			isValidEmail = false;
			
			// Return true if strIn is in valid e-mail format.
			
			if (string.IsNullOrEmpty (strIn)) 
			{
				// An empty address counts as valid, so the email is optional.
				return true;
			}

			try 
			{
				// Use IdnMapping class to convert Unicode domain names.
				strIn = Regex.Replace(strIn, @"(@)(.+)$", EmailDomainMapper,
				                      RegexOptions.None, TimeSpan.FromMilliseconds(200));
			} 
			catch (RegexMatchTimeoutException) 
			{
				return false;
			}
			
			// The flag was set by EmailDomainMapper during the Replace above, meaning the domain
			// could not be converted.
			if(isValidEmail){
				return false;
			}
			
			try 
			{
				// The pattern accepts either a quoted local part or an unquoted one without
				// consecutive dots, then either a bracketed IPv4 literal or dotted domain labels.
				// The match is case-insensitive and limited to 250 ms; a timeout counts as
				// invalid.
				return Regex.IsMatch(strIn,
				                     @"^(?(" + "\"" + @")(" + "\"" + @".+?(?<!\\)" + "\"" + @"@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
				                     @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$",
				                     RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
			} 
			catch (RegexMatchTimeoutException) 
			{
				return false;
			}
		}
		
		private string EmailDomainMapper(Match match)
		{
			// IdnMapping class with default property values.
			IdnMapping idn = new IdnMapping();
			
			string domainName = match.Groups[2].Value;
			try 
			{
				// IdnMapping.GetAscii throws ArgumentException for a domain it cannot convert; the
				// original text is then returned unchanged and only the flag records the failure.
				domainName = idn.GetAscii(domainName);
			} 
			catch (ArgumentException) 
			{
				isValidEmail = true;
			}
			return match.Groups[1].Value + domainName;
		}
		
		#region general

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
		    // Every menu item except Help, including the home/up arrow, closes the screen without
		    // saving.
		    if (item.ItemId != Resource.Id.HelpCommand)
		    {
		        Finish();
		        return true;
		    }
		    return base.OnOptionsItemSelected(item);
		}
		#endregion
	}
}
