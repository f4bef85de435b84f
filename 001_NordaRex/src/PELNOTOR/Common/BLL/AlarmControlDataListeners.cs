/*
 * Keeps a client-side copy of one alarm controller's settings, external devices and received alarm
 * messages, and passes server replies on to subscribers through four events. The constructor
 * registers the instance as listener with CommonAdministrationClient, whose replies arrive in
 * OnAlarmMessagesResponse and the On...Completed methods. New alarm messages are merged, sorted
 * newest first and matched against each device's OnEvents and OffEvents lists to update device
 * states older than the message. While any RCAlarm-regime device is in WaitExitTime, a background
 * thread keeps requesting settings with a growing delay until no device is waiting or polling is
 * stopped. AlarmMessagesList is the lock for both the message list and LastAlarmControlSettings,
 * and a static AutoResetEvent wakes the polling thread early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HomeAutomation.DB;
using HomeAutomation.DB.LINQ;
using NordaRex.Common.Administration.BLL;
using System.Threading;
using System.ServiceModel;
using System.Text.RegularExpressions;

namespace PELNOTOR.Common.BLL
{
    /// <summary>
    /// Each delegate carries the reply passed to one of the On...Completed or
    /// OnAlarmMessagesResponse methods. For settings, the int is the ResponseState of the stored
    /// settings, not of the argument, which may be null.
    /// </summary>
    public delegate void AlarmControlSettingsHandler(AlarmControlSettings alarmControlSettings, int responseState);
    public delegate void AlarmControlAlarmMessagesResponseHandler(bool onUpdate, ErrorHandler errorHandler);
    public delegate void AlarmControlSendCommandsHandler(string commandResult, string sendCommand, ErrorHandler errorHandler);
    public delegate void AlarmControlSendArmDisarmCommandsHandler(ArmDisarmATConnandResponse armDisarmATConnandResponse, string sendCommand, ErrorHandler errorHandler);

    public class AlarmControlDataListeners : IWaitServerEventsAlarmMessages
        , IAlarmControlUserSettings
        , IAlarmControlSendCommands
        , IAlarmControlSendArmDisarmCommands
    {
        public event AlarmControlAlarmMessagesResponseHandler AlarmControlAlarmMessagesResponseHandlerEvent;
        public event AlarmControlSettingsHandler AlarmControlSettingsHandlerEvent;
        public event AlarmControlSendCommandsHandler AlarmControlSendCommandsHandlerEvent;
        public event AlarmControlSendArmDisarmCommandsHandler AlarmControlSendArmDisarmCommandsHandlerEvent;

        /// <summary>
        /// The login name and password are sent with every CommonAdministrationClient request this
        /// class makes, including those from the polling thread.
        /// </summary>
        public string LoginUserName = string.Empty;
        public string LoginPassword = string.Empty;

        /// <summary>
        /// In keybus mode, matched messages leave device states alone. They only report an update,
        /// which then triggers a fresh settings request from the server.
        /// </summary>
        private bool DeviceKeybusMode = false;

        /// <summary>
        /// Most reads and writes happen under lock (AlarmMessagesList), so the polling thread sees
        /// a consistent list and device set.
        /// </summary>
        public AlarmControlSettings LastAlarmControlSettings = null;

        /// <summary>
        /// UserID and EndpointUrl remember the last target, so polling started from a callback can
        /// repeat the request without being handed them again.
        /// </summary>
        private Guid UserID = Guid.Empty;
        private string EndpointUrl = string.Empty;

        public List<AlarmMessage> AlarmMessagesList = new List<AlarmMessage>();

        private bool IsWaitArmingToCompleteStarted = false;
        /// <summary>
        /// The event is static, so every instance shares it and the lock taken on it. Set wakes the
        /// waiting poll thread at once; if no thread is waiting, it stays signalled and the next
        /// WaitOne returns immediately.
        /// </summary>
        private static AutoResetEvent waitArmingToCompleteThreadSleep = new AutoResetEvent(false);
        /// <summary>
        /// This is the delay before each poll, reset to 6 on every start. The loop grows it: 6, 11,
        /// 16, 21, 26, 31, then +7 up to 66, +10 up to 96, and +15 after that.
        /// </summary>
        private int secondsToSleep = 6;

        public AlarmControlDataListeners()
        {
            // The name given here is the key later used by the finalizer to remove this listener.
            CommonAdministrationClient.SetServerEventsAlarmMessagesLestener("AlarmControlDataListeners", this);
            CommonAdministrationClient.SetAlarmControlSettingsLestener(this);
            CommonAdministrationClient.SetAlarmControlSendCommandsLestener(this);
            CommonAdministrationClient.SetAlarmControlSendArmDisarmCommandsLestener(this);
        }

        /// <summary>
        /// The finalizer unregisters all four listeners from the shared client.
        /// </summary>
        ~AlarmControlDataListeners()
        {
            CommonAdministrationClient.RemoveServerEventsAlarmMessagesLestener("AlarmControlDataListeners");
            CommonAdministrationClient.RemoveAlarmControlSettingsLestener();
            CommonAdministrationClient.RemoveAlarmControlSendCommandsLestener();
            CommonAdministrationClient.RemoveAlarmControlSendArmDisarmCommandsLestener();
        }

        /// <summary>
        /// This detaches every subscriber and stops any running poll thread. The instance stays
        /// registered with the client, so replies are still received and stored.
        /// </summary>
        public void ClearAlarmControlDataListeners()
        {
            this.AlarmControlAlarmMessagesResponseHandlerEvent = null;
            this.AlarmControlSettingsHandlerEvent = null;
            this.AlarmControlSendCommandsHandlerEvent = null;
            this.AlarmControlSendArmDisarmCommandsHandlerEvent = null;
            // Stopping sets the shared event, so a sleeping poll thread wakes, sees the cleared
            // flag and exits.
            StopGettingAlarmControlUserSettings();
        }

        public void ClearAlarmControlData()
        {
            this.LastAlarmControlSettings = null;
        }

        public void ClearAlarmMessagesData()
        {
            AlarmMessagesList.Clear();
        }

        #region IWaitServerEvents implementation

        public void OnInitAlarmMessages()
        {
        }

        public void SetDeviceKeyBusMode(bool deviceKeybusMode)
        {
            DeviceKeybusMode = deviceKeybusMode;
        }

        /// <summary>
        /// A non-empty error message marks the result as an update. A non-keybus device then
        /// triggers no refresh, but a keybus device requests settings again.
        /// </summary>
        public void OnAlarmMessagesResponse(string imei, AlarmMessageResponse alarmMessageResponse, ErrorHandler errorHandler)
        {
            bool onUpdate = false;

            if (!string.IsNullOrEmpty(errorHandler.ErrorMessage))
            {
                onUpdate = true;
            }

            if (alarmMessageResponse != null && alarmMessageResponse.AlarmMessages != null && alarmMessageResponse.AlarmMessages.Length > 0)
            {
                lock (AlarmMessagesList)
                {
                    // New messages are appended and the whole list is re-sorted by SetTime, newest
                    // first. UpdateLastAlarmControlSettingsFromAlarmMessages relies on this order
                    // to stop early.
                    AlarmMessagesList.AddRange(alarmMessageResponse.AlarmMessages);

                    List<AlarmMessage> sortedAlarmMessages = (from a in AlarmMessagesList orderby a.SetTime descending select a).ToList<AlarmMessage>();
                    AlarmMessagesList.Clear();
                    AlarmMessagesList.AddRange(sortedAlarmMessages);

                    if (LastAlarmControlSettings != null && AlarmMessagesList != null)
                    {
                        // This call resets onUpdate before matching. When messages arrived and
                        // settings exist, the error flag set above is replaced by whether any
                        // message matched a device.
                        UpdateLastAlarmControlSettingsFromAlarmMessages(ref onUpdate);
                    }
                }
            }

            // on every update ask the server for the current state
            if (onUpdate && DeviceKeybusMode)
            {
                // Passing true sets the event, so a running poll thread wakes and polls now, or a
                // newly started thread skips its first 6-second wait.
                StartGettingAlarmControlUserSettings(true, UserID, EndpointUrl);
            }

            // The event is raised outside the lock, after the list and device states are updated.
            if (this.AlarmControlAlarmMessagesResponseHandlerEvent != null)
            {
                this.AlarmControlAlarmMessagesResponseHandlerEvent(onUpdate, errorHandler);
            }
        }
        #endregion

        #region IAlarmControlUserSettings implementation
        /// <summary>
        /// The stored settings are replaced only when the server returns some. On a null reply,
        /// earlier settings are kept, and a placeholder marked Error_NoInternet is created only if
        /// there were none.
        /// </summary>
        public void OnAlarmControlUserSettingsCompleted(string imei, AlarmControlSettings alarmControlSettings)
        {
            try
            {
                lock (AlarmMessagesList)
                {
                    if (alarmControlSettings != null)
                    {
                        // When the primary device list is empty, the failover list is used
                        // instead. If both are empty, ExternalDevices stays as received.
                        if (alarmControlSettings.ExternalDevices == null || alarmControlSettings.ExternalDevices.Length == 0)
                        {
                            if (alarmControlSettings.FailoverExternalDevices != null && alarmControlSettings.FailoverExternalDevices.Length != 0)
                            {
                                alarmControlSettings.ExternalDevices = alarmControlSettings.FailoverExternalDevices;
                            }
                        }

                        LastAlarmControlSettings = alarmControlSettings;
                    }
                    else
                    {
                        if (LastAlarmControlSettings == null)
                        {
                            LastAlarmControlSettings = new AlarmControlSettings();
                            LastAlarmControlSettings.IMEI = imei;
                            LastAlarmControlSettings.ResponseState = (int)ResponseStateEnum.Error_NoInternet;
                        }
                    }

                    bool onUpdate = false;
                    // Stored messages are replayed onto the new device states, so events newer
                    // than the server's DeviceStateDate are not lost. The update flag is not used
                    // here.
                    UpdateLastAlarmControlSettingsFromAlarmMessages(ref onUpdate);

                    bool isArming = false;
                    if (LastAlarmControlSettings != null)
                    {
                        if (LastAlarmControlSettings.ExternalDevices != null && LastAlarmControlSettings.ExternalDevices.Length != 0)
                        {
                            // An RCAlarm-regime device in WaitExitTime means arming is still in
                            // progress, so polling continues until the exit time ends.
                            if ((from x in LastAlarmControlSettings.ExternalDevices where x.Regime == (int)ExternalDevice.DeviceRegimeEnum.RCAlarm_Regime && x.DeviceStateExt == ExternalDevice.DeviceStateExtEnum.RCAlarm_WaitExitTime select x).FirstOrDefault() != null)
                            {
                                isArming = true;
                            }
                        }
                    }

                    // alarm is arming and system should give a response that it is completed
                    if (isArming)
                    {
                        // Passing false keeps the current backoff delay if a thread is already
                        // polling, because Start returns early when one runs.
                        StartGettingAlarmControlUserSettings(false, UserID, EndpointUrl);
                    }
                    else
                    {
                        StopGettingAlarmControlUserSettings();
                    }
                }
            }
            catch (Exception)
            {
                // On any exception, existing settings are kept. If there are none, a placeholder
                // marked ErrorCloudRequest is stored, so the event below always has a
                // ResponseState to read.
                if (LastAlarmControlSettings == null)
                {
                    LastAlarmControlSettings = new AlarmControlSettings();
                    LastAlarmControlSettings.IMEI = imei;
                    LastAlarmControlSettings.ResponseState = (int)ResponseStateEnum.ErrorCloudRequest;
                }

                bool onUpdate = false;
                lock (AlarmMessagesList)
                {
                    UpdateLastAlarmControlSettingsFromAlarmMessages(ref onUpdate);
                }
            }

            if (this.AlarmControlSettingsHandlerEvent != null)
            {
                // LastAlarmControlSettings is non-null on every path that reaches here. The first
                // argument is the reply exactly as received and may be null.
                this.AlarmControlSettingsHandlerEvent(alarmControlSettings, LastAlarmControlSettings.ResponseState);
            }
        }

        public void OnAlarmControlSendCommandsCompleted(string imei, string commandResult, string sendCommand, ErrorHandler errorHandler)
        {
            if (this.AlarmControlSendCommandsHandlerEvent != null)
            {
                this.AlarmControlSendCommandsHandlerEvent(commandResult, sendCommand, errorHandler);
            }
        }

        /// <summary>
        /// The whole device array is replaced, not merged. Null input or missing settings leaves
        /// everything unchanged.
        /// </summary>
        public void SetLastAlarmControlSettingsExternalDevices(ExternalDevice[] externalDevices)
        {
            if (LastAlarmControlSettings != null && externalDevices != null)
            {
                lock (LastAlarmControlSettings)
                {
                    LastAlarmControlSettings.ExternalDevices = externalDevices;
                }
            }
        }

        public void OnAlarmControlSendArmDisarmCommandsCompleted(string imei, ArmDisarmATConnandResponse armDisarmATConnandResponse, string sendCommand, ErrorHandler errorHandler)
        {
            if (LastAlarmControlSettings != null && armDisarmATConnandResponse != null && armDisarmATConnandResponse.ExternalDevices != null)
            {
                lock (LastAlarmControlSettings)
                {
                    // Device states from the arm/disarm reply overwrite the stored ones before
                    // subscribers are told, so handlers read the new states.
                    LastAlarmControlSettings.ExternalDevices = armDisarmATConnandResponse.ExternalDevices;
                }
            }

            if (this.AlarmControlSendArmDisarmCommandsHandlerEvent != null)
            {
                this.AlarmControlSendArmDisarmCommandsHandlerEvent(armDisarmATConnandResponse, sendCommand, errorHandler);
            }

            // After the reply, the same arming check as in the settings callback decides whether
            // to keep polling until exit time ends.
            bool isArming = false;

            lock (AlarmMessagesList)
            {
                if (LastAlarmControlSettings != null)
                {
                    if (LastAlarmControlSettings.ExternalDevices != null && LastAlarmControlSettings.ExternalDevices.Length != 0)
                    {
                        if ((from x in LastAlarmControlSettings.ExternalDevices where x.Regime == (int)ExternalDevice.DeviceRegimeEnum.RCAlarm_Regime && x.DeviceStateExt == ExternalDevice.DeviceStateExtEnum.RCAlarm_WaitExitTime select x).FirstOrDefault() != null)
                        {
                            isArming = true;
                        }
                    }
                }
            }// lock (AlarmMessagesList)

            // alarm is arming and system should give a response that it is completed
            if (isArming)
            {
                StartGettingAlarmControlUserSettings(false, UserID, EndpointUrl);
            }
            else
            {
                StopGettingAlarmControlUserSettings();
            }
        }
        #endregion

        /// <summary>
        /// For each message, newest first, only devices whose DeviceStateDate is older than the
        /// message are considered. A device matching OnEvents is set ON; otherwise, matching
        /// OffEvents sets it OFF. Outside keybus mode the match also stamps the message time onto
        /// the device, so older messages further down no longer apply to it.
        /// </summary>
        public void UpdateLastAlarmControlSettingsFromAlarmMessages(ref bool onUpdate)
        {
            onUpdate = false;
            if (AlarmMessagesList != null && LastAlarmControlSettings != null && LastAlarmControlSettings.ExternalDevices != null)
            {
                foreach (AlarmMessage alarmMessage in this.AlarmMessagesList)
                {
                    var devicesOlderThanMessage = from e in LastAlarmControlSettings.ExternalDevices
                             where alarmMessage.SetTime > e.DeviceStateDate
                             select e;

                    // With the list sorted newest first, a message newer than no device means
                    // every later message is older too, so the loop stops.
                    if (devicesOlderThanMessage.Count() == 0)
                    {// already all re new - no need to override them by old information
                        break;
                    }

                    foreach (ExternalDevice externalDevice in devicesOlderThanMessage)
                    {
                        bool found = false;

                        // By default, all three keys are the full code. They are narrowed below
                        // only for recognised formats.
                        var eventCode = alarmMessage.Code;
                        var partitionArea = alarmMessage.Code;
                        var burgl = alarmMessage.Code;

                        if (alarmMessage.Code.StartsWith("#"))
                        {
                            // Only the two-letter code group is used. For example, "#AB12|NBA01"
                            // matches with site number AB12 and gives eventCode "BA". A
                            // non-matching code keeps the full string.
                            var match = new Regex(@"^#(?<siteno>[A-Z,0-9]{4,6})[|]N(/?ti(?<time>\d{1,2}:\d{1,2}))?(/?ri(?<group>\d{1,2}))?(/?id(?<user>\d{1,3}))?(/?pi(?<module>\d{1,3}))?(/?(?<code>[A-Z]{2})(?<codenumber>\d{1,4})?)([|]A(?<description>.+))?$").Match(alarmMessage.Code);
                            if (match != null && match.Success)
                            {
                                if (match.Groups["code"].Success)
                                {
                                    eventCode = match.Groups["code"].Value;
                                }
                            }
                        }
                        else
                            if (alarmMessage.Code.StartsWith("$"))
                        {
                            // For lengths 8, 9 and 10 the event code is always the last two
                            // characters. Other lengths keep the whole code.
                            if (alarmMessage.Code.Length == 8)
                            {
                                eventCode = alarmMessage.Code.Substring(6, 2);
                            }
                            else
                                if (alarmMessage.Code.Length == 9)
                            {
                                eventCode = alarmMessage.Code.Substring(7, 2);
                            }
                            else
                                if (alarmMessage.Code.Length == 10)
                            {
                                eventCode = alarmMessage.Code.Substring(8, 2);
                            }

                        }
                        else if (alarmMessage.Code.Length == 16 || alarmMessage.Code.Length == 17 || alarmMessage.Code.Length == 18 || alarmMessage.Code.Length == 91)
                        {
                            // Three prefixes of different lengths are cut from the same offset.
                            // With a 16-character code "0123456789ABCDEF" this gives eventCode
                            // "6789ABCDE", partitionArea "6789AB" and burgl "6789".
                            if (alarmMessage.Code.Length == 16 || alarmMessage.Code.Length == 91)
                            {
                                eventCode = alarmMessage.Code.Substring(6, 9);
                                partitionArea = alarmMessage.Code.Substring(6, 6);
                                burgl = alarmMessage.Code.Substring(6, 4);
                            }
                            else if (alarmMessage.Code.Length == 17)
                            {
                                eventCode = alarmMessage.Code.Substring(7, 9);
                                partitionArea = alarmMessage.Code.Substring(7, 6);
                                burgl = alarmMessage.Code.Substring(7, 4);
                            }
                            else if (alarmMessage.Code.Length == 18)
                            {
                                eventCode = alarmMessage.Code.Substring(8, 9);
                                partitionArea = alarmMessage.Code.Substring(8, 6);
                                burgl = alarmMessage.Code.Substring(8, 4);
                            }
                        }

                        if (!string.IsNullOrEmpty(externalDevice.OnEvents))
                        {
                            string[] onEvents = externalDevice.OnEvents.Split(',');
                            // The lists are split on commas without trimming, so entries must
                            // equal a key exactly, spaces and case included.
                            if (onEvents.Contains(eventCode) || onEvents.Contains(partitionArea) || onEvents.Contains(burgl))
                            {
                                if (!DeviceKeybusMode)
                                {
                                    externalDevice.DeviceState = ExternalDevice.DeviceStateEnum.ON;
                                    externalDevice.DeviceStateDate = alarmMessage.SetTime;
                                    externalDevice.DeviceStateExt = ExternalDevice.DeviceStateExtEnum.RCAlarm_Unknown;
                                }

                                // The flag is set even in keybus mode, where the state is not
                                // changed, so the caller can ask the server for the real state.
                                onUpdate = true;
                                found = true;
                            }
                        }

                        // OffEvents is checked only when no OnEvents entry matched, so a code
                        // listed in both turns the device ON.
                        if (!found)
                            if (!string.IsNullOrEmpty(externalDevice.OffEvents))
                            {
                                string[] offEvents = externalDevice.OffEvents.Split(',');
                                if (offEvents.Contains(eventCode) || offEvents.Contains(partitionArea) || offEvents.Contains(burgl))
                                {
                                    if (!DeviceKeybusMode)
                                    {
                                        externalDevice.DeviceState = ExternalDevice.DeviceStateEnum.OFF;
                                        externalDevice.DeviceStateDate = alarmMessage.SetTime;
                                        externalDevice.DeviceStateExt = ExternalDevice.DeviceStateExtEnum.RCAlarm_Unknown;
                                    }

                                    onUpdate = true;
                                    found = true;
                                }
                            }
                    }// foreach (ExternalDevice externalDevice in devicesOlderThanMessage)
                }// foreach (AlarmMessage alarmMessage in this.AlarmMessagesList)
            }// if (AlarmMessagesList != null && LastAlarmControlSettings != null && LastAlarmControlSettings.ExternalDevices != null)
        }

        /// <summary>
        /// This stores userID and endpointUrl for later polling, then sends the command through the
        /// shared client with the stored login.
        /// </summary>
        public void SendArmDisarmATConnandToDevice(Guid userID, bool haAuthentication, string executeCommand, int waitSeconds, int repeateCount, int atCommandListener, string endpointUrl)
        {
            this.UserID = userID;
            this.EndpointUrl = endpointUrl;

            CommonAdministrationClient.SendArmDisarmATConnandToDevice(endpointUrl, this.LoginUserName, this.LoginPassword, userID, haAuthentication, executeCommand, waitSeconds, repeateCount, 1);
        }

        /// <summary>
        /// This stores userID and endpointUrl for later polling, then requests the settings without
        /// waiting for the reply.
        /// </summary>
        public void GetAlarmControlUserSettings(Guid userID, string endpointUrl)
        {
            this.UserID = userID;
            this.EndpointUrl = endpointUrl;

            CommonAdministrationClient.GetAlarmControlUserSettingsAsync(endpointUrl, LoginUserName, LoginPassword, userID);
        }

        /// <summary>
        /// The flag is cleared and the event set inside the same lock, so the woken thread exits at
        /// its next check instead of polling.
        /// </summary>
        public void StopGettingAlarmControlUserSettings()
        {
            lock (waitArmingToCompleteThreadSleep)
            {
                if (IsWaitArmingToCompleteStarted)
                {
                    IsWaitArmingToCompleteStarted = false;
                    waitArmingToCompleteThreadSleep.Set();
                }
            }
        }

        public void StartGettingAlarmControlUserSettings(bool startImmediately, Guid? userID, string endpointUrl)
        {
            // A null or empty ID, or an empty URL, keeps the previously stored target.
            if (userID != null && userID != Guid.Empty && !string.IsNullOrEmpty(endpointUrl))
            {
                this.UserID = userID.Value;
                this.EndpointUrl = endpointUrl;
            }

            lock (waitArmingToCompleteThreadSleep)
            {
                if (startImmediately)
                {
                    waitArmingToCompleteThreadSleep.Set();
                }

                // Only one poll thread runs at a time. A second start just returns, after the
                // optional wake-up above.
                if (IsWaitArmingToCompleteStarted)
                {
                    return;
                }

                this.secondsToSleep = 6;

                IsWaitArmingToCompleteStarted = true;
            }

            new Thread(() =>
            {
                try
                {
                    // Each pass waits up to secondsToSleep, or less if woken by Set, then decides
                    // under the list lock whether arming is still in progress.
                    while (IsWaitArmingToCompleteStarted)
                    {
                        TimeSpan ts = new TimeSpan(0, 0, this.secondsToSleep);
                        waitArmingToCompleteThreadSleep.WaitOne(ts);

                        lock (AlarmMessagesList)
                        {
                            // A stop during the wait ends the thread here, before any further
                            // request.
                            if (!IsWaitArmingToCompleteStarted)
                            {
                                break;
                            }

                            if (LastAlarmControlSettings != null)
                            {
                                if (LastAlarmControlSettings.ExternalDevices != null && LastAlarmControlSettings.ExternalDevices.Length != 0)
                                {
                                    // When no device is waiting for exit time, the flag is
                                    // cleared. The request below still runs once more, then the
                                    // while condition ends the loop.
                                    if ((from x in LastAlarmControlSettings.ExternalDevices where x.Regime == (int)ExternalDevice.DeviceRegimeEnum.RCAlarm_Regime && x.DeviceStateExt == ExternalDevice.DeviceStateExtEnum.RCAlarm_WaitExitTime select x).FirstOrDefault() == null)
                                    {
                                        lock (waitArmingToCompleteThreadSleep)
                                        {
                                            IsWaitArmingToCompleteStarted = false;
                                        }
                                    }
                                }
                                else
                                {
                                    lock (waitArmingToCompleteThreadSleep)
                                    {
                                        IsWaitArmingToCompleteStarted = false;
                                    }
                                }
                            }
                            else
                            {
                                lock (waitArmingToCompleteThreadSleep)
                                {
                                    IsWaitArmingToCompleteStarted = false;
                                }
                            }
                        }

                        // The request goes out without waiting for a reply. The reply reaches
                        // OnAlarmControlUserSettingsCompleted, which may stop or keep this loop.
                        CommonAdministrationClient.GetAlarmControlUserSettingsAsync(this.EndpointUrl, LoginUserName, LoginPassword, UserID);

                        // This widens the delay in steps, as traced at secondsToSleep. The growth
                        // has no upper bound while arming continues.
                        if (secondsToSleep < 30)
                        {
                            secondsToSleep += 5;
                        }
                        else
                        {
                            if (secondsToSleep < 60)
                            {
                                secondsToSleep += 7;
                            }
                            else
                            {
                                if (secondsToSleep < 90)
                                {
                                    secondsToSleep += 10;
                                }
                                else
                                {
                                    secondsToSleep += 15;
                                }
                            }
                        }
                    }// while (IsWaitArmingToCompleteStarted)
                }
                catch (Exception)
                {
                    // Any exception on the thread ends polling. A later start creates a new
                    // thread.
                    IsWaitArmingToCompleteStarted = false;
                }
            }).Start();
        }
    }
}
