// Stand-in for the alarm server (not part of the project): its state in memory, loaded from seed.json, on the library's own data contracts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Billing.BLL.Entities;
using HomeAutomation.DB;
using HomeAutomation.DB.LINQ;
using Newtonsoft.Json;
using NordaRex.Common.Administration.BLL;
using NordaRex.Communication.Metadata;
using NordaRex.Infrastructure.Administration.DAL;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using VideoVerification.DB;

namespace AlarmServer
{
    /// <summary>A login account: password plus the HAUserSettings the app reads.</summary>
    public sealed class UserRecord
    {
        public string Password { get; set; }
        public HAUserSettings Settings { get; set; }
        public string LastPhoneID { get; set; }
        public string LastPhoneDescription { get; set; }
    }

    /// <summary>A user of the alarm panel itself (number and PIN), optionally tied to a login account.</summary>
    public sealed class AlarmUser
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public string PIN { get; set; }
        public Guid? HAUserID { get; set; }
    }

    public sealed class SnapshotRecord
    {
        public CameraSnapshotRequest Info { get; set; }
        public string Data64 { get; set; }
    }

    public sealed class SeedEvent
    {
        public int MinutesAgo { get; set; }
        public string Code { get; set; }
        public string LevelTypeCode { get; set; }
        public string Message { get; set; }
        public int? SnapshotCameraID { get; set; }
    }

    public sealed class SeedSnapshot
    {
        public int CameraID { get; set; }
        public int MinutesAgo { get; set; }
        public int TriggerMinutesAgo { get; set; }
        public TriggerTypes TriggerType { get; set; }
        public string Data64 { get; set; }
        public bool Paid { get; set; }
    }

    public sealed class VoucherRecord
    {
        public VoucherNumberInfo Info { get; set; }
        public string UsedByIMEI { get; set; }
    }

    public sealed class ControllerRecord
    {
        public int ID { get; set; }
        public GeneralDeviceData Device { get; set; }
        /// <summary>Password of the device account "u" + SerialNumber (AddDeviceToHAUser).</summary>
        public string DevicePassword { get; set; }
        public string MasterPIN { get; set; }
        /// <summary>Users must pair (remote access) before they see the partitions.</summary>
        public bool RequiresPairing { get; set; }
        public bool EnableZonesState { get; set; }
        public List<ExternalDevice> ExternalDevices { get; set; } = new List<ExternalDevice>();
        /// <summary>Zone IDs physically open: shown as violated unless bypassed; arming their partition fails.</summary>
        public List<string> OpenZones { get; set; } = new List<string>();
        public List<UsersToController> Users { get; set; } = new List<UsersToController>();
        public List<AlarmUser> AlarmUsers { get; set; } = new List<AlarmUser>();
        public List<AlarmZoneUserGroupPartition> Labels { get; set; } = new List<AlarmZoneUserGroupPartition>();
        public List<AlarmControlLabel> ControlLabels { get; set; } = new List<AlarmControlLabel>();
        public AlarmControlLabels ButtonLabels { get; set; }
        public List<CameraSetting> Cameras { get; set; } = new List<CameraSetting>();
        public DeviceCommonSettings CommonSettings { get; set; }
        public List<SeedEvent> SeedEvents { get; set; } = new List<SeedEvent>();
        public List<SeedSnapshot> SeedSnapshots { get; set; } = new List<SeedSnapshot>();
        [JsonIgnore] public List<AlarmMessage> Messages { get; } = new List<AlarmMessage>();
        [JsonIgnore] public List<SnapshotRecord> Snapshots { get; } = new List<SnapshotRecord>();
        public string IMEI => Device.IMEI;
    }

    /// <summary>
    /// Everything the stand-in knows. Lock <see cref="Sync"/> around any direct access; the helper methods lock themselves.
    /// </summary>
    public sealed class StandInState
    {
        [JsonIgnore] public readonly object Sync = new object();
        public List<UserRecord> Users { get; set; } = new List<UserRecord>();
        public List<ControllerRecord> Controllers { get; set; } = new List<ControllerRecord>();
        public List<NotificationChannel> NotificationChannels { get; set; } = new List<NotificationChannel>();
        public List<AlarmLevelType> AlarmLevelTypes { get; set; } = new List<AlarmLevelType>();
        public List<SystemMessage> SystemMessages { get; set; } = new List<SystemMessage>();
        public List<PaymentPriceList> PriceLists { get; set; } = new List<PaymentPriceList>();
        public List<PaymentPacket> Packets { get; set; } = new List<PaymentPacket>();
        public List<ClientContact> ClientContacts { get; set; } = new List<ClientContact>();
        public List<VoucherRecord> Vouchers { get; set; } = new List<VoucherRecord>();
        [JsonIgnore] public Dictionary<Guid, decimal> Credits { get; } = new Dictionary<Guid, decimal>();
        [JsonIgnore] public List<PurchaseHistory> Purchases { get; } = new List<PurchaseHistory>();
        [JsonIgnore] public List<SpendingHistory> Spendings { get; } = new List<SpendingHistory>();
        [JsonIgnore] public List<MobileExceptionLog> ExceptionLog { get; } = new List<MobileExceptionLog>();
        [JsonIgnore] public List<ResetHAUserPassRequest> PasswordResets { get; } = new List<ResetHAUserPassRequest>();

        long lastAlarmID, lastSnapshotID;
        TaskCompletionSource<bool> changed = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        public static StandInState Load(string seedPath)
        {
            var state = JsonConvert.DeserializeObject<StandInState>(File.ReadAllText(seedPath));
            DateTime now = DateTime.UtcNow;
            foreach (var c in state.Controllers)
            {
                foreach (var e in c.SeedEvents.OrderByDescending(e => e.MinutesAgo))
                    state.AppendMessage(c, e.Code, e.LevelTypeCode, e.Message, now.AddMinutes(-e.MinutesAgo), e.SnapshotCameraID);
                foreach (var s in c.SeedSnapshots.OrderByDescending(s => s.MinutesAgo))
                    state.AppendSnapshot(c, s.CameraID, s.Data64, now.AddMinutes(-s.MinutesAgo), now.AddMinutes(-s.TriggerMinutesAgo), s.TriggerType, s.Paid);
                foreach (var d in c.ExternalDevices) { d.ControllerID = c.ID; d.DeviceStateDate = Wall(c, now.AddHours(-1)); }
                state.RefreshZones(c);
            }
            return state;
        }

        // ---- look-ups (caller holds Sync) ----
        public UserRecord Authenticate(string userName, string password) =>
            Users.FirstOrDefault(u => string.Equals(u.Settings.UserName, userName, StringComparison.OrdinalIgnoreCase) && u.Password == password);
        public UserRecord UserByName(string userName) => Users.FirstOrDefault(u => string.Equals(u.Settings.UserName, userName, StringComparison.OrdinalIgnoreCase));
        public UserRecord UserByID(Guid id) => Users.FirstOrDefault(u => u.Settings.ID == id);
        public ControllerRecord ControllerByIMEI(string imei) => Controllers.FirstOrDefault(c => c.IMEI == imei);
        public UsersToController LinkOf(ControllerRecord c, UserRecord u) => c?.Users.FirstOrDefault(l => l.UserID == u.Settings.ID);
        public IEnumerable<ControllerRecord> ControllersOf(UserRecord u) => Controllers.Where(c => LinkOf(c, u) != null);

        /// <summary>Zone states follow the bypass flag and the open-zone list.</summary>
        public void RefreshZones(ControllerRecord c)
        {
            foreach (var zone in c.ExternalDevices.Where(d => d.ZonesInfo != null).SelectMany(d => d.ZonesInfo))
                if (zone.ZoneState != ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED)
                    zone.ZoneState = c.OpenZones.Contains(zone.ZoneID) ? ZoneInfo.ZoneStateEnum.ZONESTATE_VIOLATED : ZoneInfo.ZoneStateEnum.ZONESTATE_CLOSED;
        }

        // ---- changes that wake a pending long poll ----
        public AlarmMessage AppendMessage(ControllerRecord c, string code, string levelTypeCode, string text, DateTime setTime, int? snapshotCameraID = null)
        {
            var m = new AlarmMessage { ID = ++lastAlarmID, Code = code, LevelTypeCode = levelTypeCode, Message = text, SetTime = Wall(c, setTime), SnapshotCameraID = snapshotCameraID };
            c.Messages.Add(m);
            Notify();
            return m;
        }

        public SnapshotRecord AppendSnapshot(ControllerRecord c, int cameraID, string data64, DateTime snapshotTime, DateTime triggerTime, TriggerTypes triggerType, bool paid = false)
        {
            var camera = c.Cameras.FirstOrDefault(x => x.CameraID == cameraID);
            var s = new SnapshotRecord
            {
                Data64 = data64,
                Info = new CameraSnapshotRequest
                {
                    CameraID = cameraID, CameraName = camera?.CameraName, SnapshotDataID = ++lastSnapshotID, SnapshotTime = Wall(c, snapshotTime),
                    TriggerTime = Wall(c, triggerTime), TriggerType = triggerType, Source = SnapshotSourceEnum.Database, SnapshotPaid = paid, SnapshotVideo = false,
                },
            };
            c.Snapshots.Add(s);
            Notify();
            return s;
        }

        /// <summary>Takes the service's price (PriceLists) from the user's credits and adds the spending row; false, taking
        /// nothing, when there is no such price or the credits don't cover it.</summary>
        public bool Charge(Guid userID, ControllerRecord c, string paymentServiceCode)
        {
            var price = PriceLists.FirstOrDefault(p => p.PaymentServiceCode == paymentServiceCode);
            decimal balance = Credits.TryGetValue(userID, out var credits) ? credits : 0m;
            if (price == null || balance < price.Credits) return false;
            Credits[userID] = balance - price.Credits;
            Spendings.Add(new SpendingHistory { ID = Spendings.Count + 1, UserCreditID = userID, ControllerID = c.ID, Credits = price.Credits, Balance = balance - price.Credits, PaymentServiceCode = paymentServiceCode, SetTime = DateTime.UtcNow });
            return true;
        }

        /// <summary>A UTC time as the controller's own clock shows it (its TimeZoneID), to the second: the app reads event
        /// and snapshot times that way (Converter.ConvertTimeToUTC with the controller's zone).</summary>
        public static DateTime Wall(ControllerRecord c, DateTime utc)
        {
            DateTime t = DateTime.SpecifyKind(utc.AddTicks(-(utc.Ticks % TimeSpan.TicksPerSecond)), DateTimeKind.Utc);
            try { t = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(t, c.Device.TimeZoneID ?? "UTC"); } catch (TimeZoneNotFoundException) { }
            return DateTime.SpecifyKind(t, DateTimeKind.Utc);
        }

        public void Notify()
        {
            var old = changed;
            changed = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            old.TrySetResult(true);
        }

        /// <summary>A task that completes at the next change (caller holds Sync when taking it).</summary>
        public Task NextChange => changed.Task;

        // ---- helpers for tests (they lock themselves) ----
        public AlarmMessage AddAlarmMessage(string imei, string code, string levelTypeCode, string text)
        {
            lock (Sync) return AppendMessage(ControllerByIMEI(imei), code, levelTypeCode, text, DateTime.UtcNow);
        }

        public void SetCreditBalance(string userName, decimal credits)
        {
            lock (Sync) Credits[UserByName(userName).Settings.ID] = credits;
        }

        public decimal GetCreditBalance(string userName)
        {
            lock (Sync) return Credits.TryGetValue(UserByName(userName).Settings.ID, out var c) ? c : 0m;
        }

        /// <summary>Records a purchase and raises the balance by its credits.</summary>
        public void AddPurchase(string userName, decimal credits, decimal amount, string currency = "EUR", string paymentMethod = "PayPal")
        {
            lock (Sync)
            {
                Guid id = UserByName(userName).Settings.ID;
                decimal balance = (Credits.TryGetValue(id, out var c) ? c : 0m) + credits;
                Credits[id] = balance;
                Purchases.Add(new PurchaseHistory { ID = Purchases.Count + 1, UserID = id, Credits = credits, Balance = balance, Amount = amount, Currency = currency, PaymentMethod = paymentMethod, PaymentTime = DateTime.UtcNow, SetTime = DateTime.UtcNow });
            }
        }

        public T Read<T>(Func<StandInState, T> read)
        {
            lock (Sync) return read(this);
        }

        public void Change(Action<StandInState> change)
        {
            lock (Sync) { change(this); Notify(); }
        }
    }
}
