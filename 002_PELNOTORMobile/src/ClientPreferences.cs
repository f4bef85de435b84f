/*
 * Keeps the app's settings in Android SharedPreferences and holds shared constants: notification
 * channel ids, request codes and the service endpoints. Every method that touches the store takes
 * one static lock, opens the store through GetPreferences, and writes through an editor followed
 * by Commit. Setters return true once a store was found. Keys are either fixed constants or a user
 * name, IMEI or device id followed by a fixed suffix, so per-user and per-device values sit side
 * by side. GetAuthenticationPreferences and GetApplicationPreferences both open the same
 * APPSETTINGS file, so all of these values share one key space.
 */
using System;
using System.Linq;
using Android.Content;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;
using VideoVerification.DB;
using Android.Content.PM;
using System.Security.Cryptography;
using System.Text;

namespace PELNOTOR.Mobile
{
	public static class ClientPreferences
	{
		#region Consts

		/// <summary>
		/// Ids for five notification channels, one each for alarm, trouble, warning, info and test.
		/// </summary>
		public const string ALARMNOTIFICATIONCHANNEL = "com.pelnotor.mobile.notification.channel.alarm";
		public const string TROUBLENOTIFICATIONCHANNEL = "com.pelnotor.mobile.notification.channel.trouble";
		public const string WARNINGNOTIFICATIONCHANNEL = "com.pelnotor.mobile.notification.channel.warning";
		public const string INFONOTIFICATIONCHANNEL = "com.pelnotor.mobile.notification.channel.info";
		public const string TESTNOTIFICATIONCHANNEL = "com.pelnotor.mobile.notification.channel.test";

		const string GENERAL = "pelnotor.mobile.general";
		/// <summary>
		/// File name of the single SharedPreferences store that both helper accessors open.
		/// </summary>
		const string APPSETTINGS = "pelnotor.mobile.appsettings";
		const string USERNAME = "pelnotor.mobile.username";
		const string PASSWORD = "pelnotor.mobile.password";
		const string SERVICEURL = "pelnotor.ServiceUrl";
		const string CONTACTS = "pelnotor.mobile.contacts";
		const string SYSTEMSETTINGSVERSION = "pelnotor.mobile.systemsettingsversion";
		const string SYSTEMSETTINGSREQUESTEDDATE = "pelnotor.mobile.settingsrequesteddate";
		const string ARECONTACTSEVERREQUESTED = "pelnotor.mobile.arecontactsrequested";
		const string CONTACTSVERSION = "pelnotor.mobile.contactsversion";
		const string CACHEVERSION = "pelnotor.mobile.cacheversion";
		/// <summary>
		/// Suffix appended to a user name, so each user gets a separate ask-me-later timestamp.
		/// </summary>
		const string ASKMELATER = "pelnotor.mobile.askmelater";
        const string REPEATALARMNOTIFICATION = "pelnotor.mobile.repeatalarmtypenotification";
		/// <summary>
		/// Suffix appended to a device IMEI for cached UI labels. ClearAllCachedLabels finds these
		/// entries by searching keys for this text, so no other key may contain it.
		/// </summary>
		const string UILabels = "pelnotor.mobile.uilabels";
		const string LASTDATECHECKPUSHREGISTRATIONID = "pelnotor.mobile.lastdatecheckpushregid";

		/// <summary>
		/// Request codes for activities started for a result. The two values differ, so a result
		/// handler can tell the ringtone picker apart from the channel settings screen.
		/// </summary>
		public const int RINGTONE_ACTIVITY_REQUEST_ID = 1000;
		public const int CHANNEL_SETTINGS_ACTIVITY_REQUEST_ID = 1001;

		public const string JalvedexAppName = "Jalvedex Remote App";
		public const string JalvatiaAppName = "Jalvatia IOT";

		#endregion

		#region Public logging properties

		static public string username = "<username>";
		static public string password = "<password>";

		#endregion

		#region Public preferences internal methods

		/// <summary>
		/// Every store method below locks on this object, so one method's read, or its
		/// edit-and-commit, never overlaps another method of this class on a different thread.
		/// </summary>
		public static object ClientPreferencesLockObject = new object();

		/// <summary>
		/// GetCommonAdministrationServiceUrl returns the primary endpoint while this is true and
		/// the backup endpoint while it is false.
		/// </summary>
		public static bool EndPointURLPrimaryConnection = true;

		public static string BLL_Server_Address = "https://app.primaryhost.example";
		public static string BLL_Server_Address_Backup = "https://app.backuphost.example";

