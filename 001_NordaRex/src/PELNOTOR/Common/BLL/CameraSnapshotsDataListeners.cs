/*
 * Keeps a bounded, navigable window of camera snapshot pictures fetched through
 * CommonAdministrationClient and notifies subscribers as replies arrive. Construction registers
 * the instance as the client's snapshot and video listener. The Get...Response methods start
 * asynchronous requests with the stored login fields, and the client reports back through
 * OnCameraSnapshotResponse and OnCameraSnapshotVideoResponse. The snapshot handler decodes Base64
 * pictures and places them at the front, back or current slot of two parallel lists,
 * CameraSnapshots and CameraSnapshotBitmaps. These lists share one index and are trimmed to
 * CameraSnapshotMaxChash entries under CameraSnapshotLock, while the Create...Snapshot helpers
 * build the requests for stepping backward or forward from the entry being shown.
 */
using PELNOTOR.Common.BLL;
using System;
using System.Collections.Generic;
using Android.Graphics;
using VideoVerification.DB;

namespace PELNOTOR.Common.BLL
{
    /// <summary>
    /// Callers set the login fields before the first request, since each request method reads them
    /// at the moment it is called.
    /// </summary>
    public class CameraSnapshotsDataListeners : ICameraSnapshotResponse, ICameraSnapshotVideoResponse
    {
        #region Interface memembers

        /// <summary>
        /// These three values are passed unchanged to CommonAdministrationClient on each snapshot
        /// request; the video request sends only the user name and password.
        /// </summary>
        public string LoginUserName = String.Empty;

        public string LoginPassword = String.Empty;

        public string EndpointClientName = String.Empty;

        /// <summary>
        /// Colon-separated request text that CreateCameraSnapshot parses into the initial request.
        /// </summary>
        public string CameraSnapshotParameters = String.Empty;

        /// <summary>
        /// Most raises happen inside CameraSnapshotLock on the callback thread; a handler may take
        /// the lock again on that thread, because Monitor locks are reentrant.
        /// </summary>
        public event CameraSnapshotResponseHandler CameraSnapshotResponseHandlerEvents;

        public event CameraSnapshotVideoResponseHandler CameraSnapshotVideoResponseHandlerEvents;

        #endregion

        #region Members

        /// <summary>
        /// Picture used as the end marker past the first or last archived snapshot; the owner must
        /// assign it, since no end item is added while it is null.
        /// </summary>
        public Bitmap CameraSnapshotBitmap;

        /// <summary>
        /// When true, the next decoded picture discards the whole window first; the flag is cleared
        /// after that picture, after a reported error message, and after any exception.
        /// </summary>
        public Boolean DeleteSnapshotOnSuccess = false;

        /// <summary>
        /// CameraSnapshots and CameraSnapshotBitmaps are parallel: item i of one belongs to item i
        /// of the other, and every insert or removal below touches both.
        /// </summary>
        public List<CameraSnapshotRequest> CameraSnapshots;
        public List<Bitmap> CameraSnapshotBitmaps;

        /// <summary>
        /// Frames of the last successful video reply, replaced as a whole each time.
        /// </summary>
        public List<Bitmap> CameraSnapshotVideoBitmaps;

        /// <summary>
        /// Guards the lists, the index and the initial request; it is public so code reading the
        /// lists can take the same lock.
        /// </summary>
        public Object CameraSnapshotLock = new Object();

        /// <summary>
        /// -1 means no window exists yet; otherwise it indexes both lists and marks the entry being
        /// shown.
        /// </summary>
        public int CameraSnapshotCurrentIdx = -1;
        /// <summary>
        /// Window capacity: with 7 entries, adding one more at either end first drops the entry at
        /// the opposite end.
        /// </summary>
        public int CameraSnapshotMaxChash = 7;

        /// <summary>
        /// Set true whenever a snapshot reply is handled, and set false again when a reply without
        /// picture data triggers a re-request.
        /// </summary>
        public Boolean CameraSnapshotInitialLoad = false;

        /// <summary>
        /// Request to fall back on while the index is -1; CreateCameraSnapshot sets it.
        /// </summary>
        public CameraSnapshotRequest CameraSnapshotInitial;

        #endregion

        #region Constructor/Distructor

        /// <summary>
        /// Registers this instance with the client for both reply kinds, so callbacks can arrive as
        /// soon as requests are made.
        /// </summary>
        public CameraSnapshotsDataListeners()
        {
            CommonAdministrationClient.SetCameraSnapshotResponseListener(this);
            CommonAdministrationClient.SetCameraSnapshotVideoResponseListener(this);
        }

