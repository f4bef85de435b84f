/*
 * Keeps the app's local data in the personal folder: three BinaryFormatter files (general device
 * data, mobile device info, user settings) and an SQLite database that holds notification
 * ringtones. The methods that touch files or the database lock one static object, so work is
 * serialized across all instances and the static helpers. C# locks are re-entrant, so when one
 * locked member calls another on the same thread, the inner call does not block. The file stores
 * share one pattern: a read returns null when the file is missing or unreadable, and a write
 * deletes the old file before creating a new one. Only instances built with loadSQL true get a
 * database connection; without one, the ringtone members do nothing or return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using NordaRex.Common.Administration.BLL;
using NordaRex.Communication.Metadata;

namespace PELNOTOR.Mobile
{
    class NordarexCache
    {
        /// <summary>
        /// Shared by every instance and by the static members, so serialization is across objects
        /// rather than per object.
        /// </summary>
        private static object LockObject = new object();

        /// <summary>
        /// Stays null when the constructor ran without loadSQL or when opening failed; each
        /// ringtone method checks for null and then skips its work.
        /// </summary>
        private SQLiteConnection db;

        /// <summary>
        /// Device list file, read by GetGeneralDevicesData and replaced by SetGeneralDevicesData.
        /// </summary>
        public static string GeneralDeviceDataFileName
        {
            get
            {
                string documentsPath1 = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return System.IO.Path.Combine(documentsPath1, "ControllersNew.bin");
            }
        }

        /// <summary>
        /// With loadSQL false the early return leaves db null, and only the file-based members are
        /// useful. With true the database is opened, and its table is created only when the
        /// database file did not exist yet.
        /// </summary>
        public NordarexCache(bool loadSQL = false)
        {
            lock (LockObject)
            {
                string dbPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Nordarex.db3");

                if (loadSQL)
                {
                    try
                    {
                        // Checked before opening, because opening the connection creates the file,
                        // after which the check would always succeed.
                        if (!System.IO.File.Exists(dbPath))
                        {
                            this.db = new SQLiteConnection(dbPath, true);
                            this.CreateAllTables();
                        }
                        else
                            this.db = new SQLiteConnection(dbPath, true);
                    }
                    catch (System.Exception e)
                    {
                        // A failure is only logged and leaves db null, so the instance still
                        // serves file data while the ringtone methods stay inactive.
                        Android.Util.Log.Error("nordaRex", "NordarexCache: " + e.ToString());
                        this.db = null;
                    }
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Reads the whole device list from disk on every call and matches the device by exact IMEI
        /// comparison. A missing file, an unknown IMEI or an empty time zone all give the fixed
        /// fallback, so callers never get null or an empty string. Example: a device whose
        /// TimeZoneID is null returns "GMT Standard Time".
        /// </summary>
        public string GetDeviceTimeZoneID(string deviceIMEI)
        {
            lock (LockObject)
            {
                string result = string.Empty;

                List<GeneralDeviceData> generalDevices = this.GetGeneralDevicesData();
                if (generalDevices != null)
                {
                    GeneralDeviceData deviceData = generalDevices.FirstOrDefault((x) => x.IMEI == deviceIMEI);
                    if(deviceData != null)
                    {
                        result = deviceData.TimeZoneID;
                    }
                }

                if (string.IsNullOrEmpty(result))
                {
                    return "GMT Standard Time";
                }
                else
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// Static, so it reads through a temporary instance; a device that is not found in the
        /// stored list counts as not in failover.
        /// </summary>
        public static bool IsDeviceInFailOverState(string imei)
        {
            lock (LockObject)
            {
                GeneralDeviceData gDeviceData = GetGeneralDeviceData(imei);
                if (gDeviceData != null)
                    return gDeviceData.Failover;
                else
                    return false;
            }
        }

        #region "Mobile Devices Info"

        /// <summary>
        /// Returns null both when the file is missing and when deserializing or the cast fails, so
        /// callers cannot tell an absent list from an unreadable one; a stored empty list comes
        /// back empty, not null.
        /// </summary>
        public List<MobileDeviceInfo> GetDevicesInfo()
        {
            lock (LockObject)
            {
                try
                {
                    if (System.IO.File.Exists(DevicesInfoFileName))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        using (Stream file = new FileStream(DevicesInfoFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            object devicesObj = bf.Deserialize(file);
                            file.Close();

                            return (List<MobileDeviceInfo>)(devicesObj);
                        }
                    }
                    else
                        return null;
                }
                catch (System.Exception e)
                {
                    Android.Util.Log.Error("nordaRex", "GetDevicesInfo: " + e.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Replaces the stored list. The old file is deleted first because FileMode.CreateNew
        /// throws when the file exists. If that delete fails it is only logged, CreateNew then
        /// throws, and the method returns false with the old file still in place.
        /// </summary>
        public bool SetDevicesInfo(List<MobileDeviceInfo> devicesInfo)
        {
            lock (LockObject)
            {
                try
                {
                    ClearDevicesInfo();

                    BinaryFormatter bf = new BinaryFormatter();
                    using (Stream file = new FileStream(DevicesInfoFileName, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                    {
                        bf.Serialize(file, devicesInfo);
                        file.Close();
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    Android.Util.Log.Error("nordaRex", "SetDevicesInfo: " + e.ToString());
                    return false;
                }
            }
        }

        /// <summary>
        /// Static and called by SetDevicesInfo before it writes; errors are logged and not passed
        /// on.
        /// </summary>
        public static void ClearDevicesInfo()
        {
            lock (LockObject)
            {
                try
                {
                    if (System.IO.File.Exists(DevicesInfoFileName))
                        System.IO.File.Delete(DevicesInfoFileName);
                }
                catch (System.Exception e)
                {
                    Android.Util.Log.Error("nordaRex", "ClearDevicesInfo: " + e.ToString());
                }
            }
        }

        public static string DevicesInfoFileName
        {
            get
            {
                string documentsPath1 = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return System.IO.Path.Combine(documentsPath1, "DevicesInfo.bin");
            }
        }

        #endregion

        #region Notification Ringtones

        /// <summary>
        /// Creates the ringtone table from the NotificationRingtone class; CreateAllTables calls
        /// this when the database is new.
        /// </summary>
        public void CreateNotificationRingtones()
        {
            lock (LockObject)
            {
                if (this.db != null)
                    db.CreateTable<NotificationRingtone>(CreateFlags.None);
            }
        }

        public void ClearAllNotificationRingtones()
        {
            lock (LockObject)
            {
                if (this.db != null)
                    db.DeleteAll<NotificationRingtone>();
            }
        }

        /// <summary>
        /// Inserts only when no row exists for the type; otherwise the row is replaced. Example:
        /// with a row of Id 3 for "Alarm", AddRingtone("Alarm", newUri) calls UpdateRingtoneByType,
        /// which deletes Id 3 and calls AddRingtone again. The lookup now finds nothing, so a new
        /// row with the next auto-increment Id is inserted.
        /// </summary>
        public void AddRingtone(string notificationType, string Uri)
        {
            lock (LockObject)
            {
                if (this.db != null)
                {
                    if (GetRingtoneByType(notificationType) != null)
                    {
                        UpdateRingtoneByType(notificationType, Uri);
                        return;
                    }

                    NotificationRingtone ring = new NotificationRingtone() { Uri = Uri, NotificationType = notificationType };
                    db.Insert(ring);
                }
            }
        }

        /// <summary>
        /// Replaces the row rather than editing it: it finds the first row of the type by scanning
        /// all rows, deletes that row by Id, and then re-enters AddRingtone to insert the new one.
        /// The re-entry takes the same lock again on the same thread.
        /// </summary>
        public void UpdateRingtoneByType(string notificationType, string Uri)
        {
            lock (LockObject)
            {
                if (this.db != null)
                {
                    List<NotificationRingtone> rt = GetAllRingtones();
                    int id = rt.FirstOrDefault((x) => x.NotificationType == notificationType).Id;
                    db.Delete<NotificationRingtone>(id);
                    AddRingtone(notificationType, Uri);
                }
            }
        }

        /// <summary>
        /// The lookup is done by the parameterised query; the first match is returned, or null when
        /// there is no match or no database.
        /// </summary>
        public NotificationRingtone GetRingtoneByType(string notificationType)
        {
            lock (LockObject)
            {
                if (this.db != null)
                {
                    List<NotificationRingtone> nrtList = GetAllRingtones();
                    return db.Query<NotificationRingtone>("select * from NotificationRingtone where NotificationType = ?", notificationType).FirstOrDefault();
                }

                return null;
            }
        }


        /// <summary>
        /// Reads every row of the table into a list; returns null, not an empty list, when there is
        /// no database.
        /// </summary>
        public List<NotificationRingtone> GetAllRingtones()
        {
            lock (LockObject)
            {
                if (this.db != null)
                    return (from i in db.Query<NotificationRingtone>("select * from NotificationRingtone")
                            select i).ToList();

                return null;
            }
        }

        #endregion

        #region Controllers Info

        /// <summary>
        /// Builds a cache without a database because only the device file is needed; the lookup is
        /// by exact IMEI and gives null when the file or the device is missing.
        /// </summary>
        private static NordaRex.Common.Administration.BLL.GeneralDeviceData GetGeneralDeviceData(string imei)
        {
            lock (LockObject)
            {
                NordarexCache localStorage = new NordarexCache(false);
                var gDevList = localStorage.GetGeneralDevicesData();
                if (gDevList != null)
                {
                    return (from d in gDevList
                            where d.IMEI == imei
                            select d).FirstOrDefault();
                }
                else
                    return null;
            }
        }

        #region Added Generic Controllers

        /// <summary>
        /// Source for GetDeviceTimeZoneID and IsDeviceInFailOverState, which both read the file
        /// anew on each call; null means the file is missing or unreadable.
        /// </summary>
        public List<NordaRex.Common.Administration.BLL.GeneralDeviceData> GetGeneralDevicesData()
        {
            lock (LockObject)
            {
                try
                {
                    if (System.IO.File.Exists(GeneralDeviceDataFileName))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        using (Stream file = new FileStream(GeneralDeviceDataFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            object controllersObj = bf.Deserialize(file);
                            file.Close();

                            return (List<NordaRex.Common.Administration.BLL.GeneralDeviceData>)(controllersObj);
                        }
                    }
                    else
                        return null;
                }
                catch (System.Exception e)
                {
                    Android.Util.Log.Error("nordaRex", "GetGeneralDeviceData: " + e.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Uses the same delete-then-CreateNew replacement as SetDevicesInfo; a false result means
        /// the new list was not written.
        /// </summary>
        public bool SetGeneralDevicesData(List<NordaRex.Common.Administration.BLL.GeneralDeviceData> generalDeviceData)
        {
            lock (LockObject)
            {
                try
                {
                    ClearGeneralDeviceData();

                    BinaryFormatter bf = new BinaryFormatter();
                    using (Stream file = new FileStream(GeneralDeviceDataFileName, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                    {
                        bf.Serialize(file, generalDeviceData);
                        file.Close();
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    Android.Util.Log.Error("nordaRex", "AddGeneralDeviceDataListeners: " + e.ToString());
                    return false;
                }
            }
        }

        public static void ClearGeneralDeviceData()
        {
            lock (LockObject)
            {
                try
                {
                    if (System.IO.File.Exists(GeneralDeviceDataFileName))
                        System.IO.File.Delete(GeneralDeviceDataFileName);
                }
                catch (System.Exception e)
                {
                    Android.Util.Log.Error("nordaRex", "CleanControllersData: " + e.ToString());
                }
            }
        }

        #endregion

        #endregion

        #region User Settings

        /// <summary>
        /// Process-wide copy of the user settings: UserSettings fills it lazily from disk,
        /// AddUserSettings sets it and ClearUserSettings resets it.
        /// </summary>
        private static HomeAutomation.DB.LINQ.HAUserSettings _UserSettings = null;
        /// <summary>
        /// Loads from the file on first access. A null result is not kept, so while no settings
        /// file exists, every access reads the disk again.
        /// </summary>
        public static HomeAutomation.DB.LINQ.HAUserSettings UserSettings
        {
            get
            {
                if (_UserSettings == null)
                    _UserSettings = GetUserSettings();
                return _UserSettings;
            }
        }

        public static string UserSettingsFileName
        {
            get
            {
                string documentsPath1 = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return System.IO.Path.Combine(documentsPath1, "UserSettings.bin");
            }
        }

        /// <summary>
        /// Writes the file first and updates the cached copy only after the write succeeds; on
        /// failure the cache stays as ClearUserSettings left it.
        /// </summary>
        public static bool AddUserSettings(HomeAutomation.DB.LINQ.HAUserSettings settings)
        {
            lock (LockObject)
            {
                try
                {
                    ClearUserSettings();

                    BinaryFormatter bf = new BinaryFormatter();
                    using (Stream file = new FileStream(UserSettingsFileName, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                    {
                        bf.Serialize(file, settings);
                        file.Close();
                    }
                    _UserSettings = settings;

                    return true;
                }
                catch (System.Exception e)
                {
                    Android.Util.Log.Error("nordaRex", "AddUserSettings: " + e.ToString());
                    return false;
                }
            }
        }
        private static HomeAutomation.DB.LINQ.HAUserSettings GetUserSettings()
        {
            lock (LockObject)
            {
                try
                {
                    if (System.IO.File.Exists(UserSettingsFileName))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        using (Stream file = new FileStream(UserSettingsFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            object controllersObj = bf.Deserialize(file);
                            file.Close();

                            return (HomeAutomation.DB.LINQ.HAUserSettings)(controllersObj);
                        }
                    }
                    else
                        return null;
                }
                catch (System.Exception e)
                {
                    Android.Util.Log.Error("nordaRex", "GetUserSettings: " + e.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// The cached copy is reset only when a file was found and deleted; if no file existed, the
        /// cached value is left as it is.
        /// </summary>
        public static void ClearUserSettings()
        {
            lock (LockObject)
            {
                try
                {
                    if (System.IO.File.Exists(UserSettingsFileName))
                    {
                        System.IO.File.Delete(UserSettingsFileName);
                        _UserSettings = null;
                    }
                }
                catch (System.Exception e)
                {
                    Android.Util.Log.Error("nordaRex", "ClearUserSettings: " + e.ToString());
                }
            }
        }

        #endregion

        /// <summary>
        /// Creates the ringtone table, the only table this cache defines; the constructor calls
        /// this for a new database.
        /// </summary>
        public void CreateAllTables()
        {
            CreateNotificationRingtones();
        }

        public void ClearAllTables()
        {
            ClearAllNotificationRingtones();
        }
    }

    /// <summary>
    /// Row type of the ringtone table. SQLite assigns Id on insert, which is why a replaced
    /// ringtone gets a new Id.
    /// </summary>
    public class NotificationRingtone
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Uri { get; set; }
        public string NotificationType { get; set; }
    }
}