		/// <summary>
		/// These URLs are built once, when the class is first initialised. Assigning a new server
		/// address afterwards does not change them.
		/// </summary>
		public static string DefaultEndPointURL = BLL_Server_Address + @"/CommonAdministrationService/";
		public static string DefaultEndPointURLBackup = BLL_Server_Address_Backup + @"/CommonAdministrationService/";

		/// <summary>
		/// Reads the app's display label from the PackageManager while holding the same lock as the
		/// store methods.
		/// </summary>
		public static string GetApplicationLabel(Context con, ApplicationInfo info)
		{
			lock (ClientPreferencesLockObject)
			{
                return con.PackageManager.GetApplicationLabel(info);
			}
		}

        #region Common administration service one and only

        internal static string GetCommonAdministrationServiceUrl(Context applicationContext)
		{
			if (EndPointURLPrimaryConnection) return DefaultEndPointURL;
			else return DefaultEndPointURLBackup;
		}

		internal static bool SetCommonAdministrationServiceUrl(Context applicationContext, string serviceUrl)
		{
			return true;
		}

		#endregion

		#region ShowMeLater popup preferences

		/// <summary>
		/// Stores the flag under the raw user name as key, as the text "True" or "False".
		/// GetDoNotShowThisAgainValueForUser reads it back with Boolean.Parse and returns false
		/// when no entry exists.
		/// </summary>
		internal static bool SetDoNotShowThisAgainValueForUser(Context applicationContext, string username, bool status)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutString(username, status.ToString());
					// Commit writes the change to storage before returning, unlike Apply, so the
					// value is saved by the time this method reports true.
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		internal static bool GetDoNotShowThisAgainValueForUser(Context applicationContext, string username)
		{
			lock (ClientPreferencesLockObject)
			{
				bool result = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					result = Boolean.Parse(preferences.GetString(username, Boolean.FalseString));
				}

				return result;
			}
		}

