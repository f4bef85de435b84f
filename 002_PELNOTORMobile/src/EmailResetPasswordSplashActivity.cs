/*
 * Shows a screen that asks the signed-in user for an email address for password reset, then sends
 * the updated user settings to the administration service. OnCreate builds the translated screen
 * and the service client. ButtonSave_Click checks both email fields and, for users who already
 * have an ask-me-later time stored, the saved password. It then shows a progress dialog and starts
 * the async SetHAUserSettings call, tagged with a request counter.
 * HandleSetHAUserSettingsCompleted matches that counter and reports success or a classified error.
 * Ask-me-later, Back and the do-not-show confirmation each record a per-user preference and pass
 * the incoming intent extras on to ClientControllerTabsActivity.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.ServiceModel;
using PELNOTOR.Mobile;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Mobile.Classes;
using PELNOTOR.Common.BLL;
using Android.Support.V4.App;
using SQLite;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Email for password reset", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class EmailResetPasswordSplashActivity : Activity
    {
        /// <summary>
        /// Set to true by ButtonSave_Click once both email fields hold the same valid address.
        /// </summary>
        bool isEmailOK = false;
        /// <summary>
        /// Set to true only when the password step runs and the typed password equals the stored
        /// one.
        /// </summary>
        bool isPassowrdOK = false;

        TextView TextViewDescription;
        TextView TextViewEmailAddress;
        TextView TextViewPassword;
        TextView TextViewEmailAddressVerification;

        EditText EditTextEmailAddressVerification;
        EditText EditTextEmailAddress;
        EditText EditTextPassword;

        Button ButtonSave;
        Button ButtonAskMeLater;

        CheckBox CheckBoxDoNotShowThisAgain;

        /// <summary>
        /// Created in OnCreate against the URL from client preferences. ButtonSave_Click calls
        /// SetHAUserSettingsAsync on it, so it must exist before any save.
        /// </summary>
        CommonAdministrationServiceClient client;
        /// <summary>
        /// Request counter sent as user state with each save call, and raised again when the
        /// progress dialog is cancelled. The completion handler acts only on a reply whose state
        /// equals the current value. It starts at 0, so the first request carries 1.
        /// </summary>
        private int EmailResetPasswordSplashID;

        /// <summary>
        /// One dialog instance, shown while a save is in flight and hidden by HideProgressDialog
        /// when the reply arrives.
        /// </summary>
        CustomProgressDialog progressDialog
            = new CustomProgressDialog();

        #region Activity Life Cycle Events

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            Title = Translations.Language.text_email_for_password_reset;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Process-wide hooks that only write the exception to the console and the Android log.
            // They are added on every OnCreate, so each new instance of this activity adds another
            // pair.
            AppDomain.CurrentDomain.UnhandledException += delegate(object sender, UnhandledExceptionEventArgs e)
            {
                System.Console.WriteLine("Exception caught through Mono " + e.ExceptionObject);

                for (int i = 0; i < 10000; i++)
                {
                    
                }
                System.Console.WriteLine("Mono: Exception handling completed");
                Log.Error("nordaRex", "ClientAlarmControlActivity: " + e.ExceptionObject);
            };

            AndroidEnvironment.UnhandledExceptionRaiser += delegate(object sender, Android.Runtime.RaiseThrowableEventArgs e)
            {
                System.Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception);

                for (int i = 0; i < 10000; i++)
                {
                    
                }

                System.Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Log.Error("nordaRex", "ClientAlarmControlActivity: " + e.Exception);
            };

            // The layout must be inflated before the FindViewById calls below. Each lookup may
            // return null, which is why text and handlers are set only behind null checks.
            SetContentView(Resource.Layout.email_reset_password_splash);

            TextViewDescription = FindViewById<TextView>(Resource.Id.textViewDescription);
            TextViewEmailAddress = FindViewById<TextView>(Resource.Id.textViewEmail);
            TextViewPassword = FindViewById<TextView>(Resource.Id.textViewPassword);
            TextViewEmailAddressVerification = FindViewById<TextView>(Resource.Id.textViewEmailVerification);

            EditTextEmailAddressVerification = FindViewById<EditText>(Resource.Id.editTextEmailVerification);
            EditTextEmailAddress = FindViewById<EditText>(Resource.Id.editTextEmail);
            EditTextPassword = FindViewById<EditText>(Resource.Id.editTextPassword);

            ButtonAskMeLater = FindViewById<Button>(Resource.Id.buttonAskMelater);
            ButtonSave = FindViewById<Button>(Resource.Id.buttonSave);

            CheckBoxDoNotShowThisAgain = FindViewById<CheckBox>(Resource.Id.checkBoxDoNotAskMeAgain);

            if (CheckBoxDoNotShowThisAgain != null)
            {
                CheckBoxDoNotShowThisAgain.Text = Translations.Language.text_do_not_show_this_again;
                CheckBoxDoNotShowThisAgain.CheckedChange += CheckBoxDoNotShowThisAgain_CheckedChange;
            }

            if (ButtonAskMeLater != null)
            {
                ButtonAskMeLater.Text = Translations.Language.text_ask_me_later;
                ButtonAskMeLater.Click += ButtonAskMeLater_Click;
            }

            if (ButtonSave != null)
            {
                ButtonSave.Text = Translations.Language.text_save;
                ButtonSave.Click += ButtonSave_Click;
            }

            if (TextViewDescription != null)
            {
                TextViewDescription.PaintFlags = Android.Graphics.PaintFlags.FakeBoldText;
                // Line breaks are stripped from the translated text so the description shows as
                // one block.
                TextViewDescription.Text = Translations.Language.text_missing_password_reset_email.Replace(System.Environment.NewLine, "");
            }

            if (TextViewEmailAddress != null)
            {
                TextViewEmailAddress.Text = Translations.Language.text_email_address;
            }

            if (TextViewEmailAddressVerification != null)
            {
                TextViewEmailAddressVerification.Text = Translations.Language.text_confirm_email_address;
            }

            if (TextViewPassword != null)
            {
                TextViewPassword.Text = Translations.Language.text_password;
            }

            if (TextViewEmailAddressVerification != null)
            {
                TextViewEmailAddressVerification.Text = Translations.Language.text_confirm_email_address;
            }

            // Users with a stored ask-me-later time must confirm their password before saving, so
            // the password row is made visible only for them. These two views are used without a
            // null check.
            if (!IsUserLoggingForTheFirstTime())
            {
                TextViewPassword.Visibility = ViewStates.Visible;
                EditTextPassword.Visibility = ViewStates.Visible;
            }

            // The binding and endpoint URL come from shared helpers, so this screen talks to the
            // same administration service address as the rest of the app.
            string bindingURL = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            BasicHttpBinding binding = CommonAdministrationClient.CreateBasicHttpBinding();

            client = new CommonAdministrationServiceClient(binding, new EndpointAddress(bindingURL));

            // Removing before adding keeps the completion handler attached to this client once,
            // even if these lines run again.
            client.SetHAUserSettingsCompleted -= HandleSetHAUserSettingsCompleted;
            client.SetHAUserSettingsCompleted += HandleSetHAUserSettingsCompleted;
        }

        /// <summary>
        /// Treats the user as first-time when the stored ask-me-later value is 0 ticks. new
        /// DateTime(0) equals DateTime.MinValue, so the result is true. Any DateTime.Now.Ticks
        /// value saved by ButtonAskMeLater_Click or OnBackPressed gives false, which turns on the
        /// password check.
        /// </summary>
        bool IsUserLoggingForTheFirstTime() 
        {
            long ticks = ClientPreferences.GetLastAskMelaterInvokeForUser(ApplicationContext, ClientPreferences.GetUserName(ApplicationContext));
            DateTime lastUserLogged = new DateTime(ticks);

            if (lastUserLogged == DateTime.MinValue)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Handles the reply to the save request. It logs any error, ignores stale replies, and
        /// either closes on success or shows an alert.
        /// </summary>
        private void HandleSetHAUserSettingsCompleted(object sender, SetHAUserSettingsCompletedEventArgs e)
        {
            // Hiding first, whatever the outcome, keeps the progress dialog from staying up after
            // a reply arrives.
            HideProgressDialog();

            if (e.Error != null)
            {
                // Falls back to a fixed label when no controller IMEI is selected, so the log call
                // still gets a value.
                LogTool.Exception
                    .Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Exception message came from the 'HandleSetHAUserSettingsCompleted' method in EmailResetPasswordSplashActivity");
            }

            if (e.Error == null)
            {
                // A null result, or a user state other than the current counter, is dropped
                // silently. For example, a save sends 1 and the user cancels, which makes the
                // counter 2. The reply tagged 1 then arrives and nothing happens.
                if (e.Result != null && (int)e.UserState == EmailResetPasswordSplashID)
                {
                    if (e.Result.ResponseState == ResponseStateEnum.OK)
                    {
                        RunOnUiThread(() =>
                        {
                            Android.Widget.Toast.MakeText(ApplicationContext, Translations.Language.text_email_saved_successfully, ToastLength.Long).Show();

                            // The email was already written to the cache before the call, so this
                            // only fills it in if it is empty at this point.
                            if (string.IsNullOrEmpty(NordarexCache.UserSettings.Email))
                            {
                                NordarexCache.UserSettings.Email = EditTextEmailAddress.Text;
                            }

                            // Only an OK response leaves the screen.
                            CloseActivityAndGoToTabActivity();
                        });
                    }
                    else
                    {
                        // A non-OK response keeps the user on this screen with the fields intact,
                        // so Save can be pressed again.
                        RunOnUiThread(() =>
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle(Translations.Language.text_attention);
                            alert.SetMessage(Translations.Language.error_while_saving_email);
                            alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                            {
                            });

                            alert.Show();
                        });
                    }
                }
            }
            else
            {
                // Errors whose message contains "System error" are sorted into three alerts: no
                // internet, service not available, or a generic communication error.
                if (e.Error != null && !string.IsNullOrEmpty(e.Error.Message) && e.Error.Message.Contains("System error"))
                {
                    // La lipsa de net nu permite realizarea conexiunii.

                    if (e.Error.InnerException != null && !string.IsNullOrEmpty(e.Error.InnerException.Message))
                    {
                        // A network or name-resolution failure in the inner exception, or a
                        // timeout in the outer message, is shown as missing internet.
                        if (e.Error.InnerException.Message.Contains("Network is unreachable") ||
                            e.Error.InnerException.Message.Contains("NameResolutionFailure") ||
                            e.Error.Message.Contains("The operation has timed out"))
                        {
                            RunOnUiThread(() =>
                            {
                                HideProgressDialog();
                            });

                            RunOnUiThread(() =>
                            {
                                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                alert.SetTitle(Translations.Language.text_attention);
                                alert.SetMessage(Translations.Language.error_no_internet_connection);
                                alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                                {
                                });

                                alert.Show();
                            });
                            // Returning here stops the generic communication alert below from also
                            // being shown.
                            return;
                        }
                    }

                    // This is an exact type comparison, so exceptions derived from
                    // EndpointNotFoundException fall through to the generic alert.
                    if (e.Error.GetType() == typeof(System.ServiceModel.EndpointNotFoundException))
                    {
                        RunOnUiThread(() =>
                        {
                            HideProgressDialog();
                        });

                        RunOnUiThread(() =>
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle(Translations.Language.text_attention);
                            alert.SetMessage(Translations.Language.error_service_not_available);
                            alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                            {
                            });

                            alert.Show();
                        });
                        return;
                    }

                    // Any other "System error" ends in the generic communication alert.
                    RunOnUiThread(() =>
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Translations.Language.text_attention);
                        alert.SetMessage(Translations.Language.error_communication_error);
                        alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                        {
                        });

                        alert.Show();
                    });
                }
                else{
                    // Errors whose message lacks that marker get the same generic communication
                    // alert.
                    RunOnUiThread(() =>
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Translations.Language.text_attention);
                        alert.SetMessage(Translations.Language.error_communication_error);
                        alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                        {
                        });

                        alert.Show();
                    });
                }
            }
        }

        void HideProgressDialog()
        {
            progressDialog.Hide();
        }

        /// <summary>
        /// Checking the box asks for confirmation before anything is stored. Unchecking does
        /// nothing here.
        /// </summary>
        void CheckBoxDoNotShowThisAgain_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (CheckBoxDoNotShowThisAgain != null && CheckBoxDoNotShowThisAgain.Checked)
            {
                RunOnUiThread(() =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(Translations.Language.text_are_you_sure_you_dont_want_to_enter_email);
                    alert.SetPositiveButton(Translations.Language.text_yes, (sender1, e1) =>
                    {
                        // The preference is keyed by the cached settings' UserName, while the
                        // ask-me-later time is keyed by ClientPreferences.GetUserName.
                        ClientPreferences.SetDoNotShowThisAgainValueForUser(ApplicationContext, NordarexCache.UserSettings.UserName, true);
                        CloseActivityAndGoToTabActivity();
                        
                    });

                    alert.SetNegativeButton(Translations.Language.text_no, (sender2, e2) =>
                    {
                        // Unchecking raises CheckedChange again, but Checked is then false, so no
                        // second dialog opens.
                        CheckBoxDoNotShowThisAgain.Checked = false;
                    });

                    // The dialog cannot be dismissed without a choice, so the checkbox always ends
                    // up matching the answer.
                    alert.SetCancelable(false);

                    alert.Show();
                });
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows an alert and returns before any
        /// network call. The order is: email present, email format, confirmation present,
        /// confirmation format, equality, then the password for users who are not first-time. Each
        /// alert's OK button focuses the field at fault.
        /// </summary>
        void ButtonSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(EditTextEmailAddress.Text))
            {
                RunOnUiThread(() =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(Translations.Language.error_email_field_is_empty);
                    alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                    {
                        EditTextEmailAddress.RequestFocus();
                    });

                    alert.Show();
                });
                return;
            }

            if (!Converter.IsValidEmail(EditTextEmailAddress.Text))
            {
                RunOnUiThread(() =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(Translations.Language.error_email_address_format_is_not_correct);
                    alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                    {
                        EditTextEmailAddress.RequestFocus();
                    });

                    alert.Show();
                });
                return;
            }

            if (string.IsNullOrEmpty(EditTextEmailAddressVerification.Text))
            {
                RunOnUiThread(() =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(Translations.Language.error_confirm_email_field_is_empty);
                    alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                    {
                        EditTextEmailAddressVerification.RequestFocus();
                    });

                    alert.Show();
                });
                return;
            }

            if (!Converter.IsValidEmail(EditTextEmailAddressVerification.Text))
            {
                RunOnUiThread(() =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(Translations.Language.error_confirmation_email_address_format_is_not_correct);
                    alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                    {
                        EditTextEmailAddressVerification.RequestFocus();
                    });

                    alert.Show();
                });
                return;
            }

            if (EditTextEmailAddressVerification.Text == EditTextEmailAddress.Text)
            {
                isEmailOK = true;
            }
            else
            {
                RunOnUiThread(() =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(Translations.Language.error_confirmation_email_is_different);
                    alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                    {
                        EditTextEmailAddressVerification.RequestFocus();
                    });

                    alert.Show();
                });
                return;
            }

            if (!IsUserLoggingForTheFirstTime())
            {
                // An empty password is reported first. Otherwise the typed text must exactly equal
                // the password in client preferences, and that same stored value is what gets sent
                // with the request.
                if (string.IsNullOrEmpty(EditTextPassword.Text))
                {
                    RunOnUiThread(() =>
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Translations.Language.text_attention);
                        alert.SetMessage(Translations.Language.error_password_field_is_empty);
                        alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                        {
                            EditTextPassword.RequestFocus();
                        });

                        alert.Show();
                    });
                    return;
                }
                else if (EditTextPassword.Text != ClientPreferences.GetPassword(ApplicationContext))
                {
                    RunOnUiThread(() =>
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Translations.Language.text_attention);
                        alert.SetMessage(Translations.Language.error_wrong_password);
                        alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                        {
                            EditTextPassword.RequestFocus();
                        });

                        alert.Show();
                    });
                    return;
                }
                else
                {
                    isPassowrdOK = true;
                }
            }

            try
            {
                // Called from the click handler, so the dialog is shown before the request starts.
                // Each click adds another OnCancel handler, so one cancel may raise the counter by
                // more than one. Any rise is enough to drop the pending reply.
                RunOnUiThread(() =>
                {
                    progressDialog.OnCancel +=
                        () =>
                        {
                            EmailResetPasswordSplashID++;
                        };

                    progressDialog.Show(Translations.Language.text_wait, Translations.Language.text_saving, this);
                });

                // Written to the shared cache before the call, so the whole settings object sent
                // to the server carries the new address. It stays in the cache even if the save
                // later fails.
                NordarexCache.UserSettings.Email = EditTextEmailAddress.Text;

                // The counter is raised before sending, so this request's tag differs from every
                // earlier one.
                EmailResetPasswordSplashID++;
                client.SetHAUserSettingsAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), NordarexCache.UserSettings, EmailResetPasswordSplashID);

            }
            catch (Exception ex)
            {
                // Only exceptions thrown while starting the call land here. Failures that happen
                // during the request arrive in HandleSetHAUserSettingsCompleted instead.
                Log.Error("nordaRex", "EmailResetPasswordSplashActivity: sending request to the server for email saving error:" + ex.Message);
                RunOnUiThread(() =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Translations.Language.text_attention);
                    alert.SetMessage(Translations.Language.error_while_saving_email);
                    alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                    {
                    });

                    alert.Show();
                });
            }
        }

        /// <summary>
        /// Storing the current ticks postpones the prompt. It also makes
        /// IsUserLoggingForTheFirstTime false from then on.
        /// </summary>
        void ButtonAskMeLater_Click(object sender, EventArgs e)
        {
            ClientPreferences.SetLastAskMeLaterInvokeForUser(ApplicationContext, ClientPreferences.GetUserName(ApplicationContext), DateTime.Now.Ticks);

            CloseActivityAndGoToTabActivity();
        }

        /// <summary>
        /// Back does the same as ask-me-later and does not call the base method, so it opens the
        /// tabs screen rather than just closing this one.
        /// </summary>
        public override void OnBackPressed()
        {
            ClientPreferences.SetLastAskMeLaterInvokeForUser(ApplicationContext, ClientPreferences.GetUserName(ApplicationContext), DateTime.Now.Ticks);

            CloseActivityAndGoToTabActivity();
        }

        /// <summary>
        /// Passes the extras this activity was started with on to the tabs activity. Missing
        /// booleans default to false, and missing strings are passed on as null.
        /// </summary>
        void CloseActivityAndGoToTabActivity() 
        {
            Intent goToTabActivity = new Intent(this, typeof(ClientControllerTabsActivity));

            goToTabActivity.PutExtra("IMEI", Intent.GetStringExtra("IMEI"));
            goToTabActivity.PutExtra("ControllerName", Intent.GetStringExtra("ControllerName"));
            goToTabActivity.PutExtra("Notification", Intent.GetBooleanExtra("Notification", false));
            goToTabActivity.PutExtra("PIN", Intent.GetStringExtra("PIN"));
            goToTabActivity.PutExtra("Relogin", Intent.GetBooleanExtra("Relogin", false));
            StartActivity(goToTabActivity);
            // Finishing keeps this screen off the back stack, so Back from the tabs does not
            // return here.
            Finish();
        }

        protected override void OnPause()
        {
            // Nothing is cancelled on pause. A request still in flight is later matched or dropped
            // through the counter.
            base.OnPause();
        }

        #endregion
    }
}
