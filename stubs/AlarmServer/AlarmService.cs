// Stand-in for the alarm server (not part of the project): the operations of ICommonAdministrationService and the JSON routes, computed from StandInState.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using HomeAutomation.Configuration;
using HomeAutomation.DB;
using HomeAutomation.DB.LINQ;
using Newtonsoft.Json;
using NordaRex.Common.Administration.BLL;
using NordaRex.Communication.Metadata;
using NordaRex.Infrastructure.Administration.DAL;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using VideoVerification.DB;
using Voucher = Billing.BLL.Entities.VoucherNumber;
using VoucherInfo = Billing.BLL.Entities.VoucherNumberInfo;

namespace AlarmServer
{
    /// <summary>
    /// One public method per contract operation, named like it (the SOAP dispatcher finds them by name). Every SOAP
    /// operation runs with <see cref="StandInState.Sync"/> held by the caller.
    /// </summary>
    public sealed class AlarmService
    {
        const string WrongUser = "ERROR: WRONG USER OR PASSWORD";
        static readonly string[] MessageMembers = { "ErrorMessage", "ErrorString", "ResponseResult", "Result", "ResponseMessage" };
        public static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            DateFormatHandling = DateFormatHandling.MicrosoftDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
        };

        readonly StandInState S;
        /// <summary>Longest wait of a waitserverevents round with nothing new.</summary>
        public int WaitSeconds { get; set; } = 20;
        /// <summary>Address the server is reached at (for GetSystemSettings).</summary>
        public string BaseUrl { get; set; } = "";

        readonly Dictionary<int, (long alarm, long snapshot)> sessions = new Dictionary<int, (long, long)>();
        readonly Dictionary<int, CancellationTokenSource> waits = new Dictionary<int, CancellationTokenSource>();
        int lastSessionID;

        public AlarmService(StandInState state) { S = state; }

        #region helpers

        UserRecord Auth(string userName, string password) => S.Authenticate(userName, password);

        /// <summary>The answer to a wrong user or password, shaped by what the result type can carry.</summary>
        static T Deny<T>()
        {
            Type t = typeof(T);
            if (t == typeof(bool)) return default;
            if (t == typeof(string)) return (T)(object)WrongUser;
            if (t.IsArray || (t.GetProperty("ResponseState") == null && MessageMembers.All(n => t.GetProperty(n) == null)))
                throw new SoapFaultException("Wrong user or password");
            T o = WithState((T)Activator.CreateInstance(t), ResponseStateEnum.AuthenticationError);
            foreach (var n in MessageMembers) t.GetProperty(n)?.SetValue(o, WrongUser);
            return o;
        }

        /// <summary>Sets ResponseState whether the contract declares it as the enum or as an int.</summary>
        static T WithState<T>(T o, ResponseStateEnum value)
        {
            var p = typeof(T).GetProperty("ResponseState");
            p?.SetValue(o, p.PropertyType == typeof(int) ? (int)value : Enum.ToObject(p.PropertyType, (int)value));
            return o;
        }

        /// <summary>The controller with this IMEI, only when the user is linked to it.</summary>
        ControllerRecord Ctl(UserRecord u, string imei)
        {
            var c = S.ControllerByIMEI(imei);
            return S.LinkOf(c, u) != null ? c : null;
        }

        static BooleanResponse Bool(bool ok, string result) =>
            new BooleanResponse { ResponseState = ok ? ResponseStateEnum.OK : ResponseStateEnum.Error, ResponseResult = result };

        static DateTime Utc(DateTime d) => d.Kind == DateTimeKind.Local ? d.ToUniversalTime() : DateTime.SpecifyKind(d, DateTimeKind.Utc);

        static bool SameNumber(string a, string b) => (a ?? "").TrimStart('0') == (b ?? "").TrimStart('0');

        public static string Json(object o) => JsonConvert.SerializeObject(o, JsonSettings);

        HAUserSettings SettingsOf(UserRecord u)
        {
            var s = u.Settings;
            s.PasswordOld = null; s.PasswordNew = null; s.UserNameNew = null;
            var controllers = S.ControllersOf(u).ToList();
            s.ControllerPermitions = controllers.Select(c =>
            {
                var l = S.LinkOf(c, u);
                return new ControllerPermitions
                {
                    IMEI = c.IMEI, MainUser = l.MainUser, EditEventsLabel = l.EditEventsLabel, RemoteArmDisarm = l.RemoteArmDisarm, BypassEnable = l.BypassEnable,
                    DiagnosticEnable = l.DiagnosticEnable, IFTTTEnable = l.IFTTTEnable, EnabledRemoteArmDisarm = l.EnabledRemoteArmDisarm,
                };
            }).ToArray();
            s.AlarmIMEIUserNumbers = controllers.SelectMany(c => c.AlarmUsers.Where(a => a.HAUserID == s.ID)
                .Select(a => new AlarmIMEIUserNumber { IMEI = c.IMEI, Number = a.Number })).ToArray();
            s.AlarmUserNumber = s.AlarmIMEIUserNumbers.FirstOrDefault()?.Number;
            return s;
        }

        HAUserSettingsResponse SettingsResponse(UserRecord u) =>
            new HAUserSettingsResponse { HAUserSettings = SettingsOf(u), ResponseState = ResponseStateEnum.OK, SystemSettingsVersion = "1" };

        GeneralDeviceData DeviceFor(ControllerRecord c, UserRecord u)
        {
            var d = c.Device;
            d.PairedRequired = c.RequiresPairing && string.IsNullOrEmpty(S.LinkOf(c, u)?.RemotePIN);
            var messages = S.SystemMessages.Where(m => m.IMEI == c.IMEI).ToList();
            d.SystemMessagesCountAll = messages.Count;
            d.SystemMessagesCountDeleted = messages.Count(m => m.Deleted);
            d.SystemMessagesCountNew = messages.Count(m => !m.Deleted && !m.Processed);
            if (d.Connected) d.LastCommunication = DateTime.UtcNow;
            return d;
        }

        AlarmUser AlarmUserOf(ControllerRecord c, UserRecord u) => c.AlarmUsers.FirstOrDefault(a => a.HAUserID == u.Settings.ID);

        #endregion

        #region login, users and settings

        public HAUserSettingsResponse HAUserValidation(string userName, string password)
        {
            var u = Auth(userName, password);
            return u == null ? Deny<HAUserSettingsResponse>() : SettingsResponse(u);
        }

        /// <summary>JSON route api/hauservalidation (the caller has checked the Basic credentials).</summary>
        public HAUserSettingsResponse HAUserValidationRest(UserRecord u, string phoneID, string phoneDescription)
        {
            u.LastPhoneID = phoneID;
            u.LastPhoneDescription = phoneDescription;
            return SettingsResponse(u);
        }

