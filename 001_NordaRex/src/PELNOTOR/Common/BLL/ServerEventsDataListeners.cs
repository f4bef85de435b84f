/*
 * Keeps one shared in-memory view of a device's alarm messages and database camera snapshots,
 * filled by callbacks from CommonAdministrationClient and passed on to subscribers through four
 * events. Alarm and snapshot responses are merged into AlarmMessagesList and
 * CameraSnapshotRequestList, both sorted newest first. CreateEventMessageItemList then rebuilds
 * AlarmMessageItemList by pairing each alarm with the database snapshots whose trigger time equals
 * the alarm's set time. Most list updates and reassignments run under AlarmMessageItemLock.
 * Callers set the IMEI and credentials before restarting the listener or requesting pages, and the
 * OnInit methods must run before live responses arrive, because the response handlers call Clear
 * and AddRange on those lists directly.
 */
using System;
using System.Collections.Generic;
using NordaRex.Common.Administration.BLL;
using System.Linq;
using System.ServiceModel;
using VideoVerification.DB;
using System.Globalization;
using HomeAutomation.DB;

namespace PELNOTOR.Common.BLL
{
    /// <summary>
    /// Implements the three listener interfaces so that the client can call back into the single
    /// instance registered in the constructor.
    /// </summary>
    public class ServerEventsDataListeners : IWaitServerEventsAlarmMessages, IWaitServerEventsDBCameraSnapshot, IServerEventsByCount
    {
        public readonly string NoAlarmMessagesDataMessage = "";
        /// <summary>
        /// Device identifier sent with every request. ClearEventMessagesData resets it to empty, so
        /// RestartWaitServerEventsListener saves and restores it around that call.
        /// </summary>
        public string AlarmMessagesIMEI = string.Empty;
                        
        /// <summary>
        /// Display list rebuilt by CreateEventMessageItemList. Null means it has not been built
        /// yet, and a list holding one empty AlarmItem means it was built while there was no data.
        /// </summary>
        public List<AlarmItem> AlarmMessageItemList;
        /// <summary>
        /// Guards the alarm, snapshot and item lists and their reassignment. It is held by the
        /// merge code, the clear methods and the rebuild.
        /// </summary>
        public object AlarmMessageItemLock = new object();
        /// <summary>
        /// When true, live alarm and snapshot responses are merged into the lists. When false,
        /// those merges are skipped, but the alarm handler still stores the last ID and raises its
        /// event. ClearEventMessagesData sets it back to true.
        /// </summary>
        public bool RangePeriodNow = true;
        public DateTime AlarmMessagesDateTime = DateTime.Now;

        /// <summary>
        /// Page size passed to the client by StartServerEventsByCount.
        /// </summary>
        public int ServerEventCountByCount = 30;
        public string LoginUserName = string.Empty;
        public string LoginPassword = string.Empty;
        public string EndpointClientName = string.Empty;
        /// <summary>
        /// Sent with the alarm control user settings request made from OnAlarmMessagesResponse.
        /// </summary>
        public Guid UserId = Guid.Empty;
        /// <summary>
        /// Merged alarm messages sorted by descending SetTime. Two messages count as the same when
        /// both Code and SetTime match.
        /// </summary>
        public List<AlarmMessage> AlarmMessagesList;
        /// <summary>
        /// Snapshot requests sorted by descending SnapshotTime. New batches are appended without
        /// any duplicate check.
        /// </summary>
        public List<CameraSnapshotRequest> CameraSnapshotRequestList;
        /// <summary>
        /// Collects every incoming live alarm for the new messages board, sorted newest first. It
        /// is kept apart from AlarmMessagesList and is not deduplicated.
        /// </summary>
        public List<HomeAutomation.DB.AlarmMessage> NewAlarmMessagesList;

        /// <summary>
        /// When this flag or IsDeviceRCAlarm is set, incoming alarms can trigger a fetch of the
        /// alarm control user settings.
        /// </summary>
        public bool IsDeviceSUPA;
        public bool IsDeviceRCAlarm;
        /// <summary>
        /// Four-character values compared with characters 6 to 9 of each message Code. Null makes
        /// every message match.
        /// </summary>
        public string[] CodesForEventsToCheck;