		/// <summary>
		/// Stores the ticks as text under userName + ASKMELATER; for example, user "u1" gets the
		/// key "u1pelnotor.mobile.askmelater".
		/// </summary>
		internal static bool SetLastAskMeLaterInvokeForUser(Context applicationContext, string userName, long dateTimeTicks)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutString(userName + ASKMELATER, dateTimeTicks.ToString());
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		internal static long GetLastAskMelaterInvokeForUser(Context applicationContext, string userName)
		{
			lock (ClientPreferencesLockObject)
			{
				// DateTime.MinValue.Ticks is 0, so a user with no stored entry reads back 0, which
				// is earlier than any real timestamp.
				long lastInvokeTicks = DateTime.MinValue.Ticks;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					lastInvokeTicks = long.Parse(preferences.GetString(userName + ASKMELATER, DateTime.MinValue.Ticks.ToString()));
				}
				
				return lastInvokeTicks;
			}
		}
		#endregion

		#region UI labels preferences

        /// <summary>
        /// Caches label bytes for each device: Converter turns the bytes into a string, which is
        /// stored under deviceIMEI + UILabels.
        /// </summary>
        internal static bool SetAlarmControlUILabels(Context applicationContext, byte[] uiLabelsAsByteArray, string deviceIMEI)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutString(deviceIMEI + UILabels, Converter.ConvertByteArrayToString(uiLabelsAsByteArray));
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

        internal static byte[] GetAlarmControlUILabels(Context applicationContext, string deviceIMEI)
		{
			lock (ClientPreferencesLockObject)
			{
				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
                    // When the device has no entry, null is passed to the converter.
                    return Converter.ConvertStringToByteArray(preferences.GetString(deviceIMEI + UILabels, null));
				}

				// With no store there is nothing cached, so the caller gets null.
				return null;
			}
		}

		internal static void ClearAllCachedLabels(Context applicationContext)
		{
			lock (ClientPreferencesLockObject)
			{
				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					// Matches every key that contains the label suffix, whatever IMEI comes before
					// it. The matching keys are collected into a list before any are removed, and
					// nothing is edited when the list is empty.
					var allUILabelsPreferences = preferences.All.Where(x => x.Key.Contains(UILabels)).ToList();
					if (!allUILabelsPreferences.Any()) return;

					var editor = preferences.Edit();
					// All removals go into one editor and are written by a single Commit.
					foreach (var item in allUILabelsPreferences)
					{
						editor.Remove(item.Key);
					}
					editor.Commit();
				}
			}
		}

		#endregion

		#region Alarm Type Repeat Notification for given user preferences

		internal static bool SetRepeatAlarmNotification(Context applicationContext, bool value)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
                    // Stored as text rather than as a boolean entry; bool.Parse on read accepts
                    // the "True" or "False" that bool.ToString writes.
                    editor.PutString(REPEATALARMNOTIFICATION, value.ToString());
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		internal static bool GetRepeatAlarmNotification(Context applicationContext)
		{
			lock (ClientPreferencesLockObject)
			{
				bool result = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
                    result = bool.Parse(preferences.GetString(REPEATALARMNOTIFICATION, false.ToString()));
				}

				return result;
			}
		}

		#endregion

		#region Cached resources version preferences

		internal static bool SetCacheVersion(Context applicationContext, string versionNumber)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutString(CACHEVERSION, versionNumber);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		internal static string GetCacheVersion(Context applicationContext)
		{
			lock (ClientPreferencesLockObject)
			{
				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					// Both an unset cache version and a missing store report version "1".
					return preferences.GetString(CACHEVERSION, "1");
				}

				return "1";
			}
		}

		#endregion

		#region Public authentication preferences setter & getter methods

		internal static string GetUserName(Context applicationContext)
		{
			lock (ClientPreferencesLockObject)
			{
				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					// Gives an empty string when no name was saved; the branch below does the same
					// when no store is available.
					return preferences.GetString(USERNAME, "");
				}
				return "";
			}
		}

		internal static bool SetUserName(Context applicationContext, string username)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutString(USERNAME, username);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		/// <summary>
		/// Uses a native boolean entry, unlike the do-not-show and repeat-alarm flags above, which
		/// are stored as text.
		/// </summary>
		internal static bool SetAreContactsEverRequested(Context applicationContext, bool areContactsRequested)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutBoolean(ARECONTACTSEVERREQUESTED, areContactsRequested);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		internal static bool GetAreContactsEverRequested(Context applicationContext)
		{
			lock (ClientPreferencesLockObject)
			{
				bool result = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetBoolean(ARECONTACTSEVERREQUESTED, false);
				}

				return result;
			}
		}

		/// <summary>
		/// Contact versions and contacts are each kept under one fixed key, so the store holds a
		/// single copy regardless of which user is signed in.
		/// </summary>
		internal static bool SetUserContactsVersion(Context applicationContext, byte[] contactVersionsAsByteArray)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutString(CONTACTSVERSION, Converter.ConvertByteArrayToString(contactVersionsAsByteArray));
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		internal static byte[] GetUserContactsVersion(Context applicationContext)
		{
			lock (ClientPreferencesLockObject)
			{
				var preferences = GetAuthenticationPreferences(applicationContext);
                return Converter.ConvertStringToByteArray(preferences.GetString(CONTACTSVERSION, null));
			}
		}

		internal static bool SetUserContacts(Context applicationContext, byte[] userContactsAsByteArray)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutString(CONTACTS, Converter.ConvertByteArrayToString(userContactsAsByteArray));
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		internal static byte[] GetUserContacts(Context applicationContext)
		{
			lock (ClientPreferencesLockObject)
			{
				var preferences = GetAuthenticationPreferences(applicationContext);
				return Converter.ConvertStringToByteArray(preferences.GetString(CONTACTS, null));
			}
		}

        /// <summary>
        /// The nullable ticks are stored as text. A null argument becomes an empty string, because
        /// Nullable&lt;long&gt;.ToString returns "" when there is no value; 5 ticks would become
        /// "5".
        /// </summary>
        internal static bool SetSystemSettingsRequestedDate(Context applicationContext, long? requestedDateAsTicks)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
                    editor.PutString(SYSTEMSETTINGSREQUESTEDDATE, requestedDateAsTicks.ToString());
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		/// <summary>
		/// Returns the raw stored text: null if never set, and possibly empty, so the caller must
		/// parse it and handle both cases.
		/// </summary>
		internal static string GetSystemSettingsRequestedDate(Context applicationContext)
		{
			lock (ClientPreferencesLockObject)
			{
				var preferences = GetAuthenticationPreferences(applicationContext);
				return preferences.GetString(SYSTEMSETTINGSREQUESTEDDATE, null);
			}
		}

		internal static bool SetSystemSettingsVersion(Context applicationContext, string version)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutString(SYSTEMSETTINGSVERSION, version);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		internal static string GetSystemSettingsVersion(Context applicationContext)
		{
			lock (ClientPreferencesLockObject)
			{
				var preferences = GetAuthenticationPreferences(applicationContext);
				return preferences.GetString(SYSTEMSETTINGSVERSION, null);
			}
		}

		/// <summary>
		/// An empty result means either no password was saved or no store was available.
		/// </summary>
		internal static string GetPassword(Context applicationContext)
		{
			lock (ClientPreferencesLockObject)
			{
				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					return preferences.GetString(PASSWORD, "");
				}
				return "";
			}
		}

		internal static bool SetPassword(Context applicationContext, string password)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetAuthenticationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutString(PASSWORD, password);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		#endregion

		#region Per device application setttings

		#region Camera settings

		/// <summary>
		/// Per-device values are stored under the IMEI followed by a fixed suffix; for example,
		/// IMEI "X1" gives the key "X1CameraSettings". A device with no entry reads false.
		/// </summary>
		internal static bool GetHasCameraSettings(Context applicationContext, string imei)
		{
			lock (ClientPreferencesLockObject)
			{
				bool result = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetBoolean(imei + "CameraSettings", false);
				}

				return result;
			}
		}

		internal static bool SetHasCameraSettings(Context applicationContext, string imei, bool hasCameraSettings)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutBoolean(imei + "CameraSettings", hasCameraSettings);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		/// <summary>
		/// The flag for controlling external devices follows the same IMEI-plus-suffix key pattern;
		/// an unset device reads false.
		/// </summary>
		internal static bool GetControlExternalDevices(Context applicationContext, string imei)
		{
			lock (ClientPreferencesLockObject)
			{
				bool result = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetBoolean(imei + "ControlExternalDevices", false);
				}

				return result;
			}
		}

		internal static bool SetControlExternalDevices(Context applicationContext, string imei, bool controlExternalDevices)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutBoolean(imei + "ControlExternalDevices", controlExternalDevices);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		/// <summary>
		/// The reload flag for external devices is stored per IMEI and reads false until
		/// SetReloadControlExternalDevices stores true.
		/// </summary>
		internal static bool GetReloadControlExternalDevices(Context applicationContext, string imei)
		{
			lock (ClientPreferencesLockObject)
			{
				bool result = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetBoolean(imei + "ReloadControlExternalDevices", false);
				}

				return result;
			}
		}

		internal static bool SetReloadControlExternalDevices(Context applicationContext, string imei, bool reloadControlExternalDevices)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutBoolean(imei + "ReloadControlExternalDevices", reloadControlExternalDevices);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		internal static bool GetReloadTabActivity(Context applicationContext, string imei)
		{
			lock (ClientPreferencesLockObject)
			{
				bool result = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetBoolean(imei + "ReloadTabActivity", false);
				}

				return result;
			}
		}

		internal static bool SetReloadTabActivity(Context applicationContext, string imei, bool reloadTabActivity)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutBoolean(imei + "ReloadTabActivity", reloadTabActivity);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		/// <summary>
		/// Whether pairing is required for external devices, per IMEI; an unset device reads false.
		/// </summary>
		internal static bool GetControlExternalDevicesPairRequired(Context applicationContext, string imei)
		{
			lock (ClientPreferencesLockObject)
			{
				bool result = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetBoolean(imei + "ControlExternalDevicesPairRequired", false);
				}

				return result;
			}
		}

		internal static bool SetControlExternalDevicesPairRequired(Context applicationContext, string imei, bool controlExternalDevicesPairRequired)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutBoolean(imei + "ControlExternalDevicesPairRequired", controlExternalDevicesPairRequired);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		/// <summary>
		/// Reads 0 for a device with no stored mode, the same value as one explicitly set to 0.
		/// </summary>
		internal static int GetControlerPINVerificationMode(Context applicationContext, string imei)
		{
			lock (ClientPreferencesLockObject)
			{
				int result = 0;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetInt(imei + "ControlerPINVerificationMode", 0);
				}

				return result;
			}
		}

		internal static bool SetControlerPINVerificationMode(Context applicationContext, string imei, int controlerPINVerificationMode)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutInt(imei + "ControlerPINVerificationMode", controlerPINVerificationMode);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		/// <summary>
		/// The per-device remote-permission flag reads false when unset or when no store exists.
		/// </summary>
		internal static bool GetAllowRemotePermissions(Context applicationContext, string imei)
		{
			lock (ClientPreferencesLockObject)
			{
				bool result = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetBoolean(imei + "AllowRemotePermissions", false);
				}

				return result;
			}
		}

		internal static bool SetAllowRemotePermissions(Context applicationContext, string imei, bool allowRemotePermissions)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutBoolean(imei + "AllowRemotePermissions", allowRemotePermissions);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		/// <summary>
		/// The stored connection flag for a device reads false until SetDeviceConnected stores true
		/// for that IMEI.
		/// </summary>
		internal static bool GetDeviceConnected(Context applicationContext, string imei)
		{
			lock (ClientPreferencesLockObject)
			{
				bool result = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetBoolean(imei + "DeviceConnected", false);
				}

				return result;
			}
		}

		internal static bool SetDeviceConnected(Context applicationContext, string imei, bool deviceConnected)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutBoolean(imei + "DeviceConnected", deviceConnected);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		/// <summary>
		/// The per-device int mask reads 0 both when unset and when stored as 0, so callers cannot
		/// tell those two cases apart.
		/// </summary>
		internal static int GetChannelTypesMask(Context applicationContext, string imei)
		{
			lock (ClientPreferencesLockObject)
			{
				int result = 0;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetInt(imei + "ChannelTypesMask", 0);
				}

				return result;
			}
		}

		internal static bool SetChannelTypesMask(Context applicationContext, string imei, int channelTypesMask)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutInt(imei + "ChannelTypesMask", channelTypesMask);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		#endregion

		#region General settings

		/// <summary>
		/// General-purpose accessors: the caller supplies the whole key and the default, and that
		/// default is returned both when the key is missing and when no store is available.
		/// </summary>
		internal static string GetStringProperty(Context applicationContext, string property, string defaultValue)
		{
			lock (ClientPreferencesLockObject)
			{
				string result = defaultValue;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetString(property, defaultValue);
				}

				return result;
			}
		}

		internal static bool SetStringProperty(Context applicationContext, string property, string value)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutString(property, value);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}

		/// <summary>
		/// SharedPreferences entries are typed, so an int key written here must not be read with
		/// GetStringProperty. Reading a key with the other type makes SharedPreferences throw a
		/// ClassCastException.
		/// </summary>
		internal static int GetIntProperty(Context applicationContext, string property, int defaultValue)
		{
			lock (ClientPreferencesLockObject)
			{
				int result = defaultValue;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					result = preferences.GetInt(property, defaultValue);
				}

				return result;
			}
		}

		internal static bool SetIntProperty(Context applicationContext, string property, int setValue)
		{
			lock (ClientPreferencesLockObject)
			{
				bool isSettingSet = false;

				var preferences = GetApplicationPreferences(applicationContext);
				if (preferences != null)
				{
					var editor = preferences.Edit();
					editor.PutInt(property, setValue);
					editor.Commit();

					isSettingSet = true;
				}

				return isSettingSet;
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Maps a trigger kind to its English label; for example, TriggerTypes.Warning gives
		/// "Warning". None, and any value outside the listed cases, gives an empty string.
		/// </summary>
		public static string ConvertTriggerTypeToString(TriggerTypes triggerType)
		{
			string text = "";
			switch (triggerType)
			{
				case TriggerTypes.None:
					text = "";
					break;
				case TriggerTypes.Alarm:
					text = "Alarm";
					break;
				case TriggerTypes.Trouble:
					text = "Trouble";
					break;
				case TriggerTypes.Warning:
					text = "Warning";
					break;
				case TriggerTypes.Info:
					text = "Info";
					break;
				case TriggerTypes.Test:
					text = "Test";
					break;
				case TriggerTypes.System:
					text = "System";
					break;
				default:
					text = "";
					break;
			}
			return text;
		}

		#endregion

		#region Help internal methods

		/// <summary>
		/// Both accessors pass APPSETTINGS, so authentication values, user flags and per-device
		/// values all live in one file and must not reuse each other's keys.
		/// </summary>
		static ISharedPreferences GetApplicationPreferences(Context applicationContext)
		{
			return GetPreferences(applicationContext, ClientPreferences.APPSETTINGS);
		}

		static ISharedPreferences GetAuthenticationPreferences(Context applicationContext)
		{
			return GetPreferences(applicationContext, ClientPreferences.APPSETTINGS);
		}

		/// <summary>
		/// Returns null for a null context; setters then report false, and getters that check for
		/// null return their defaults. FileCreationMode.Private keeps the file readable only by
		/// this app.
		/// </summary>
		static ISharedPreferences GetPreferences(Context context, String prefKey)
		{
			if (context != null)
			{
				return context.GetSharedPreferences(prefKey, FileCreationMode.Private);
			}
			return null;
		}

		#endregion
	}
}
