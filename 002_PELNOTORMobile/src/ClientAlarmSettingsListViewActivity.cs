/*
 * Settings hub activity that lists the settings sections and opens the matching screen when a row
 * is tapped. OnCreate sends the user to the login screen when no stored credentials exist.
 * Otherwise it copies the credentials into the shared AlarmSettingsListeners singleton and binds
 * ClientAlarmSettingsAdapter, whose rows carry a SettingsTypes value. OnStart clears listeners of
 * the notification-related child screens on every start. It clears their process state only when
 * the controller IMEI has changed since the last start, and tracks that IMEI in the static
 * SelectedIMEI.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Translations;
using System.Diagnostics;
using NordaRex.Common;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Settings", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ClientAlarmSettingsListViewActivity : AppCompatActivity
    {
        /// <summary>
        /// The IMEI for which child-screen state was last reset. Because it is static, it survives
        /// across instances of this activity, so a reset happens only on an IMEI change and not on
        /// every return to this screen.
        /// </summary>
        public static string SelectedIMEI = string.Empty;
        private ListView ListViewAlarmSettings = null;


        /// <summary>
        /// The title comes from the translation resources rather than the Label attribute, so it
        /// follows the app's selected language.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            Title = Language.text_settings;
        }  


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Logs any unhandled managed exception to the console and to the Android log under the
            // tag "nordaRex", prefixed with this activity's name.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());

                for (int i = 0; i < 10000; i++)
                {
                }

                Console.WriteLine("Mono: Exception handling completed");
                Log.Error("nordaRex", "ClientAlarmSettingsListViewActivity: " + e.ExceptionObject.ToString());
            };

            // Same logging for exceptions that surface through the Android runtime rather than the
            // managed domain.
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());

                for (int i = 0; i < 10000; i++)
                {
                }

                Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Log.Error("nordaRex", "ClientAlarmSettingsListViewActivity: " + e.Exception.ToString());
            };

            // Enables the action bar's up arrow; its tap arrives in OnOptionsItemSelected and
            // closes this screen.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            string userName = ClientPreferences.GetUserName(this.ApplicationContext);
            string password = ClientPreferences.GetPassword(this.ApplicationContext);

            // If either the user name or the password is missing, the login screen starts and
            // OnCreate returns before SetContentView. The rest of the setup, including the list
            // binding, happens only when both credentials are present.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password) == true)
            {
                Intent loginActivity = new Intent(this, typeof(NewLoginActivity));

                if (loginActivity != null)
                {
                    StartActivity(loginActivity);

                    return;
                }
            }

            SetContentView(Resource.Layout.AlarmSettingsListView);

            // The singleton receives the credentials that the settings screens use for their
            // requests. The endpoint client name is set to the same value as the login user name.
            AlarmSettingsListeners.Instance.LoginUserName = ClientPreferences.GetUserName(this.ApplicationContext);
            AlarmSettingsListeners.Instance.LoginPassword = ClientPreferences.GetPassword(this.ApplicationContext);
            AlarmSettingsListeners.Instance.EndpointClientName = AlarmSettingsListeners.Instance.LoginUserName;

            var textViewController = FindViewById<TextView>(Resource.Id.alarmSettingsViewSelectedControllerTextView);

            if (textViewController != null)
            {
                // Shows the name of the controller chosen in ClientControllerTabsActivity so the
                // user knows which device these settings apply to.
                textViewController.Text = ClientControllerTabsActivity.SelectedControllerName;
            }

            ListViewAlarmSettings = FindViewById<ListView>(Resource.Id.alarmSettingsList);

            if (ListViewAlarmSettings != null)
            {
                // The adapter supplies each row as a Java object array whose first element is the
                // SettingsTypes value used by AlarmSettingsItemClick.
                ListViewAlarmSettings.Adapter = new ClientAlarmSettingsAdapter(this);
                ListViewAlarmSettings.InvalidateViews();
                ListViewAlarmSettings.ItemClick += AlarmSettingsItemClick;
            }
        }


        protected override void OnResume()
        {
            base.OnResume();
        }


        protected override void OnPause()
        {
            base.OnPause();
        }


        protected override void OnStart()
        {
            base.OnStart();

            ClientNotificationLevelTypesActivity.ClearNotificationLevelTypesListeners();
            ClientUsersZonesPartitionsActivity.ClearUsersZonesPartitionsListeners();
            ClientNotificationChannelsActivity.ClearNotificationChannelsListeners();

            // The three child-screen processes are reset only when the current IMEI differs from
            // the remembered one. For example, after switching controllers the IMEI changes, the
            // reset runs once, and later starts with the same IMEI skip it.
            if (SelectedIMEI != CommonAdministrationClient.IMEI)
            {
                SelectedIMEI = CommonAdministrationClient.IMEI;
               
                ClientNotificationLevelTypesActivity.ClearNotificationLevelTypesProcess();
                ClientUsersZonesPartitionsActivity.ClearUsersZonesPartitionsProcess();
                ClientNotificationChannelsActivity.ClearNotificationChannelsProcess();
            }
        }


        /// <summary>
        /// Static hook that empties the event settings data held by the shared
        /// AlarmSettingsListeners singleton.
        /// </summary>
        public static void ClearAlarmSettingsProcess()
        {
            AlarmSettingsListeners.Instance.ClearEventSettingsData();
        }

        /// <summary>
        /// Maps the tapped row to its settings screen. Element 0 of the row array is cast to int
        /// and matched against SettingsTypes. Values not listed in the switch do nothing.
        /// </summary>
        private void AlarmSettingsItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Position -1 means no valid row, so the click is ignored.
                if (e.Position != -1 && ListViewAlarmSettings != null)
                {
                    var item = (Java.Lang.Object[])ListViewAlarmSettings.GetItemAtPosition(e.Position);

                    if (item != null && item.Length > 0)
                    {
                        Intent activityIntent = null;
                        int selectedValue = (int)item[0];

                        switch (selectedValue)
                        {
                            // User settings and remote arm/disarm both open the password screen
                            // first. The ReturnActivityType extra tells that screen which one to
                            // continue to after the password check.
                            case (int)SettingsTypes.UserSettings:

                                activityIntent = new Intent(this,
                                    typeof(UserSettingsPasswordActivity));
                                activityIntent.PutExtra("ReturnActivityType", (int)ReturnActivityTypesEnum.UserSettingsPasswordActivity);
                                StartActivity(activityIntent);
                                break;

                            case (int)SettingsTypes.RemoteArmDisarm:

                                activityIntent = new Intent(this,
                                    typeof(UserSettingsPasswordActivity));
                                activityIntent.PutExtra("ReturnActivityType", (int)ReturnActivityTypesEnum.RemoteArmDisarmActivity);
                                StartActivity(activityIntent);
                                break;

                            case (int)SettingsTypes.NotificationLevels:

                                activityIntent = new Intent(this,
                                    typeof(ClientNotificationLevelTypesActivity));
                                StartActivity(activityIntent);
                                break;

                            case (int)SettingsTypes.NotificationChannels:

                                activityIntent = new Intent(this,
                                    typeof(ClientNotificationChannelsActivity));
                                StartActivity(activityIntent);
                                break;

                            case (int)SettingsTypes.Credits:

                                activityIntent = new Intent(this,
                                    typeof(CreditsActivity));
                                StartActivity(activityIntent);
                                break;

                            case (int)SettingsTypes.CreditHistory:

                                activityIntent = new Intent(this,
                                    typeof(TransactionHistoryActivity));
                                StartActivity(activityIntent);
                                break;

                            case (int)SettingsTypes.DeviceDiagnostics:

                                activityIntent = new Intent(this, typeof(DeviceDiagnosticsActivity));
                                StartActivity(activityIntent);
                                break;

                            case (int)SettingsTypes.UsersManagement:

                                activityIntent = new Intent(this, typeof(UsersManagementActivity));
                                StartActivity(activityIntent);
                                break;

                            case (int)SettingsTypes.AddNewController:

                                activityIntent = new Intent(this, typeof(AddNewControllerActivity));
                                StartActivity(activityIntent);
                                break;

                            case (int)SettingsTypes.Labels:

                                activityIntent = new Intent(this, typeof(LabelsActivity));
                                StartActivity(activityIntent);
                                break;

                            case (int)SettingsTypes.Vouchers:

                                activityIntent = new Intent(this, typeof(VoucherFillActivity));
                                StartActivity(activityIntent);
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);

                alert.SetTitle(Language.text_attention);
                alert.SetMessage(Language.error_application_error);

                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                });

                alert.Show();
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Only the About item is passed to the base class. Any other item, including the up arrow,
        /// finishes this activity and returns to the previous screen.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;

            if (id == Resource.Id.menuAbout)
            {
                return base.OnOptionsItemSelected(item);
            }

            Finish();

            return true;
        }
    }
}
