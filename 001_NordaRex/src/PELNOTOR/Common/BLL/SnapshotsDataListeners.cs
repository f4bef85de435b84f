/*
 * Keeps the shared state behind camera snapshot listings and registers itself with
 * CommonAdministrationClient as the listener for three callbacks: snapshots by period, server DB
 * camera snapshot events, and server events by count. Requests that come from the database and
 * requests that come from the device are kept in separate lists, with the device camera settings
 * alongside. CreateSnapshotItemList merges the two request lists into SnapshotRequestItemList for
 * display. SnapshotsItemLock guards clearing and merging. The lists are created lazily by
 * InitSnapshotRequestLists and set back to null by the clear methods, so every callback recreates
 * them before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NordaRex.Common.Administration.BLL;
using VideoVerification.DB;

  namespace PELNOTOR.Common.BLL
 {
    public partial class SnapshotsDataListeners : ICameraSnapshotsByPeriod, IWaitServerEventsDBCameraSnapshot, IServerEventsByCount
    {
        private CameraSnapshotsByPeriodHandler CameraSnapshotsByPeriodHandlerEvents;
        public event CameraNewSnapshotsHandler CameraNewSnapshotsHandlerEvents;
        public event ServerEventsByCountHandler ServerEventsByCountHandlerEvents;

        /// <summary>
        /// Taken by ClearSnapshotsProcess, ClearSnapshotsListData and CreateSnapshotItemList, and
        /// when appending to NewSnapshotRequestList; it is public, so outside code can take the
        /// same lock.
        /// </summary>
        public object SnapshotsItemLock = new object();
        /// <summary>
        /// While true, OnDBCameraSnapshotResponse adds incoming DB snapshots to the lists and
        /// rebuilds the displayed list; ClearSnapshotsProcess sets it back to true.
        /// </summary>
        public bool RangePeriodNow = true;
        public DateTime SnapshotsDateTime = DateTime.Now;
        public String SnapshotsIMEI = String.Empty;
        public List<CameraSnapshotRequest> SnapshotRequestItemList;  // Camera Snapshot Requests(DB and Device), which are being showed
        public List<CameraSetting> DeviceCameraSettingList;
        public List<CameraSnapshotRequest> DBSnapshotRequestList;    // Camera Snapshot Requests from BLL DB, which are waiting to show
        public List<CameraSnapshotRequest> DeviceSnapshotRequestList;// Camera Snapshot Requests (waiting to show) from device BLL request
        public List<CameraSnapshotRequest> NewSnapshotRequestList;   // New Camera Snapshot Requests (waiting to show) from device BLL DB

        public readonly String NoSnapshotsDataMessage = "";
        /// <summary>
        /// Page size: it is sent to the server by StartServerEventsByCount and caps how many pooled
        /// requests OnServerEventsByCount keeps from one response.
        /// </summary>
        public int SnapshotCountByCount = 40;
        public String LoginUserName = String.Empty;
        public String LoginPassword = String.Empty;
        public String EndpointClientName = String.Empty;

        /// <summary>
        /// Registration happens at construction, so callbacks can arrive as soon as the object
        /// exists; the name string is the key that the finalizer uses for removal.
        /// </summary>
        public SnapshotsDataListeners()
        {
            CommonAdministrationClient.SetCameraSnapshotsByPeriodLestener(this);
            CommonAdministrationClient.SetServerEventsDBCameraSnapshotLestener("SnapshotsDataListeners", this);
            CommonAdministrationClient.SetServerEventsByCount("SnapshotsDataListeners", this);
        }

        /// <summary>
        /// Unregisters with the same keys the constructor used.
        /// </summary>
        ~SnapshotsDataListeners()
        {
            CommonAdministrationClient.RemoveCameraSnapshotsByPeriodLestener();
            CommonAdministrationClient.RemoveServerEventsDBCameraSnapshotLestener("SnapshotsDataListeners");
            CommonAdministrationClient.RemoveServerEventsByCount("SnapshotsDataListeners");
        }

        /// <summary>
        /// Detaches all subscribers, including the private period handler; the registrations with
        /// CommonAdministrationClient stay in place.
        /// </summary>
        public void ClearSnapshotsDataListeners()
        {
            CameraSnapshotsByPeriodHandlerEvents = null;
            CameraNewSnapshotsHandlerEvents = null;
            ServerEventsByCountHandlerEvents = null;
        }

        /// <summary>
        /// IMEI, user name, password and page size are read from the instance fields, so they must
        /// be set before this call; results come back through OnServerEventsByCount.
        /// </summary>
        public void StartServerEventsByCount(String cameraID, bool beforeDate, DateTime dateTime, int serverEventsMask, bool touchScroll, String[] ignoredLevelTypeCodes)
        {
            CommonAdministrationClient.StartServerEventsByCount(this.SnapshotsIMEI, this.LoginUserName, this.LoginPassword, cameraID, beforeDate, dateTime, SnapshotCountByCount, serverEventsMask, touchScroll, ignoredLevelTypeCodes);
        }

        /// <summary>
        /// Full reset for a new device, which also drops the pending new-request list and the IMEI.
        /// C# locks are reentrant, so ClearSnapshotsListData can take the same lock again on this
        /// thread.
        /// </summary>
        public void ClearSnapshotsProcess()
        {
            lock (SnapshotsItemLock)
            {
                this.RangePeriodNow = true;
                this.SnapshotsDateTime = DateTime.Now;
                if (NewSnapshotRequestList != null)
                {
                    NewSnapshotRequestList.Clear();
                    NewSnapshotRequestList = null;
                }
                ClearSnapshotsListData();
                this.SnapshotsIMEI = String.Empty;
            }
        }

        /// <summary>
        /// Each list is cleared before being nulled, so any code still holding a reference sees it
        /// empty. NewSnapshotRequestList is left untouched here.
        /// </summary>
        public void ClearSnapshotsListData()
        {
            lock (SnapshotsItemLock)
            {
                if (DBSnapshotRequestList != null)
                {
                    DBSnapshotRequestList.Clear();
                    DBSnapshotRequestList = null;
                }
                if (DeviceSnapshotRequestList != null)
                {
                    DeviceSnapshotRequestList.Clear();
                    DeviceSnapshotRequestList = null;
                }
                if (SnapshotRequestItemList != null)
                {
                    SnapshotRequestItemList.Clear();
                    SnapshotRequestItemList = null;
                }
                if (DeviceCameraSettingList != null)
                {
                    DeviceCameraSettingList.Clear();
                    DeviceCameraSettingList = null;
                }
            }
        }

        /// <summary>
        /// Creates only the missing lists and keeps existing contents. SnapshotRequestItemList
        /// stays null, which is how CreateSnapshotItemList tells that nothing has been shown yet.
        /// No lock is taken.
        /// </summary>
        private void InitSnapshotRequestLists()
        {
            if (DeviceCameraSettingList == null)
            {
                DeviceCameraSettingList = new List<CameraSetting>();
            }
            if (NewSnapshotRequestList == null)
            {
                NewSnapshotRequestList = new List<CameraSnapshotRequest>();
            }
            if (DBSnapshotRequestList == null)
            {
                DBSnapshotRequestList = new List<CameraSnapshotRequest>();
            }
            if (DeviceSnapshotRequestList == null)
            {
                DeviceSnapshotRequestList = new List<CameraSnapshotRequest>();
            }
        }
    }
}
