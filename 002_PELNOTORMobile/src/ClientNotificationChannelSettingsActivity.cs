/*
 * Lets the user create or edit one notification channel (push, mobile phone, or e-mail) and choose
 * which alarm level types it covers and which ringtone each one plays. The screen has two steps.
 * The first step has a spinner for the channel type and fields for the address; the Next button
 * validates these and then swaps in the second step. The second step holds the list of level
 * types, which is fetched from the server as soon as OnCreate runs. The static
 * EditNotificationChannel is the shared state: null means a new channel is being created,
 * otherwise it is the channel being edited. Saving either fills that object or changes it, then
 * finishes with result Ok and an "UpdateList" extra. On Android O and later, a push channel's
 * ringtones are the app's system notification channels. Each of their ids is a fixed key plus a
 * counter kept in preferences.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.FCM;
using PELNOTOR.Mobile.Translations;
using NordaRex.Common.Administration.BLL;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AlertDialog = Android.App.AlertDialog;
using NotificationChannel = NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Locked to portrait. OnAttachedToWindow replaces the fixed label with the translated title.
    /// </summary>
    [Activity(Label = "Notification channel", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ClientNotificationChannelSettingsActivity : AppCompatActivity
    {
        #region private controls

        /// <summary>
        /// Its selected position is the index that both the Next button and the save path pass to
        /// INotificationChannelAdapter.GetNotificationChannelItem to learn the chosen channel type.
        /// </summary>
        private Spinner SpinnerFilterName;
        private TextView TextViewNotificationChannelDesc;
        /// <summary>
        /// Shown only for the MobilePhone type. When it is left blank, the phone channel's
        /// description falls back to the number typed in the address field.
        /// </summary>
        private EditText TextEditNotificationChannelDesc;
        private TextView TextViewNotificationChannelAddress;
        /// <summary>
        /// Holds either an e-mail address or a phone number. ValidateNotificationControls switches
        /// its label and input type whenever the spinner selection changes.
        /// </summary>
        private EditText TextEditNotificationChannelAddress;
        /// <summary>
        /// Underlined link that asks whether to clear every stored per-level ringtone. It is hidden
        /// after a reset, and also when a push channel is configured on Android O or later.
        /// </summary>
        private TextView TextViewResetDefaultRingtones;
        /// <summary>
        /// Notice shown whenever a phone number or e-mail address is entered. It is visible for the
        /// phone and e-mail types, and for push only while the SMS backup box is checked.
        /// </summary>
        private TextView TextViewGDPREmailPhoneNotification;
        /// <summary>
        /// The outer container is shown only for the push type. backupCheckboxLayout inside it is
        /// shown only when the device's channel types mask includes the MobilePhone bit.
        /// </summary>
        private LinearLayout backupCheckbox;
        private LinearLayout backupCheckboxLayout;
        private TextView tvPhonenumber;
        /// <summary>
        /// Backup SMS number. It is enabled and visible only while checkBoxSMSBackup is checked,
        /// and it is stored under the "SMSBackupNo" preference when a new push channel is saved.
        /// </summary>
        private EditText textPhoneNo;
        private CheckBox checkBoxSMSBackup;
        private Button btnSave;
        private Button btnCancel2;
        /// <summary>
        /// Loaded from preferences in OnCreate. Its state is written back only on save, through
        /// InsertOrUpdateRepeatAlarmNotification, and only on the push paths of ContinueSaving.
        /// </summary>
        public CheckBox CheckBoxRepeatAlarmNotificationInfinitely;
        /// <summary>
        /// Rebuilt on every list refresh by InvalidateListViewNotificationLevelTypesWithData,
        /// receiving the current item list and EditNotificationChannel. Its static
        /// SelectedNotificationTypes list is what saving reads.
        /// </summary>
        protected ClientNotificationLevelTypesAdapter INotificationLevelTypesAdapter;
        private ListView ListViewNotificationLevelTypes;
        /// <summary>
        /// Created fresh in each LoadAlarmLevelTypes call. Its OnGetAlarmLevelTypes event delivers
        /// the server's level types to notificationListener_OnGetAlarmLevelTypes.
        /// </summary>
        private NordarexNotifications notificationListener;
        #endregion

        #region navigate steps layouts

        /// <summary>
        /// first_step holds the channel type and address inputs; second_step holds the level types
        /// list and the save button. Only ButtonNotificationChannelSave_Click swaps them.
        /// </summary>
        private LinearLayout first_step, second_step;

        #endregion

        #region Private Members
        /// <summary>
        /// Set on each Next press to whether push was chosen. Because it is static, it keeps its
        /// value across activity instances. On Android O and later it gates the system-channel
        /// branch of OnActivityResult and the channel overlay in the server callback.
        /// </summary>
        public static bool IsPushNotification = false;
        /// <summary>
        /// Request code that selects the Android O push branch in OnActivityResult. Any other
        /// request code falls through to the plain ringtone branch, which needs result Ok.
        /// </summary>
        public static readonly int PickAudioId = 1000;
        /// <summary>
        /// Code of the level type whose ringtone is being picked. OnActivityResult compares it with
        /// the AlarmLevelTypes codes to choose the channel key and the list item; codes that are
        /// not recognised are treated as the test channel.
        /// </summary>
        public static string ringtoneForSelectedEvent = "";
        /// <summary>
        /// Cancelling this dialog stops any pending level-type request threads, through
        /// CancelTasks.
        /// </summary>
        private CustomProgressDialog progressDialog = new CustomProgressDialog();
        /// <summary>
        /// Last picked ringtone URI after normalisation in OnActivityResult, in which the bundled
        /// "Alarm" name form is rewritten to its resource-id form.
        /// </summary>
        private string selectedRingtoneUri = String.Empty;
        private string notificationType = String.Empty;
        /// <summary>
        /// Application context stored again on each OnResume. It is passed to the preference calls
        /// that read and write the per-channel counters.
        /// </summary>
        public static Context context = null;
        #endregion

        /// <summary>
        /// Supplies the channel types for the spinner. It is created in OnCreate but only attached
        /// to the spinner in UpdateView.
        /// </summary>
        private NotificationChannelAdapter INotificationChannelAdapter;
        /// <summary>
        /// Level types whose ringtone was changed through the non-O picker branch, with at most one
        /// entry per level type code. InsertOrUpdateRingtone copies these into the cache.
        /// </summary>
        private List<AlarmLevelTypeExtended> SelectedAlarmLevelTypeExts = new List<AlarmLevelTypeExtended>();
       
        #region Activity
        /// <summary>
        /// Null means creating a new channel. Otherwise this is the channel being edited: the
        /// spinner is locked to it, and the edit save path changes its fields in place. A
        /// successful phone or e-mail create assigns a new object here before finishing with result
        /// Ok.
        /// </summary>
        public static NotificationChannel EditNotificationChannel = null;

        /// <summary>
        /// The title is set here because the Activity attribute label is a fixed string and cannot
        /// be translated.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            this.Title = Language.text_notification_channel;
        }

        /// <summary>
        /// Order matters in this method: the layout must be set before any FindViewById call. The
        /// shared selection list is cleared first so that picks from an earlier visit do not carry
        /// over. The views are then labelled with translated text, the SMS backup inputs start
        /// hidden, and the server fetch of level types starts last.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Global Unhandled Exception handler for all activities in Mono Android environment

            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                // Logs the unhandled exception to the console and to the Android error log. The
                // handler is added again each time OnCreate runs.
                Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
                for (int i = 0; i < 10000; i++)
                {
                    // Wait a little while.
                }

                Console.WriteLine("Mono: Exception handling completed");
                Log.Error("nordaRex", "UserSettingsActivity: " + e.ExceptionObject.ToString());
            };

            // Global Unhanded Exceptions not caused through Mono
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {

                // Same logging for exceptions raised through the Android runtime. e.Handled is
                // left unchanged, so the runtime's normal handling still follows.
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
                for (int i = 0; i < 10000; i++)
                {
                    // Wait a little while.
                }

                Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Log.Error("nordaRex", "UserSettingsActivity: " + e.Exception.ToString());
            };

            // Set up actionbar with back arrow navigation                        
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // Shows the up arrow. OnOptionsItemSelected finishes the activity for any item that is
            // not MenuItemHome.
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.ClientNotificationChannelSettings);
            // The list is static and shared with the level types adapter. It can be null after a
            // ringtone reset, hence the check before clearing it.
            if (ClientNotificationLevelTypesAdapter.SelectedNotificationTypes != null)
                ClientNotificationLevelTypesAdapter.SelectedNotificationTypes.Clear();
            // Created here, but not bound to the spinner until UpdateView runs from OnResume.
            INotificationChannelAdapter = new NotificationChannelAdapter(this);

            notificationType = Intent.GetStringExtra("notificationType");

            TextView titleControllerView = FindViewById<TextView>(Resource.Id.ClientAlarmSettingsControllerName);
            // The header shows the controller name that ClientControllerTabsActivity keeps in a
            // static field.
            if (titleControllerView != null)
                titleControllerView.Text = ClientControllerTabsActivity.SelectedControllerName;

            TextViewNotificationChannelDesc = FindViewById<TextView>(Resource.Id.TextViewNotificationChannelDesc);
            TextEditNotificationChannelDesc = FindViewById<EditText>(Resource.Id.TextEditNotificationChannelDesc);           

            TextViewNotificationChannelAddress = FindViewById<TextView>(Resource.Id.TextViewNotificationChannelAddress);
            TextEditNotificationChannelAddress = FindViewById<EditText>(Resource.Id.TextEditNotificationChannelAddress);
            TextViewResetDefaultRingtones = FindViewById<TextView>(Resource.Id.TextViewResetDefaultRingtones);

            TextViewGDPREmailPhoneNotification = FindViewById<TextView>(Resource.Id.TextViewGDPREmailPhoneNotification);

            CheckBoxRepeatAlarmNotificationInfinitely = FindViewById<CheckBox>(Resource.Id.checkBoxRepeatNotificationsInfinitely);
            // A click does not persist the value. The stored preference only changes on save.
            CheckBoxRepeatAlarmNotificationInfinitely.Click += CheckBoxRepeatAlarmNotificationInfinitely_Click;
            // Restores the stored repeat-notification setting into the box.
            CheckBoxRepeatAlarmNotificationInfinitely.Checked = ClientPreferences.GetRepeatAlarmNotification(ApplicationContext);


            first_step = FindViewById<LinearLayout>(Resource.Id.first_step);
            second_step = FindViewById<LinearLayout>(Resource.Id.second_step);

            btnSave = FindViewById<Button>(Resource.Id.buttonNotificationChannelSettingsSave);
            // Second-step save button. Its handler checks for selected event types before calling
            // ContinueSaving.
            btnSave.Click += btnSave_Click;
            btnCancel2 = FindViewById<Button>(Resource.Id.buttonNotificationChannelSettingsCancel);
            if (btnCancel2 != null)
                btnCancel2.Text = Language.text_cancel;
            if (btnSave != null)
                btnSave.Text = Language.text_save;
            // Both cancel buttons finish without calling SetResult.
            btnCancel2.Click += (sender, e) => { Finish(); };

            if (TextViewNotificationChannelDesc != null)
                TextViewNotificationChannelDesc.Text = Language.text_description;
            if (TextViewNotificationChannelAddress != null)
                TextViewNotificationChannelAddress.Text = Language.text_email_colon;
            if (TextViewGDPREmailPhoneNotification != null)
                TextViewGDPREmailPhoneNotification.Text = Language.gdpr_set_email_phone_notification;

            // First-step button, labelled Next. Its handler validates the type and address, checks
            // for duplicate or foreign channels, then switches to the second step.
            var saveButton = FindViewById<Button>(Resource.Id.buttonNotificationChannelSave);
            if (saveButton != null)
            {
                saveButton.Text = Language.text_next;
                saveButton.Click += ButtonNotificationChannelSave_Click;
            }
            var cancelButton = FindViewById<Button>(Resource.Id.ButtonNotificationSettingsCancel);
            if (cancelButton != null)
            {
                cancelButton.Text = Language.text_cancel;
                cancelButton.Click += (sender, e) => { Finish(); };
            }

            var notificationModeLabel = FindViewById<TextView>(Resource.Id.TextViewNotificationChannelName);
            if (notificationModeLabel != null)
                notificationModeLabel.Text = Language.text_notification_mode + ":";

            var backupLabel = FindViewById<TextView>(Resource.Id.textViewSMSBackup);
            if (backupLabel != null)
                backupLabel.Text = Language.text_sms_backup;

            SpinnerFilterName = FindViewById<Spinner>(Resource.Id.spinnerNotificationChannel);
            // This handler is the only place where the type-specific visibility and input type of
            // the fields are applied.
            if (SpinnerFilterName != null)
                SpinnerFilterName.ItemSelected += NotificationChannelItemSelected;

            if (TextViewResetDefaultRingtones != null)
            {
                // Assigning PaintFlags replaces every existing flag with underline alone.
                TextViewResetDefaultRingtones.PaintFlags = PaintFlags.UnderlineText;
                TextViewResetDefaultRingtones.Text = Translations.Language.text_reset_to_default_ringtones;
                TextViewResetDefaultRingtones.Click += TextViewResetDefaultRingtones_Click;
            }
            if (CheckBoxRepeatAlarmNotificationInfinitely != null)
                CheckBoxRepeatAlarmNotificationInfinitely.Text = Translations.Language.text_repeat_notification_sound;


            backupCheckbox = FindViewById<LinearLayout>(Resource.Id.notificationChannelCheckboxNotification);
            backupCheckboxLayout = FindViewById<LinearLayout>(Resource.Id.notificationChannelCheckboxBackupNotification);

            tvPhonenumber = FindViewById<TextView>(Resource.Id.notificationChannelPhoneNumber);
            textPhoneNo = FindViewById<EditText>(Resource.Id.notificationChannelTextPhoneNo);
            checkBoxSMSBackup = FindViewById<CheckBox>(Resource.Id.notificationChannelCheckBoxNotification);

            // SMS backup starts unchecked, with its number field disabled and hidden.
            // checkBoxSMSBackup_CheckedChange keeps them in step afterwards.
            textPhoneNo.Enabled = false;
            checkBoxSMSBackup.Checked = false;

            checkBoxSMSBackup.CheckedChange += checkBoxSMSBackup_CheckedChange;
            tvPhonenumber.Visibility = ViewStates.Gone;
            textPhoneNo.Visibility = ViewStates.Gone;

            // Hidden until a channel type that needs it is selected, or until SMS backup is
            // checked.
            TextViewGDPREmailPhoneNotification.Visibility = ViewStates.Gone;

            if (tvPhonenumber != null)
                tvPhonenumber.Text = Language.text_phone_number_for_sms;
            
            // The list's adapter is replaced on every refresh, so code that reads
            // ListViewNotificationLevelTypes.Adapter sees the most recent items.
            ListViewNotificationLevelTypes = FindViewById<Android.Widget.ListView>(Resource.Id.ListViewClientNotificationLevelTypes);

            // The request is asynchronous. The list is filled later, in
            // notificationListener_OnGetAlarmLevelTypes.
            LoadAlarmLevelTypes();
        }

        /// <summary>
        /// Only reads the checked state. Persistence happens through
        /// InsertOrUpdateRepeatAlarmNotification when a push channel is saved.
        /// </summary>
        private void CheckBoxRepeatAlarmNotificationInfinitely_Click(object sender, EventArgs e)
        {
            CheckBox ch = sender as CheckBox;
            if (ch != null)
            {
                bool value = ch.Checked;
            }
        }

        /// <summary>
        /// Asks for confirmation. Yes deletes every cached ringtone and sets the shared selection
        /// list to null, so btnSave will then warn that no event type is selected. It then hides
        /// the link and reloads the list from the server, so each description shows the default
        /// again.
        /// </summary>
        private void TextViewResetDefaultRingtones_Click(object sender, EventArgs e)
        {
            Android.App.AlertDialog.Builder alertYesNo = new AlertDialog.Builder(this);
            alertYesNo.SetTitle(Language.text_attention);
            alertYesNo.SetMessage(Language.text_reset_default_notification_sounds_question);
            alertYesNo.SetPositiveButton(Language.text_yes, (sender1, e1) =>
            {
                NordarexCache rcc = new NordarexCache(true);
                rcc.ClearAllNotificationRingtones();
                ClientNotificationLevelTypesAdapter.SelectedNotificationTypes = null;
                TextViewResetDefaultRingtones.Visibility = ViewStates.Gone;
                LoadAlarmLevelTypes();
            });
            alertYesNo.SetNegativeButton(Language.text_no, (sender1, e1) =>
            {
                alertYesNo.Dispose();
            });
            alertYesNo.SetCancelable(true);
            alertYesNo.Show();
        }

        /// <summary>
        /// Keeps the backup number field, its label and the notice in step with the checkbox:
        /// checked shows and enables them, unchecked hides them.
        /// </summary>
        private void checkBoxSMSBackup_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            textPhoneNo.Enabled = e.IsChecked;
            tvPhonenumber.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;
            textPhoneNo.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;

            TextViewGDPREmailPhoneNotification.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;
        }
        /// <summary>
        /// Shows the progress dialog, then requests the level types with the stored user name,
        /// password and client ID. When UserSettings is null, no request is sent.
        /// </summary>
        private void LoadAlarmLevelTypes()
        {
            progressDialog.OnCancel += () => { CancelTasks(); };
            progressDialog.Show(Language.text_loading, Language.text_wait, this);

            if (NordarexCache.UserSettings != null)
            {
                // The service URL comes from preferences, so each call uses the current endpoint.
                notificationListener = new NordarexNotifications(ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext));
                notificationListener.OnGetAlarmLevelTypes += notificationListener_OnGetAlarmLevelTypes;
                notificationListener.GetAlarmLevelTypes(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), NordarexCache.UserSettings.ClientID);
            }

        }

        /// <summary>
        /// Runs the actual save. A missing UserSettings triggers a relogin, and a read-only user
        /// only gets a message. Otherwise it branches on EditNotificationChannel (create or edit)
        /// and on the selected channel type, validates the address, and finishes with result Ok and
        /// "UpdateList". Any exception thrown inside ends the save with no message.
        /// </summary>
        private void ContinueSaving()
        {
            if (NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(this, "ClientNotificationChannelSettingsActivity -> btnSave_Click: " + Language.error_getting_user_settings, "");
                return;
            }
            if (NordarexCache.UserSettings.ReadOnly)
            {
                Android.App.AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_attention);
                alert.SetMessage(Language.text_read_only_user);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
        
                });
                alert.Show();
            }
            else
            {
                try
                {

                    Android.Telephony.TelephonyManager telephonyManager = (Android.Telephony.TelephonyManager)GetSystemService(Context.TelephonyService);

                    // The channel type comes from the spinner position. A null item means the
                    // adapter has nothing at that position, so the user is told and the activity
                    // finishes once they press OK.
                    NotificationChannelItem interChannelItem = INotificationChannelAdapter.GetNotificationChannelItem(SpinnerFilterName.SelectedItemPosition);
                    if (interChannelItem == null)
                    {
                        Android.App.AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Language.text_attention);
                        alert.SetMessage(Language.text_missing_notification_channel);
                        alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                        {
                            Finish();
                        });
                        alert.Show();
                        return;
                    }
                    else if (EditNotificationChannel == null)
                    {
                        // New push channel: stores mode 0, clears the stored phone and the
                        // registration flag, and sends the token registration to the server. All
                        // of this happens before the backup number is checked, so it stays done
                        // even when that check fails below.
                        if (interChannelItem.ChannelType == ChannelTypesEnum.Push)// push notification is selected
                        {
                            PushClient.SetNotificationMode(this.ApplicationContext, 0);
                            PushClient.SetNotificationPhone(this.ApplicationContext, "");
                            PushClient.SetRegistrationStatInLogin(this.ApplicationContext, false);
                            FCM.MyFirebaseIIDService.SendRegistrationToServer(this);

                            // The backup number is validated on its trimmed text but stored
                            // exactly as typed.
                            if (checkBoxSMSBackup.Checked)
                            {
                                if (!Validator.PhoneIsValid(textPhoneNo.Text.Trim()))
                                {
                                    Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                                    alertDialog.SetTitle(Language.text_attention);
                                    alertDialog.SetMessage(Language.error_phone_number_format_is_wrong);
                                    alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                    {

                                    });
                                    alertDialog.Show();
                                    return;
                                }
                                ClientPreferences.SetStringProperty (this, "SMSBackupNo", textPhoneNo.Text);
                            }

                            // The push path never builds an EditNotificationChannel, so the field
                            // stays null. Repeat and ringtone settings are stored before the
                            // dialog appears, so they persist even if the dialog is dismissed
                            // without OK.
                            Android.App.AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                            alert2.SetTitle(Language.text_notification_channel);
                            alert2.SetMessage(Language.text_confimation_notification);
                            alert2.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                            {
                                Intent.PutExtra("UpdateList", true);
                                SetResult(Result.Ok, Intent);
                                Finish();
                            });
                            InsertOrUpdateRepeatAlarmNotification(CheckBoxRepeatAlarmNotificationInfinitely.Checked);
                            InsertOrUpdateRingtone();
                            alert2.Show();
                        }
                        else if (interChannelItem.ChannelType == ChannelTypesEnum.MobilePhone)
                        {
                            // An empty number shows the fill-the-form message. A number that fails
                            // validation shows the format error. Both leave the activity open.
                            if (!String.IsNullOrEmpty(TextEditNotificationChannelAddress.Text.Trim()))
                            {
                                if (!Validator.PhoneIsValid(TextEditNotificationChannelAddress.Text.Trim()))
                                {
                                    Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                                    alertDialog.SetTitle(Language.text_attention);
                                    alertDialog.SetMessage(Language.error_phone_number_format_is_wrong);
                                    alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                    {

                                    });
                                    alertDialog.Show();
                                    return;
                                }
                                
                                EditNotificationChannel = new NotificationChannel();
                                // If the description is blank, it becomes the phone number. For
                                // example, an empty description with number N gives Description =
                                // N and PhoneNo = Address = N.
                                EditNotificationChannel.Description = !String.IsNullOrEmpty(TextEditNotificationChannelDesc.Text.Trim()) ? TextEditNotificationChannelDesc.Text.Trim() : TextEditNotificationChannelAddress.Text.Trim();
                                EditNotificationChannel.PhoneNo = TextEditNotificationChannelAddress.Text.Trim();
                                EditNotificationChannel.Address = TextEditNotificationChannelAddress.Text.Trim();
                                EditNotificationChannel.Type = (int)ChannelTypesEnum.MobilePhone;
                                EditNotificationChannel.UserID = NordarexCache.UserSettings.ID;
                                // PhoneIMEI is this device's identifier. IMEI is the value held
                                // statically by CommonAdministrationClient.
                                EditNotificationChannel.PhoneIMEI = DeviceIdentifier.DeviceId(ApplicationContext);
                                EditNotificationChannel.IMEI = CommonAdministrationClient.IMEI;
                                // Copies the shared selection list. If that list is null, for
                                // example after a ringtone reset with nothing reselected, ToArray
                                // throws and the outer catch ends the save without a message.
                                EditNotificationChannel.AlarmLevelTypes = ClientNotificationLevelTypesAdapter.SelectedNotificationTypes.ToArray();
                                EditNotificationChannel.PhoneType = (int)GSMType.None;
                                Intent.PutExtra("UpdateList", true);
                                SetResult(Result.Ok, Intent);
                                Finish();
                            }
                            else
                            {
                                Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                                alertDialog.SetTitle(Language.text_attention);
                                alertDialog.SetMessage(Language.invite_fill_the_form);
                                alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                {

                                });
                                alertDialog.Show();
                            }
                        }
                        else
                        {
                            // Every type other than push and mobile phone is handled as e-mail
                            // here.
                            if (!String.IsNullOrEmpty(TextEditNotificationChannelAddress.Text.Trim()))
                            {
                                if (!Validator.EmailIsValid(TextEditNotificationChannelAddress.Text.Trim()))
                                {
                                    Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                                    alertDialog.SetTitle(Language.text_attention);
                                    alertDialog.SetMessage(Language.error_email_address_format_is_not_correct);
                                    alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                    {

                                    });
                                    alertDialog.Show();
                                    return;
                                }
                                
                                EditNotificationChannel = new NotificationChannel();
                                // For e-mail, the description is always the address itself.
                                EditNotificationChannel.Description = TextEditNotificationChannelAddress.Text.Trim();
                                EditNotificationChannel.Address = TextEditNotificationChannelAddress.Text.Trim();
                                EditNotificationChannel.Type = (int)ChannelTypesEnum.EMail;
                                EditNotificationChannel.UserID = NordarexCache.UserSettings.ID;
                                EditNotificationChannel.PhoneIMEI = DeviceIdentifier.DeviceId(ApplicationContext);
                                EditNotificationChannel.IMEI = CommonAdministrationClient.IMEI;
                                EditNotificationChannel.AlarmLevelTypes = ClientNotificationLevelTypesAdapter.SelectedNotificationTypes.ToArray();
                                EditNotificationChannel.PhoneType = (int)GSMType.None;
                                Intent.PutExtra("UpdateList", true);
                               
                                SetResult(Result.Ok, Intent);
                                Finish();
                            }
                            else
                            {
                                Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                                alertDialog.SetTitle(Language.text_attention);
                                alertDialog.SetMessage(Language.invite_fill_the_form);
                                alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                {

                                });
                                alertDialog.Show();
                            }
                        } 
                    }
                    else
                    {
                        // Edit path. The spinner is disabled while editing, so the type matches
                        // the existing channel. The address field must be non-empty, and
                        // UpdateView filled it from Address or PhoneNo.
                        if (!String.IsNullOrEmpty(TextEditNotificationChannelAddress.Text.Trim()))
                        {
                            // Only e-mail and phone addresses are format-checked. A push channel's
                            // hidden address is accepted as it is.
                            if (interChannelItem.ChannelType == ChannelTypesEnum.EMail && !Validator.EmailIsValid(TextEditNotificationChannelAddress.Text.Trim()))
                            {
                                Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                                alertDialog.SetTitle(Language.text_attention);
                                alertDialog.SetMessage(Language.error_email_address_format_is_not_correct);
                                alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                {

                                });
                                alertDialog.Show();
                                return;
                            }
                            else if (interChannelItem.ChannelType == ChannelTypesEnum.MobilePhone && !Validator.PhoneIsValid(TextEditNotificationChannelAddress.Text.Trim()))
                            {
                                Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                                alertDialog.SetTitle(Language.text_attention);
                                alertDialog.SetMessage(Language.error_phone_number_format_is_wrong);
                                alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                                {

                                });
                                alertDialog.Show();
                                return;
                            }
                            // Only the phone type copies the address into PhoneNo as well.
                            if (interChannelItem.ChannelType == ChannelTypesEnum.MobilePhone)
                                EditNotificationChannel.PhoneNo = TextEditNotificationChannelAddress.Text.Trim();
                            if (interChannelItem.ChannelType == ChannelTypesEnum.EMail)
                            {
                                EditNotificationChannel.Description = TextEditNotificationChannelAddress.Text.Trim();
                            }
                            else if (interChannelItem.ChannelType == ChannelTypesEnum.MobilePhone)
                            {
                                EditNotificationChannel.Description = !String.IsNullOrEmpty(TextEditNotificationChannelDesc.Text.Trim()) ? TextEditNotificationChannelDesc.Text.Trim() : TextEditNotificationChannelAddress.Text.Trim();
                            }
                            else
                            {
                                // Any other type, in practice push, stores the repeat and ringtone
                                // settings. It keeps the description from the hidden field that
                                // UpdateView prefilled with Description, or Address when
                                // Description is empty.
                                InsertOrUpdateRepeatAlarmNotification(CheckBoxRepeatAlarmNotificationInfinitely.Checked);
                                InsertOrUpdateRingtone();
                                EditNotificationChannel.Description = TextEditNotificationChannelDesc.Text.Trim();
                            }
                            EditNotificationChannel.Address = TextEditNotificationChannelAddress.Text.Trim();
                            // All three edit cases share these steps: they set Address, the
                            // selected level types and PhoneType None, then return Ok with
                            // "UpdateList".
                            EditNotificationChannel.AlarmLevelTypes = ClientNotificationLevelTypesAdapter.SelectedNotificationTypes.ToArray();
                            EditNotificationChannel.PhoneType = (int)GSMType.None;
                            Intent.PutExtra("UpdateList", true);
                            SetResult(Result.Ok, Intent);
                            Finish();
                        }
                        else
                        {
                            Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                            alertDialog.SetTitle(Language.text_attention);
                            alertDialog.SetMessage(Language.invite_fill_the_form);
                            alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                            {

                            });
                            alertDialog.Show();
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// An empty or null selection gets a confirmation first. Yes continues to ContinueSaving;
        /// No only closes the dialog and keeps the screen open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (ClientNotificationLevelTypesAdapter.SelectedNotificationTypes == null || ClientNotificationLevelTypesAdapter.SelectedNotificationTypes.Count == 0)
            {
                AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                alertDialog.SetTitle(Language.text_notification_channel);
                alertDialog.SetMessage(Language.text_no_event_type_selected);
                alertDialog.SetPositiveButton(Language.text_yes, (sender1, e1) =>
                {
                    ContinueSaving();
                });
                alertDialog.SetNegativeButton(Language.text_no, (sender2, e2) =>
                {
                    return;
                });
                alertDialog.Show();
            }
            else
            {
                ContinueSaving();
            }

        }

        /// <summary>
        /// Hides the shared progress dialog.
        /// </summary>
        private void HideProgressDialog()
        {
            progressDialog.Hide();
        }

        /// <summary>
        /// Cancels the level-type request threads only when CommonAdministrationClient reports that
        /// some are in progress.
        /// </summary>
        public void CancelTasks()
        {
            if (CommonAdministrationClient.IsThreadsInProcessNotificationLevelTypes())
                CommonAdministrationClient.CancelThreadsInProcessNotificationLevelTypes();
        }

        /// <summary>
        /// Server callback. RunOnUiThread ensures that the dialog and list updates run on the UI
        /// thread, whichever thread raises the event.
        /// </summary>
        void notificationListener_OnGetAlarmLevelTypes(GetAlarmLevelTypesCompletedEventArgs e)
        {
            RunOnUiThread(() =>
            {
          
                progressDialog.Hide();
                if (e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    if (e.Result.AlarmLevelTypes != null)
                    {
                        List<HomeAutomation.DB.LINQ.AlarmLevelType> avalibleAlarmLevelTypes = e.Result.AlarmLevelTypes.ToList();
                        // Level types whose code is "System" are removed, so they never appear as
                        // selectable events.
                        avalibleAlarmLevelTypes.RemoveAll(c => c.Code.Equals("System"));
                        // Wraps each level type with its stored ringtone, its description and its
                        // system channel id, then rebinds the list.
                        InvalidateListViewNotificationLevelTypesWithData(CreateAlarmLevelTypeExtended(avalibleAlarmLevelTypes));
                    }

                    // On Android O and later, for push, the values just built are overwritten with
                    // the real system channel settings. IsPushNotification is static, so at first
                    // load it still holds the value from the last Next press.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        if (IsPushNotification)
                            GetNotificationChannelsSettings();
                    }

                }
                else
                {
                    // Any response state other than OK shows a generic communication error, and
                    // the list is left unchanged.
                    Android.App.AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Language.text_attention);
                    alert.SetMessage(Language.error_communication_error);
                    alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                    {

                    });
                    alert.Show();
                }
            });

        }

        /// <summary>
        /// Handles the ringtone picker result. On Android O and later with push, it recreates the
        /// level's system channel with the new sound. Otherwise, with result Ok, it updates the
        /// in-memory list and SelectedAlarmLevelTypeExts.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // A null data intent returns at once, and nothing changes.
            if (data == null)
                return;

            try
            {
                // This branch does not check resultCode. It runs for any non-null data carrying
                // the picker's request code.
                if (requestCode == PickAudioId && Build.VERSION.SdkInt >= BuildVersionCodes.O && IsPushNotification)
                {
                    #region Update notification section in a select event location
                    NotificationManager notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;

                    string channelName = string.Empty;
                    string notificationChannelId = string.Empty;
                    int lastNotificationChannelId = 0;

                    // Maps the level code to the system channel key and its display name. Codes
                    // that are not recognised use the test channel.
                    if (ringtoneForSelectedEvent == AlarmLevelTypes.Alarm)
                    {
                        channelName = "Alarm Events";
                        notificationChannelId = "com.pelnotor.mobile.notification.channel.alarm";
                    }
                    else if (ringtoneForSelectedEvent == AlarmLevelTypes.Warning)
                    {
                        channelName = "Warning Events";
                        notificationChannelId = "com.pelnotor.mobile.notification.channel.warning";
                    }
                    else if (ringtoneForSelectedEvent == AlarmLevelTypes.Trouble)
                    {
                        channelName = "Trouble Events";
                        notificationChannelId = "com.pelnotor.mobile.notification.channel.trouble";
                    }
                    else if (ringtoneForSelectedEvent == AlarmLevelTypes.Info)
                    {
                        channelName = "Info Events";
                        notificationChannelId = "com.pelnotor.mobile.notification.channel.info";
                    }
                    else
                    {
                        channelName = "Test Events";
                        notificationChannelId = "com.pelnotor.mobile.notification.channel.test";
                    }

                    // The current id is the key plus a counter from preferences. For example, with
                    // the alarm key and a stored counter of 3, the live channel is
                    // "...channel.alarm3"; after this pick the new one is "...channel.alarm4" and
                    // 4 is stored.
                    lastNotificationChannelId = ClientPreferences.GetIntProperty(context, notificationChannelId, 0);

                    //firstly, delete the following notification channel to avoid impact user device storage
                    if (notificationManager.GetNotificationChannel(notificationChannelId + lastNotificationChannelId) != null)
                        notificationManager.DeleteNotificationChannel(notificationChannelId + lastNotificationChannelId);

                    // The list item is found by the old id before the counter is raised. Android
                    // does not let an app change an existing channel's sound, so a new id is
                    // needed for the new sound.
                    AlarmLevelTypeExtended alarmLevelTypeExtended = ((ClientNotificationLevelTypesAdapter)ListViewNotificationLevelTypes.Adapter).NotificationLevelTypes.FirstOrDefault(x => x.ChannelId == notificationChannelId + lastNotificationChannelId);


                    // Then, update last channel id number for sound selection
                    lastNotificationChannelId++;

                    Java.Lang.Object ringToneUri = data.GetParcelableExtra(Android.Media.RingtoneManager.ExtraRingtonePickedUri);
                    selectedRingtoneUri = new System.Uri(ringToneUri.ToString()).ToString();
                    if (selectedRingtoneUri == ("android.resource://" + ApplicationContext.ApplicationContext.PackageName + "/Alarm"))
                        selectedRingtoneUri = String.Format("{0}://{1}/{2}", ContentResolver.SchemeAndroidResource, ApplicationContext.ApplicationContext.PackageName, Resource.Raw.Alarm);

                    // All five channels use high importance and show their content on the lock
                    // screen. They differ only in the sound, vibration and light settings below.
                    Android.App.NotificationChannel newAlarmChannel = new Android.App.NotificationChannel(notificationChannelId + lastNotificationChannelId, channelName, NotificationImportance.High);
                    newAlarmChannel.LockscreenVisibility = NotificationVisibility.Public;

                    // Alarm gets vibration, lights and alarm-usage audio. Warning and trouble get
                    // vibration and alarm usage. Info and test get notification-usage audio only.
                    if (notificationChannelId == "com.pelnotor.mobile.notification.channel.alarm")
                    {
                        newAlarmChannel.EnableVibration(true);
                        newAlarmChannel.EnableLights(true);
                        newAlarmChannel.SetSound(Android.Net.Uri.Parse(selectedRingtoneUri), new AudioAttributes.Builder()
                        .SetContentType(AudioContentType.Sonification)
                        .SetUsage(AudioUsageKind.Alarm)
                        .Build());
                    }
                    else if (notificationChannelId == "com.pelnotor.mobile.notification.channel.warning"
                        || notificationChannelId == "com.pelnotor.mobile.notification.channel.trouble")
                    {
                        newAlarmChannel.EnableVibration(true);
                        newAlarmChannel.SetSound(Android.Net.Uri.Parse(selectedRingtoneUri), new AudioAttributes.Builder()
                        .SetContentType(AudioContentType.Sonification)
                        .SetUsage(AudioUsageKind.Alarm)
                        .Build());
                    }
                    else//test or info
                    {
                        newAlarmChannel.SetSound(Android.Net.Uri.Parse(selectedRingtoneUri), new AudioAttributes.Builder()
                        .SetContentType(AudioContentType.Sonification)
                        .SetUsage(AudioUsageKind.Notification)
                        .Build());
                    }

                    // Creates the channel under the incremented id and the chosen sound.
                    notificationManager.CreateNotificationChannel(newAlarmChannel);

                    // Points the matching list item at the new id, so that
                    // GetNotificationChannelsSettings can match it with the system channel.
                    if (alarmLevelTypeExtended != null)
                    {
                        alarmLevelTypeExtended.ChannelId = notificationChannelId + lastNotificationChannelId;
                    }

                    //update last channel id number for sound selection
                    ClientPreferences.SetIntProperty(context, notificationChannelId, lastNotificationChannelId);
                    // Reloads the enabled state, sound and description of every item from the
                    // system channels, then rebinds the list.
                    GetNotificationChannelsSettings();
                    #endregion

                }
                else if (resultCode == Result.Ok)
                {
                    // Plain picker branch, used below Android O or for non-push channels. It
                    // applies the same URI normalisation as the branch above.
                    Java.Lang.Object ringToneUri = data.GetParcelableExtra(Android.Media.RingtoneManager.ExtraRingtonePickedUri);
                    selectedRingtoneUri = new System.Uri(ringToneUri.ToString()).ToString();

                    if (selectedRingtoneUri == ("android.resource://" + ApplicationContext.ApplicationContext.PackageName + "/Alarm"))
                        selectedRingtoneUri = String.Format("{0}://{1}/{2}", ContentResolver.SchemeAndroidResource, ApplicationContext.ApplicationContext.PackageName, Resource.Raw.Alarm);

                    string selectedRingtone = GetRingtoneNameByUri(selectedRingtoneUri);

                    List<AlarmLevelTypeExtended> allAlarmLevelTypeExtended = ((ClientNotificationLevelTypesAdapter)ListViewNotificationLevelTypes.Adapter).NotificationLevelTypes;

                    // The item is matched by level type code and marked as checked in the list.
                    AlarmLevelTypeExtended selectedAlarmLevelType = allAlarmLevelTypeExtended.FirstOrDefault(x => x.AlarmLevelType.Code == ringtoneForSelectedEvent);
                    if (selectedAlarmLevelType != null)
                    {
                        selectedAlarmLevelType.IsChecked = true;
                        // A pick whose name already ends the description changes nothing. For
                        // example, a description of "<ring tone label> Beep" with "Beep" picked
                        // again is left as it is.
                        if (!selectedAlarmLevelType.NotificationRingToneDescription.EndsWith(" " + selectedRingtone))
                        {
                            // Keeps one entry per code in SelectedAlarmLevelTypeExts: the first
                            // pick adds the item, and later picks update the entry that is already
                            // there.
                            AlarmLevelTypeExtended alreadSelectedAlarmLevelType = SelectedAlarmLevelTypeExts.FirstOrDefault(s => s.AlarmLevelType.Code == selectedAlarmLevelType.AlarmLevelType.Code);
                            if (alreadSelectedAlarmLevelType == null)
                            {
                                selectedAlarmLevelType.NotificationRingTone = selectedRingtoneUri;
                                selectedAlarmLevelType.NotificationRingToneDescription = Language.text_ring_tone + " " + selectedRingtone;
                                SelectedAlarmLevelTypeExts.Add(selectedAlarmLevelType);
                            }
                            else
                            {
                                alreadSelectedAlarmLevelType.NotificationRingTone = selectedRingtoneUri;
                                selectedAlarmLevelType.NotificationRingToneDescription = Language.text_ring_tone + " " + selectedRingtone;
                            }
                            // Rebinds so the new description is shown. The cache is only written
                            // by InsertOrUpdateRingtone, which ContinueSaving calls only on its
                            // push paths.
                            InvalidateListViewNotificationLevelTypesWithData(allAlarmLevelTypeExtended);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Unwraps each AlarmLevelTypeExtended to its AlarmLevelType, keeping the order. An empty
        /// input gives an empty list.
        /// </summary>
        private List<HomeAutomation.DB.LINQ.AlarmLevelType> ExtractAlarmLevelTypes(List<AlarmLevelTypeExtended> allAlarmLevelTypeExtended)
        {
            List<HomeAutomation.DB.LINQ.AlarmLevelType> allAlarmLevelTypes = new List<HomeAutomation.DB.LINQ.AlarmLevelType>();
            foreach (AlarmLevelTypeExtended ale in allAlarmLevelTypeExtended)
            {
                allAlarmLevelTypes.Add(ale.AlarmLevelType);
            }
            return allAlarmLevelTypes;
        }

        /// <summary>
        /// Stores the repeat-notification flag in the client preferences.
        /// </summary>
        private void InsertOrUpdateRepeatAlarmNotification(bool value)
        {
            ClientPreferences.SetRepeatAlarmNotification(this, value);
        }

        /// <summary>
        /// Writes each changed ringtone into the cache by level code. It updates an existing entry
        /// when GetRingtoneByType finds one for that code, and adds a new entry otherwise.
        /// </summary>
        private void InsertOrUpdateRingtone()
        {
            NordarexCache rcc = new NordarexCache(true);
            foreach (AlarmLevelTypeExtended ale in SelectedAlarmLevelTypeExts)
            {
                if (rcc.GetRingtoneByType(ale.AlarmLevelType.Code) == null)
                    rcc.AddRingtone(ale.AlarmLevelType.Code, ale.NotificationRingTone);
                else
                    rcc.UpdateRingtoneByType(ale.AlarmLevelType.Code, ale.NotificationRingTone);
            }
        }

        /// <summary>
        /// The bundled alarm URI in its numeric resource form gets a fixed label, "(Default) Alarm"
        /// below Android O and "Default (Alarm)" from O on. Only the first of these contains the
        /// "(Default)" text that CheckIfResetDefaultRingtonesIsNeeded looks for. Any other URI
        /// returns the system ringtone's title.
        /// </summary>
        private string GetRingtoneNameByUri(string uri)
        {
            if (uri == String.Format("{0}://{1}/{2}", ContentResolver.SchemeAndroidResource, ApplicationContext.ApplicationContext.PackageName, Resource.Raw.Alarm))
            {
                if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                    return "(Default) Alarm";
                else
                    return "Default (Alarm)";
            }
            else
                return Android.Media.RingtoneManager.GetRingtone(this.ApplicationContext, Android.Net.Uri.Parse(uri.ToString())).GetTitle(this.ApplicationContext);
        }

        /// <summary>
        /// Chooses the ringtone in this order: the cached ringtone for the code; then, for the
        /// Alarm code, the bundled alarm; otherwise the system default notification sound, labelled
        /// "(Default) &lt;title&gt;", or "None" when the system has none. The out parameter
        /// receives the matching URI, or the text "None".
        /// </summary>
        private string GetAlarmLevelTypeRingToneName(string alarmLevelTypeCode, out string selectedRingtoneUri)
        {
            selectedRingtoneUri = null;
            string ringToneName = "Default";

            NordarexCache rcc = new NordarexCache(true);
            NotificationRingtone nr = rcc.GetRingtoneByType(alarmLevelTypeCode);
            if (nr != null)
            {
                selectedRingtoneUri = nr.Uri.ToString();
                ringToneName = GetRingtoneNameByUri(nr.Uri.ToString());
            }
            else if (alarmLevelTypeCode == AlarmLevelTypes.Alarm)
            {
                selectedRingtoneUri = String.Format("{0}://{1}/{2}", ContentResolver.SchemeAndroidResource, ApplicationContext.ApplicationContext.PackageName, Resource.Raw.Alarm);
                ringToneName = GetRingtoneNameByUri(selectedRingtoneUri);
            }
            else
            {
                string ringToneDefaultName = "";
                if (Android.Media.RingtoneManager.GetActualDefaultRingtoneUri(ApplicationContext, Android.Media.RingtoneType.Notification) != null)
                {
                    // The default notification URI is read once for the null check and again here
                    // for its text.
                    ringToneDefaultName = Android.Media.RingtoneManager.GetActualDefaultRingtoneUri(ApplicationContext, Android.Media.RingtoneType.Notification).ToString();
                }
                else
                {
                    ringToneDefaultName = "None";
                }

                if (ringToneDefaultName.Equals("None"))
                {
                    ringToneName = "None";
                }
                else
                {
                    ringToneName = "(Default) " + GetRingtoneNameByUri(ringToneDefaultName);
                }
                selectedRingtoneUri = ringToneDefaultName;
            }
            return ringToneName;
        }

        /// <summary>
        /// Builds one unchecked item per level type, with its ringtone URI, the description
        /// "&lt;ring tone label&gt; &lt;name&gt;" and a channel id. For example, an Info type with
        /// no stored counter gets "...channel.info0".
        /// </summary>
        private List<AlarmLevelTypeExtended> CreateAlarmLevelTypeExtended(List<HomeAutomation.DB.LINQ.AlarmLevelType> allAlarmLevelTypes)
        {
            List<AlarmLevelTypeExtended> allAlarmLevelTypesExtended = new List<AlarmLevelTypeExtended>();
            foreach (HomeAutomation.DB.LINQ.AlarmLevelType alarmLevelType in allAlarmLevelTypes)
            {
                string selectedRingtone = "";
                string ringtone = GetAlarmLevelTypeRingToneName(alarmLevelType.Code.ToString(), out selectedRingtone);
                string channelKey = String.Empty;
                if (alarmLevelType.Code == AlarmLevelTypes.Alarm)
                    channelKey = "com.pelnotor.mobile.notification.channel.alarm";
                else if (alarmLevelType.Code == AlarmLevelTypes.Info)
                    channelKey = "com.pelnotor.mobile.notification.channel.info";
                else if (alarmLevelType.Code == AlarmLevelTypes.Warning)
                    channelKey = "com.pelnotor.mobile.notification.channel.warning";
                else if (alarmLevelType.Code == AlarmLevelTypes.Trouble)
                    channelKey = "com.pelnotor.mobile.notification.channel.trouble";
                else// event test
                    channelKey = "com.pelnotor.mobile.notification.channel.test";

                // The counter defaults to 0 when no value is stored, matching the suffix that
                // OnActivityResult raises on each new sound.
                int channelId = ClientPreferences.GetIntProperty(context, channelKey, 0);

                allAlarmLevelTypesExtended.Add(new AlarmLevelTypeExtended()
                {
                    AlarmLevelType = alarmLevelType,
                    NotificationRingTone = selectedRingtone,
                    NotificationRingToneDescription = Language.text_ring_tone + " " + ringtone,
                    IsChecked = false,
                    ChannelId = channelKey + channelId
                });
            }
            return allAlarmLevelTypesExtended;
        }

        /// <summary>
        /// For each of the app's system channels, copies the enabled state and sound onto the first
        /// list item with the same id, then rebinds the list. Importance None, meaning the channel
        /// is blocked, marks the item as disabled. A channel whose Sound is null makes ToString
        /// throw; the catch logs it and skips the rebind.
        /// </summary>
        private void GetNotificationChannelsSettings()
        {
            try
            {
                List<AlarmLevelTypeExtended> alerts = ((ClientNotificationLevelTypesAdapter)ListViewNotificationLevelTypes.Adapter).NotificationLevelTypes;
                NotificationManager notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;
                IList<Android.App.NotificationChannel> notificationChannels = notificationManager.NotificationChannels;
                if (notificationChannels != null && notificationChannels.Count > 0)
                {
                    foreach (Android.App.NotificationChannel notificationChannel in notificationChannels)
                    {
                        bool enabled = true;
                        string ringToneDescription = GetRingtoneNameByUri(notificationChannel.Sound.ToString());

                        if (notificationChannel.Importance == NotificationImportance.None)
                        {
                            enabled = false;
                        }

                        foreach (var notificationLevel in alerts)
                        {
                            if (notificationLevel.ChannelId == notificationChannel.Id)
                            {
                                notificationLevel.ChannelIdEnabled = enabled;
                                notificationLevel.NotificationRingTone = notificationChannel.Sound.ToString();
                                notificationLevel.NotificationRingToneDescription = Language.text_ring_tone + " " + ringToneDescription;
                                break;
                            }
                        }
                    }
                }


                // Rebinds even when the system has no channels, so the list reflects the current
                // items.
                if (ListViewNotificationLevelTypes != null)
                {
                    InvalidateListViewNotificationLevelTypesWithData(alerts);
                }
            }
            catch (Exception ex)
            {
                Log.Error("nordaRex", ex.ToString());
            }
        }

        /// <summary>
        /// Every refresh builds a new adapter from the given items, the current
        /// EditNotificationChannel and the listeners singleton's last response state.
        /// InvalidateViews then redraws the visible rows.
        /// </summary>
        private void InvalidateListViewNotificationLevelTypesWithData(List<AlarmLevelTypeExtended> extendedLevelTypes)
        {
            CheckIfResetDefaultRingtonesIsNeeded(extendedLevelTypes);

            INotificationLevelTypesAdapter = new ClientNotificationLevelTypesAdapter(this, extendedLevelTypes, EditNotificationChannel);
            INotificationLevelTypesAdapter.SetLastResponseState(AlarmSettingsListeners.Instance.LastNotificationLevelTypesResponseState);
            // Assign the ListView to our adapter
            if (ListViewNotificationLevelTypes != null)
            {
                ListViewNotificationLevelTypes.Adapter = INotificationLevelTypesAdapter;
                ListViewNotificationLevelTypes.InvalidateViews();
            }
        }

        /// <summary>
        /// Checks whether String NotificationRingToneDescription contains "None" or ".(Default)" substring.
        /// If one of these substrings is present it means that default notification ringtones are applied.
        /// </summary>
        /// <param name="allAlarmLevelTypesExtended"></param>
        private bool CheckIfResetDefaultRingtonesIsNeeded(List<AlarmLevelTypeExtended> allAlarmLevelTypesExtended)
        {
            // Returns true at the first item whose description neither contains "(Default)" nor
            // equals "<ring tone label> None". For example, ["... (Default) Chime", "... Beep"]
            // gives true at the second item. An empty list gives false.
            bool resetDefaultRingtonesNeeded = false;
            foreach (var v in allAlarmLevelTypesExtended)
            {
                if (!v.NotificationRingToneDescription.Contains("(Default)") && v.NotificationRingToneDescription != Language.text_ring_tone + " None")
                {
                    resetDefaultRingtonesNeeded = true;
                    break;
                }
            }
            return resetDefaultRingtonesNeeded;
        }
        #endregion

        /// <summary>
        ///  Called when the view will start interacting with the user.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            // Refreshed on every resume, because the channel counters read from preferences depend
            // on it.
            context = this.ApplicationContext;
            if (NordarexCache.UserSettings == null)
            {
                // Without user settings, nothing can be shown or saved, so the relogin flow takes
                // over and the view is not updated.
                NewLoginActivity.ApplicationRelogin(this, "ClientNotificationChannelSettingsActivity -> OnResume: " + Language.error_getting_user_settings, "");
                return;
            }
            UpdateView();
        }

        /// <summary>
        /// Binds the spinner and selects the edited channel's index. It locks the spinner during an
        /// edit so the type cannot change, and prefills the hidden description (Description, or
        /// Address when empty) and the address (Address, or PhoneNo when empty).
        /// </summary>
        private void UpdateView()
        {
            if (SpinnerFilterName != null)
            {
                SpinnerFilterName.Adapter = INotificationChannelAdapter;
                int selectIndex = INotificationChannelAdapter.GetNotificationChannelIdx(EditNotificationChannel);
                SpinnerFilterName.SetSelection(selectIndex, true);
                SpinnerFilterName.Enabled = EditNotificationChannel == null ? true : false;

                if (EditNotificationChannel != null)
                {
                    TextViewNotificationChannelDesc.Visibility = ViewStates.Gone;
                    TextEditNotificationChannelDesc.Visibility = ViewStates.Gone;
                    TextEditNotificationChannelDesc.Text = !String.IsNullOrEmpty(EditNotificationChannel.Description) ? EditNotificationChannel.Description
                        : EditNotificationChannel.Address;
                    TextEditNotificationChannelAddress.Text = !String.IsNullOrEmpty(EditNotificationChannel.Address) ? EditNotificationChannel.Address
                        : EditNotificationChannel.PhoneNo;
                }
            }
        }

        private void NotificationChannelItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Same null-item handling as on save. Otherwise the fields are rearranged for the
            // selected type.
            NotificationChannelItem interChannelItem = INotificationChannelAdapter.GetNotificationChannelItem(e.Position);
            if (interChannelItem == null)
            {
                Android.App.AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_attention);
                alert.SetMessage(Language.text_missing_notification_channel);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                    Finish();
                });
                alert.Show();
                return;
            }
            else
            {
                ValidateNotificationControls(interChannelItem.ChannelType);
            }
        }

        /// <summary>
        /// Push hides the description and address fields and shows the SMS backup block. Mobile
        /// phone shows the description and a phone-type address field. Any other type shows an
        /// e-mail address field without a description.
        /// </summary>
        private void ValidateNotificationControls(ChannelTypesEnum channelType)
        {
            if (channelType == ChannelTypesEnum.Push)
            {

                backupCheckbox.Visibility = ViewStates.Visible;

                // Bitwise test on the device's channel types mask. For example, if the mask
                // includes the MobilePhone bit, the backup row is shown, and its number field
                // follows the checkbox.
                if ((ClientPreferences.GetChannelTypesMask(ApplicationContext, CommonAdministrationClient.IMEI) & (int)ChannelTypesEnum.MobilePhone) == (int)ChannelTypesEnum.MobilePhone)
                {
                    backupCheckboxLayout.Visibility = ViewStates.Visible;
                    tvPhonenumber.Visibility = checkBoxSMSBackup.Checked ? ViewStates.Visible : ViewStates.Gone;
                    textPhoneNo.Visibility = checkBoxSMSBackup.Checked ? ViewStates.Visible : ViewStates.Gone;
                    TextViewGDPREmailPhoneNotification.Visibility = checkBoxSMSBackup.Checked ? ViewStates.Visible : ViewStates.Gone;
                }
                else
                {
                    backupCheckboxLayout.Visibility = ViewStates.Gone;
                    tvPhonenumber.Visibility = ViewStates.Gone;
                    textPhoneNo.Visibility = ViewStates.Gone;
                    TextViewGDPREmailPhoneNotification.Visibility = ViewStates.Gone;
                }

                TextViewNotificationChannelDesc.Visibility = ViewStates.Gone;
                TextEditNotificationChannelDesc.Visibility = ViewStates.Gone;

                TextViewNotificationChannelAddress.Visibility = ViewStates.Gone;
                TextEditNotificationChannelAddress.Visibility = ViewStates.Gone;
            }
            else if (channelType == ChannelTypesEnum.MobilePhone)
            {

                TextViewNotificationChannelDesc.Visibility = ViewStates.Visible;
                TextEditNotificationChannelDesc.Visibility = ViewStates.Visible;

                backupCheckbox.Visibility = ViewStates.Gone;

                TextViewNotificationChannelAddress.Visibility = ViewStates.Visible;
                TextEditNotificationChannelAddress.Visibility = ViewStates.Visible;

                TextViewNotificationChannelAddress.Text = Language.text_phone_number;
                TextEditNotificationChannelAddress.InputType = Android.Text.InputTypes.ClassPhone;

                TextViewGDPREmailPhoneNotification.Visibility = ViewStates.Visible;
            }
            else
            {
                TextViewNotificationChannelDesc.Visibility = ViewStates.Gone;
                TextEditNotificationChannelDesc.Visibility = ViewStates.Gone;

                backupCheckbox.Visibility = ViewStates.Gone;

                TextEditNotificationChannelAddress.InputType = Android.Text.InputTypes.TextVariationEmailAddress;
                TextViewNotificationChannelAddress.Text = Language.text_email_colon;

                TextViewNotificationChannelAddress.Visibility = ViewStates.Visible;
                TextEditNotificationChannelAddress.Visibility = ViewStates.Visible;

                TextViewGDPREmailPhoneNotification.Visibility = ViewStates.Visible;
            }
        }

        private void ButtonNotificationChannelSave_Click(object sender, EventArgs e)
        {
            // Validation at the first step. Only the e-mail and phone types check the address
            // format; push passes straight through.
            NotificationChannelItem interChannelItem = INotificationChannelAdapter.GetNotificationChannelItem(SpinnerFilterName.SelectedItemPosition);
            if (interChannelItem == null)
            {
                Android.App.AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Language.text_attention);
                alert.SetMessage(Language.text_missing_notification_channel);
                alert.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {
                    Finish();
                });
                alert.Show();
                return;
            }
            if (interChannelItem.ChannelType == ChannelTypesEnum.EMail && !Validator.EmailIsValid(TextEditNotificationChannelAddress.Text.Trim()))
            {
                Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                alertDialog.SetTitle(Language.text_attention);
                alertDialog.SetMessage(Language.error_email_address_format_is_not_correct);
                alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {

                });
                alertDialog.Show();
                return;
            }
            else if (interChannelItem.ChannelType == ChannelTypesEnum.MobilePhone && !Validator.PhoneIsValid(TextEditNotificationChannelAddress.Text.Trim()))
            {
                Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                alertDialog.SetTitle(Language.text_attention);
                alertDialog.SetMessage(Language.error_phone_number_format_is_wrong);
                alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                {

                });
                alertDialog.Show();
                return;
            }
            /// Check that we don't create the second push notification channel for one user.
            if (EditNotificationChannel == null)
            {
                if (AlarmSettingsListeners.Instance.NotificationChannelsList != null)
                {
                    // A new push channel is refused when the shared channel list already has a
                    // push channel with the same device identifier and user ID.
                    if (interChannelItem.ChannelType == ChannelTypesEnum.Push && AlarmSettingsListeners.Instance.NotificationChannelsList.Where(o => o.PhoneIMEI == DeviceIdentifier.DeviceId(ApplicationContext) && o.Type == (int)ChannelTypesEnum.Push && o.UserID == NordarexCache.UserSettings.ID).Count() > 0)
                    {
                        Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                        alertDialog.SetTitle(Language.text_notification_channel);
                        alertDialog.SetMessage(Language.error_you_already_have_push_notification_registered);
                        alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                        {
                            
                        });
                        alertDialog.Show();
                        return;
                    }
                }
            }
            else
            {
               
                if (AlarmSettingsListeners.Instance.NotificationChannelsList != null)
                {
                    // When editing a channel of any type, the edit is refused if the channel's
                    // device identifier or user ID differs from the current ones. This check only
                    // runs when the shared channel list is loaded.
                    if (EditNotificationChannel.PhoneIMEI != DeviceIdentifier.DeviceId(ApplicationContext) || EditNotificationChannel.UserID != NordarexCache.UserSettings.ID)
                    {
                        Android.App.AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                        alertDialog.SetTitle(Language.text_notification_channel);
                        alertDialog.SetMessage(Language.error_you_cannot_edit_this_push_notification_channel);
                        alertDialog.SetPositiveButton(Language.text_ok, (sender1, e1) =>
                        {

                        });
                        alertDialog.Show();
                        return;
                    }
                }
            }

            // The flag is set before the second step is shown, because the picker result and the
            // list overlay both read it later.
            if (interChannelItem.ChannelType == ChannelTypesEnum.Push)
            {
                IsPushNotification = true;
            }
            else
            {
                IsPushNotification = false;
            }

            first_step.Visibility = ViewStates.Gone;
            second_step.Visibility = ViewStates.Visible;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                if (IsPushNotification)
                {
                    // On Android O and later, push ringtones live in the system channels, so the
                    // reset link is hidden and the list is overlaid with the channels' current
                    // settings.
                    TextViewResetDefaultRingtones.Visibility = ViewStates.Gone;
                    GetNotificationChannelsSettings();
                }
            }
        }

        /// <summary>
        /// Writes to the info log the stored token (with the instance token as the fallback), the
        /// package name, and a SHA digest of each signing signature in hexadecimal. Any exception
        /// is caught, and nothing further is logged.
        /// </summary>
        public static void PrintAppInfo(Activity context)
        {
            try
            {
                Android.Util.Log.Info("=== ZZZ", "FIREBASE TOKEN: " + ClientPreferences.GetStringProperty(context, "Firebase.Token", Firebase.Iid.FirebaseInstanceId.Instance.Token));
                string package = context.ApplicationContext.ApplicationContext.PackageName;
                PackageInfo info = context.PackageManager.GetPackageInfo(package, PackageInfoFlags.Signatures);
                Android.Util.Log.Info("=== ZZZ", "PACKAGE NAME: " + context.ApplicationContext.ApplicationContext.PackageName);
                foreach (Android.Content.PM.Signature signature in info.Signatures)
                {
                    // The Java "SHA" algorithm name selects SHA-1, so each signature gives a
                    // 20-byte digest, or 40 hexadecimal characters.
                    Java.Security.MessageDigest md = Java.Security.MessageDigest.GetInstance("SHA");
                    md.Update(signature.ToByteArray());
                    byte[] signatureBytes = md.Digest();
                    Android.Util.Log.Info("=== ZZZ", "SINATURE KEY: " + ByteArrayToString(signatureBytes));
                }
            }
            catch (PackageManager.NameNotFoundException e)
            {
            }
            catch (Java.Security.NoSuchAlgorithmException e)
            {
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Each byte becomes two uppercase hexadecimal digits, so n bytes give 2n characters. For
        /// example, {0x0A, 0xFF} gives "0AFF".
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
            {
                hex.AppendFormat("{0:X2}", b);
            }
            return hex.ToString();
        }

        /// <summary>
        /// MenuItemHome is consumed and does nothing. Any other item finishes the activity without
        /// setting a result.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int itemId = item.ItemId;
            if (itemId == Resource.Id.MenuItemHome)
            {
                return true;
            }
            // Handle item selection
            this.Finish();
            return true;
        }

        public override void OnBackPressed()
        {
            // Default back handling, which finishes without setting a result.
            base.OnBackPressed();
        }
    }
}