        public event NewAlarmMessagesResponseHandler NewAlarmMessagesResponseHandlerEvent;
        public event AlarmMessagesResponseHandler AlarmMessagesResponseHandlerEvent;
        public event DBCameraSnapshotResponseHandler DBCameraSnapshotResponseHandlerEvent;
        public event ServerEventsByCountHandler ServerEventsByCountHandlerEvents;



        /// <summary>
        /// Volatile field holding the single instance created by the Instance getter.
        /// </summary>
        static volatile ServerEventsDataListeners instance;

        /// <summary>
        /// Registers the instance under the key "ServerEventsDataListeners" for by-count, alarm
        /// message and camera snapshot callbacks.
        /// </summary>
        private ServerEventsDataListeners()
        {
            CommonAdministrationClient.SetServerEventsByCount("ServerEventsDataListeners", this);
            CommonAdministrationClient.SetServerEventsAlarmMessagesLestener("ServerEventsDataListeners", this);
            CommonAdministrationClient.SetServerEventsDBCameraSnapshotLestener("ServerEventsDataListeners", this);
        }

        /// <summary>
        /// Removes the three registrations under the same key that the constructor used.
        /// </summary>
        ~ServerEventsDataListeners()
        {
            CommonAdministrationClient.RemoveServerEventsByCount("ServerEventsDataListeners");
            CommonAdministrationClient.RemoveServerEventsAlarmMessagesLestener("ServerEventsDataListeners");
            CommonAdministrationClient.RemoveServerEventsDBCameraSnapshotLestener("ServerEventsDataListeners");
        }

        /// <summary>
        /// Creates the instance on first access, which also registers it with the client.
        /// </summary>
        public static ServerEventsDataListeners Instance
        {
            get
            {
                if (instance == null) 
                {
                    instance = new ServerEventsDataListeners();
                }
                return instance;
            }
        }

        /// <summary>
        /// Drops every event subscriber at once. Stored data and client registrations are left as
        /// they are.
        /// </summary>
        public void ClearServerEventsDataListeners()
        {
            NewAlarmMessagesResponseHandlerEvent = null;
            AlarmMessagesResponseHandlerEvent = null;
            DBCameraSnapshotResponseHandlerEvent = null;
            ServerEventsByCountHandlerEvents = null;
        }

        /// <summary>
        /// Resets all cached data and then starts waiting again for the same device. The IMEI is
        /// saved and restored because the reset clears it.
        /// </summary>
        public void RestartWaitServerEventsListener(string[] ignoredLevelTypeCodes, string endpointUrl)
        {
            string imei = this.AlarmMessagesIMEI;
            ClearEventMessagesData();
            this.AlarmMessagesIMEI = imei;

            // The service client is created again for the given endpoint before the restart call
            // uses it.
            CommonAdministrationClient.CreateCommonAdministrationServiceClient(endpointUrl, null);
            CommonAdministrationClient.RestartWaitServerEventsListener(AlarmMessagesIMEI, LoginUserName, LoginPassword, ignoredLevelTypeCodes);
        }

        /// <summary>
        /// Requests one page of ServerEventCountByCount events before or after dateTime. The reply
        /// arrives through OnServerEventsByCount.
        /// </summary>
        public void StartServerEventsByCount(string cameraID, bool beforeDate, DateTime dateTime, int serverEventsMask, bool touchScroll, string[] ignoredLevelTypeCodes)
        {
            CommonAdministrationClient.StartServerEventsByCount(AlarmMessagesIMEI, LoginUserName, LoginPassword, cameraID, beforeDate, dateTime, ServerEventCountByCount, serverEventsMask, touchScroll, ignoredLevelTypeCodes);
        }

        /// <summary>
        /// Creates the alarm lists only if they are missing, so calling it again keeps the data
        /// already collected.
        /// </summary>
        public void OnInitAlarmMessages()
        {
            if (AlarmMessagesList == null)
            {
                AlarmMessagesList = new List<AlarmMessage>();
            }
            if (NewAlarmMessagesList == null)
            {
                NewAlarmMessagesList = new List<HomeAutomation.DB.AlarmMessage>();
            }
        }

