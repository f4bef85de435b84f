/*
 * Lists the alarm level types of the selected controller's client and opens the notification list
 * for a level when its row is tapped. OnCreate shows a cancellable progress dialog and, when user
 * settings are cached, requests the level types through NordarexNotifications. The completion
 * event is handled on the UI thread: each level type is wrapped in AlarmLevelTypeExtended and
 * bound through ClientNotificationLevelTypesAdapter. ProcessNotificationLevelTypes and
 * ProcessEditNotificationLevelTypes are public callbacks that hide the dialog and either rebind
 * the list or show an alert chosen by the response state. OnResume sends the user back to login
 * whenever the cached user settings are gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using AlertDialog = Android.App.AlertDialog;
using Java.Lang;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Translations;
using NordaRex.Common;
using NordaRex.Common.Administration.BLL;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Notification Level Types", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ClientNotificationLevelTypesActivity : Activity
    {
        /// <summary>
        /// Assigned only when a load returns OK with a non-null list. Both Process methods use it,
        /// so they expect that load to have finished first.
        /// </summary>
        protected ClientNotificationLevelTypesAdapter INotificationLevelTypesAdapter;
        /// <summary>
        /// Created with the activity. Its cancel event stops any level-type threads still running
        /// through CancelTasks.
        /// </summary>
        private CustomProgressDialog progressDialog = new CustomProgressDialog();
        private ListView ListViewNotificationLevelTypes = null;
        /// <summary>
        /// Created only when NordarexCache.UserSettings is present; its completion event drives the
        /// list binding.
        /// </summary>
        private NordarexNotifications notificationListener = null;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Logs unhandled managed exceptions to the console and to the Android log under the
            // tag "nordaRex".
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());

                for (int i = 0; i < 10000; i++)
                {
                }

                Console.WriteLine("Mono: Exception handling completed");
                Log.Error("nordaRex", "UserSettingsActivity: " + e.ExceptionObject.ToString());
            };

            // Same logging for exceptions raised through the Android runtime.
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());

                for (int i = 0; i < 10000; i++)
                {
                }

                Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Log.Error("nordaRex", "UserSettingsActivity: " + e.Exception.ToString());
            };

            SetContentView(Resource.Layout.NotificationLevelTypesView);

            var textViewController = FindViewById<TextView>(Resource.Id.notificationLevelTypesSelectedControllerTextView);

            if (textViewController != null)
            {
                textViewController.Text = "Notification levels for " + ClientControllerTabsActivity.SelectedControllerName;
            }

            ListViewNotificationLevelTypes = FindViewById<ListView>(Resource.Id.notificationLevelTypesList);

            // The cancel handler is attached before Show, so cancelling the dialog during the load
            // stops the running request threads.
            progressDialog.OnCancel += () =>
            {
                CancelTasks();
            };

            progressDialog.Show(Language.text_loading, Language.text_wait, this);

            // Without cached user settings no request is sent. The dialog then stays until OnPause
            // hides it, and OnResume starts the relogin.
            if (NordarexCache.UserSettings != null)
            {
                notificationListener = new NordarexNotifications(ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext));
                notificationListener.OnGetAlarmLevelTypes += notificationListener_OnGetAlarmLevelTypes;
                // The request uses the stored credentials and the cached ClientID. The result
                // arrives through OnGetAlarmLevelTypes, not as a return value.
                notificationListener.GetAlarmLevelTypes(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), NordarexCache.UserSettings.ClientID);
            }
        }

        void notificationListener_OnGetAlarmLevelTypes(GetAlarmLevelTypesCompletedEventArgs e)
        {
            // The result is posted to the UI thread because it touches the dialog, the adapter and
            // the list view.
            RunOnUiThread(new Runnable(() =>
                                        {
                                            // Only an OK response hides the dialog and binds data.
                                            // Any other state shows the generic application error
                                            // alert.
                                            if (e.Result.ResponseState == ResponseStateEnum.OK)
                                            {
                                                progressDialog.Hide();

                                                // A null type list leaves the list view unbound,
                                                // with the dialog already hidden.
                                                if (e.Result.AlarmLevelTypes != null)
                                                {
                                                    var alrarmLevelTypes = e.Result.AlarmLevelTypes.ToList();
                                                    var extendedAlarmLevelTypes = new List<AlarmLevelTypeExtended>();

                                                    foreach (var item in alrarmLevelTypes)
                                                    {
                                                        // Each label is the ring tone text followed by the
                                                        // code. For example, code "Warning" gives
                                                        // Language.text_ring_tone + "Warning". IsChecked and
                                                        // ChannelIdEnabled keep their default false and
                                                        // NotificationRingTone stays null. The adapter reads
                                                        // ChannelIdEnabled on Android 8 and later when push
                                                        // notifications are selected.
                                                        extendedAlarmLevelTypes.Add(new AlarmLevelTypeExtended()
                                                        {
                                                            AlarmLevelType = item,
                                                            NotificationRingToneDescription = Language.text_ring_tone + item.Code
                                                        });
                                                    }

                                                    INotificationLevelTypesAdapter = new ClientNotificationLevelTypesAdapter(this, extendedAlarmLevelTypes);
                                                    // The adapter starts with the last level-type
                                                    // response state stored in the shared
                                                    // AlarmSettingsListeners singleton.
                                                    INotificationLevelTypesAdapter.SetLastResponseState(AlarmSettingsListeners.Instance.LastNotificationLevelTypesResponseState);

                                                    if (ListViewNotificationLevelTypes != null)
                                                    {
                                                        ListViewNotificationLevelTypes.ItemClick += ListViewNotificationLevelTypes_ItemClick;
                                                        // The click handler is attached in the same step
                                                        // that binds the adapter, so clicks always read rows
                                                        // from this adapter.
                                                        ListViewNotificationLevelTypes.Adapter = INotificationLevelTypesAdapter;
                                                        ListViewNotificationLevelTypes.InvalidateViews();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                AlertDialog.Builder alert = new AlertDialog.Builder(this);

                                                alert.SetTitle(Language.text_attention);
                                                alert.SetMessage(Language.error_application_error);

                                                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                                {
                                                });

                                                alert.Show();
                                            }
                                        }));
        }

        /// <summary>
        /// The adapter's GetItem returns [ClientID, Code], so index 1 is the level code. That code
        /// is passed to NotificationsByLevel as the "notificationLevel" extra. A position past the
        /// end gives null and the tap is ignored.
        /// </summary>
        void ListViewNotificationLevelTypes_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            ListView list = (ListView)sender;

            if (list != null)
            {
                var item = (Java.Lang.Object[])list.GetItemAtPosition(e.Position);

                if (item != null && item.Length > 0)
                {
                    var intent = new Intent(this.ApplicationContext, typeof(NotificationsByLevel));

                    intent.PutExtra("notificationLevel", item[1].ToString());
                    StartActivity(intent);
                }
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // If the cached user settings have been cleared, the user must log in again before any
            // data can be shown, so the view update is skipped.
            if (NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(this, "ClientNotificationChannelSettingsActivity -> OnResume: " + Language.error_getting_user_settings, string.Empty);

                return;
            }

            UpdateView();
        }


        protected override void OnPause()
        {
            base.OnPause();

            // Hides the progress dialog when the activity leaves the foreground so it does not
            // stay over another screen.
            HideProgressDialog();
        }


        /// <summary>
        /// Called from ClientAlarmSettingsListViewActivity.OnStart when the selected IMEI changes.
        /// </summary>
        public static void ClearNotificationLevelTypesProcess()
        {
        }


        /// <summary>
        /// Called from ClientAlarmSettingsListViewActivity.OnStart on every start of the settings
        /// list.
        /// </summary>
        public static void ClearNotificationLevelTypesListeners()
        {
        }


        private void HideProgressDialog()
        {
            progressDialog.Hide();
        }


        /// <summary>
        /// Cancels the level-type threads only when CommonAdministrationClient reports some still
        /// in process.
        /// </summary>
        public void CancelTasks()
        {
            if (CommonAdministrationClient.IsThreadsInProcessNotificationLevelTypes())
            {
                CommonAdministrationClient.CancelThreadsInProcessNotificationLevelTypes();
            }
        }


        private void UpdateView()
        {
        }


        /// <summary>
        /// Completion callback for a level-type load. It hides the dialog and, on OK with a list
        /// view present, rebinds the existing adapter with the new state. Every other case alerts
        /// with a message chosen by the state: HACommunicationError shows the communication error,
        /// CommunicationError shows the server error, and anything else shows the application
        /// error. For example, OK with no list view also ends in the application error alert.
        /// </summary>
        public void ProcessNotificationLevelTypes(bool updateForm, ResponseStateEnum responseState)
        {
            RunOnUiThread(new Runnable(() =>
                                        {
                                            HideProgressDialog();

                                            if (responseState == ResponseStateEnum.OK && ListViewNotificationLevelTypes != null)
                                            {
                                                INotificationLevelTypesAdapter.SetLastResponseState(responseState);
                                                ListViewNotificationLevelTypes.Adapter = INotificationLevelTypesAdapter;
                                                ListViewNotificationLevelTypes.InvalidateViews();
                                            }
                                            else
                                            {
                                                var errorMessage = string.Empty;

                                                if (responseState == ResponseStateEnum.HACommunicationError)
                                                {
                                                    errorMessage = Language.error_communication_error;
                                                }
                                                else if (responseState == ResponseStateEnum.CommunicationError)
                                                {
                                                    errorMessage = Language.error_server_error;
                                                }
                                                else
                                                {
                                                    errorMessage = Language.error_application_error;
                                                }

                                                AlertDialog.Builder alert = new AlertDialog.Builder(this);

                                                alert.SetTitle(Language.text_attention);
                                                alert.SetMessage(errorMessage);

                                                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                                {
                                                });

                                                alert.Show();
                                            }
                                        }));
        }


        /// <summary>
        /// Completion callback for starting or stopping a notification. The insert flag only
        /// chooses the error text, "Start notify error" or "Stop notify error", and no alert is
        /// shown on success. In both cases the adapter is rebound with the last response state from
        /// the singleton so the rows reflect the current data.
        /// </summary>
        public void ProcessEditNotificationLevelTypes(bool insert, bool success)
        {
            RunOnUiThread(new Runnable(() =>
                                        {
                                            HideProgressDialog();

                                            if (success == false)
                                            {
                                                string errorMessage = string.Empty;

                                                if (insert)
                                                {
                                                    errorMessage = "Start notify error";
                                                }
                                                else
                                                {
                                                    errorMessage = "Stop notify error";
                                                }

                                                AlertDialog.Builder alert = new AlertDialog.Builder(this);

                                                alert.SetTitle(Language.text_attention);
                                                alert.SetMessage(errorMessage);

                                                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                                {
                                                });

                                                alert.Show();
                                            }

                                            INotificationLevelTypesAdapter.SetLastResponseState(AlarmSettingsListeners.Instance.LastNotificationLevelTypesResponseState);
                                            ListViewNotificationLevelTypes.Adapter = INotificationLevelTypesAdapter;
                                            ListViewNotificationLevelTypes.InvalidateViews();
                                        }));
        }
    }
}