        public HAUserSettingsResponse GetHAUserSettingsByGuid(string loginUserName, string loginPassword, Guid userGuid)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<HAUserSettingsResponse>();
            var target = S.UserByID(userGuid);
            bool visible = target != null && (target == u || S.ControllersOf(target).Any(c => S.LinkOf(c, u) != null));
            return visible ? SettingsResponse(target) : new HAUserSettingsResponse { ResponseState = ResponseStateEnum.Error };
        }

        public HAUserSettingsUpdateResponse SetHAUserSettings(string loginUserName, string loginPassword, HAUserSettings haUserSettings)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<HAUserSettingsUpdateResponse>();
            if (haUserSettings == null || (haUserSettings.ID != Guid.Empty && haUserSettings.ID != u.Settings.ID))
                return new HAUserSettingsUpdateResponse { ResponseState = ResponseStateEnum.Error };
            var s = u.Settings;
            var result = new HAUserSettingsUpdateResult { UpdateCommon = true };
            bool oldPasswordOk = haUserSettings.PasswordOld == u.Password;
            s.Name = haUserSettings.Name;
            s.Email = haUserSettings.Email;
            s.Culture = haUserSettings.Culture;
            s.PhoneCulture = haUserSettings.PhoneCulture;
            s.GDPRAgreements = haUserSettings.GDPRAgreements;
            if (!string.IsNullOrEmpty(haUserSettings.UserNameNew) && !string.Equals(haUserSettings.UserNameNew, s.UserName, StringComparison.OrdinalIgnoreCase)
                && oldPasswordOk && S.UserByName(haUserSettings.UserNameNew) == null)
            {
                s.UserName = haUserSettings.UserNameNew;
                result.UpdateUserName = true;
            }
            if (!string.IsNullOrEmpty(haUserSettings.PasswordNew) && haUserSettings.PasswordNew != u.Password && oldPasswordOk)
            {
                u.Password = haUserSettings.PasswordNew;
                result.UpdatePassword = true;
            }
            return new HAUserSettingsUpdateResponse { HAUserSettingsUpdateResult = result, ResponseState = ResponseStateEnum.OK };
        }

        public BooleanResponse ResetHAUserPass(ResetHAUserPassRequest resetHAUserPass)
        {
            if (resetHAUserPass == null) return Bool(false, "ERROR: EMPTY REQUEST");
            S.PasswordResets.Add(resetHAUserPass);
            var u = !string.IsNullOrEmpty(resetHAUserPass.UserName) ? S.UserByName(resetHAUserPass.UserName)
                : S.Users.FirstOrDefault(x => string.Equals(x.Settings.Email, resetHAUserPass.UserEmail, StringComparison.OrdinalIgnoreCase));
            bool ok = u != null && !string.IsNullOrEmpty(u.Settings.Email)
                && (string.IsNullOrEmpty(resetHAUserPass.UserEmail) || string.Equals(u.Settings.Email, resetHAUserPass.UserEmail, StringComparison.OrdinalIgnoreCase));
            return Bool(ok, ok ? "OK" : "ERROR: USER NOT FOUND");
        }

        public bool HAUserNameExists(string loginUserName, string loginPassword, bool haAuthentication, string userName) =>
            Auth(loginUserName, loginPassword) != null && S.UserByName(userName) != null;

        public HALoginUserDataResponse CreateOrUpdateHALoginUser(string loginUserName, string loginPassword, bool haAuthentication, string imei, HALoginUserData haLoginUserData)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<HALoginUserDataResponse>();
            var c = Ctl(u, imei);
            var d = haLoginUserData;
            if (c == null || S.LinkOf(c, u).MainUser != true || d == null || string.IsNullOrEmpty(d.LoginName))
                return new HALoginUserDataResponse { ResponseState = ResponseStateEnum.Error };
            var target = S.UserByName(d.LoginName);
            if (target == null)
            {
                if (string.IsNullOrEmpty(d.LoginPass)) return new HALoginUserDataResponse { ResponseState = ResponseStateEnum.IncomingDataError };
                target = new UserRecord
                {
                    Password = d.LoginPass,
                    Settings = new HAUserSettings
                    {
                        ID = d.UserID != Guid.Empty ? d.UserID : Guid.NewGuid(), ClientID = u.Settings.ClientID, UserName = d.LoginName, Name = d.UserName,
                        Email = d.EMail, Culture = d.Culture ?? "en-US", PhoneCulture = d.PhoneCulture ?? "en-US", IsApproved = d.IsApproved,
                        IsLockedOut = d.IsLockedOut, OwnerUserID = u.Settings.ID, AvailableCultures = u.Settings.AvailableCultures,
                    },
                };
                S.Users.Add(target);
            }
            else
            {
                if (!string.IsNullOrEmpty(d.NewLoginName) && S.UserByName(d.NewLoginName) == null) target.Settings.UserName = d.NewLoginName;
                if (!string.IsNullOrEmpty(d.NewLoginPass)) target.Password = d.NewLoginPass;
                if (!string.IsNullOrEmpty(d.UserName)) target.Settings.Name = d.UserName;
                if (!string.IsNullOrEmpty(d.EMail)) target.Settings.Email = d.EMail;
                if (!string.IsNullOrEmpty(d.Culture)) target.Settings.Culture = d.Culture;
                target.Settings.IsApproved = d.IsApproved;
                target.Settings.IsLockedOut = d.IsLockedOut;
            }
            var p = d.ControllerPermitions?.FirstOrDefault(x => x.IMEI == imei) ?? new ControllerPermitions { RemoteArmDisarm = true };
            var link = S.LinkOf(c, target);
            if (link == null) c.Users.Add(link = new UsersToController { UserID = target.Settings.ID, ControllerID = c.ID });
            link.MainUser = p.MainUser; link.EditEventsLabel = p.EditEventsLabel; link.RemoteArmDisarm = p.RemoteArmDisarm; link.BypassEnable = p.BypassEnable;
            link.DiagnosticEnable = p.DiagnosticEnable; link.IFTTTEnable = p.IFTTTEnable; link.EnabledRemoteArmDisarm = p.EnabledRemoteArmDisarm;
            d.UserID = target.Settings.ID;
            d.LoginName = target.Settings.UserName;
            d.LoginPass = null; d.NewLoginPass = null;
            return new HALoginUserDataResponse { HALoginUserData = d, ResponseState = ResponseStateEnum.OK };
        }

        /// <summary>Splits the named user from the controller (or joins it when not linked); DeletePermanently removes the account.</summary>
        public BooleanResponse JoinSplitControllersUsers(string loginUserName, string loginPassword, JoinSplitUsers joinSplitUsers)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<BooleanResponse>();
            var c = Ctl(u, joinSplitUsers?.IMEI);
            if (c == null || S.LinkOf(c, u).MainUser != true) return Bool(false, "ERROR: NOT ALLOWED");
            var target = S.UserByName(joinSplitUsers.LoginName);
            if (target == null) return Bool(false, "ERROR: USER NOT FOUND");
            if (joinSplitUsers.DeletePermanently)
            {
                if (target == u) return Bool(false, "ERROR: NOT ALLOWED");
                foreach (var controller in S.Controllers)
                {
                    controller.Users.RemoveAll(l => l.UserID == target.Settings.ID);
                    foreach (var a in controller.AlarmUsers.Where(a => a.HAUserID == target.Settings.ID)) a.HAUserID = null;
                }
                S.NotificationChannels.RemoveAll(ch => ch.UserID == target.Settings.ID);
                S.Users.Remove(target);
            }
            else if (S.LinkOf(c, target) != null)
                c.Users.RemoveAll(l => l.UserID == target.Settings.ID);
            else
                c.Users.Add(new UsersToController { UserID = target.Settings.ID, ControllerID = c.ID, MainUser = false, RemoteArmDisarm = true });
            return Bool(true, "OK");
        }

        public BooleanResponse AddDeviceToHAUser(string loginUserName, string loginPassword, AddDeviceToHAUserRequest deviceToHAUserRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<BooleanResponse>();
            var r = deviceToHAUserRequest;
            var c = S.Controllers.FirstOrDefault(x => r != null && x.Device.SerialNumber == r.SerialNumber);
            if (c == null) return Bool(false, "ERROR: DEVICE NOT FOUND");
            if (!string.Equals(r.MainUser, "u" + c.Device.SerialNumber, StringComparison.OrdinalIgnoreCase) || r.MainPass != c.DevicePassword)
                return Bool(false, "ERROR: MAIN VALIDATION FAILED");
            if (S.LinkOf(c, u) != null) return Bool(false, "ERROR: USER ALREADY ASSIGNED");
            bool main = !c.Users.Any(l => l.MainUser == true);
            c.Users.Add(new UsersToController
            {
                UserID = u.Settings.ID, ControllerID = c.ID, MainUser = main, EditEventsLabel = main, RemoteArmDisarm = true, DiagnosticEnable = main,
                BypassEnable = main, IFTTTEnable = false, EnabledRemoteArmDisarm = false,
            });
            return Bool(true, "OK");
        }

        public RCAlarmOfflineSettingsResponse GetRCAlarmOfflineSettings(string loginUserName, string loginPassword, string imei)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<RCAlarmOfflineSettingsResponse>();
            var c = Ctl(u, imei);
            if (c == null) return new RCAlarmOfflineSettingsResponse { ResponseState = ResponseStateEnum.Error };
            var users = c.Users.Select(l => (link: l, user: S.UserByID(l.UserID))).Where(x => x.user != null).Select(x => new RCAlarmUser
            {
                LoginName = x.user.Settings.UserName, UserName = x.user.Settings.Name, EMail = x.user.Settings.Email, UserID = x.user.Settings.ID, IMEI = c.IMEI,
                DeviceIMEIs = S.ControllersOf(x.user).Select(k => k.IMEI).ToArray(), MainUser = x.link.MainUser == true, RemoteArmDisarm = x.link.RemoteArmDisarm == true,
                EnabledRemoteArmDisarm = x.link.EnabledRemoteArmDisarm, BypassEnable = x.link.BypassEnable == true, DiagnosticEnable = x.link.DiagnosticEnable == true,
                EditEventsLabel = x.link.EditEventsLabel == true, IFTTTEnable = x.link.IFTTTEnable == true, AlarmUserNumber = AlarmUserOf(c, x.user)?.Number,
                IsApproved = x.user.Settings.IsApproved ?? true, IsLockedOut = x.user.Settings.IsLockedOut ?? false, Culture = x.user.Settings.Culture,
                PhoneCulture = x.user.Settings.PhoneCulture, OwnerUserID = x.user.Settings.OwnerUserID, IsAdmin = x.user.Settings.Administrator, UserType = UserTypeEnum.NormalUser,
            }).ToArray();
            return new RCAlarmOfflineSettingsResponse
            {
                ResponseState = ResponseStateEnum.OK,
                RCAlarmOfflineSettings = new RCAlarmOfflineSettings { AssignedToUser = true, IMEI = c.IMEI, RCAlarmUsers = users, RCAlarmZoneUserGroupPartitions = c.Labels.ToArray() },
            };
        }

        #endregion

        #region controllers

        public DevicesInfoResponse GetMobileDevicesInfo(string loginUserName, string loginPassword, DevicesInfoRequest devicesInfoRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<DevicesInfoResponse>();
            var infos = S.ControllersOf(u).Select(c => new MobileDeviceInfo { IMEI = c.IMEI, Name = c.Device.ControllerName, SN = c.Device.SerialNumber, Connected = c.Device.Connected }).ToArray();
            return new DevicesInfoResponse { Success = true, ErrorString = "", MobileDevicesInfo = infos.Length > 0 ? infos : null };
        }

        public GeneralDeviceData[] GetGeneralDevicesData(string loginUserName, string loginPassword, string endpointClientName, FilterDeviceData filterDeviceData)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<GeneralDeviceData[]>();
            string name = filterDeviceData?.FilterName ?? "IMEI", value = filterDeviceData?.FilterValue ?? "All";
            IEnumerable<ControllerRecord> list = S.ControllersOf(u);
            if (!string.Equals(value, "All", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(value))
                list = name switch
                {
                    "IMEI" => list.Where(c => c.IMEI == value),
                    "Name" => list.Where(c => (c.Device.ControllerName ?? "").Contains(value, StringComparison.OrdinalIgnoreCase)),
                    "UserName" => list.Where(c => S.UserByName(value) is UserRecord x && S.LinkOf(c, x) != null),
                    "SiteNo" => list.Where(c => c.Device.SiteNo == value),
                    _ => Enumerable.Empty<ControllerRecord>(),
                };
            return list.Select(c => DeviceFor(c, u)).ToArray();
        }

        public DeviceStatusesResponse GetDeviceStatuses(string loginUserName, string loginPassword, bool haAuthentication, DeviceStatusesRequest deviceStatusesRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<DeviceStatusesResponse>();
            var c = Ctl(u, deviceStatusesRequest?.IMEI);
            if (c == null) return new DeviceStatusesResponse { ResponseState = ResponseStateEnum.Error, ExpirationTime = DateTime.UtcNow };
            return new DeviceStatusesResponse { ResponseState = ResponseStateEnum.OK, ExpirationTime = c.Device.PrepaymentExpirationDate };
        }

        public DeviceDashboardDataResponse GetDeviceDashboardData(string loginUserName, string loginPassword, bool haUserAuthentication, DeviceDashboardDataRequest deviceDashboardDataRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<DeviceDashboardDataResponse>();
            var c = Ctl(u, deviceDashboardDataRequest?.IMEI);
            if (c == null) return new DeviceDashboardDataResponse { ResponseState = ResponseStateEnum.Error };
            var common = c.CommonSettings ?? new DeviceCommonSettings();
            common.Connected = c.Device.Connected;
            common.DeviceOnline = c.Device.Connected;
            common.LastCommunication = c.Device.LastCommunication;
            common.SiteNo = c.Device.SiteNo;
            var ext = deviceDashboardDataRequest.LoadDeviceExtSettings
                ? new DeviceExtSettings { ChannelTypes = c.Device.ChannelTypesMask, EnableNotifications = true, UsedInMobileApps = true, PrepayEndDate = c.Device.PrepaymentExpirationDate }
                : null;
            return new DeviceDashboardDataResponse { ResponseState = ResponseStateEnum.OK, GeneralDeviceData = DeviceFor(c, u), DeviceCommonSettings = common, DeviceExtSettings = ext };
        }

        public ClientContactResponse GetClientContacts(string loginUserName, string loginPassword, bool haUserAuthentication, ClientContactRequest clientContactRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<ClientContactResponse>();
            var mine = S.ControllersOf(u).Select(c => c.IMEI).ToList();
            var asked = clientContactRequest?.IMEIs?.Where(mine.Contains).ToList() ?? mine;
            var contacts = S.ClientContacts.Where(x => x.IMEIs != null && x.IMEIs.Any(asked.Contains)).ToArray();
            return new ClientContactResponse { ResponseState = ResponseStateEnum.OK, ClientContacts = contacts };
        }

        public SystemSettingsResponse GetSystemSettings(string loginUserName, string loginPassword, bool haUserAuthentication, SystemSettingsRequest systemSettingsRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<SystemSettingsResponse>();
            var r = systemSettingsRequest ?? new SystemSettingsRequest();
            if (!string.IsNullOrEmpty(r.PhoneIMEI)) u.LastPhoneID = r.PhoneIMEI;
            bool hasPush = S.NotificationChannels.Any(ch => ch.UserID == u.Settings.ID && ch.Type == (int)NotificationTypeEnum.ePushMessage && ch.PhoneIMEI == r.PhoneIMEI);
            return new SystemSettingsResponse
            {
                ResponseState = ResponseStateEnum.OK,
                BLLEndpointURL = r.BLLEndpointURL ? BaseUrl + "/CommonAdministrationService/" : null,
                CreateNewPushNotification = !string.IsNullOrEmpty(r.PhoneIMEI) && !hasPush,
                ExpiredPushNotifications = false,
            };
        }

        public BooleanResponse InsertMobileExceptionLog(string loginUserName, string loginPassword, bool haUserAuthentication, MobileExceptionLog mobileExceptionLog)
        {
            if (mobileExceptionLog != null)
            {
                mobileExceptionLog.ID = S.ExceptionLog.Count + 1;
                S.ExceptionLog.Add(mobileExceptionLog);
            }
            return Auth(loginUserName, loginPassword) == null ? Deny<BooleanResponse>() : Bool(true, "OK");
        }

        #endregion

        #region alarm control: JSON settings, arm/disarm, commands, bypass, remote access

        /// <summary>JSON route api/getalarmcontrolusersettings.</summary>
        public AlarmControlSettings GetAlarmControlUserSettings(UserRecord u, AlarmControlSettingsRequest request)
        {
            var c = Ctl(u, request?.IMEI);
            if (c == null) return WithState(new AlarmControlSettings { IMEI = request?.IMEI }, ResponseStateEnum.Error);
            var link = S.LinkOf(c, u);
            var partitions = c.ExternalDevices.Where(d => d.Regime == 3 || d.Regime == 4).ToList();
            return WithState(new AlarmControlSettings
            {
                IMEI = c.IMEI, SerialNumber = c.Device.SerialNumber, Connected = c.Device.Connected, Failover = false,
                PairedRequired = c.RequiresPairing && string.IsNullOrEmpty(link.RemotePIN), EnableBypass = link.BypassEnable == true,
                EnableZonesState = c.EnableZonesState, ExternalDevices = c.ExternalDevices.ToArray(), AlarmControlLabels = c.ButtonLabels, StateDate = DateTime.UtcNow,
                ArmedState = (int)(partitions.Any(d => d.DeviceState == ExternalDevice.DeviceStateEnum.ON) ? AlarmControlEnum.Armed : AlarmControlEnum.Disarmed),
            }, ResponseStateEnum.OK);
        }

        public AlarmControlLabelsResponse GetAlarmControlLabels(string loginUserName, string loginPassword, AlarmControlLabelsRequest alarmControlLabelsRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<AlarmControlLabelsResponse>();
            var c = Ctl(u, alarmControlLabelsRequest?.IMEI);
            return c == null ? new AlarmControlLabelsResponse { ResponseState = ResponseStateEnum.Error }
                : new AlarmControlLabelsResponse { ResponseState = ResponseStateEnum.OK, AlarmControlLabels = c.ControlLabels.ToArray() };
        }

        public ArmDisarmATConnandResponse SendArmDisarmATConnandToDevice(string loginUserName, string loginPassword, bool haAuthentication, ATConnandSettingsRequest atConnandSettings)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<ArmDisarmATConnandResponse>();
            var c = Ctl(u, atConnandSettings?.IMEI);
            string result = Execute(u, c, atConnandSettings?.Command);
            return new ArmDisarmATConnandResponse { Result = result, ExternalDevices = result == "OK" ? c.ExternalDevices.ToArray() : null };
        }

        public string RepeateATConnandToDeviceExt(string loginUserName, string loginPassword, string endpointClientName, bool haAuthentication, ATConnandSettingsRequest atConnandSettings)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<string>();
            var c = Ctl(u, atConnandSettings?.IMEI);
            string command = atConnandSettings?.Command ?? "";
            var f = command.Split(',');
            if (!f[0].Equals("#changeuserpin", StringComparison.OrdinalIgnoreCase)) return Execute(u, c, command);
            if (c == null) return "ERROR: NOT ALLOWED";
            if (!c.Device.Connected) return "NOT CONNECTED";
            if (f.Length != 4) return "ERROR: WRONG CONFIG";
            var a = c.AlarmUsers.FirstOrDefault(x => SameNumber(x.Number, f[1]));
            if (a == null) return "ERROR: INVALID USER";
            if (a.PIN != f[2] || !Regex.IsMatch(f[3], @"^\d{4,6}$")) return "ERROR: INVALID PIN";
            a.PIN = f[3];
            return "OK";
        }

        enum Kind { On, Stay, Off }

        /// <summary>Finds which device command a command line is, by the shapes the app builds (template or comma list).</summary>
        static (ExternalDevice device, Kind kind, string user, string pin)? MatchCommand(ControllerRecord c, string command)
        {
            foreach (var d in c.ExternalDevices)
                foreach (var (kind, text) in new[] { (Kind.On, d.OnCommand), (Kind.Stay, d.OnStayCommand), (Kind.Off, d.OffCommand) })
                {
                    if (string.IsNullOrEmpty(text)) continue;
                    bool template = kind == Kind.Off ? (d.Regime == 2 || d.Regime == 4) : (d.Regime == 1 || d.Regime == 2 || d.Regime == 4 || d.Regime == 5);
                    string pattern;
                    if (template)
                        pattern = Regex.Escape(text).Replace(@"\{USERID}", "(?<user>[^,]*)").Replace(@"\{PIN}", "(?<pin>[^,]*)").Replace(@"\{DELAY}", "[^,]*");
                    else
                        pattern = Regex.Escape(text)
                            + ((kind == Kind.Off ? d.OffAddAlarmUserNumber : d.OnAddAlarmUserNumber) != null ? ",(?<user>[^,]*)" : "")
                            + ((kind == Kind.Off ? d.OffPINRequired : d.OnPINRequired) != null ? ",(?<pin>[^,]*)" : "")
                            + ((kind == Kind.Off ? d.OffAddPartitionNumber : d.OnAddPartitionNumber) != null ? ",(?<part>[^,]*)" : "");
                    var m = Regex.Match(command, "^" + pattern + "$", RegexOptions.IgnoreCase);
                    if (!m.Success) continue;
                    if (m.Groups["part"].Success && m.Groups["part"].Value != "" && !SameNumber(m.Groups["part"].Value, d.PartitionNumber)) continue;
                    return (d, kind, m.Groups["user"].Value, m.Groups["pin"].Value);
                }
            return null;
        }

        /// <summary>Runs an arm / stay / disarm / output command on the panel: state change plus an event message.</summary>
        string Execute(UserRecord u, ControllerRecord c, string command)
        {
            if (c == null) return "ERROR: NOT ALLOWED";
            if (!c.Device.Connected) return "NOT CONNECTED";
            var link = S.LinkOf(c, u);
            if (link.RemoteArmDisarm == false) return "ERROR: NOT ALLOWED";
            command = (command ?? "").Trim();
            if (command.EndsWith(",STATUS", StringComparison.OrdinalIgnoreCase)) command = command.Substring(0, command.Length - 7);
            var match = MatchCommand(c, command);
            if (match == null) return "UNKNOWN CMD";
            var (d, kind, userNo, pin) = match.Value;
            bool partition = d.Regime == 3 || d.Regime == 4;
            if (c.RequiresPairing && string.IsNullOrEmpty(link.RemotePIN) && (partition || d.Regime == 5)) return "ERROR: NOT ALLOWED";
            var alarmUser = !string.IsNullOrEmpty(userNo) ? c.AlarmUsers.FirstOrDefault(a => SameNumber(a.Number, userNo)) : AlarmUserOf(c, u);
            if (!string.IsNullOrEmpty(userNo) && alarmUser == null) return "ERROR: INVALID USER";
            if ((kind == Kind.Off ? d.OffPINRequired : d.OnPINRequired) == true)
            {
                if (string.IsNullOrEmpty(pin) || pin == "EMPTY") return "ERROR: PIN REQUIRED";
                alarmUser = alarmUser != null ? (alarmUser.PIN == pin ? alarmUser : null) : c.AlarmUsers.FirstOrDefault(a => a.PIN == pin);
                if (alarmUser == null) return "ERROR: INVALID PIN";
            }
            if (kind != Kind.Off && partition && d.ZonesInfo != null && d.ZonesInfo.Any(z => z.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_VIOLATED))
                return "ERROR: NOT READY";
            DateTime now = DateTime.UtcNow;
            if (partition || d.Regime == 2)
            {
                d.DeviceState = kind == Kind.Off ? ExternalDevice.DeviceStateEnum.OFF : ExternalDevice.DeviceStateEnum.ON;
                if (partition)
                    d.DeviceStateExt = kind == Kind.Off ? ExternalDevice.DeviceStateExtEnum.RCAlarm_Disarmed
                        : kind == Kind.Stay ? ExternalDevice.DeviceStateExtEnum.RCAlarm_StayArmed : ExternalDevice.DeviceStateExtEnum.RCAlarm_FullArmed;
                d.DeviceStateDate = StandInState.Wall(c, now); // on the controller's clock, as its events' times
            }
            string number = partition ? (d.PartitionNumber ?? "1").TrimStart('0') : (d.DevicePIN ?? d.ID).ToString();
            string who = alarmUser?.Name ?? u.Settings.Name;
            string text = d.Name + ": " + (kind == Kind.Off ? (partition ? "disarmed" : "off") : kind == Kind.Stay ? "stay armed" : (partition ? "armed" : "on")) + " by " + who;
            string user3 = (alarmUser?.Number ?? "0").TrimStart('0');
            // A partition's event in Contact-ID, which the app matches to the partition's OnEvents / OffEvents: account, 18, qualifier
            // and event code (3401 armed, 3441 stay armed, 1401 disarmed), partition, user, checksum. An output's event in SIA.
            string contactID = $"{c.Device.SiteNo}18{(kind == Kind.Off ? 1401 : kind == Kind.Stay ? 3441 : 3401)}{number.PadLeft(2, '0')}{user3.PadLeft(3, '0')}";
            S.AppendMessage(c, partition ? contactID + " 1234567890BCDEF"[15 - contactID.Sum(ch => ch == '0' ? 10 : ch - '0') % 15]
                : $"#{c.Device.SiteNo}|Nri0/id{(user3 == "" ? "0" : user3)}/{(kind == Kind.Off ? "RC" : "RO")}{number}", "Info", text, now);
            return "OK";
        }

        public BypassExtResult RemoteBypassExt(string loginUserName, string loginPassword, bool haAuthentication, BypassExtCommand bypassCmd)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<BypassExtResult>();
            static BypassExtResult Fail(string why) => new BypassExtResult { Success = false, ErrorCode = 1, ResultCode = 1, ErrorString = "ERROR: " + why };
            var c = Ctl(u, bypassCmd?.IMEI);
            if (c == null || S.LinkOf(c, u).BypassEnable != true) return Fail("NOT ALLOWED");
            if (!c.Device.Connected) return Fail("NOT CONNECTED");
            var d = c.ExternalDevices.FirstOrDefault(x => (x.Regime == 3 || x.Regime == 4) && int.TryParse(x.PartitionNumber, out int p) && p == bypassCmd.Partition);
            if (d == null) return Fail("INVALID PARTITION");
            if (d.DeviceState == ExternalDevice.DeviceStateEnum.ON) return Fail("PARTITION ARMED");
            string pin = bypassCmd.UserPIN;
            if (string.IsNullOrEmpty(pin) || pin == "EMPTY") return Fail("PIN REQUIRED");
            var alarmUser = bypassCmd.AlarmUserId > 0 ? c.AlarmUsers.FirstOrDefault(a => SameNumber(a.Number, bypassCmd.AlarmUserId.ToString())) : null;
            if (!(alarmUser != null ? alarmUser.PIN == pin : c.AlarmUsers.Any(a => a.PIN == pin))) return Fail("INVALID PIN");
            ZoneInfo Zone(int id) => d.ZonesInfo?.FirstOrDefault(z => int.TryParse(z.ZoneID, out int n) && n == id);
            var bypass = bypassCmd.BypassZonesId ?? new int[0];
            var unbypass = bypassCmd.UnbypassZonesId ?? new int[0];
            if (bypass.Concat(unbypass).Any(id => Zone(id) == null)) return Fail("INVALID ZONE");
            foreach (int id in bypass) Zone(id).ZoneState = ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED;
            foreach (int id in unbypass) Zone(id).ZoneState = ZoneInfo.ZoneStateEnum.ZONESTATE_CLOSED;
            S.RefreshZones(c);
            d.DeviceStateDate = StandInState.Wall(c, DateTime.UtcNow);
            return new BypassExtResult { Success = true, ErrorString = "", ExternalDevices = c.ExternalDevices.ToArray() };
        }

        public BooleanResponse EnableRemoteArm(string loginUserName, string loginPassword, EnableRemoteArmRequest enableRemoteArmRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<BooleanResponse>();
            var link = RemoteLink(u, enableRemoteArmRequest?.IMEI, enableRemoteArmRequest?.UserID ?? Guid.Empty);
            if (link == null) return Bool(false, "ERROR: NOT ALLOWED");
            link.EnabledRemoteArmDisarm = true;
            return Bool(true, "OK");
        }

        public BooleanResponse DisableRemoteArm(string loginUserName, string loginPassword, DisableRemoteArmRequest disableRemoteArmRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<BooleanResponse>();
            var link = RemoteLink(u, disableRemoteArmRequest?.IMEI, disableRemoteArmRequest?.UserID ?? Guid.Empty);
            if (link == null) return Bool(false, "ERROR: NOT ALLOWED");
            link.EnabledRemoteArmDisarm = false;
            link.RemotePIN = null;
            return Bool(true, "OK");
        }

        /// <summary>The link of the given user (the caller himself, or anyone when the caller is the main user).</summary>
        UsersToController RemoteLink(UserRecord u, string imei, Guid userID)
        {
            var c = Ctl(u, imei);
            if (c == null) return null;
            if (userID == Guid.Empty || userID == u.Settings.ID) return S.LinkOf(c, u);
            return S.LinkOf(c, u).MainUser == true ? c.Users.FirstOrDefault(l => l.UserID == userID) : null;
        }

        /// <summary>Pairs the user with the panel: checks the master PIN, gives him an alarm user number and his remote PIN.</summary>
        public AllowRemoteAccessUserResponse AllowRemoteAccessUserHA(string loginUserName, string loginPassword, AllowRemoteAccessUserRequest allowRemoteAccessUserRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<AllowRemoteAccessUserResponse>();
            var r = allowRemoteAccessUserRequest;
            var c = Ctl(u, r?.IMEI);
            if (c == null) return new AllowRemoteAccessUserResponse { ResponseState = ResponseStateEnum.Error, ResponseResult = "ERROR: NOT ALLOWED" };
            if (!c.Device.Connected) return new AllowRemoteAccessUserResponse { ResponseState = ResponseStateEnum.OK, ResponseResult = "NOT CONNECTED" };
            if (string.IsNullOrEmpty(r.NewPIN)) return new AllowRemoteAccessUserResponse { ResponseState = ResponseStateEnum.IncomingDataError, ResponseResult = "PIN REQUIRED" };
            if (r.MasterPIN != c.MasterPIN) return new AllowRemoteAccessUserResponse { ResponseState = ResponseStateEnum.OK, ResponseResult = "ERROR: WRONG PIN" };
            if (!Regex.IsMatch(r.NewPIN, @"^\d{4,6}$")) return new AllowRemoteAccessUserResponse { ResponseState = ResponseStateEnum.OK, ResponseResult = "ERROR: INVALID PIN" };
            var alarmUser = AlarmUserOf(c, u);
            if (alarmUser == null)
            {
                int next = c.AlarmUsers.Select(a => int.TryParse(a.Number, out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
                c.AlarmUsers.Add(alarmUser = new AlarmUser { Number = next.ToString(), HAUserID = u.Settings.ID });
            }
            alarmUser.Name = string.IsNullOrEmpty(r.Name) ? u.Settings.Name : r.Name;
            alarmUser.PIN = r.NewPIN;
            var link = S.LinkOf(c, u);
            link.RemotePIN = r.NewPIN;
            link.EnabledRemoteArmDisarm = true;
            link.RemoteArmDisarm = true;
            return new AllowRemoteAccessUserResponse { ResponseState = ResponseStateEnum.OK, ResponseResult = "OK", AlarmUserID = int.Parse(alarmUser.Number) };
        }

        /// <summary>Undoes the pairing of the caller with the panel.</summary>
        public AllowRemoteAccessUserResponse CancelAllowRemoteAccessUser(string loginUserName, string loginPassword, bool haAuthentication, AllowRemoteAccessUserRequest allowRemoteAccessUserRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<AllowRemoteAccessUserResponse>();
            var c = Ctl(u, allowRemoteAccessUserRequest?.IMEI);
            if (c == null) return new AllowRemoteAccessUserResponse { ResponseState = ResponseStateEnum.Error, ResponseResult = "ERROR: NOT ALLOWED" };
            S.LinkOf(c, u).RemotePIN = null;
            return new AllowRemoteAccessUserResponse { ResponseState = ResponseStateEnum.OK, ResponseResult = "OK", AlarmUserID = int.TryParse(AlarmUserOf(c, u)?.Number, out int n) ? n : 0 };
        }

        #endregion

        #region labels and external devices

        public AlarmZoneUserGroupPartitionResponse GetAlarmZoneUserGroupPartitions(string loginUserName, string loginPassword, string imei)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<AlarmZoneUserGroupPartitionResponse>();
            var c = Ctl(u, imei);
            return c == null ? new AlarmZoneUserGroupPartitionResponse { ResponseState = ResponseStateEnum.Error }
                : new AlarmZoneUserGroupPartitionResponse { ResponseState = ResponseStateEnum.OK, AlarmZoneUserGroupPartitions = c.Labels.ToArray() };
        }

        /// <summary>Adds a label, or renames the one with the same ID or the same type and code. A partition label also names the partition; a UI control label (type 4) sets that control's caption.</summary>
        public AlarmZoneUserGroupPartition AddAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, string imei, AlarmZoneUserGroupPartition alarmZoneUserGroupPartition)
        {
            var u = Auth(loginUserName, loginPassword);
            var c = u == null ? null : Ctl(u, imei);
            var l = alarmZoneUserGroupPartition;
            if (c == null || l == null || string.IsNullOrEmpty(l.Code)) return null;
            var existing = c.Labels.FirstOrDefault(x => l.ID > 0 && x.ID == l.ID) ?? c.Labels.FirstOrDefault(x => x.Type == l.Type && SameNumber(x.Code, l.Code));
            if (existing == null)
            {
                existing = new AlarmZoneUserGroupPartition { ID = S.Controllers.SelectMany(x => x.Labels).Select(x => x.ID).DefaultIfEmpty(0).Max() + 1, ClientID = u.Settings.ClientID };
                c.Labels.Add(existing);
            }
            existing.Type = l.Type; existing.Code = l.Code; existing.Name = l.Name; existing.UserID = l.UserID; existing.VariableID = l.VariableID;
            if (l.Type == 2)
                foreach (var d in c.ExternalDevices.Where(d => (d.Regime == 3 || d.Regime == 4) && SameNumber(d.PartitionNumber, l.Code))) d.Name = l.Name;
            if (l.Type == 4 && int.TryParse(l.Code, out int ui)) // a UI control caption: GetAlarmControlLabels serves it under that code
            {
                var cl = c.ControlLabels.FirstOrDefault(x => (int)x.Code == ui);
                if (cl == null) c.ControlLabels.Add(cl = new AlarmControlLabel { Code = (AlarmControlEnum)ui });
                cl.Label = l.Name;
            }
            return existing;
        }

        public bool RemoveAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, AlarmZoneUserGroupPartition alarmZoneUserGroupPartition)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null || alarmZoneUserGroupPartition == null) return false;
            return S.ControllersOf(u).Sum(c => c.Labels.RemoveAll(x => x.ID == alarmZoneUserGroupPartition.ID)) > 0;
        }

        public bool DeleteAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, bool haAuthentication, string imei, AlarmZoneUserGroupPartition alarmZoneUserGroupPartition)
        {
            var u = Auth(loginUserName, loginPassword);
            var c = u == null ? null : Ctl(u, imei);
            var l = alarmZoneUserGroupPartition;
            if (c == null || l == null) return false;
            return c.Labels.RemoveAll(x => l.ID > 0 ? x.ID == l.ID : (x.Type == l.Type && SameNumber(x.Code, l.Code))) > 0;
        }

        /// <summary>Updates name, order and visibility of known devices (by ID); adds unknown ones.</summary>
        public bool InsertExternalDevices(string loginUserName, string loginPassword, string imei, ExternalDevice[] externalDevices)
        {
            var u = Auth(loginUserName, loginPassword);
            var c = u == null ? null : Ctl(u, imei);
            if (c == null || externalDevices == null) return false;
            foreach (var d in externalDevices)
            {
                var existing = c.ExternalDevices.FirstOrDefault(x => x.ID == d.ID && d.ID > 0);
                if (existing != null) { existing.Name = d.Name; existing.S = d.S; existing.Enabled = d.Enabled; continue; }
                d.ID = S.Controllers.SelectMany(x => x.ExternalDevices).Select(x => x.ID).DefaultIfEmpty(0).Max() + 1;
                d.ControllerID = c.ID;
                c.ExternalDevices.Add(d);
            }
            return true;
        }

        #endregion

        #region events, snapshots and the long poll

        static bool Ignored(AlarmMessage m, string[] ignoredLevelTypeCodes) => ignoredLevelTypeCodes != null && ignoredLevelTypeCodes.Contains(m.LevelTypeCode);

        public ServerResponse GetServerEventsByCount(string loginUserName, string loginPassword, ServerParameters serverParameters)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<ServerResponse>();
            var p = serverParameters ?? new ServerParameters();
            var c = Ctl(u, p.IMEI);
            if (c == null) return new ServerResponse { ErrorMessage = "Controller not found" };
            DateTime at = Utc(p.DateTime);
            int count = p.Count > 0 ? p.Count : int.MaxValue;
            bool all = (p.WaitEventsMask & 126) == 0;
            // Snapshot requests (PELNOTOR.Mobile.ServerEventsTypes): 4 Get, 8 GetBefore, 16 GetBeforeWholeList, 32 GetBeforeOrEqual,
            // 64 GetBeforeOrEqualWholeList: "WholeList" ignores Count. A page is strictly before or after the given time, as the
            // events are: the app anchors its next page on the edge snapshot it holds, which is not sent again.
            bool wholeList = (p.WaitEventsMask & 80) != 0;
            var response = new ServerResponse { ErrorMessage = "", ResponseEventsMask = p.WaitEventsMask, DeviceCameraSettings = c.Cameras.ToArray() };
            if (all || (p.WaitEventsMask & 2) != 0)
            {
                var found = c.Messages.Where(m => !Ignored(m, p.IgnoredLevelTypeCodes) && (p.BeforeDate ? m.SetTime < at : m.SetTime > at)).ToList();
                var page = (p.BeforeDate ? found.OrderByDescending(m => m.SetTime) : found.OrderBy(m => m.SetTime)).Take(count).ToArray();
                response.AlarmMessageResponse = new AlarmMessageResponse { AlarmMessages = page, AlarmMessagesCount = found.Count, LastAlarmID = c.Messages.Select(m => m.ID).DefaultIfEmpty(0).Max() };
            }
            if (all || (p.WaitEventsMask & 124) != 0)
            {
                int.TryParse(p.CameraID, out int camera);
                var found = c.Snapshots.Select(s => s.Info).Where(s => (camera <= 0 || s.CameraID == camera) && (p.BeforeDate ? s.SnapshotTime < at : s.SnapshotTime > at)).ToList();
                var page = (p.BeforeDate ? found.OrderByDescending(s => s.SnapshotTime) : found.OrderBy(s => s.SnapshotTime)).Take(wholeList ? int.MaxValue : count).ToArray();
                response.DBCameraSnapshots = new DeviceCameraSnapshots { CameraSnapshotRequests = page, CameraSnapshotsCount = found.Count };
            }
            return response;
        }

        /// <summary>Ends the pending waitserverevents round of that session at once (with nothing new).</summary>
        public void StopWaitServerEvents(string loginUserName, string loginPassword, int sessionID)
        {
            if (Auth(loginUserName, loginPassword) == null) throw new SoapFaultException("Wrong user or password");
            if (waits.TryGetValue(sessionID, out var cts)) cts.Cancel();
        }

        /// <summary>
        /// JSON route api/waitserverevents: answers at once when messages or snapshots newer than the client's last IDs
        /// exist or ResultImmediately is set; otherwise waits up to WaitSeconds for a change, then answers.
        /// Returns the JSON text (made while holding the state lock).
        /// </summary>
        public async Task<string> WaitServerEvents(UserRecord u, WaitServerParameters p)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            DateTime deadline = DateTime.UtcNow.AddSeconds(WaitSeconds);
            int session;
            lock (S.Sync)
            {
                session = p.SessionID > 0 && sessions.ContainsKey(p.SessionID) ? p.SessionID : ++lastSessionID;
                if (!sessions.ContainsKey(session)) sessions[session] = (int.MinValue, int.MinValue);
                if (waits.TryGetValue(session, out var older)) older.Cancel();
                waits[session] = cts;
            }
            while (true)
            {
                Task next;
                lock (S.Sync)
                {
                    var response = Collect(u, p, session, out bool anything);
                    if (anything || p.ResultImmediately || cts.IsCancellationRequested || DateTime.UtcNow >= deadline)
                    {
                        if (waits.TryGetValue(session, out var mine) && mine == cts) waits.Remove(session);
                        sessions[session] = (response.AlarmMessageResponse?.LastAlarmID ?? sessions[session].alarm, response.DBCameraSnapshotResponse?.LastSnapshotID ?? sessions[session].snapshot);
                        return Json(response);
                    }
                    next = S.NextChange;
                }
                var left = deadline - DateTime.UtcNow;
                await Task.WhenAny(next, Task.Delay(left > TimeSpan.Zero ? left : TimeSpan.Zero, cts.Token));
            }
        }

        WaitServerResponse Collect(UserRecord u, WaitServerParameters p, int session, out bool anything)
        {
            anything = false;
            var c = Ctl(u, p.IMEI);
            if (c == null) return new WaitServerResponse { ErrorMessage = "Controller not found", SessionID = session, ResponseState = (int)ResponseStateEnum.Error };
            var delivered = sessions[session];
            // The client's own last IDs when it sends them (it drops the answer of a round it has superseded or stopped, so
            // what this session delivered may be more than it has); the session's delivered IDs when it has none yet.
            long lastAlarm = p.ResultImmediately || p.AlarmLastAlarmID > int.MinValue ? p.AlarmLastAlarmID : Math.Max(p.AlarmLastAlarmID, delivered.alarm);
            long lastSnapshot = p.ResultImmediately || p.CameraLastSnapshotID > int.MinValue ? p.CameraLastSnapshotID : Math.Max(p.CameraLastSnapshotID, delivered.snapshot);
            var response = new WaitServerResponse { ErrorMessage = "", SessionID = session, ResponseState = (int)ResponseStateEnum.OK };
            if ((p.WaitEventsMask & 2) != 0)
            {
                var newer = c.Messages.Where(m => m.ID > lastAlarm && !Ignored(m, p.IgnoredLevelTypeCodes)).OrderBy(m => m.ID).ToArray();
                response.AlarmMessageResponse = new AlarmMessageResponse
                {
                    AlarmMessages = newer, AlarmMessagesCount = newer.Length, LastAlarmID = newer.Select(m => m.ID).DefaultIfEmpty(lastAlarm).Max(),
                };
                response.ResponseEventsMask |= 2;
                anything |= newer.Length > 0;
            }
            if ((p.WaitEventsMask & 4) != 0)
            {
                var newer = c.Snapshots.Select(s => s.Info).Where(s => s.SnapshotDataID > lastSnapshot).OrderBy(s => s.SnapshotDataID).ToArray();
                response.DBCameraSnapshotResponse = new DBCameraSnapshotResponse
                {
                    CameraSnapshotRequests = newer, CameraSnapshotsCount = newer.Length, LastSnapshotID = newer.Select(s => s.SnapshotDataID).DefaultIfEmpty(lastSnapshot).Max(),
                };
                response.ResponseEventsMask |= 4;
                anything |= newer.Length > 0;
            }
            return response;
        }

        /// <summary>Ends every pending long poll (server stop).</summary>
        public void CancelAllWaits()
        {
            lock (S.Sync) foreach (var cts in waits.Values) cts.Cancel();
        }

        /// <summary>Picks a stored snapshot by navigation from the given one; a request from the device takes a new snapshot,
        /// paid when the user's credits cover its price. Only a paid snapshot's picture is sent (the app marks a snapshot
        /// paid when its picture comes): navigation moves among the paid ones.</summary>
        public CameraSnapshotResponse GetCameraSnapshotResponse(string loginUserName, string loginPassword, string endpointClientName, string imei, CameraSnapshotRequest cameraSnapshotRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) throw new SoapFaultException("Wrong user or password");
            var c = Ctl(u, imei);
            var r = cameraSnapshotRequest ?? new CameraSnapshotRequest();
            if (c == null) return new CameraSnapshotResponse { CameraSnapshotRequest = r, SnapshotTimeout = true };
            var list = c.Snapshots.Where(s => r.CameraID <= 0 || s.Info.CameraID == r.CameraID).OrderBy(s => s.Info.SnapshotTime).ThenBy(s => s.Info.SnapshotDataID).ToList();
            // No time to look up (the app sends DateTime.MinValue for "make snapshot"): the device takes a new picture.
            if (r.Source != SnapshotSourceEnum.Database && r.Navigation == SnapshotNavigationEnum.Default && r.SnapshotTime == DateTime.MinValue && c.Cameras.Any(x => x.CameraID == r.CameraID))
            {
                if (!c.Device.Connected) return new CameraSnapshotResponse { CameraSnapshotRequest = r, SnapshotTimeout = true };
                var now = DateTime.UtcNow;
                return Picture(S.AppendSnapshot(c, r.CameraID, list.LastOrDefault()?.Data64 ?? OnePixelPng, now, now, TriggerTypes.SnapShot, S.Charge(u.Settings.ID, c, "DemandPicture")), r.Navigation);
            }
            DateTime at = Utc(r.SnapshotTime);
            var paid = list.Where(s => s.Info.SnapshotPaid).ToList();
            SnapshotRecord pick = r.Navigation switch
            {
                SnapshotNavigationEnum.First => paid.FirstOrDefault(),
                SnapshotNavigationEnum.Last => paid.LastOrDefault(),
                SnapshotNavigationEnum.Prev => paid.LastOrDefault(s => s.Info.SnapshotTime < at),
                SnapshotNavigationEnum.Next => paid.FirstOrDefault(s => s.Info.SnapshotTime > at),
                _ => list.FirstOrDefault(s => r.SnapshotDataID > 0 && s.Info.SnapshotDataID == r.SnapshotDataID)
                     ?? list.LastOrDefault(s => s.Info.SnapshotTime <= at) ?? list.FirstOrDefault(),
            };
            return Picture(pick, r.Navigation);
        }

        /// <summary>The picture with a copy of its request carrying the navigation asked for (the app places it by that). None
        /// or an unpaid one: neither picture nor request (a request without picture would mean "still downloading").</summary>
        static CameraSnapshotResponse Picture(SnapshotRecord s, SnapshotNavigationEnum navigation)
        {
            if (s == null || !s.Info.SnapshotPaid) return new CameraSnapshotResponse();
            var request = JsonConvert.DeserializeObject<CameraSnapshotRequest>(JsonConvert.SerializeObject(s.Info));
            request.Navigation = navigation;
            return new CameraSnapshotResponse { CameraSnapshotRequest = request, SnapshotData64 = s.Data64, SnapshotDownloaded = 1, SnapshotTimeout = false };
        }

        const string OnePixelPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==";

        /// <summary>All paid pictures of one trigger of one camera, in time order.</summary>
        public SnapshotVideoResponse GetCameraSnapshotVideoResponse(string loginUserName, string loginPassword, bool haAuthentication, SnapshotVideoRequest snapshotVideoRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<SnapshotVideoResponse>();
            var r = snapshotVideoRequest;
            var c = Ctl(u, r?.IMEI);
            if (c == null) return new SnapshotVideoResponse { ResponseCode = 1, ResponseMessage = "ERROR: NOT ALLOWED" };
            DateTime trigger = Utc(r.TriggerTime);
            var pictures = c.Snapshots.Where(s => s.Info.CameraID == r.CameraID && s.Info.TriggerTime.HasValue && Math.Abs((Utc(s.Info.TriggerTime.Value) - trigger).TotalSeconds) < 1 && s.Info.SnapshotPaid)
                .OrderBy(s => s.Info.SnapshotTime).Select(s => s.Data64).ToArray();
            return new SnapshotVideoResponse { ResponseCode = pictures.Length > 0 ? 0 : 1, ResponseMessage = pictures.Length > 0 ? "OK" : "NO SNAPSHOTS", SnapshotsData64 = pictures };
        }

        #endregion

        #region notifications and messages

        public AlarmLevelTypesResponse GetAlarmLevelTypes(string loginUserName, string loginPassword, int clientID)
        {
            if (Auth(loginUserName, loginPassword) == null) return Deny<AlarmLevelTypesResponse>();
            var types = S.AlarmLevelTypes.Where(t => t.ClientID == clientID).ToArray();
            return new AlarmLevelTypesResponse { ResponseState = ResponseStateEnum.OK, AlarmLevelTypes = types.Length > 0 ? types : S.AlarmLevelTypes.ToArray() };
        }

        public NotificationChannelResponse GetNotificationChannels(string loginUserName, string loginPassword, string imei, string phoneIMEI)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<NotificationChannelResponse>();
            var c = S.ControllerByIMEI(imei);
            return new NotificationChannelResponse
            {
                ResponseState = ResponseStateEnum.OK,
                NotificationChannels = S.NotificationChannels.Where(ch => ch.UserID == u.Settings.ID && (string.IsNullOrEmpty(imei) || ch.IMEI == imei)).ToArray(),
                UsersInfo = (c == null ? new UserRecord[0] : c.Users.Select(l => S.UserByID(l.UserID)).Where(x => x != null))
                    .Select(x => new UserInfo { UserID = x.Settings.ID, UserName = x.Settings.UserName }).ToArray(),
                Countries = new Country[0],
                GSMOperators = new GSMOperator[0],
            };
        }

        public NotificationChannel AddNotificationChannel(string loginUserName, string loginPassword, NotificationChannel notificationChannel)
        {
            var u = Auth(loginUserName, loginPassword);
            var ch = notificationChannel;
            if (u == null || ch == null || (!string.IsNullOrEmpty(ch.IMEI) && Ctl(u, ch.IMEI) == null)) return null;
            ch.UserID ??= u.Settings.ID;
            if (ch.GUID == Guid.Empty) ch.GUID = Guid.NewGuid();
            int index = S.NotificationChannels.FindIndex(x => (ch.Id > 0 && x.Id == ch.Id) || x.GUID == ch.GUID);
            if (index >= 0) { ch.Id = S.NotificationChannels[index].Id; S.NotificationChannels[index] = ch; }
            else { ch.Id = S.NotificationChannels.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1; S.NotificationChannels.Add(ch); }
            return ch;
        }

        public bool RemoveNotificationChannel(string loginUserName, string loginPassword, NotificationChannel notificationChannel)
        {
            var u = Auth(loginUserName, loginPassword);
            var ch = notificationChannel;
            if (u == null || ch == null) return false;
            return S.NotificationChannels.RemoveAll(x => x.UserID == u.Settings.ID && ((ch.Id > 0 && x.Id == ch.Id) || (ch.GUID != Guid.Empty && x.GUID == ch.GUID))) > 0;
        }

        /// <summary>Points the push channels of that phone at the new registration ID.</summary>
        public bool UpdatePushNotificationChannels(string loginUserName, string loginPassword, UpdateChannelData updateChannelData)
        {
            var u = Auth(loginUserName, loginPassword);
            var d = updateChannelData;
            if (u == null || d == null) return false;
            Guid user = d.UserID != Guid.Empty ? d.UserID : u.Settings.ID;
            var channels = S.NotificationChannels.Where(ch => ch.UserID == user && ch.Type == (int)NotificationTypeEnum.ePushMessage && ch.PhoneIMEI == d.PhoneIMEI).ToList();
            foreach (var ch in channels) ch.Address = d.RegistrationID;
            return channels.Count > 0;
        }

        public SystemMessagesResponse GetSystemNotificationMessage(string loginUserName, string loginPassword, bool haUserAuthentication, SystemMessagesRequest systemMessagesRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<SystemMessagesResponse>();
            var r = systemMessagesRequest ?? new SystemMessagesRequest();
            var mine = S.ControllersOf(u).Select(c => c.IMEI).ToList();
            var messages = S.SystemMessages.Where(m => (string.IsNullOrEmpty(r.IMEI) ? (mine.Contains(m.IMEI) || m.UserID == u.Settings.ID) : (m.IMEI == r.IMEI && mine.Contains(r.IMEI)))
                && (r.LoadDeletedOnly ? m.Deleted : r.LoadDeleted || !m.Deleted)).OrderByDescending(m => m.MessageTime).Select(InControllerTime).ToArray();
            return new SystemMessagesResponse { ResponseResult = "OK", SystemMessages = messages };

            // A copy whose time is on its controller's clock, as MessagesAdapter reads it (one of no controller stays in UTC).
            SystemMessage InControllerTime(SystemMessage m)
            {
                var copy = JsonConvert.DeserializeObject<SystemMessage>(JsonConvert.SerializeObject(m));
                var c = S.ControllerByIMEI(m.IMEI);
                if (c != null) copy.MessageTime = StandInState.Wall(c, m.MessageTime);
                return copy;
            }
        }

        #endregion

        #region billing and vouchers (unpaid until a test sets a balance)

        public UserCreditAndSubscriptionsResponse GetUserCreditAndSubscriptions(string loginUserName, string loginPassword, UserCreditAndSubscriptionRequest userCreditAndSubscriptionRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<UserCreditAndSubscriptionsResponse>();
            Guid id = u.Settings.ID;
            return new UserCreditAndSubscriptionsResponse
            {
                ResponseState = ResponseStateEnum.OK,
                UserCreditAndSubscriptions = new UserCreditAndSubscriptions
                {
                    UserCredit = new UserCredit { ID = 1, UserID = id, Credits = S.Credits.TryGetValue(id, out var c) ? c : 0m, AllowedOverdraft = 0m, CreditThreshold = 5m },
                    ControllerSubscriptions = new ControllerSubscription[0],
                },
            };
        }

        public PurchaseHistoryResponse GetPurchaseHistories(string loginUserName, string loginPassword, PurchaseHistoryRequest purchaseHistoryRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<PurchaseHistoryResponse>();
            var r = purchaseHistoryRequest;
            return new PurchaseHistoryResponse
            {
                ResponseState = ResponseStateEnum.OK,
                PurchaseHistories = S.Purchases.Where(p => p.UserID == u.Settings.ID && (r == null || (p.SetTime >= Utc(r.FromTime) && (r.ToTime == DateTime.MinValue || p.SetTime <= Utc(r.ToTime))))).ToArray(),
            };
        }

        public SpendingHistoryResponse GetSpendingHistories(string loginUserName, string loginPassword, SpendingHistoryRequest spendingHistoryRequest)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<SpendingHistoryResponse>();
            var r = spendingHistoryRequest;
            int controllerID = S.ControllerByIMEI(r?.IMEI)?.ID ?? 0;
            return new SpendingHistoryResponse
            {
                ResponseState = ResponseStateEnum.OK,
                SpendingHistories = S.Spendings.Where(s => s.UserCreditID == u.Settings.ID && (controllerID == 0 || s.ControllerID == controllerID)
                    && (r == null || (s.SetTime >= Utc(r.FromTime) && (r.ToTime == DateTime.MinValue || s.SetTime <= Utc(r.ToTime))))).ToArray(),
            };
        }

        public PaymentPriceListResponse GetPaymentPriceLists(string loginUserName, string loginPassword, PaymentPriceListRequest paymentPriceListRequest) =>
            Auth(loginUserName, loginPassword) == null ? Deny<PaymentPriceListResponse>()
                : new PaymentPriceListResponse { ResponseState = ResponseStateEnum.OK, PaymentPriceLists = S.PriceLists.ToArray() };

        public PaymentPacketResponse GetPaymentPackets(string loginUserName, string loginPassword, PaymentPacketRequest paymentPacketRequest) =>
            Auth(loginUserName, loginPassword) == null ? Deny<PaymentPacketResponse>()
                : new PaymentPacketResponse { ResponseState = ResponseStateEnum.OK, PaymentPackets = S.Packets.ToArray() };

        public VoucherInfo GetVoucherNumberInfo(string loginUserName, string loginPassword, bool haUserAuthentication, Voucher voucherNumber)
        {
            if (Auth(loginUserName, loginPassword) == null) return Deny<VoucherInfo>();
            return S.Vouchers.FirstOrDefault(v => voucherNumber != null && v.Info.Number == voucherNumber.Number)?.Info;
        }

        /// <summary>Uses a voucher on a controller: marks it used and extends the controller's prepaid period by a year.</summary>
        public BooleanResponse SetVoucherNumberInuse(string loginUserName, string loginPassword, bool haUserAuthentication, Voucher voucherNumber)
        {
            var u = Auth(loginUserName, loginPassword);
            if (u == null) return Deny<BooleanResponse>();
            var v = S.Vouchers.FirstOrDefault(x => voucherNumber != null && x.Info.Number == voucherNumber.Number);
            if (v == null) return Bool(false, "ERROR: VOUCHER NOT FOUND");
            if (v.Info.Inuse) return Bool(false, "ERROR: VOUCHER ALREADY USED");
            var c = Ctl(u, voucherNumber.IMEI) ?? S.ControllersOf(u).FirstOrDefault(x => x.Device.SerialNumber == voucherNumber.SerialNo);
            if (c == null) return Bool(false, "ERROR: DEVICE NOT FOUND");
            v.Info.Inuse = true;
            v.Info.Activated = true;
            v.UsedByIMEI = c.IMEI;
            DateTime from = c.Device.PrepaymentExpirationDate is DateTime e && e > DateTime.UtcNow ? e : DateTime.UtcNow.Date;
            c.Device.PrepaymentExpirationDate = from.AddYears(1);
            return Bool(true, "OK");
        }

        #endregion
    }
}