        /// <summary>
        /// Handles a live alarm push. It feeds the new messages board, can trigger a settings
        /// fetch, merges into the main list when RangePeriodNow is set, stores the last ID and
        /// notifies subscribers.
        /// </summary>
        public void OnAlarmMessagesResponse(string imei, AlarmMessageResponse alarmMessageResponse, ErrorHandler errorHandler)
        {
            bool hasData = false;

            //New Messages Board
            if (alarmMessageResponse != null && alarmMessageResponse.AlarmMessages != null && alarmMessageResponse.AlarmMessages.Length > 0 && AlarmMessageItemList != null && AlarmMessageItemList.Count > 0)
            {
                // The board is only fed after AlarmMessageItemList holds at least one item, that
                // is, after the first rebuild.
                lock (NewAlarmMessagesList)
                {
                    NewAlarmMessagesList.AddRange(alarmMessageResponse.AlarmMessages.ToList<AlarmMessage>());
                    // The list is replaced by a new sorted list rather than sorted in place.
                    NewAlarmMessagesList = NewAlarmMessagesList.OrderByDescending(ami => ami.SetTime).ToList<HomeAutomation.DB.AlarmMessage>();
                }

                // Subscribers receive only the messages from this response, not the accumulated
                // board.
                if (NewAlarmMessagesResponseHandlerEvent != null)
                {
                    NewAlarmMessagesResponseHandlerEvent(alarmMessageResponse.AlarmMessages.ToList<AlarmMessage>(), errorHandler);
                }

                if ((IsDeviceSUPA || IsDeviceRCAlarm))
                {
                    // Any message at level "Alarm" triggers the settings fetch at once, without
                    // checking codes.
                    if (alarmMessageResponse.AlarmMessages.Any(x => x.LevelTypeCode.Equals("Alarm")))
                    {
                        CommonAdministrationClient.GetAlarmControlUserSettingsAsync(CommonAdministrationClient.EndpointUrl, LoginUserName, LoginPassword, UserId);
                    }
                    else
                    {
                        bool checkForEvents = false;
                        foreach (var alarmMessage in alarmMessageResponse.AlarmMessages)
                        {
                            // For example, a Code "0123456789AB" is compared as "6789". The first
                            // matching message is enough to request the settings once.
                            if (CodesForEventsToCheck == null || CodesForEventsToCheck.Any(x => x == alarmMessage.Code.Substring(6, 4)))
                            {
                                checkForEvents = true;
                                break;
                            }
                        }

                        if (checkForEvents)
                        {
                            CommonAdministrationClient.GetAlarmControlUserSettingsAsync(CommonAdministrationClient.EndpointUrl, LoginUserName, LoginPassword, UserId);
                        }
                    }
                }
            }

            // The merge, the rebuild and hasData below apply only while RangePeriodNow is set.
            if (RangePeriodNow)
            {
                if (alarmMessageResponse != null && alarmMessageResponse.AlarmMessages != null && alarmMessageResponse.AlarmMessages.Length > 0)
                {
                    hasData = true;
                    lock (AlarmMessageItemLock)
                    {
                        // If it's first time:
                        if (alarmMessageResponse.LastAlarmID == Int32.MinValue) // (MinValue = -2147483648)
                        {
                            // A LastAlarmID of Int32.MinValue marks the first response after a
                            // reset. The list is cleared so that response replaces the data
                            // instead of adding to it.
                            AlarmMessagesList.Clear();
                        }

                        for (int i = 0; i < alarmMessageResponse.AlarmMessages.Length; i++)
                        {
                            // Skips messages whose Code and SetTime pair is already stored, so
                            // repeated pushes do not duplicate entries.
                            if (
                                AlarmMessagesList.FirstOrDefault(
                                    a =>
                                    a.Code == alarmMessageResponse.AlarmMessages[i].Code
                                    && a.SetTime == alarmMessageResponse.AlarmMessages[i].SetTime) == null)
                            {
                                AlarmMessagesList.Add(alarmMessageResponse.AlarmMessages[i]);
                            }
                        }

                        // Equal SetTime values are ordered by higher ID first.
                        AlarmMessagesList = AlarmMessagesList.OrderByDescending(ami => ami.SetTime).ThenByDescending(ami => ami.ID).ToList<HomeAutomation.DB.AlarmMessage>();
                    }
                }

                int newDataCount;
                // hasData is replaced by the rebuild result, so it becomes true only if
                // AlarmMessageItemList was actually rebuilt.
                hasData = CreateEventMessageItemList(hasData, out newDataCount);
            }

            if (alarmMessageResponse != null && alarmMessageResponse.AlarmMessages != null)
            {
                // The client keeps this ID for the next wait request, and it is stored even when
                // RangePeriodNow is false.
                CommonAdministrationClient.SetServerEventsAlarmLastAlarmID(alarmMessageResponse.LastAlarmID);
            }

            // An error message forces hasData to true so subscribers are notified. errorHandler is
            // dereferenced without a null check.
            if (!String.IsNullOrEmpty(errorHandler.ErrorMessage))
            {
                hasData = true;
            }

            if (AlarmMessagesResponseHandlerEvent != null)
            {
                // Passes the raw messages from this response, or null when the response had none.
                AlarmMessagesResponseHandlerEvent(hasData, (alarmMessageResponse != null && alarmMessageResponse.AlarmMessages != null) ? alarmMessageResponse.AlarmMessages.ToList<AlarmMessage>() : null, errorHandler);
            }
        }
        /// <summary>
        /// Creates the snapshot list only when it is missing.
        /// </summary>
        public void OnInitDBCameraSnapshot()
        {
            if (CameraSnapshotRequestList == null)
            {
                CameraSnapshotRequestList = new List<CameraSnapshotRequest>();
            }
        }