        /// <summary>
        /// Runs at garbage collection rather than at a fixed point, and detaches both listeners
        /// from the client.
        /// </summary>
        ~CameraSnapshotsDataListeners()
        {
            CommonAdministrationClient.RemoveCameraSnapshotResponseListener();
            CommonAdministrationClient.RemoveCameraSnapshotVideoResponseListener();
        }

        /// <summary>
        /// Detaches only the still-snapshot subscribers; video subscribers stay attached.
        /// </summary>
        public void ClearCameraSnapshotsDataListeners()
        {
            CameraSnapshotResponseHandlerEvents = null;
        }

        /// <summary>
        /// Resets the window and the initial request. Calling ClearCameraSnapshotsListData while
        /// already holding the lock works because Monitor locks are reentrant on the same thread.
        /// </summary>
        public void ClearCameraSnapshotsData()
        {
            lock (CameraSnapshotLock)
            {
                ClearCameraSnapshotsListData();

                CameraSnapshotInitialLoad = false;
                CameraSnapshotInitial = null;
            }
        }

        /// <summary>
        /// Empties and drops all three lists and resets the index to -1, so the next decoded
        /// picture starts a new window.
        /// </summary>
        public void ClearCameraSnapshotsListData()
        {
            lock (CameraSnapshotLock)
            {
                CameraSnapshotCurrentIdx = -1;
                if (CameraSnapshots != null)
                {
                    CameraSnapshots.Clear();
                    CameraSnapshots = null;
                }
                if (CameraSnapshotBitmaps != null)
                {
                    CameraSnapshotBitmaps.Clear();
                    CameraSnapshotBitmaps = null;
                }
                if (CameraSnapshotVideoBitmaps != null)
                {
                    CameraSnapshotVideoBitmaps.Clear();
                    CameraSnapshotVideoBitmaps = null;
                }
            }
        }

        #endregion

        #region Main methods

        /// <summary>
        /// Builds a request for a fresh picture from the device; time and data ID stay at their
        /// type minimum. Default navigation makes a reply replace the current window slot instead
        /// of extending the window.
        /// </summary>
        public CameraSnapshotRequest CreateDeviceCameraSnapshotRequest(int cameraID, String cameraName)
        {
            return new CameraSnapshotRequest()
            {
                CameraID = cameraID,
                CameraName = cameraName,
                SnapshotTime = DateTime.MinValue,
                SnapshotDataID = Int32.MinValue,
                Source = SnapshotSourceEnum.Device,
                Navigation = SnapshotNavigationEnum.Default
            };
        }

        /// <summary>
        /// Builds a database request with Prev navigation from DateTime.MaxValue; a picture
        /// returned for it goes to the front of the window, or starts a window if none exists.
        /// </summary>
        public CameraSnapshotRequest CreateLastCameraSnapshotRequest(int cameraID, String cameraName)
        {
            return new CameraSnapshotRequest()
            {
                CameraID = cameraID,
                CameraName = cameraName,
                SnapshotTime = DateTime.MaxValue,
                SnapshotDataID = Int32.MinValue,
                Source = SnapshotSourceEnum.Database,
                Navigation = SnapshotNavigationEnum.Prev
            };
        }

        /// <summary>
        /// Returns null for null input; otherwise copies camera name, time and source, sets the
        /// data ID to Int32.MinValue and uses Prev, so a reply is inserted at index 0.
        /// </summary>
        public CameraSnapshotRequest CreatePrevCameraSnapshot(CameraSnapshotRequest cameraSnapshot)
        {
            CameraSnapshotRequest newCameraSnapshot = null;
            if (cameraSnapshot != null)
            {
                newCameraSnapshot = new CameraSnapshotRequest();
                newCameraSnapshot.CameraName = cameraSnapshot.CameraName;
                newCameraSnapshot.SnapshotTime = cameraSnapshot.SnapshotTime;
                newCameraSnapshot.SnapshotDataID = Int32.MinValue;
                newCameraSnapshot.Source = cameraSnapshot.Source;
                newCameraSnapshot.Navigation = SnapshotNavigationEnum.Prev;
            }
            return newCameraSnapshot;
        }

