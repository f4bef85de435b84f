/*
 * Receives snapshot data from the client callbacks and turns it into the displayed list.
 * OnCameraSnapshotsByPeriod replaces the DB and device lists with one period's results.
 * OnServerEventsByCount appends one deduplicated page capped at the page size.
 * OnDBCameraSnapshotResponse adds newly saved DB snapshots and removes the device entries they
 * replace. Each path calls CreateSnapshotItemList, which merges the two newest-first lists into
 * SnapshotRequestItemList, and then raises its event with that result. The static helpers build
 * request objects from a "#;#"-separated parameter string by reading fields at fixed positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NordaRex.Common.Administration.BLL;
using VideoVerification.DB;

namespace PELNOTOR.Common.BLL
{
	public partial class SnapshotsDataListeners
	{
		/// <summary>
		/// Each part of the response replaces its list only when it is present, and for snapshots
		/// only when it is non-empty; an empty array keeps the old list and does not set
		/// hasNewData. Any exception becomes the error flag, and the merge and event still run.
		/// </summary>
		public void OnCameraSnapshotsByPeriod(String imei, CameraSnapshots cameraSnapshots)
		{
            Boolean hasNewData = false, cameraSnapshotsByPeriodError = false;
            try
            {
                InitSnapshotRequestLists();
                if (cameraSnapshots != null)
                { // Camera snapshot requests by period
                    if (cameraSnapshots.DeviceCameraSettings != null)
                    { // Camera device settings
                        if (DeviceCameraSettingList != null)
                        {
                            DeviceCameraSettingList.Clear();
                        }
                        DeviceCameraSettingList.AddRange(cameraSnapshots.DeviceCameraSettings);
                    }

                    if (cameraSnapshots.DBCameraSnapshots != null
                        && cameraSnapshots.DBCameraSnapshots.CameraSnapshotRequests != null
                        && cameraSnapshots.DBCameraSnapshots.CameraSnapshotRequests.Count() != 0)
                    { // DB snapshots
                        hasNewData = true;
                        if (DBSnapshotRequestList != null)
                        {
                            DBSnapshotRequestList.Clear();
                        }
                        DBSnapshotRequestList.AddRange(cameraSnapshots.DBCameraSnapshots.CameraSnapshotRequests.ToList());
                        // Sorted newest first because the merge in CreateSnapshotItemList walks
                        // both lists in descending SnapshotTime order.
                        DBSnapshotRequestList = DBSnapshotRequestList.OrderByDescending(s => s.SnapshotTime).ToList();
                    }
                    if (cameraSnapshots.DeviceCameraSnapshots != null
                        && cameraSnapshots.DeviceCameraSnapshots.CameraSnapshotRequests != null
                        && cameraSnapshots.DeviceCameraSnapshots.CameraSnapshotRequests.Count() != 0)
                    { // Device snapshots
                        hasNewData = true;
                        if (DeviceSnapshotRequestList != null)
                        {
                            DeviceSnapshotRequestList.Clear();
                            DeviceSnapshotRequestList.AddRange(cameraSnapshots.DeviceCameraSnapshots.CameraSnapshotRequests);
                            DeviceSnapshotRequestList = DeviceSnapshotRequestList.OrderByDescending(s => s.SnapshotTime).ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                cameraSnapshotsByPeriodError = true;
            }

            // The merge runs even after an error; without new data it builds a list only if none
            // is displayed yet.
            Boolean result = CreateSnapshotItemList(hasNewData);
            if (CameraSnapshotsByPeriodHandlerEvents != null)
            {
                CameraSnapshotsByPeriodHandlerEvents(cameraSnapshotsByPeriodError, result);
            }
        }

		/// <summary>
		/// When the mask contains the AlarmMessages bit, the method returns with no merge and no
		/// event. Otherwise the DB and device requests are pooled, deduplicated, ordered, cut to
		/// SnapshotCountByCount, split back by Source and appended to the stored lists. Exceptions
		/// are swallowed, so in that case no event is raised.
		/// </summary>
		public void OnServerEventsByCount(String imei, ServerResponse serverResponse, Boolean beforeDate, Boolean touchScroll, int serverEventsMask, ErrorHandler errorHandler)
        {
            try
            {
                Boolean hasNewData = false;
                int snapshotCount = 0;
                InitSnapshotRequestLists();

                if (serverResponse != null)
                { // Camera snapshot requests
                    if ((serverEventsMask & (int)ServerEventsMask.AlarmMessages) == (int)ServerEventsMask.AlarmMessages)
                    { // Camera snapshot requests for new connection is not needed here
                        return;
                    }
                    List<CameraSnapshotRequest> AddSnapshotRequestList = new List<CameraSnapshotRequest>();
                    if (serverResponse.DeviceCameraSettings != null)
                    { // Camera device settings
                        if (DeviceCameraSettingList != null)
                        {
                            DeviceCameraSettingList.Clear();
                        }
                        DeviceCameraSettingList.AddRange(serverResponse.DeviceCameraSettings);
                    }
                    if (serverResponse.DBCameraSnapshots != null
                        && serverResponse.DBCameraSnapshots.CameraSnapshotRequests != null
                        && serverResponse.DBCameraSnapshots.CameraSnapshotRequests.Count() != 0)
                    { // DB snapshots
                        for (Int32 i = 0; i < serverResponse.DBCameraSnapshots.CameraSnapshotRequests.Length; i++)
                        {
	                        // A request is skipped when the pool already holds one with the same
	                        // CameraID and SnapshotTime, so DB entries win over device entries
	                        // with the same key. For example, camera 3 at 10:00 from both sources
	                        // is pooled once, as the DB item. Only the pool is checked, not the
	                        // stored lists.
	                        if (AddSnapshotRequestList.FirstOrDefault(a => a.CameraID == serverResponse.DBCameraSnapshots.CameraSnapshotRequests[i].CameraID && a.SnapshotTime == serverResponse.DBCameraSnapshots.CameraSnapshotRequests[i].SnapshotTime) == null)
	                        {
                                AddSnapshotRequestList.Add(serverResponse.DBCameraSnapshots.CameraSnapshotRequests[i]);
	                        }
                        }
                    }
                    if (serverResponse.DeviceCameraSnapshots != null
                        && serverResponse.DeviceCameraSnapshots.CameraSnapshotRequests != null
                        && serverResponse.DeviceCameraSnapshots.CameraSnapshotRequests.Count() != 0)
                    { // Device snapshots
	                    for(Int32 i = 0; i < serverResponse.DeviceCameraSnapshots.CameraSnapshotRequests.Length; i++)
                        {
	                        if (AddSnapshotRequestList.FirstOrDefault(a => a.CameraID == serverResponse.DeviceCameraSnapshots.CameraSnapshotRequests[i].CameraID && a.SnapshotTime == serverResponse.DeviceCameraSnapshots.CameraSnapshotRequests[i].SnapshotTime) == null)
	                        {
                                AddSnapshotRequestList.Add(serverResponse.DeviceCameraSnapshots.CameraSnapshotRequests[i]);
	                        }
                        }
                    }

                    // When beforeDate is set, paging goes backwards and the newest entries are
                    // kept; otherwise the oldest are kept. For example, 50 pooled entries with a
                    // page size of 40 and beforeDate set leave the 40 latest.
                    if(beforeDate)
                    {
                        AddSnapshotRequestList = AddSnapshotRequestList.OrderByDescending(s => s.SnapshotTime).Take(SnapshotCountByCount).ToList();
                    }
                    else
                    {
                        AddSnapshotRequestList = AddSnapshotRequestList.OrderBy(s => s.SnapshotTime).Take(SnapshotCountByCount).ToList();
                    }

                    // Snapshots from DB
                    List<CameraSnapshotRequest> ListDBAddSnapshotRequestList = ((AddSnapshotRequestList.Where(s => s.Source == SnapshotSourceEnum.Database)).ToList());
                    // Only entries whose Source is Database or Device reach the stored lists and
                    // snapshotCount; entries with any other Source are dropped.
                    if (ListDBAddSnapshotRequestList != null && ListDBAddSnapshotRequestList.Count != 0)
                    {
                        hasNewData = true;
                        snapshotCount += ListDBAddSnapshotRequestList.Count;
                        DBSnapshotRequestList.AddRange(ListDBAddSnapshotRequestList);
                        // Re-sorted after appending because a new page can fall on either side of
                        // the entries already stored.
                        DBSnapshotRequestList = DBSnapshotRequestList.OrderByDescending(s => s.SnapshotTime).ToList();
                    }

                    // Snapshots from device
                    List<CameraSnapshotRequest> ListDeviceAddSnapshotRequestList = ((AddSnapshotRequestList.Where(s => s.Source == SnapshotSourceEnum.Device)).ToList());
                    if (ListDeviceAddSnapshotRequestList != null && ListDeviceAddSnapshotRequestList.Count > 0)
                    {
                        hasNewData = true;
                        snapshotCount += ListDeviceAddSnapshotRequestList.Count;
                        if (DeviceSnapshotRequestList != null)
                        {
                            DeviceSnapshotRequestList.AddRange(ListDeviceAddSnapshotRequestList);
                            DeviceSnapshotRequestList = DeviceSnapshotRequestList.OrderByDescending(s => s.SnapshotTime).ToList();
                        }
                    }
                }
                else
                {
                    // With a null response, a placeholder entry is shown, but only if nothing is
                    // displayed yet.
                    if(SnapshotRequestItemList == null)
                    {
                        SetEmptySnapshotRequestItem();
                    }
                }

                // snapshotCount tells the handler how many requests this page added across both
                // sources.
                Boolean result = CreateSnapshotItemList(hasNewData);
                if (ServerEventsByCountHandlerEvents != null)
                {
                    ServerEventsByCountHandlerEvents(result, beforeDate, touchScroll, snapshotCount, errorHandler);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds the list only when there is new data or nothing is displayed yet, and only when
        /// the settings list and both request lists exist. Returns true when a list was built or
        /// the placeholder set, and false when nothing was rebuilt or an exception occurred.
        /// </summary>
        public Boolean CreateSnapshotItemList(Boolean newData)
        {
            Boolean result = false;

            lock (SnapshotsItemLock)
            {
                try
                {
                    if (newData || SnapshotRequestItemList == null)
                    {
                        if (DeviceCameraSettingList != null &&
                            DBSnapshotRequestList != null &&
                            DeviceSnapshotRequestList != null)
                        {
                            // Nothing is displayed yet and both sources are empty, so a single
                            // placeholder entry is shown instead of an empty list.
                            if (!newData && SnapshotRequestItemList == null && DBSnapshotRequestList.Count == 0 && DeviceSnapshotRequestList.Count == 0)
                            {
                                result = true;
                                SetEmptySnapshotRequestItem();
                            }
                            else
                            {
                                result = true;
                                if (SnapshotRequestItemList == null)
                                {
                                    SnapshotRequestItemList = new List<CameraSnapshotRequest>();
                                }
                                else
                                {
                                    // The existing list object is reused, so holders of a
                                    // reference see the rebuilt contents.
                                    SnapshotRequestItemList.Clear();
                                }

                                int i = 0;
                                int j = 0;
                                // Two-pointer merge of two descending lists into one newest-first
                                // list; each step takes the later head item. For example, DB
                                // [10:05, 10:00] with device [10:03, 10:00] gives 10:05 DB, 10:03
                                // device, 10:00 DB.
                                while (i < DBSnapshotRequestList.Count || j < DeviceSnapshotRequestList.Count)
                                {
                                    CameraSnapshotRequest item1 = (i < DBSnapshotRequestList.Count) ? DBSnapshotRequestList[i] : null;
                                    CameraSnapshotRequest item2 = (j < DeviceSnapshotRequestList.Count) ? DeviceSnapshotRequestList[j] : null;
                                    if (item1 != null && item2 != null)
                                    {
                                        // Equal SnapshotTime keeps the DB item and skips the
                                        // device item, whatever their CameraID.
                                        if (item1.SnapshotTime == item2.SnapshotTime)
                                        {
                                            i++;
                                            j++;
                                            SnapshotRequestItemList.Add(item1);
                                        }
                                        else if (item1.SnapshotTime > item2.SnapshotTime)
                                        {
                                            i++;
                                            SnapshotRequestItemList.Add(item1);
                                        }
                                        else
                                        {
                                            j++;
                                            SnapshotRequestItemList.Add(item2);
                                        }
                                    }
                                    else if (item1 != null)
                                    {
                                        i++;
                                        SnapshotRequestItemList.Add(item1);
                                    }
                                    else if (item2 != null)
                                    {
                                        j++;
                                        SnapshotRequestItemList.Add(item2);
                                    }
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    return false;
                }
            }

            return result;
        }

        /// <summary>
        /// Creates missing lists the same way InitSnapshotRequestLists does and leaves
        /// SnapshotRequestItemList as it is.
        /// </summary>
        public void OnInitDBCameraSnapshot()
        {
            if (NewSnapshotRequestList == null)
            {
                NewSnapshotRequestList = new List<CameraSnapshotRequest>();
            }
            if (DBSnapshotRequestList == null)
            {
                DBSnapshotRequestList = new List<CameraSnapshotRequest>();
            }
            if (DeviceCameraSettingList == null)
            {
                DeviceCameraSettingList = new List<CameraSetting>();
            }
            if (DeviceSnapshotRequestList == null)
            {
                DeviceSnapshotRequestList = new List<CameraSnapshotRequest>();
            }
        }

        public void OnDBCameraSnapshotResponse(String imei, DBCameraSnapshotResponse dbCameraSnapshotResponse, ErrorHandler errorHandler)
        {
            Boolean result = false;

            InitSnapshotRequestLists();

            List<CameraSnapshotRequest> newAddSnapshotRequestList = new List<CameraSnapshotRequest>();
            if (DBSnapshotRequestList != null &&
                DeviceSnapshotRequestList != null &&
                dbCameraSnapshotResponse != null &&
                dbCameraSnapshotResponse.CameraSnapshotRequests != null &&
                dbCameraSnapshotResponse.CameraSnapshotRequests.Length != 0)
            { // new device snapshot was saved to DB, so remove device snapshot and add DB snapshot
                // A response item counts as new only when no DB entry shares its camera and
                // SnapshotTime, and none shares its camera and TriggerTime. Device entries with
                // the same SnapshotTime, of any camera, are then removed, since the DB copy
                // replaces them.
                foreach(CameraSnapshotRequest dbCameraSnapshotRequest in dbCameraSnapshotResponse.CameraSnapshotRequests)
                {
                    if (DBSnapshotRequestList.FirstOrDefault(s => s.CameraID == dbCameraSnapshotRequest.CameraID &&
                                                              s.SnapshotTime == dbCameraSnapshotRequest.SnapshotTime) == null &&
                        DBSnapshotRequestList.FirstOrDefault(s => s.CameraID == dbCameraSnapshotRequest.CameraID &&
                                                              s.TriggerTime == dbCameraSnapshotRequest.TriggerTime) == null)
                    {
                        DeviceSnapshotRequestList.RemoveAll(s => s.SnapshotTime == dbCameraSnapshotRequest.SnapshotTime);
                        newAddSnapshotRequestList.Add(dbCameraSnapshotRequest);
                    }
                }
            }
            // Called even when no item was new, in which case it receives an empty list.
            ServerEventsDataListeners.Instance.SetCameraSnapshotsTriggerType(newAddSnapshotRequestList);
            // New items are queued in NewSnapshotRequestList only when something is already
            // displayed; the queue is kept newest first.
            if (dbCameraSnapshotResponse != null &&
                dbCameraSnapshotResponse.CameraSnapshotRequests != null &&
                dbCameraSnapshotResponse.CameraSnapshotRequests.Length != 0 &&
                SnapshotRequestItemList != null && SnapshotRequestItemList.Count > 0)
            { // new snapshot request came
                lock (SnapshotsItemLock)
                {
                    NewSnapshotRequestList.AddRange(newAddSnapshotRequestList);
                    NewSnapshotRequestList = NewSnapshotRequestList.OrderByDescending(ami => ami.SnapshotTime).ToList();
                }
            }

            // When false, the stored lists are not changed and result stays false. LastSnapshotID
            // is still recorded and the event is still raised.
            if (RangePeriodNow)
            { // range period is equal to current time, so snapshots are showed
                Boolean hasNewData = false;
                if (dbCameraSnapshotResponse != null &&
                    dbCameraSnapshotResponse.CameraSnapshotRequests != null &&
                    dbCameraSnapshotResponse.CameraSnapshotRequests.Length != 0)
                { // new snapshots came
                    hasNewData = true;
                    if (dbCameraSnapshotResponse.LastSnapshotID == Int32.MinValue)
                    { // delete all snapshot requests inkluding quick_saved device snapshot requests
                        DBSnapshotRequestList.Clear();
                    }
                    foreach(CameraSnapshotRequest item in dbCameraSnapshotResponse.CameraSnapshotRequests)
                    {
                        // An item with a TriggerTime matching an existing DB entry of the same
                        // camera extends that entry into a video instead of adding a row. For
                        // example, an entry at 10:00 and an item at 10:02 with the same trigger
                        // give VideoStartTime 10:00, SnapshotTime 10:02 and VideoEndTime 10:02. An
                        // item without a TriggerTime is always added.
                        CameraSnapshotRequest cameraSnapshotRequest = DBSnapshotRequestList.FirstOrDefault(a => item.TriggerTime != null && a.CameraID == item.CameraID && a.TriggerTime == item.TriggerTime);
                        if(cameraSnapshotRequest == null)
                        {
                            DBSnapshotRequestList.Add(item);
                        }
                        else
                        {
                            cameraSnapshotRequest.SnapshotVideo = true;
                            cameraSnapshotRequest.SnapshotDataID = item.SnapshotDataID;
                            if(cameraSnapshotRequest.VideoStartTime == null)
                            {
                                cameraSnapshotRequest.VideoStartTime = cameraSnapshotRequest.SnapshotTime;
                            }
                            cameraSnapshotRequest.SnapshotTime = item.SnapshotTime;
                            cameraSnapshotRequest.VideoEndTime = item.SnapshotTime;
                        }
                    }
                    // Re-sorted because extended entries may have moved to a later SnapshotTime.
                    DBSnapshotRequestList = DBSnapshotRequestList.OrderByDescending(ami => ami.SnapshotTime).ToList();
                }
                result = CreateSnapshotItemList(hasNewData);
            }

            if (dbCameraSnapshotResponse != null &&
                dbCameraSnapshotResponse.CameraSnapshotRequests != null &&
                dbCameraSnapshotResponse.CameraSnapshotRequests.Length != 0)
            {
                // Recorded whenever the response carried items, regardless of RangePeriodNow.
                CommonAdministrationClient.SetServerEventsCameraLastSnapshotID(dbCameraSnapshotResponse.LastSnapshotID);
            }

            if (CameraNewSnapshotsHandlerEvents != null)
            {
                // The handler gets the merge result and only the items judged new above, not the
                // whole response.
                CameraNewSnapshotsHandlerEvents(result, newAddSnapshotRequestList);
            }
        }

		/// <summary>
		/// The placeholder uses CameraID -1, SnapshotDataID -1 and the current time, and becomes
		/// the only entry, replacing any list already held.
		/// </summary>
		public void SetEmptySnapshotRequestItem()
		{
            CameraSnapshotRequest item = new CameraSnapshotRequest();
            item.CameraID = -1;
            item.CameraName = String.Empty;
            item.SnapshotDataID = -1;
            item.SnapshotTime = DateTime.Now;
            item.Source = SnapshotSourceEnum.Database;
            item.Navigation = SnapshotNavigationEnum.Default;
            SnapshotRequestItemList = new List<CameraSnapshotRequest>();
            SnapshotRequestItemList.Add(item);
		}

        /// <summary>
        /// Only the first displayed entry with the same CameraID and SnapshotTime is updated: it
        /// takes the incoming data ID and source and is marked paid. Nothing happens when there is
        /// no match or no list.
        /// </summary>
        public void UpdateSnapshotRequestItem(CameraSnapshotRequest snapshotRequest)
        {
            if(snapshotRequest!= null && SnapshotRequestItemList != null)
            {
                CameraSnapshotRequest item = SnapshotRequestItemList.FirstOrDefault(s => s.CameraID == snapshotRequest.CameraID && s.SnapshotTime == snapshotRequest.SnapshotTime);
                if (item != null)
                {
                    item.SnapshotDataID = snapshotRequest.SnapshotDataID;
                    item.Source = snapshotRequest.Source;
                    item.SnapshotPaid = true;
                }
            }
        }

        /// <summary>
        /// Field 7 of the "#;#"-separated string is compared with "True", ignoring case. A string
        /// with fewer than eight fields, such as one that splits into two, returns false.
        /// </summary>
        public static Boolean IsCameraSnapshotVideo(String cameraSnapshotRequestParameters)
        {
            if (String.IsNullOrEmpty(cameraSnapshotRequestParameters) == false)
            {
                String[] array = cameraSnapshotRequestParameters.Split(new String[] { "#;#" }, StringSplitOptions.None);
                if (array.Length > 7)
                {
                    return (array[7].Equals(Boolean.TrueString, StringComparison.InvariantCultureIgnoreCase));
                }
            }
            return false;
        }

        /// <summary>
        /// Needs at least nine fields. It reads the camera ID from field 0 and TriggerTime from
        /// field 8 using the invariant culture; text that cannot be parsed throws. It returns null
        /// when there are too few fields or the string is empty.
        /// </summary>
        public static SnapshotVideoRequest CreateCameraSnapshotVideoRequest(String imei, String cameraSnapshotRequestParameters)
        {
            SnapshotVideoRequest cameraSnapshotRequest = null;
            if (String.IsNullOrEmpty(cameraSnapshotRequestParameters) == false)
            {
                String[] array = cameraSnapshotRequestParameters.Split(new String[] { "#;#" }, StringSplitOptions.None);
                if (array.Length > 8)
                {
                    cameraSnapshotRequest = new SnapshotVideoRequest();
                    cameraSnapshotRequest.CameraID = Int32.Parse(array[0]);
                    cameraSnapshotRequest.IMEI = imei;
                    cameraSnapshotRequest.TriggerTime = DateTime.Parse(array[8], System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }
            }
            return cameraSnapshotRequest;
        }

		/// <summary>
		/// Field layout: 0 CameraID, 1 CameraName, 2 SnapshotDataID (empty gives 0), 3 SnapshotTime
		/// (empty gives DateTime.MinValue), 4 Source and 5 Navigation as integers, 6 SnapshotPaid,
		/// 7 SnapshotVideo, 8 TriggerTime. With fewer than six fields it returns null; unparsable
		/// numbers or dates throw.
		/// </summary>
		public static CameraSnapshotRequest CreateCameraSnapshotRequest(String cameraSnapshotRequestParameters)
        {
            CameraSnapshotRequest cameraSnapshotRequest = null;
            if (String.IsNullOrEmpty(cameraSnapshotRequestParameters) == false)
            {
                String[] array = cameraSnapshotRequestParameters.Split(new String[] { "#;#" }, StringSplitOptions.None);
                if (array.Length >= 6)
                {
                    cameraSnapshotRequest = new CameraSnapshotRequest();
                    cameraSnapshotRequest.CameraID = Int32.Parse(array[0]);
                    cameraSnapshotRequest.CameraName = array[1];
                    cameraSnapshotRequest.SnapshotDataID = (String.IsNullOrEmpty(array[2])) ? 0 : Int32.Parse(array[2]);
                    if(!String.IsNullOrEmpty(array[3]))
                    {
                        cameraSnapshotRequest.SnapshotTime = DateTime.Parse(array[3], System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    }
                    else
                    {
                        cameraSnapshotRequest.SnapshotTime = DateTime.MinValue;
                    }
                    cameraSnapshotRequest.Source = (SnapshotSourceEnum)Int32.Parse(array[4]);
                    cameraSnapshotRequest.Navigation = (SnapshotNavigationEnum)Int32.Parse(array[5]);
                    if (array.Length > 6)
                    {
                        cameraSnapshotRequest.SnapshotPaid = array[6].Equals(Boolean.TrueString, StringComparison.InvariantCultureIgnoreCase);
                    }
                }
                // More than seven fields implies at least six, so the object created above exists
                // here and at the TriggerTime step.
                if (array.Length > 7)
                {
                    cameraSnapshotRequest.SnapshotVideo = array[7].Equals(Boolean.TrueString, StringComparison.InvariantCultureIgnoreCase);
                }
                if (array.Length > 8 && !String.IsNullOrEmpty(array[8]))
                {
                    cameraSnapshotRequest.TriggerTime = DateTime.Parse(array[8], System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }
            }
            return cameraSnapshotRequest;
		}
	}
}