        /// <summary>
        /// Merges a live snapshot push only while RangePeriodNow is set. Subscribers are called
        /// only when the display list is rebuilt.
        /// </summary>
        public void OnDBCameraSnapshotResponse(string imei, DBCameraSnapshotResponse dbCameraSnapshotResponse, ErrorHandler errorHandler)
        {
            if (RangePeriodNow)
            {
                bool hasData = false;
                if (dbCameraSnapshotResponse != null && dbCameraSnapshotResponse.CameraSnapshotRequests != null && dbCameraSnapshotResponse.CameraSnapshotRequests.Length > 0)
                {
                    hasData = true;
                    // If it's first time:
                    if (dbCameraSnapshotResponse.LastSnapshotID == Int32.MinValue) // (MinValue = -2147483648)
                    {
                        // A LastSnapshotID of Int32.MinValue marks the first response after a
                        // reset, so older snapshots are discarded.
                        CameraSnapshotRequestList.Clear();
                    }
                    CameraSnapshotRequestList.AddRange(dbCameraSnapshotResponse.CameraSnapshotRequests);
                    CameraSnapshotRequestList = CameraSnapshotRequestList.OrderByDescending(c => c.SnapshotTime).ToList<CameraSnapshotRequest>();
                }
                int newDataCount;
                // The event has no arguments, so subscribers read the updated lists from the
                // instance.
                if (CreateEventMessageItemList(hasData, out newDataCount) && DBCameraSnapshotResponseHandlerEvent != null)
                {
                    DBCameraSnapshotResponseHandlerEvent();
                }
            }
        }

