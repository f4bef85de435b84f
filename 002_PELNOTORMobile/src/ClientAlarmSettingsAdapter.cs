/*
 * Builds the list of settings entries for the selected controller and draws each one as a row with
 * a title and a tinted icon. The constructor fills one static list from several sources: cached
 * user settings, stored preferences for the current IMEI, the matching controller permission
 * record and cached device data. The order of its Add calls is the order the rows appear on
 * screen. Count, GetView and the static getters all read that list by position, so constructing a
 * new adapter replaces the rows every reader sees. When no user settings are cached, the list
 * stays empty and the user is sent back to login.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Common.BLL;
using NordaRex.Common.Administration.BLL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// One row of the settings list: the text shown, a drawable resource id or -1 for no icon, and
    /// the settings type that GetItem reports for the row.
    /// </summary>
    public struct SettingsItems
    {
        public string Title { get; set; }
        public int Image { get; set; }
        public SettingsTypes SettingsType { get; set; }
    }
    public class ClientAlarmSettingsAdapter: BaseAdapter
    {
        private Activity _activity = null;
        /// <summary>
        /// Static, so it is shared by all instances and by the static getters; the constructor
        /// clears it before refilling, so rows from an earlier construction never pile up.
        /// </summary>
        public static List<SettingsItems> settingsItems = new List<SettingsItems>();
        public ClientAlarmSettingsAdapter(Activity activity) : base()
        {
            _activity = activity;
            settingsItems.Clear();

            if (!((NordarexCache.UserSettings == null)))
            {
                settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_my_account, Image = Resource.Drawable.personal_info, SettingsType = SettingsTypes.UserSettings });
                

                // Adding a device needs both main-user permission and user settings that are not
                // read-only.
                if (ClientControllerTabsActivity.PermissionMainUser && !NordarexCache.UserSettings.ReadOnly)
                {
                    settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_add_device, Image = Resource.Drawable.add, SettingsType = SettingsTypes.AddNewController });
                }
                
                // Accounts with a credit account get two rows, credits and transaction history,
                // always together and in that order.
                if (NordarexCache.UserSettings.HasCreditAcount)
                {
                    settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_credits, Image = Resource.Drawable.credit, SettingsType = SettingsTypes.Credits });
                    settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_transaction_history, Image = Resource.Drawable.time, SettingsType = SettingsTypes.CreditHistory });
                }

               bool bControlDevice = (ClientPreferences.GetControlExternalDevices(_activity.ApplicationContext, CommonAdministrationClient.IMEI) );
                bool bRemotePermissions = (ClientPreferences.GetAllowRemotePermissions(_activity.ApplicationContext, CommonAdministrationClient.IMEI));
                // Push notifications count as enabled when any bit of the stored channel mask is
                // set; a mask of 0 means none.
                bool bPushNotification = (ClientPreferences.GetChannelTypesMask(_activity.ApplicationContext, CommonAdministrationClient.IMEI) != 0);

                // The blank spacer and the heading with the selected controller's name both use
                // Image -1, so GetView hides their icons; they appear only when at least one of
                // the three device flags is set.
                if (bControlDevice || bRemotePermissions || bPushNotification)
                {
                    settingsItems.Add(new SettingsItems() { Title = String.Empty, Image = -1, SettingsType = SettingsTypes.EmptyLine });
                    settingsItems.Add(new SettingsItems() { Title = String.Format(Translations.Language.text_device_settings, ClientControllerTabsActivity.SelectedControllerName), Image = -1, SettingsType = SettingsTypes.DescriptionLine });
                }

				if (bPushNotification) 
                {
					settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_notifications, Image = Resource.Drawable.notifications, SettingsType = SettingsTypes.NotificationChannels });
					settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_notification_levels, Image = Resource.Drawable.notifications, SettingsType = SettingsTypes.NotificationLevels });
				}

                // Permission record whose IMEI matches CommonAdministrationClient.IMEI; it stays
                // null when the user has no records or none matches.
                ControllerPermitions controllerPermitions = null;
                    if (NordarexCache.UserSettings.ControllerPermitions != null)
                    {
                        controllerPermitions = NordarexCache.UserSettings.ControllerPermitions.FirstOrDefault(x => x.IMEI == CommonAdministrationClient.IMEI);
                    }
                // A null RemoteArmDisarm flag counts as allowed, but the row still needs a
                // matching record and either external control or remote permissions. Example:
                // bControlDevice true, record found, flag null gives the row; no record gives no
                // row.
                if ((bControlDevice || bRemotePermissions) && controllerPermitions != null && (controllerPermitions.RemoteArmDisarm ?? true))
                {
                    settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_remote_arming_or_disarming, Image = Resource.Drawable.remotepower, SettingsType = SettingsTypes.RemoteArmDisarm });
                }

                if (ClientControllerTabsActivity.PermissionMainUser)
                {
                    settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_users, Image = Resource.Drawable.user, SettingsType = SettingsTypes.UsersManagement });
                }

                 if (ClientControllerTabsActivity.PermissionMainUser)
                 {
                    settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_labels, Image = Resource.Drawable.cams, SettingsType = SettingsTypes.Labels });
                 }

                // Diagnostics is shown if it is enabled account-wide or on the matching controller
                // record; a null per-controller flag counts as disabled.
                if (NordarexCache.UserSettings.DiagnosticEnable || (controllerPermitions != null && (controllerPermitions.DiagnosticEnable ?? false)))
                {
                    settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_device_diagnostics, Image = Resource.Drawable.perspective, SettingsType = SettingsTypes.DeviceDiagnostics });
                }

                NordarexCache rCache = new NordarexCache(false);
                // With no selected IMEI, the literal "Unknown IMEI" is compared instead of an
                // empty string. A missing device list, no match or a null Prepayment all end as
                // false through the null-conditional chain and ?? false.
                String currentSelectedImei = (!String.IsNullOrEmpty(ClientControllerTabsActivity.SelectedIMEI))? ClientControllerTabsActivity.SelectedIMEI : "Unknown IMEI";
                bool? prepayment = rCache.GetGeneralDevicesData()?.FirstOrDefault(x => x.IMEI == currentSelectedImei)?.Prepayment;
                if (prepayment ?? false)
                {
                    settingsItems.Add(new SettingsItems() { Title = Translations.Language.text_vouchers, Image = Resource.Drawable.ticket, SettingsType = SettingsTypes.Vouchers });
                }
            }
            else
            {
                // No cached user settings: the list stays empty, so Count is 0, and the user is
                // sent to log in again with an error message naming this adapter.
                NewLoginActivity.ApplicationRelogin(activity, "ClientAlarmSettingsAdapter: " + Translations.Language.error_getting_user_settings, "");
            }
        }

        public override int Count
        {
            get { return settingsItems.Count; }
        }

        /// <summary>
        /// Returns the row's SettingsTypes value as an int, wrapped in a one-element Java array
        /// rather than the SettingsItems struct.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return new Java.Lang.Object[] { GetAlarmSettingsType(position) };
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                // Positions past the end yield null instead of throwing.
                if (position >= settingsItems.Count)
                {
                    return null;
                }

                View view = convertView;
                // Reuses the recycled row when one is given and inflates the layout only
                // otherwise.
                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientAlarmSettingsListItem, null);
                }

                if (view == null)
                {
                    return null;
                }
                TextView textViewAlarmSetting = view.FindViewById<TextView>(Resource.Id.textViewAlarmSetting);
                ImageView imageViewSettingsIcon = view.FindViewById<ImageView>(Resource.Id.imageViewSettingsIcon);
                if (textViewAlarmSetting != null && imageViewSettingsIcon != null)
                {
                    textViewAlarmSetting.Text = GetAlarmSettingsTextName(position);

                    int imageSetting = GetAlarmSettingsImage(position);
                    // -1 marks the spacer and heading rows: their icon is set to Gone so it takes
                    // no space. Any other value is drawn and tinted with the Settings colour
                    // resource.
                    if (imageSetting != -1)
                    {
                        imageViewSettingsIcon.Visibility = ViewStates.Visible;
                        
                        imageViewSettingsIcon.SetImageResource(GetAlarmSettingsImage(position));
                        Android.Graphics.Color colorFilter = new Android.Graphics.Color(ContextCompat.GetColor(_activity, Resource.Color.Settings));
                        imageViewSettingsIcon.SetColorFilter(colorFilter);
                    }
                    else
                    {
                        imageViewSettingsIcon.Visibility = ViewStates.Gone;
                    }
                }
                return view;
            }
            catch (Exception)
            {
                // Any error while filling the row returns the recycled row, or a freshly inflated
                // unfilled one, so the list can still draw.
                View view = convertView;
                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientAlarmSettingsListItem, null);
                }
                return view;
            }
        }
        /// <summary>
        /// Static lookups by position on the shared list; unlike GetView they throw for positions
        /// outside it.
        /// </summary>
        public static string GetAlarmSettingsTextName(int position)
        {
            return settingsItems[position].Title;
        }
        public static int GetAlarmSettingsImage(int position)
        {
            return settingsItems[position].Image;
        }
        public static int GetAlarmSettingsType(int position)
        {
            return (int)settingsItems[position].SettingsType;
        }
    }
}