        /// <summary>
        /// Forward counterpart of CreatePrevCameraSnapshot with the same copied fields, CameraID
        /// set to Int32.MinValue and Next navigation, so a reply is appended and becomes the
        /// current entry.
        /// </summary>
        public CameraSnapshotRequest CreateNextCameraSnapshot(CameraSnapshotRequest cameraSnapshot)
        {
            CameraSnapshotRequest newCameraSnapshot = null;
            if (cameraSnapshot != null)
            {
                newCameraSnapshot = new CameraSnapshotRequest();
                newCameraSnapshot.CameraID = Int32.MinValue;
                newCameraSnapshot.CameraName = cameraSnapshot.CameraName;
                newCameraSnapshot.SnapshotTime = cameraSnapshot.SnapshotTime;
                newCameraSnapshot.SnapshotDataID = Int32.MinValue;
                newCameraSnapshot.Source = cameraSnapshot.Source;
                newCameraSnapshot.Navigation = SnapshotNavigationEnum.Next;
            }
            return newCameraSnapshot;
        }

        /// <summary>
        /// Parses CameraSnapshotParameters into the initial request; a null parse result leaves any
        /// earlier initial request in place.
        /// </summary>
        public void CreateCameraSnapshot()
        {
            CameraSnapshotRequest cameraSnapshot;
            // parse the cameraSnapshot parameter. the parameter data is in the following format:
            // CameraId:CameraName:SnapshotTime:SnapshotDtaId:Source
            cameraSnapshot = SnapshotsDataListeners.CreateCameraSnapshotRequest(CameraSnapshotParameters);
            if (cameraSnapshot != null)
            {
                lock (CameraSnapshotLock)
                {
                    CameraSnapshotInitial = cameraSnapshot;
                }
            }
        }

        /// <summary>
        /// Starts the asynchronous request, whose result arrives through OnCameraSnapshotResponse;
        /// that handler calls this again when the picture is not ready. The request must not be
        /// null, because its Navigation and SnapshotTime are read here.
        /// </summary>
        public void GetCameraSnapshotResponse(String imei, CameraSnapshotRequest cameraSnapshotRequest, String endpointUrl)
        {
            CommonAdministrationClient.GetCameraSnapshotResponseAsync(endpointUrl, LoginUserName, LoginPassword, EndpointClientName,
                                                                      imei, cameraSnapshotRequest, (int)cameraSnapshotRequest.Navigation, cameraSnapshotRequest.SnapshotTime);
        }

        /// <summary>
        /// Starts the video request without EndpointClientName; the result comes back through
        /// OnCameraSnapshotVideoResponse.
        /// </summary>
        public void GetCameraSnapshotVideoResponse(SnapshotVideoRequest snapshotVideoRequest, String endpointUrl)
        {
            CommonAdministrationClient.GetCameraSnapshotVideoResponseAsync(endpointUrl, LoginUserName, LoginPassword, snapshotVideoRequest);
        }

        /// <summary>
        /// Returns the entry at the current index, or CameraSnapshotInitial when no window exists,
        /// which may itself be null.
        /// </summary>
        public CameraSnapshotRequest GetCameraSnapshotRequest()
        {
            CameraSnapshotRequest cameraSnapshotRequest = null;
            lock (CameraSnapshotLock)
            {
                if (CameraSnapshotCurrentIdx != -1)
                {
                    cameraSnapshotRequest = CameraSnapshots[CameraSnapshotCurrentIdx];
                }
                else
                {
                    cameraSnapshotRequest = CameraSnapshotInitial;
                }
            }
            return cameraSnapshotRequest;
        }

        #endregion

        #region Interface implementation CameraSnapshot services