        /// <summary>
        /// Handles a paged reply by merging it into the same lists as the live pushes, rebuilding
        /// the display list and reporting how many items were added. Any exception is swallowed,
        /// and then no event is raised.
        /// </summary>
        public void OnServerEventsByCount(string imei, ServerResponse serverResponse, bool beforeDate, bool touchScroll, int serverEventsMask, ErrorHandler errorHandler)
        {
            try
            {
                bool hasData = false;
                int newDataCount = 0;

                // Both init calls are needed because a page can arrive before any live push has
                // created the lists.
                this.OnInitAlarmMessages();
                this.OnInitDBCameraSnapshot();

                if (serverResponse != null)
                {
                    // If the mask lacks the AlarmMessages bit, the method returns with no rebuild
                    // and no event.
                    if ((serverEventsMask & (int)ServerEventsMask.AlarmMessages) != (int)ServerEventsMask.AlarmMessages)
                    {
                        return;
                    }

                    if (serverResponse.AlarmMessageResponse != null && serverResponse.AlarmMessageResponse.AlarmMessages != null && serverResponse.AlarmMessageResponse.AlarmMessages.Length > 0)
                    {
                        hasData = true;
                        // Uses the same Code and SetTime duplicate check as the live handler,
                        // without the first-response clear.
                        lock (AlarmMessageItemLock)
                        {
                            for (int i = 0; i < serverResponse.AlarmMessageResponse.AlarmMessages.Length; i++)
                            {
                                if (
                                    AlarmMessagesList.FirstOrDefault(
                                        a =>
                                        a.Code == serverResponse.AlarmMessageResponse.AlarmMessages[i].Code
                                        && a.SetTime == serverResponse.AlarmMessageResponse.AlarmMessages[i].SetTime) == null)
                                {
                                    AlarmMessagesList.Add(serverResponse.AlarmMessageResponse.AlarmMessages[i]);
                                }
                            }
                            // Sorted by SetTime only, without the ID tie-break used for live
                            // pushes.
                            AlarmMessagesList = AlarmMessagesList.OrderByDescending(ami => ami.SetTime).ToList<HomeAutomation.DB.AlarmMessage>();
                        }
                    }

                    if (serverResponse.DBCameraSnapshots != null && serverResponse.DBCameraSnapshots.CameraSnapshotRequests != null && serverResponse.DBCameraSnapshots.CameraSnapshotRequests.Length > 0)
                    {
                        hasData = true;
                        if (CameraSnapshotRequestList == null)
                        {
                            OnInitDBCameraSnapshot();
                        }
                        CameraSnapshotRequestList.AddRange(serverResponse.DBCameraSnapshots.CameraSnapshotRequests);
                        CameraSnapshotRequestList = CameraSnapshotRequestList.OrderByDescending(c => c.SnapshotTime).ToList<CameraSnapshotRequest>();
                    }
                }
                else if (AlarmMessageItemList == null)
                {
                    // With a null response, a single empty item marks the list as built. Since
                    // hasData is false, the rebuild that follows then leaves it unchanged and
                    // returns false.
                    AlarmMessageItemList = new List<AlarmItem> { new AlarmItem() };
                }

                bool res = false;
                // newDataCount is set by the rebuild and tells subscribers how many items this
                // page added.
                if (CreateEventMessageItemList(hasData, out newDataCount))
                {
                    res = true;
                }

                // An error message forces res to true so the handler reports it to subscribers.
                if (!String.IsNullOrEmpty(errorHandler.ErrorMessage))
                {
                    res = true;
                }

                
                if (ServerEventsByCountHandlerEvents != null)
                {
                    ServerEventsByCountHandlerEvents(res, beforeDate, touchScroll, newDataCount, errorHandler);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets to a clean state for a new session. The client's last IDs are set to
        /// Int32.MinValue, so the next responses are treated as first responses and clear the
        /// lists.
        /// </summary>
        public void ClearEventMessagesData()
        {
            lock (AlarmMessageItemLock)
            {
                // The nested lock on the same object succeeds because Monitor locks can be
                // re-entered by the thread that holds them.
                ClearEventMessagesListData();
                RangePeriodNow = true;
                AlarmMessagesDateTime = DateTime.Now;
                AlarmMessagesIMEI = string.Empty;

                CommonAdministrationClient.SetServerEventsAlarmLastAlarmID(Int32.MinValue);
                CommonAdministrationClient.SetServerEventsCameraLastSnapshotID(Int32.MinValue);

                if (NewAlarmMessagesList != null)
                {
                    NewAlarmMessagesList.Clear();
                    // Setting the list to null means OnInitAlarmMessages must run again before the
                    // board is fed.
                    NewAlarmMessagesList = null;
                }
            }
        }

        /// <summary>
        /// Empties and nulls all three lists, so the next rebuild starts from nothing.
        /// </summary>
        public void ClearEventMessagesListData()
        {
            lock (AlarmMessageItemLock)
            {
                if (AlarmMessagesList != null)
                {
                    AlarmMessagesList.Clear();
                    AlarmMessagesList = null;
                }

                if (CameraSnapshotRequestList != null)
                {
                    CameraSnapshotRequestList.Clear();
                    CameraSnapshotRequestList = null;
                }

                if (AlarmMessageItemList != null)
                {
                    AlarmMessageItemList.Clear();
                    AlarmMessageItemList = null;
                }
            }
        }

        /// <summary>
        /// Rebuilds AlarmMessageItemList from the merged lists. It returns true when it built
        /// something, and newDataCount gives how many items were added compared with the previous
        /// build.
        /// </summary>
        private bool CreateEventMessageItemList(bool newData, out int newDataCount)
        {
            bool result = false;

            newDataCount = 0;

            try
            {
                lock (AlarmMessageItemLock)
                {
                    // With no new data and a list already built, nothing changes and the result
                    // stays false.
                    if (newData || AlarmMessageItemList == null)
                    {
                        // If AlarmMessagesList is null, nothing is built and the result is false.
                        if (AlarmMessagesList != null)
                        {
                            // With no data at all, a placeholder holding one empty item is built
                            // so the display list counts as built.
                            if (newData == false && AlarmMessageItemList == null && AlarmMessagesList.Count == 0
                                && (CameraSnapshotRequestList == null || CameraSnapshotRequestList.Count == 0))
                            {
                                result = true;
                                AlarmItem item = new AlarmItem();
                                AlarmMessageItemList = new List<AlarmItem> { item };
                            }
                            else
                            {
                                int existingItemsCount = 0;
                                result = true;

                                if (AlarmMessageItemList == null)
                                {
                                    AlarmMessageItemList = new List<AlarmItem>();
                                }
                                else
                                {
                                    existingItemsCount = AlarmMessageItemList.Count;
                                    // The old count is kept before clearing so the growth can be
                                    // measured after the rebuild.
                                    AlarmMessageItemList.Clear();
                                }

                                for (int i = 0; i < AlarmMessagesList.Count; i++)
                                {
                                    var alarmMessage = AlarmMessagesList[i];

                                    if (CameraSnapshotRequestList != null && CameraSnapshotRequestList.Count > 0)
                                    {
                                        // Snapshots are linked to an alarm only when their
                                        // TriggerTime equals its SetTime exactly and they come
                                        // from the database.
                                        var snapshots = CameraSnapshotRequestList.Where(s => s.TriggerTime == alarmMessage.SetTime && s.Source == SnapshotSourceEnum.Database).ToList<CameraSnapshotRequest>();

                                        var alarmItem = new AlarmItem();
                                        alarmItem.SnapshotCount = snapshots.Count;
                                        alarmItem.AlarmMessage = alarmMessage;
                                        if (snapshots.Count > 0)
                                        {
                                            // The first match's time and camera are written onto
                                            // the AlarmMessage object itself, which is the same
                                            // object held in AlarmMessagesList.
                                            alarmItem.AlarmMessage.SnapshotTime = snapshots[0].SnapshotTime;
                                            alarmItem.AlarmMessage.SnapshotCameraID = snapshots[0].CameraID;

                                            // A single video entry is built from the first
                                            // snapshot only when the message has no videos yet. It
                                            // reads TriggerTime.Value, which the equality match
                                            // above shows is not null.
                                            if (snapshots[0].SnapshotVideo.GetValueOrDefault(false) && alarmItem.AlarmMessage.SnapshotVideos == null)
                                                alarmItem.AlarmMessage.SnapshotVideos = new SnapshotVideo[] { new SnapshotVideo() { SnapshotCameraID = snapshots[0].CameraID, SnapshotTime = snapshots[0].SnapshotTime, TriggerTime = snapshots[0].TriggerTime.Value } };
                                        }
                                        else
                                        {
                                            // Clearing these fields removes links left over from
                                            // an earlier build on the same message object.
                                            alarmItem.AlarmMessage.SnapshotTime = null;
                                            alarmItem.AlarmMessage.SnapshotCameraID = null;
                                            alarmItem.AlarmMessage.SnapshotVideos = null;
                                        }

                                        AlarmMessageItemList.Add(alarmItem);
                                    }
                                    else
                                    {
                                        // Without any snapshots, every alarm gets a count of zero
                                        // and its snapshot fields are cleared.
                                        var alarmItem = new AlarmItem();
                                        alarmItem.SnapshotCount = 0;
                                        alarmItem.AlarmMessage = alarmMessage;
                                        alarmItem.AlarmMessage.SnapshotTime = null;
                                        alarmItem.AlarmMessage.SnapshotCameraID = null;
                                        alarmItem.AlarmMessage.SnapshotVideos = null;

                                        AlarmMessageItemList.Add(alarmItem);
                                    }
                                }

                                // For example, 30 items before and 45 after give newDataCount 15.
                                // A list that shrank or stayed the same gives 0.
                                if (AlarmMessageItemList.Count > existingItemsCount)
                                {
                                    newDataCount = AlarmMessageItemList.Count - existingItemsCount;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // On any exception the method returns false, and newDataCount stays 0.
                result = false;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Builds an AlarmMessage from a string of fields separated by "#;#". It returns null for
        /// an empty string or for fewer than four fields.
        /// </summary>
        public static HomeAutomation.DB.AlarmMessage CreateAlarmMessage(String alarmMessageParameters)
        {
            AlarmMessage alarmMessage = null;
            if (!string.IsNullOrEmpty(alarmMessageParameters))
            {
                string[] parametersArray = alarmMessageParameters.Split(new string[] { "#;#" }, StringSplitOptions.None);
                if (parametersArray.Length >= 4)
                {
                    alarmMessage = new AlarmMessage();
                    alarmMessage.Message = parametersArray[0];
                    // The date is parsed with invariant culture, and a malformed date throws
                    // FormatException to the caller.
                    alarmMessage.SetTime = DateTime.Parse(parametersArray[1], DateTimeFormatInfo.InvariantInfo);
                    alarmMessage.Code = parametersArray[2];
                }
            }

            return alarmMessage;
        }

        /// <summary>
        /// Tags each request with the level of the alarm whose SetTime equals its TriggerTime.
        /// Because AlarmMessagesList is sorted newest first, the newest matching alarm is used, and
        /// requests with no match are left unchanged.
        /// </summary>
        public void SetCameraSnapshotsTriggerType(List<CameraSnapshotRequest> dbCameraSnapshotRequests)
        {
            foreach (var dbCameraSnapshotRequest in dbCameraSnapshotRequests)
            {
                // Get MessageSetTime by TriggerTime
                var alarmMessage = AlarmMessagesList.FirstOrDefault(a => a.SetTime == dbCameraSnapshotRequest.TriggerTime);
                if (alarmMessage != null)
                {
                    dbCameraSnapshotRequest.TriggerType = GetTriggerType(alarmMessage.LevelTypeCode);
                }
            }
        }

        //Alarm, Warning, Info, Test, System, Trouble
        private static TriggerTypes GetTriggerType(string alarmLevelTypeCode)
        {
            // The match is exact and case-sensitive, and any other code, including null, gives
            // TriggerTypes.None.
            switch (alarmLevelTypeCode)
            {
                case "Alarm":
                    return TriggerTypes.AlarmType;

                case "Warning":
                    return TriggerTypes.WarningType;

                case "Info":
                    return TriggerTypes.InfoType;

                case "Test":
                    return TriggerTypes.TestType;

                case "System":
                    return TriggerTypes.SystemType;

                case "Trouble":
                    return TriggerTypes.TroubleType;
            }
            return TriggerTypes.None;
        }
    }
}