        /// <summary>
        /// Handles every snapshot reply and ends in one of three outcomes: store a decoded picture,
        /// re-request one that is not ready, or report an end of archive or an error. Only the
        /// re-request path calls the server again, and it does so after the lock is released.
        /// </summary>
        public void OnCameraSnapshotResponse(String imei, CameraSnapshotResponse cameraSnapshotResponse, int navigation,
                                             DateTime snapshotTime, ErrorHandler errorHandler, String endpointUrl)
        {
            Boolean getSnapShot = false;
            CameraSnapshotRequest requestSnapshotRequest = null;
            // A reported error message is raised to subscribers here, but handling still goes on
            // to examine the reply below.
            if (!String.IsNullOrEmpty(errorHandler.ErrorMessage))
            {
                getSnapShot = false;
                DeleteSnapshotOnSuccess = false;
                if (CameraSnapshotResponseHandlerEvents != null)
                {
                    CameraSnapshotResponseHandlerEvents(false, 0, true, errorHandler.ErrorMessage, true, null, SnapshotError.Communication);
                }
            }
            try
            {
                lock (CameraSnapshotLock)
                {
                    CameraSnapshotInitialLoad = true;

                    if (cameraSnapshotResponse != null)
                    {
                        var prevNavFirst = false;
                        var nextNavLast = false;

                        requestSnapshotRequest = cameraSnapshotResponse.CameraSnapshotRequest;

                        // Picture data is present: decode it and place it in the window according
                        // to the reply request's navigation.
                        if (!String.IsNullOrEmpty(cameraSnapshotResponse.SnapshotData64))
                        {
                            var encodedDataAsBytes = Convert.FromBase64String(cameraSnapshotResponse.SnapshotData64);
                            var snapshotBitmap = BitmapFactory.DecodeByteArray(encodedDataAsBytes, 0, encodedDataAsBytes.Length);

                            // Clears the lists but keeps them; with the index now -1, the next
                            // branch replaces them with new lists anyway.
                            if (DeleteSnapshotOnSuccess)
                            {
                                DeleteSnapshotOnSuccess = false;
                                CameraSnapshotCurrentIdx = -1;
                                if (CameraSnapshots != null)
                                {
                                    CameraSnapshots.Clear();
                                }
                                if (CameraSnapshotBitmaps != null)
                                {
                                    CameraSnapshotBitmaps.Clear();
                                }
                            }

                            // This is the first picture, or the first after a discard, so it
                            // starts a one-entry window at index 0.
                            if (CameraSnapshotCurrentIdx == -1)
                            {
                                CameraSnapshotCurrentIdx = 0;
                                CameraSnapshots = new List<CameraSnapshotRequest>();
                                CameraSnapshotBitmaps = new List<Bitmap>();
                                CameraSnapshots.Add(requestSnapshotRequest);
                                CameraSnapshotBitmaps.Add(snapshotBitmap);
                            }
                            else if (requestSnapshotRequest.Navigation == SnapshotNavigationEnum.Default)
                            {
                                // Default navigation replaces the entry being shown, so the window
                                // size and index stay the same.
                                CameraSnapshotBitmaps[CameraSnapshotCurrentIdx] = snapshotBitmap;
                                CameraSnapshots[CameraSnapshotCurrentIdx] = requestSnapshotRequest;
                            }
                            else if (requestSnapshotRequest.Navigation == SnapshotNavigationEnum.Prev)
                            {
                                // Prev: when the window is full, drop the newest entry at the end,
                                // then insert at the front. With 7 entries, index 6 is removed,
                                // the picture goes in at 0, the current index becomes 0 and the
                                // count stays 7.
                                if (CameraSnapshotBitmaps.Count >= CameraSnapshotMaxChash)
                                {
                                    CameraSnapshotBitmaps.RemoveAt(CameraSnapshotBitmaps.Count - 1);
                                    CameraSnapshots.RemoveAt(CameraSnapshots.Count - 1);
                                }
                                CameraSnapshotCurrentIdx = 0;
                                CameraSnapshotBitmaps.Insert(0, snapshotBitmap);
                                CameraSnapshots.Insert(0, requestSnapshotRequest);
                            }
                            else if (requestSnapshotRequest.Navigation == SnapshotNavigationEnum.Next)
                            {
                                // Next: when the window is full, drop the oldest entry at the
                                // front, then append. With 7 entries, removing index 0 leaves 6,
                                // so the new entry lands at index 6 and becomes current; with 3
                                // entries nothing is removed and it lands at 3.
                                if (CameraSnapshotBitmaps.Count >= CameraSnapshotMaxChash)
                                {
                                    CameraSnapshotBitmaps.RemoveAt(0);
                                    CameraSnapshots.RemoveAt(0);
                                }
                                CameraSnapshotCurrentIdx = CameraSnapshotBitmaps.Count;
                                CameraSnapshotBitmaps.Add(snapshotBitmap);
                                CameraSnapshots.Add(requestSnapshotRequest);
                            }
                            // Subscribers receive the request with the navigation and source it
                            // came back with, before the two lines below change them.
                            if (CameraSnapshotResponseHandlerEvents != null)
                            {
                                CameraSnapshotResponseHandlerEvents(false, 0, false, "", true, requestSnapshotRequest, SnapshotError.None);
                            }

                            // we change the source because if user swipe screen to prev/next, we need to get the selected snapshot from DB (not from device).
                            requestSnapshotRequest.Source = SnapshotSourceEnum.Database;
                            // The window holds this same request object, so stored entries become
                            // Database/Default. Only end markers keep First or Last, and the
                            // duplicate check below relies on that.
                            requestSnapshotRequest.Navigation = SnapshotNavigationEnum.Default;
                        }
                        else if (requestSnapshotRequest != null)
                        {
                            // A request came back without data, meaning the picture is not ready.
                            // It is asked for again after the lock block, and subscribers get
                            // SnapshotDownloaded in the second argument.
                            getSnapShot = true;
                            CameraSnapshotInitialLoad = false;
                            if (CameraSnapshotResponseHandlerEvents != null)
                            {
                                CameraSnapshotResponseHandlerEvents(true, cameraSnapshotResponse.SnapshotDownloaded, false, "", false, null, SnapshotError.None);
                            }
                        }
                        else
                        {
                            // No request and no data: the navigation value shows whether the
                            // archive ran out in that direction or the picture could not be
                            // produced.
                            var navigationEnum = (SnapshotNavigationEnum)navigation;
                            if (navigationEnum == SnapshotNavigationEnum.Prev || navigationEnum == SnapshotNavigationEnum.First)
                            {
                                prevNavFirst = true;
                            }
                            else if (navigationEnum == SnapshotNavigationEnum.Next || navigationEnum == SnapshotNavigationEnum.Last)
                            {
                                nextNavLast = true;
                            }

                            // Both directions report the same text with a Navigation error; any
                            // other navigation is reported as a Generic failure.
                            String err = "";
                            SnapshotError snapshotError = SnapshotError.None;
                            if (navigationEnum == SnapshotNavigationEnum.Prev || navigationEnum == SnapshotNavigationEnum.First)
                            {
                                err = "No more snapshots";
                                snapshotError = SnapshotError.Navigation;
                            }
                            else if (navigationEnum == SnapshotNavigationEnum.Next || navigationEnum == SnapshotNavigationEnum.Last)
                            {
                                err = "No more snapshots";
                                snapshotError = SnapshotError.Navigation;
                            }
                            else
                            {
                                err = "Snapshot can not be received";
                                snapshotError = SnapshotError.Generic;
                            }
                            if (CameraSnapshotResponseHandlerEvents != null)
                            {
                                CameraSnapshotResponseHandlerEvents(false, 0, true, err, true, null, snapshotError);
                            }
                        }

                        // At the end of the archive in either direction, CameraSnapshotBitmap is
                        // added as an end item tagged First or Last. It is skipped when that end
                        // of the window already holds such an item (so repeated swipes past the
                        // end add only one), and while no picture has created the lists.
                        if ((prevNavFirst || nextNavLast) && CameraSnapshots != null)
                        {
                            // The duplicate check looks only at the entry at the end being
                            // extended.
                            var includeSnapshotBitmaps = true;
                            if (prevNavFirst && CameraSnapshots.Count > 0 && CameraSnapshots[0].Navigation == SnapshotNavigationEnum.First)
                            {
                                includeSnapshotBitmaps = false;
                            }
                            if (nextNavLast && CameraSnapshots.Count > 0 && CameraSnapshots[CameraSnapshots.Count - 1].Navigation == SnapshotNavigationEnum.Last)
                            {
                                includeSnapshotBitmaps = false;
                            }

                            // The marker request gets the reply's snapshotTime and an empty camera
                            // name, and it is trimmed into the window the same way as a Prev or
                            // Next picture.
                            if (includeSnapshotBitmaps && CameraSnapshotBitmap != null)
                            {
                                requestSnapshotRequest = new CameraSnapshotRequest();
                                requestSnapshotRequest.Source = SnapshotSourceEnum.Database;
                                requestSnapshotRequest.SnapshotTime = snapshotTime;
                                requestSnapshotRequest.CameraName = String.Empty;

                                if (prevNavFirst)
                                {
                                    requestSnapshotRequest.Navigation = SnapshotNavigationEnum.First;
                                    if (CameraSnapshotBitmaps.Count >= CameraSnapshotMaxChash)
                                    {
                                        CameraSnapshotBitmaps.RemoveAt(CameraSnapshotBitmaps.Count - 1);
                                        CameraSnapshots.RemoveAt(CameraSnapshots.Count - 1);
                                    }
                                    CameraSnapshotCurrentIdx = 0;
                                    CameraSnapshotBitmaps.Insert(0, CameraSnapshotBitmap);
                                    CameraSnapshots.Insert(0, requestSnapshotRequest);

                                }
                                else if (nextNavLast)
                                {
                                    requestSnapshotRequest.Navigation = SnapshotNavigationEnum.Last;
                                    if (CameraSnapshotBitmaps.Count >= CameraSnapshotMaxChash)
                                    {
                                        CameraSnapshotBitmaps.RemoveAt(0);
                                        CameraSnapshots.RemoveAt(0);
                                    }
                                    CameraSnapshotCurrentIdx = CameraSnapshotBitmaps.Count;
                                    CameraSnapshotBitmaps.Add(CameraSnapshotBitmap);
                                    CameraSnapshots.Add(requestSnapshotRequest);
                                }

                                // Raised only when a marker was actually added; the request
                                // argument is null.
                                if (CameraSnapshotResponseHandlerEvents != null)
                                {
                                    CameraSnapshotResponseHandlerEvents(false, 0, false, "", true, null, SnapshotError.None);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A null reply is reported as a communication error, and nothing is
                        // re-requested.
                        getSnapShot = false;
                        if (CameraSnapshotResponseHandlerEvents != null)
                        {
                            CameraSnapshotResponseHandlerEvents(false, 0, true, "Server communication error, try again", true, null, SnapshotError.Communication);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as invalid Base64 from Convert.FromBase64String, lands here.
                // The lock is already released, and the window keeps whatever state it had
                // reached.
                getSnapShot = false;
                DeleteSnapshotOnSuccess = false;

                if (CameraSnapshotResponseHandlerEvents != null)
                {
                    CameraSnapshotResponseHandlerEvents(false, 0, true, "Communication error", true, null, SnapshotError.Communication);
                }
            }
            // Runs outside the lock. Every path that does not re-request ends with one more
            // error-flagged call carrying an empty message and SnapshotError.None, including after
            // a successful picture.
            if (getSnapShot)
            {
                GetCameraSnapshotResponse(imei, requestSnapshotRequest, endpointUrl);
            }
            else
            {
                if (CameraSnapshotResponseHandlerEvents != null)
                {
                    CameraSnapshotResponseHandlerEvents(false, 0, true, "", true, null, SnapshotError.None);
                }
            }
        }


        /// <summary>
        /// A successful reply replaces CameraSnapshotVideoBitmaps with its decoded frames in the
        /// order received, then reports 0 and OK. A non-zero code or a missing frame list is passed
        /// on with the server's code and message.
        /// </summary>
        public void OnCameraSnapshotVideoResponse(SnapshotVideoResponse snapshotResponse, ErrorHandler errorHandler, String endpointUrl)
        {
            try
            {
                lock (CameraSnapshotLock)
                {
                    if (snapshotResponse != null && snapshotResponse.ResponseCode == 0 && snapshotResponse.SnapshotsData64 != null)
                    {
                        if (CameraSnapshotVideoBitmaps != null)
                        {
                            CameraSnapshotVideoBitmaps.Clear();
                        }
                        else
                        {
                            CameraSnapshotVideoBitmaps = new List<Bitmap>();
                        }

                        // A frame that is not valid Base64 throws, leaving the list with only the
                        // frames decoded so far, and subscribers receive -1 with the exception
                        // text.
                        foreach (String snapshotData64 in snapshotResponse.SnapshotsData64)
                        {
                            var encodedDataAsBytes = Convert.FromBase64String(snapshotData64);
                            var snapshotBitmap = BitmapFactory.DecodeByteArray(encodedDataAsBytes, 0, encodedDataAsBytes.Length);
                            CameraSnapshotVideoBitmaps.Add(snapshotBitmap);
                        }

                        if (CameraSnapshotVideoResponseHandlerEvents != null)
                        {
                            CameraSnapshotVideoResponseHandlerEvents(0, "OK");
                        }
                    }
                    else
                    {
                        if (CameraSnapshotVideoResponseHandlerEvents != null)
                        {
                            CameraSnapshotVideoResponseHandlerEvents(snapshotResponse.ResponseCode, snapshotResponse.ResponseMessage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (CameraSnapshotVideoResponseHandlerEvents != null)
                {
                    CameraSnapshotVideoResponseHandlerEvents(-1, ex.Message);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries the outcome of a client call; a non-empty ErrorMessage marks a failed snapshot
    /// reply. ExceptionMessage can be set from outside but read only inside the struct.
    /// </summary>
    public struct ErrorHandler
    {
        public int ErrorCode { get; set; }

        public String ErrorMessage { get; set; }

        public Exception ExceptionMessage { private get; set; }
    }
}
