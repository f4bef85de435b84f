/*
 * Static client for a common administration service that serves alarm, camera and user data. Most
 * requests go through one cached WCF client over a basic HTTP binding. Two of them, the alarm
 * control user settings and the server-events long poll, are posted as JSON through HttpClient on
 * background threads. Each request kind keeps an in-process flag and a generation counter in
 * shared static fields; the counter travels with the request as user state, and the completion
 * handler drops any reply whose value no longer matches. Results go to listener interfaces that
 * callers register beforehand, some in keyed tables and most in single slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.ServiceModel;
using System.ComponentModel;

using Android.Util;
using NordaRex.Common.Administration.BLL;
using HomeAutomation.DB;
using HomeAutomation.DB.LINQ;
using VideoVerification.DB;
using PELNOTOR.Common.BLL.Helpers;
using System.Net.Http;
using Newtonsoft.Json;
using System.Text;

namespace PELNOTOR.Common.BLL
{
    /// <summary>
    /// Every member is static, so the cached client, listener slots, flags and counters are shared
    /// by all callers in the process. A caller that cancels or re-issues a request also affects
    /// replies that any other caller of the same kind is waiting for.
    /// </summary>
    public static class CommonAdministrationClient
    {
        /// <summary>
        /// Base address for the two requests sent with HttpClient, alarm control user settings and
        /// the server-events wait. Every other request uses the WCF client bound to EndpointUrl, so
        /// the two targets are configured separately.
        /// </summary>
        public static string BLL_Server_Address = "https://app.alarmserver.example";

        /// <summary>
        /// Overwritten only when CreateCommonAdministrationServiceClient receives a non-null value;
        /// a call that omits the argument leaves the previous value in place.
        /// </summary>
        public  static  bool PELNOTORAdminMobile = false;

        /// <summary>
        /// Bit mask of pending command-reply subscriptions. SendArmDisarmATConnandToDevice ORs bits
        /// in, and each command completion handler clears bit 1 when it reports a successful reply.
        /// Example: the value is 0, a send with 1 makes it 1, and the reply notifies the listener
        /// and sets it back to 0, so a second reply with no new send is not reported.
        /// </summary>
        public static int ATCommandListener {
            get { return atCommandListener; }
            set { atCommandListener = value; }
        }

        /// <summary>
        /// Used in two ways: as the minutes part of the WCF binding timeouts in
        /// CreateBasicHttpBinding(), and multiplied by 60 for the HttpClient timeout. The default
        /// of 2 therefore gives 2 minutes and 120 seconds. The binding reads it only when a client
        /// is built, and that client is cached, so a change takes effect at the next rebuild.
        /// </summary>
        public static int TimeoutMinutes = 2;
        /// <summary>
        /// Seconds part of the parameterless binding's timeouts; the HttpClient calls ignore it.
        /// </summary>
        private static int TimeoutSeconds = 0;
        /// <summary>
        /// Set to false once a communication failure of the poll has been reported, which keeps
        /// later failures of that kind silent. A successful poll round sets it back to true.
        /// </summary>
        private static bool HasInternet = true;
        /// <summary>
        /// Counts consecutive failed poll rounds that were neither no-endpoint nor
        /// connection-refused; a successful round resets it to zero.
        /// </summary>
        private static int HasInternetCount = 0;
        /// <summary>
        /// Counts consecutive no-endpoint failures of the poll; it is reset after each report and
        /// by a successful round.
        /// </summary>
        private static int NoEndpointListeningCount = 0;

        /// <summary>
        /// Endpoint the cached client was built for. Each request's endpoint is compared with it to
        /// decide whether the client must be rebuilt. The server-events poll, stop and by-count
        /// requests pass this field back in, so they reuse whatever client is current.
        /// </summary>
        public static string EndpointUrl = string.Empty;

        /// <summary>
        /// The single shared service client. It is replaced rather than added to when the endpoint
        /// changes, and every completion handler is subscribed once on each new instance.
        /// </summary>
        private static CommonAdministrationServiceClient clientCommonAdministrationService = null;

        private static ICommonAdministrationServiceError CommonAdministrationServiceErrorListener = null;

        /// <summary>
        /// Keyed listener tables for poll results and by-count results. Setting an existing key
        /// replaces its listener, so each key receives each result once. The two poll tables are
        /// guarded by WaitServerEventsListenerLock, and the by-count table by
        /// ServerEventsListenerLock.
        /// </summary>
        private static Dictionary<string, IWaitServerEventsAlarmMessages> ServerEventsAlarmMessagesLesteners = new Dictionary<string, IWaitServerEventsAlarmMessages>();
        private static Dictionary<string, IWaitServerEventsDBCameraSnapshot> ServerEventsDBCameraSnapshotLesteners = new Dictionary<string, IWaitServerEventsDBCameraSnapshot>();
        private static Dictionary<string, IServerEventsByCount> ServerEventsByCountLesteners = new Dictionary<string, IServerEventsByCount>();
        
        /// <summary>
        /// Single-slot listeners: one consumer per result kind, and setting a new one replaces the
        /// old. When a slot is null, completions of that kind still update their flags but deliver
        /// nothing.
        /// </summary>
        private static ICameraSnapshotsByPeriod ICameraSnapshotsByPeriod = null;

        private static ICameraSnapshotResponse ICameraSnapshotResponse = null;
        private static ICameraSnapshotVideoResponse ICameraSnapshotVideoResponse = null;

        private static IGeneralDevicesData IGeneralDevicesData = null;

        private static IAlarmControlUserSettings IAlarmControlSettings = null;
        private static IAlarmControlSendCommands IAlarmControlSendCommands = null;
        private static IAlarmControlSendArmDisarmCommands IAlarmControlSendArmDisarmCommands = null;

        private static IIsHAValidUser IIsHAValidUser = null;
        private static IHAUserValidation IHAUserValidation = null;

        private static IUsersZonesPartitions IUsersZonesPartitions = null;
        private static IEditUsersZonesPartitions IEditUsersZonesPartitions = null;

        private static INotificationChannels INotificationChannels = null;
        private static IEditNotificationChannels IEditNotificationChannels = null;

        private static IGetHAUserSettings IGetHAUserSettings = null;
        private static ISetHAUserSettings ISetHAUserSettings = null;

        /// <summary>
        /// Returned by StartWaitServerEventsMask as a token. StopWaitServerEventsMask clears bits
        /// only for the latest token, so a caller holding an older token cannot remove bits that a
        /// later start added.
        /// </summary>
        private static int StartWaitServerEventsID = 0;

        /// <summary>
        /// Guards the per-kind in-process flags and generation counters below. It is held while
        /// each request is started and while its completion is dispatched.
        /// </summary>
        private static object ThreadsInProcessLock = new object();

        /// <summary>
        /// Set when an arm/disarm command is sent. Whichever of the three command completion
        /// handlers runs first clears it. It has no generation counter, so replies are not filtered
        /// by age.
        /// </summary>
        private static bool ThreadsInProcessSendCommand = false;

        /// <summary>
        /// Each flag/ID pair below follows one pattern. Starting a request sets the flag,
        /// increments the ID and passes the new ID as user state. Cancelling clears the flag and
        /// also increments the ID. The completion acts only when the carried ID equals the current
        /// one. Example: the ID is 4, a start sends 5, a cancel moves it to 6, and the reply
        /// carrying 5 is ignored.
        /// </summary>
        private static bool ThreadsInProcessSnapshotsList = false;
        private static int ThreadsInProcessSnapshotsListID = 0;

        private static bool ThreadsInProcessAlarmControl = false;
        private static int ThreadsInProcessAlarmControlID = 0;

        private static bool ThreadsInProcessControllersList = false;
        private static int ThreadsInProcessControllersListID = 0;

        private static bool ThreadsInProcessCameraSnapshotResponse = false;
        private static int ThreadsInProcessCameraSnapshotResponseID = 0;
        
        private static bool ThreadsInProcessCameraSnapshotVideoResponse = false;
        private static int ThreadsInProcessCameraSnapshotVideoResponseID = 0;
        
        private static bool ThreadsInProcessIsHAValidUser = false;
        private static int ThreadsInProcessIsHAValidUserID = 0;

        private static bool ThreadsInProcessHAUserValidation = false;
        private static int ThreadsInProcessHAUserValidationID = 0;

        private static bool ThreadsInProcessNotificationLevelTypes = false;
        private static int ThreadsInProcessNotificationLevelTypesID = 0;

        private static bool ThreadsInProcessUsersZonesPartitions = false;
        private static int ThreadsInProcessUsersZonesPartitionsID = 0;

        private static bool ThreadsInProcessNotificationChannels = false;
        private static int ThreadsInProcessNotificationChannelsID = 0;

        private static bool ThreadsInProcessHAUserSettings = false;
        private static int ThreadsInProcessHAUserSettingsID = 0;

        private static int atCommandListener = 0;

        /// <summary>
        /// Culture sent with every poll round and every by-count request.
        /// </summary>
        public static string AlarmCulture = "en-US";

        /// <summary>
        /// Panel IMEI used by most requests and passed back to listeners.
        /// StartWaitServerEventsListener sets it when a different IMEI arrives, and
        /// ClearWaitServerEventsData empties it.
        /// </summary>
        public static string IMEI = string.Empty;
        public static string ConvertedTimeZoneID = string.Empty; 

        /// <summary>
        /// Server session number. It starts at 0, is taken from each non-null poll result, and is
        /// sent in the next poll round and in the stop request.
        /// </summary>
        private static int SessionID = 0;

        /// <summary>
        /// Guards the by-count request state, the error listener and most single-slot listener
        /// setters.
        /// </summary>
        private static object ServerEventsListenerLock = new object();

        /// <summary>
        /// Generation counter for by-count requests. Each start bumps it, as do a cancel and the
        /// removal of the last by-count listener.
        /// </summary>
        private static int ServerEventsListenerID = 0;

        private static bool InProcessServerEventsListener = false;

        /// <summary>
        /// Guards all server-events poll state: the mask, the flags, the generation counter, the
        /// resume IDs and the two poll listener tables.
        /// </summary>
        private static object WaitServerEventsListenerLock = new object();

        /// <summary>
        /// Generation counter for the poll. Each new round and each stop increments it. A reply
        /// whose carried value differs is dropped, and the poll is not re-issued from it.
        /// </summary>
        private static int WaitServerEventsListenerID = 0;

        /// <summary>
        /// While this is true, StartWaitServerEvents refuses to start a round. A stop sets it, and
        /// it is cleared just before a deliberate restart.
        /// </summary>
        private static bool StopWaitServerEventsListener = false;
        /// <summary>
        /// True from the moment a round is handed to its background thread until its reply is
        /// processed; it prevents a second concurrent round.
        /// </summary>
        private static bool InProcessWaitServerEventsListener = false;

        /// <summary>
        /// OR of the event kinds that all callers currently want. Zero means the poll loop ends
        /// after the current round.
        /// </summary>
        private static int WaitServerEventsMask = 0;

        /// <summary>
        /// Resume points sent with every poll round. They start at Int32.MinValue and change only
        /// through the two setters and ClearWaitServerEventsData; poll replies never change them in
        /// this class.
        /// </summary>
        private static long ServerEventsAlarmLastAlarmID = Int32.MinValue;
        private static long ServerEventsCameraLastSnapshotID = Int32.MinValue;

        /// <summary>
        /// Trace hook that is called with timing and exception text throughout the class. Its body
        /// is empty, so these calls produce no output.
        /// </summary>
        public static void WriteMessageToTempFile(String message)
        {
        }

        #region Set Client Listeners

        #region Common Administration Service Error

        /// <summary>
        /// Registers the consumer for authentication, DNS, no-endpoint and connection-refused
        /// errors. There is one slot, each call replaces it, and null turns those reports off.
        /// </summary>
        public static void SetCommonAdministrationServiceErrorListener(ICommonAdministrationServiceError consumer)
        {
            lock (ServerEventsListenerLock)
            {
                CommonAdministrationServiceErrorListener = consumer;
            }
        }

        #endregion

        #region Wait Server Events

        /// <summary>
        /// Adds or replaces the alarm-message poll listener under the given key. The lock keeps a
        /// poll completion from enumerating the table while it changes.
        /// </summary>
        public static void SetServerEventsAlarmMessagesLestener(String listenerKey, IWaitServerEventsAlarmMessages iWaitServerEventsAlarmMessages)
        {
            lock (WaitServerEventsListenerLock)
            {
                if (ServerEventsAlarmMessagesLesteners.ContainsKey(listenerKey))
                {
                    ServerEventsAlarmMessagesLesteners[listenerKey] = iWaitServerEventsAlarmMessages;
                }
                else
                {
                    ServerEventsAlarmMessagesLesteners.Add(listenerKey, iWaitServerEventsAlarmMessages);
                }
            }
        }

        /// <summary>
        /// Removing an absent key does nothing. Removing the last listener does not stop the poll;
        /// only an empty wait mask ends it.
        /// </summary>
        public static void RemoveServerEventsAlarmMessagesLestener(String listenerKey)
        {
            lock (WaitServerEventsListenerLock)
            {
                if (ServerEventsAlarmMessagesLesteners.ContainsKey(listenerKey))
                {
                    ServerEventsAlarmMessagesLesteners.Remove(listenerKey);
                }
            }
        }

        /// <summary>
        /// Uses the same add-or-replace rule as the alarm-message table, for camera snapshot poll
        /// results.
        /// </summary>
        public static void SetServerEventsDBCameraSnapshotLestener(String listenerKey, IWaitServerEventsDBCameraSnapshot iWaitServerEventsDBCameraSnapshot)
        {
            lock (WaitServerEventsListenerLock)
            {
                if (ServerEventsDBCameraSnapshotLesteners.ContainsKey(listenerKey))
                {
                    ServerEventsDBCameraSnapshotLesteners[listenerKey] = iWaitServerEventsDBCameraSnapshot;
                }
                else
                {
                    ServerEventsDBCameraSnapshotLesteners.Add(listenerKey, iWaitServerEventsDBCameraSnapshot);
                }
            }
        }

        public static void RemoveServerEventsDBCameraSnapshotLestener(String listenerKey)
        {
            lock (WaitServerEventsListenerLock)
            {
                if (ServerEventsDBCameraSnapshotLesteners.ContainsKey(listenerKey))
                {
                    ServerEventsDBCameraSnapshotLesteners.Remove(listenerKey);
                }
            }
        }

        #endregion

        #region Server Events

        /// <summary>
        /// Adds or replaces a by-count listener. Registering a listener sends no request.
        /// </summary>
        public static void SetServerEventsByCount(String listenerKey, IServerEventsByCount iServerEventsByCount)
        {
            lock (ServerEventsListenerLock)
            {
                if (ServerEventsByCountLesteners.ContainsKey(listenerKey))
                {
                    ServerEventsByCountLesteners[listenerKey] = iServerEventsByCount;

                }
                else
                {
                    ServerEventsByCountLesteners.Add(listenerKey, iServerEventsByCount);
                }
            }
        }

        /// <summary>
        /// When the table becomes empty, the in-process flag is cleared and the ID is bumped. A
        /// reply still in flight is then discarded, and a new start is allowed at once.
        /// </summary>
        public static void RemoveServerEventsByCount(String listenerKey)
        {
            lock (ServerEventsListenerLock)
            {
                if (ServerEventsByCountLesteners.ContainsKey(listenerKey))
                {
                    ServerEventsByCountLesteners.Remove(listenerKey);
                }
                if (ServerEventsByCountLesteners.Count == 0)
                {
                    InProcessServerEventsListener = false;
                    ServerEventsListenerID++;
                }
            }
        }

        /// <summary>
        /// Discards any pending by-count reply and allows a new start, while leaving the listener
        /// table as it is.
        /// </summary>
        public static void CancelServerEventsByCount()
        {
            lock (ServerEventsListenerLock)
            {
                InProcessServerEventsListener = false;
                ServerEventsListenerID++;
            }
        } 

        #endregion

        #region Snapshot List

        /// <summary>
        /// The set/remove pairs from here on only fill or clear one slot under
        /// ServerEventsListenerLock. They do not start, cancel or filter any request.
        /// </summary>
        public static void SetCameraSnapshotsByPeriodLestener(ICameraSnapshotsByPeriod iCameraSnapshotsByPeriod)
        {
            lock (ServerEventsListenerLock)
            {
                ICameraSnapshotsByPeriod = iCameraSnapshotsByPeriod;
            }
        }

        public static void RemoveCameraSnapshotsByPeriodLestener()
        {
            lock (ServerEventsListenerLock)
            {
                ICameraSnapshotsByPeriod = null;
            }
        }

        #endregion

        #region Snapshot Request

        public static void SetCameraSnapshotResponseListener(ICameraSnapshotResponse iCameraSnapshotResponse)
        {
            lock (ServerEventsListenerLock)
            {
                ICameraSnapshotResponse = iCameraSnapshotResponse;
            }
        }

        public static void RemoveCameraSnapshotResponseListener()
        {
            lock (ServerEventsListenerLock)
            {
                ICameraSnapshotResponse = null;
            }
        }

        #endregion

        #region Snapshot Video Request

        public static void SetCameraSnapshotVideoResponseListener(ICameraSnapshotVideoResponse iCameraSnapshotVideoResponse)
        {
            lock (ServerEventsListenerLock)
            {
                ICameraSnapshotVideoResponse = iCameraSnapshotVideoResponse;
            }
        }

        public static void RemoveCameraSnapshotVideoResponseListener()
        {
            lock (ServerEventsListenerLock)
            {
                ICameraSnapshotVideoResponse = null;
            }
        }

        #endregion

        public static void SetGeneralDeviceDataLestener(IGeneralDevicesData iGeneralDevicesData)
        {
            lock (ServerEventsListenerLock)
            {
                IGeneralDevicesData = iGeneralDevicesData;
            }
        }

        public static void RemoveGeneralDeviceDataLestener()
        {
            lock (ServerEventsListenerLock)
            {
                IGeneralDevicesData = null;
            }
        }

        public static void SetAlarmControlSettingsLestener(IAlarmControlUserSettings iAlarmControlSettings)
        {
            lock (ServerEventsListenerLock)
            {
                IAlarmControlSettings = iAlarmControlSettings;
            }
        }

        public static void RemoveAlarmControlSettingsLestener()
        {
            lock (ServerEventsListenerLock)
            {
                IAlarmControlSettings = null;
            }
        }

        public static void SetAlarmControlSendCommandsLestener(IAlarmControlSendCommands iAlarmControlSendCommands)
        {
            lock (ServerEventsListenerLock)
            {
                IAlarmControlSendCommands = iAlarmControlSendCommands;
            }
        }

        public static void RemoveAlarmControlSendCommandsLestener()
        {
            lock (ServerEventsListenerLock)
            {
                IAlarmControlSendCommands = null;
            }
        }

        public static void SetAlarmControlSendArmDisarmCommandsLestener(IAlarmControlSendArmDisarmCommands iAlarmControlSendArmDisarmCommands)
        {
            lock (ServerEventsListenerLock)
            {
                IAlarmControlSendArmDisarmCommands = iAlarmControlSendArmDisarmCommands;
            }
        }

        public static void RemoveAlarmControlSendArmDisarmCommandsLestener()
        {
            lock (ServerEventsListenerLock)
            {
                IAlarmControlSendArmDisarmCommands = null;
            }
        }

        #endregion

        /// <summary>
        /// Builds the binding for the shared client using the class-wide timeout fields. The open,
        /// close, send and receive timeouts all get the same span.
        /// </summary>
        public static BasicHttpBinding CreateBasicHttpBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.Name = "basicHttpBinding";
            // The largest reply accepted is 67108864 bytes, which is 64 MiB.
            binding.MaxReceivedMessageSize = 67108864;

            // The reader quotas raise the array limit to Int32.MaxValue minus one and the string
            // content limit to 5242880, so large result arrays and strings in replies can be read.
            binding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas
            {
                MaxArrayLength = 2147483647-1,
                MaxStringContentLength = 5242880
            };

            // TimeoutSeconds is 0, so the defaults give a span of 0 hours, 2 minutes and 0
            // seconds.
            TimeSpan timeSpan = new TimeSpan(0, TimeoutMinutes, TimeoutSeconds);
            binding.OpenTimeout = timeSpan;
            binding.CloseTimeout = timeSpan;
            binding.SendTimeout = timeSpan;
            binding.ReceiveTimeout = timeSpan;

            return binding;
        }

        /// <summary>
        /// Same binding as the parameterless overload, but the timeouts come from the caller
        /// instead of the static fields.
        /// </summary>
        public static BasicHttpBinding CreateBasicHttpBinding(int timeoutMinutes, int timeoutSeconds)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.Name = "basicHttpBinding";
            binding.MaxReceivedMessageSize = 67108864;

            binding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas
            {
                MaxArrayLength = 2147483647-1,
                MaxStringContentLength = 5242880
            };

            // TimeSpan carries overflowing parts upward. Example: 1 minute and 90 seconds becomes
            // 2 minutes 30 seconds.
            TimeSpan timeSpan = new TimeSpan(0, timeoutMinutes, timeoutSeconds);
            binding.OpenTimeout = timeSpan;
            binding.CloseTimeout = timeSpan;
            binding.SendTimeout = timeSpan;
            binding.ReceiveTimeout = timeSpan;

            return binding;
        }

        /// <summary>
        /// Returns the shared client. It is rebuilt only when there is none, when no endpoint has
        /// been recorded, or when endpointUrl differs from EndpointUrl according to
        /// String.CompareTo. The request methods call this first, while holding their lock.
        /// </summary>
        public static CommonAdministrationServiceClient CreateCommonAdministrationServiceClient(String endpointUrl, bool? pelnotorAdminMobile = null)
        {
            // A null argument leaves the PELNOTORAdminMobile setting unchanged.
            if (pelnotorAdminMobile != null)
            {
                PELNOTORAdminMobile = pelnotorAdminMobile.Value;
            }

            // Example: with EndpointUrl "A", a call with "A" returns the cached client and cancels
            // nothing. A call with "B" closes the old client, builds one for "B" and cancels
            // pending requests.
            if ((clientCommonAdministrationService == null) || String.IsNullOrEmpty(EndpointUrl) || (EndpointUrl.CompareTo(endpointUrl) != 0))
            {
                // An empty or null endpointUrl skips the rebuild and returns the existing client,
                // which is null if none was ever built. It still falls through to
                // CancelThreadProcesses.
                if (!String.IsNullOrEmpty(endpointUrl))
                {
                    if (clientCommonAdministrationService != null)
                    {
                        clientCommonAdministrationService.Close();
                    }

                    // The endpoint is recorded before the client is built, so later calls with the
                    // same URL reuse this client.
                    EndpointUrl = endpointUrl;

                    var binding = CreateBasicHttpBinding();
                    // Writes the new endpoint to the Android log at error level each time a client
                    // is built.
                    Log.Error("nordaRex", $"CreateCommonAdministrationServiceClient: ednpointURL = {endpointUrl}");
                    clientCommonAdministrationService = new CommonAdministrationServiceClient(binding, new EndpointAddress(endpointUrl));
                    // Attaches every completion handler of this class to the new instance. These
                    // subscriptions are the only route by which WCF replies reach the handlers, so
                    // a handler missing here would never run.
                    clientCommonAdministrationService.IsHAValidUserCompleted += IsHAValidUserCompletedStatic;
                    clientCommonAdministrationService.HAUserValidationCompleted += HAUserValidationCompletedStatic;
                    clientCommonAdministrationService.StopWaitServerEventsCompleted += StopWaitServerEventsCompletedStatic;
                    clientCommonAdministrationService.WaitServerEventsCompleted += WaitServerEventsCompletedStatic;
                    clientCommonAdministrationService.GetGeneralDevicesDataCompleted += GetGeneralDevicesDataCompletedStatic;
                    clientCommonAdministrationService.GetAlarmControlUserSettingsCompleted += GetAlarmControlUserSettingsCompletedStatic;
                    clientCommonAdministrationService.SendATConnandToDeviceCompleted += SendATConnandToDeviceCompletedStatic;
                    clientCommonAdministrationService.RepeateATConnandToDeviceCompleted += RepeateATConnandToDeviceCompletedStatic;
                    clientCommonAdministrationService.SendArmDisarmATConnandToDeviceCompleted += SendArmDisarmATConnandToDeviceCompletedStatic;
                    clientCommonAdministrationService.GetCameraSnapshotsByPeriodCompleted += GetCameraSnapshotsByPeriodCompletedStatic;
                    clientCommonAdministrationService.GetCameraSnapshotResponseCompleted += GetCameraSnapshotResponseCompletedStatic;
                    clientCommonAdministrationService.GetCameraSnapshotVideoResponseCompleted += GetCameraSnapshotVideoResponseCompletedStatic;
                    clientCommonAdministrationService.GetServerEventsByCountCompleted += GetServerEventsByCountCompletedStatic;
                    clientCommonAdministrationService.GetAlarmZoneUserGroupPartitionsCompleted += GetAlarmZoneUserGroupPartitionsCompletedStatic;
                    clientCommonAdministrationService.AddAlarmZoneUserGroupPartitionCompleted += AddAlarmZoneUserGroupPartitionCompletedStatic;
                    clientCommonAdministrationService.RemoveAlarmZoneUserGroupPartitionCompleted += RemoveAlarmZoneUserGroupPartitionCompletedStatic;
                    clientCommonAdministrationService.GetNotificationChannelsCompleted += GetNotificationChannelsCompletedStatic;
                    clientCommonAdministrationService.AddNotificationChannelCompleted += AddNotificationChannelCompletedStatic;
                    clientCommonAdministrationService.GetHAUserSettingsCompleted += GetHAUserSettingsCompletedStatic;
                    clientCommonAdministrationService.SetHAUserSettingsCompleted += SetHAUserSettingsCompletedStatic;
                }

                // Runs on every rebuild and on every call with an empty endpoint, so changing
                // endpoints invalidates the pending requests of the kinds it covers. Request
                // methods read their ID after this call returns, so the ID they send is the
                // post-cancel value and their own reply still matches.
                CancelThreadProcesses();
            }
            return clientCommonAdministrationService;
        }

        /// <summary>
        /// Clears the flag and bumps the ID of each request kind listed here, so every reply
        /// already in flight for those kinds is discarded. The video response, the command-send
        /// flag and both server-event loops keep their state. It takes no lock itself.
        /// </summary>
        public static void CancelThreadProcesses()
        {
            ThreadsInProcessSnapshotsList = false;
            ThreadsInProcessSnapshotsListID++;

            ThreadsInProcessAlarmControl = false;
            ThreadsInProcessAlarmControlID++;

            ThreadsInProcessControllersList = false;
            ThreadsInProcessControllersListID++;

            ThreadsInProcessCameraSnapshotResponse = false;
            ThreadsInProcessCameraSnapshotResponseID++;

            ThreadsInProcessIsHAValidUser = false;
            ThreadsInProcessIsHAValidUserID++;

            ThreadsInProcessHAUserValidation = false;
            ThreadsInProcessHAUserValidationID++;

            ThreadsInProcessNotificationLevelTypes = false;
            ThreadsInProcessNotificationLevelTypesID++;

            ThreadsInProcessUsersZonesPartitions = false;
            ThreadsInProcessUsersZonesPartitionsID++;

            ThreadsInProcessNotificationChannels = false;
            ThreadsInProcessNotificationChannelsID++;

            ThreadsInProcessHAUserSettings = false;
            ThreadsInProcessHAUserSettingsID++;
        }

        /// <summary>
        /// Each cancel method like this one invalidates only its own kind. A reply carrying the old
        /// ID is dropped, and the matching query returns false at once.
        /// </summary>
        public static void CancelThreadsInProcessAlarmControl()
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessAlarmControl = false;
                ThreadsInProcessAlarmControlID++;
            }
        }

        public static void CancelThreadsInProcessControllersList()
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessControllersList = false;
                ThreadsInProcessControllersListID++;
            }
        }

        public static void CancelThreadsInProcessCameraSnapshotResponse()
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessCameraSnapshotResponse = false;
                ThreadsInProcessCameraSnapshotResponseID++;
            }
        }

        /// <summary>
        /// Reports whether a request of this kind is still awaited. It returns false after the
        /// reply arrives, after a cancel, and after a client rebuild.
        /// </summary>
        public static bool IsThreadsInProcessAlarmControl()
        {
            lock (ThreadsInProcessLock)
            {
                return ThreadsInProcessAlarmControl;
            }
        }

        public static bool IsThreadsInProcessControllersList()
        {
            lock (ThreadsInProcessLock)
            {
                return ThreadsInProcessControllersList;
            }
        }

        public static bool IsThreadsInProcessCameraSnapshotResponse()
        {
            lock (ThreadsInProcessLock)
            {
                return ThreadsInProcessCameraSnapshotResponse;
            }
        }

        /// <summary>
        /// True from an arm/disarm send until any of the three command completion handlers runs.
        /// </summary>
        public static bool IsThreadsInProcessSendCommand()
        {
            lock (ThreadsInProcessLock)
            {
                return ThreadsInProcessSendCommand;
            }
        }

        #region Async Service Client

        /// <summary>
        /// Completion for the snapshots-by-period request. Its user state is a bare int ID rather
        /// than an array.
        /// </summary>
        private static void GetCameraSnapshotsByPeriodCompletedStatic(Object sender, GetCameraSnapshotsByPeriodCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile($"Stop  GetCameraSnapshotsByPeriodCompletedStatic{DateTime.Now.ToString()} \r\n");
            lock (ThreadsInProcessLock)
            {
                // A reply from a superseded or cancelled request returns here and leaves the flag
                // and the listener untouched.
                if (ThreadsInProcessSnapshotsListID != (int)e.UserState)
                {
                    return;
                }

                ThreadsInProcessSnapshotsList = false;
                if (ICameraSnapshotsByPeriod != null)
                {
                    // e.Result is read inside the try, so a failed call is caught below and the
                    // listener is called again with null.
                    try
                    {
                        ICameraSnapshotsByPeriod.OnCameraSnapshotsByPeriod(IMEI, e.Result);
                    }
                    catch (System.Exception exception)
                    {
                        CommonAdministrationClient.WriteMessageToTempFile("GetCameraSnapshotsByPeriodCompletedStatic: Time: " + DateTime.Now.ToString() + " Exception: " + exception.Message + "\r\n");
                        ICameraSnapshotsByPeriod.OnCameraSnapshotsByPeriod(IMEI, null);
                    }
                }
            }
        }

        #region Get Camera Snapshot Response

        /// <summary>
        /// Starts a single camera snapshot request; a new call supersedes an earlier one, whose
        /// reply is then ignored. The navigation and time that go back to the listener are taken
        /// from cameraSnapshotRequest, not from the navigation and snapshotTime parameters.
        /// </summary>
        public static void GetCameraSnapshotResponseAsync(
            String endpointUrl, String loginUserName, String loginPassword, String endpointClientName, String imei, CameraSnapshotRequest cameraSnapshotRequest, int navigation, DateTime snapshotTime)
        {
            // A SystemException thrown while starting is swallowed. The listener is not called,
            // and the in-process flag stays true until a cancel or a rebuild.
            try
            {
                lock (ThreadsInProcessLock)
                {
                    ThreadsInProcessCameraSnapshotResponse = true;
                    ThreadsInProcessCameraSnapshotResponseID++;

                    CommonAdministrationServiceClient _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(endpointUrl);

                    CommonAdministrationClient.WriteMessageToTempFile("Start GetCameraSnapshotResponseAsync" + DateTime.Now.ToString() + "\r\n");

                    // The user state is {ID, navigation as int, snapshot time}; the completion
                    // passes the last two to the listener unchanged.
                    _clientCommonAdministrationService.GetCameraSnapshotResponseAsync(loginUserName, loginPassword, endpointClientName, imei, cameraSnapshotRequest,
                        new object[] { ThreadsInProcessCameraSnapshotResponseID, (int)cameraSnapshotRequest.Navigation, cameraSnapshotRequest.SnapshotTime });
                }
            }
            catch (System.SystemException exception)
            {
            }
        }

        /// <summary>
        /// userStates is cast before the lock and outside the try, so it must be the three-element
        /// array built by GetCameraSnapshotResponseAsync.
        /// </summary>
        private static void GetCameraSnapshotResponseCompletedStatic(object sender, GetCameraSnapshotResponseCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  GetCameraSnapshotResponseCompletedStatic" + DateTime.Now.ToString() + "\r\n");
            object[] userStates = (object[])e.UserState;
            lock (ThreadsInProcessLock)
            {
                try
                {
                    // A stale reply returns here without clearing the flag, because the flag now
                    // belongs to the newer request.
                    if (ThreadsInProcessCameraSnapshotResponseID != (int)userStates[0])
                    {
                        return;
                    }

                    ThreadsInProcessCameraSnapshotResponse = false;
                    if (ICameraSnapshotResponse != null)
                    {
                        // A successful reply gets an empty ErrorHandler and the endpoint that is
                        // current at dispatch time.
                        ICameraSnapshotResponse.OnCameraSnapshotResponse(IMEI, e.Result, (int)userStates[1], ((DateTime)userStates[2]), new ErrorHandler { }, EndpointUrl);
                    }

                }
                catch (System.Exception exception)
                {
                    // Any failure clears the flag and reports null with an error. This includes
                    // reading e.Result of a failed call and an exception thrown by the listener.
                    // Only communication-type exceptions, as classified by getExceptionType, get a
                    // filled-in ErrorHandler; other exceptions get an empty one.
                    ThreadsInProcessCameraSnapshotResponse = false;
                    ErrorHandler error = new ErrorHandler { };
                    if (getExceptionType(exception) == ExceptionType.Communication)
                    {
                        error = new ErrorHandler
                        {
                            ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Generic,
                            ErrorMessage = "Connection with server lost!",
                            ExceptionMessage = exception
                        };
                    }
                    if (ICameraSnapshotResponse != null)
                    {
                        ICameraSnapshotResponse.OnCameraSnapshotResponse(IMEI, null, (int)userStates[1], ((DateTime)userStates[2]), error, EndpointUrl);
                    }
                }
            }
        }

        #endregion

        #region Get Camera Snapshot Video Response

        /// <summary>
        /// Follows the same start pattern as the snapshot request, with a one-element user state
        /// that holds the ID. The third argument to the service is always true.
        /// </summary>
        public static void GetCameraSnapshotVideoResponseAsync(
            String endpointUrl, String loginUserName, String loginPassword, SnapshotVideoRequest snapshotVideoRequest)
        {
            try
            {
                lock (ThreadsInProcessLock)
                {
                    ThreadsInProcessCameraSnapshotVideoResponse = true;
                    ThreadsInProcessCameraSnapshotVideoResponseID++;

                    CommonAdministrationServiceClient _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(endpointUrl);

                    CommonAdministrationClient.WriteMessageToTempFile("Start GetCameraSnapshotVideoResponseAsync" + DateTime.Now.ToString() + "\r\n");

                    _clientCommonAdministrationService.GetCameraSnapshotVideoResponseAsync(loginUserName, loginPassword, true, snapshotVideoRequest,
                        new object[] { ThreadsInProcessCameraSnapshotVideoResponseID });
                }
            }
            catch (System.SystemException exception)
            {
            }
        }

        /// <summary>
        /// Mirrors the snapshot completion: the stale check comes first, then either the result or
        /// null with an error built from the exception type, together with the current EndpointUrl.
        /// </summary>
        private static void GetCameraSnapshotVideoResponseCompletedStatic(object sender, GetCameraSnapshotVideoResponseCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  GetCameraSnapshotVideoResponseCompletedStatic" + DateTime.Now.ToString() + "\r\n");
            object[] userStates = (object[])e.UserState;
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (ThreadsInProcessCameraSnapshotVideoResponseID != (int)userStates[0])
                    {
                        return;
                    }

                    ThreadsInProcessCameraSnapshotVideoResponse = false;
                    if (ICameraSnapshotVideoResponse != null)
                    {
                        ICameraSnapshotVideoResponse.OnCameraSnapshotVideoResponse(e.Result, new ErrorHandler { }, EndpointUrl);
                    }

                }
                catch (System.Exception exception)
                {
                    ThreadsInProcessCameraSnapshotVideoResponse = false;
                    ErrorHandler error = new ErrorHandler { };
                    if (getExceptionType(exception) == ExceptionType.Communication)
                    {
                        error = new ErrorHandler
                        {
                            ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Generic,
                            ErrorMessage = "Connection with server lost!",
                            ExceptionMessage = exception
                        };
                    }
                    if (ICameraSnapshotVideoResponse != null)
                    {
                        ICameraSnapshotVideoResponse.OnCameraSnapshotVideoResponse(null, error, EndpointUrl);
                    }
                }
            }
        }

        #endregion

        #region Get Alarm Control User Settings

        /// <summary>
        /// Requests the alarm control user settings for the stored IMEI and the given user.
        /// Although a WCF completion handler exists for this kind, this path posts JSON through
        /// HttpClient on a background thread. The ID is captured now, so the later stale check
        /// compares against the value at send time.
        /// </summary>
        public static void GetAlarmControlUserSettingsAsync(String endpointUrl, String loginUserName, String loginPassword, Guid userID)
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessAlarmControl = true;
                ThreadsInProcessAlarmControlID++;

                CommonAdministrationServiceClient _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(endpointUrl);

                CommonAdministrationClient.WriteMessageToTempFile("Start GetAlarmControlSettingsAsync" + DateTime.Now.ToString() + "\r\n");

                AlarmControlSettingsRequest alarmControlSettingsRequest = new AlarmControlSettingsRequest();

                alarmControlSettingsRequest.IMEI = IMEI;
                alarmControlSettingsRequest.UserID = userID;

                // The thread is started while the lock is still held. It takes the lock only for
                // its final dispatch, so if it finishes early it simply waits until this method
                // returns.
                AlarmControlUserSettingsAsync(loginUserName, loginPassword, alarmControlSettingsRequest, ThreadsInProcessAlarmControlID);
            }
        }

        /// <summary>
        /// Runs the HTTP call synchronously on a dedicated thread and then delivers the outcome
        /// under ThreadsInProcessLock. A status other than OK or Forbidden leaves the body empty,
        /// and an exception leaves it null; in both cases the listener receives null settings.
        /// </summary>
        private static void AlarmControlUserSettingsAsync(string loginUserName, string loginPassword, AlarmControlSettingsRequest alarmControlSettingsRequest, int threadsInProcessAlarmControlID)
        {
            new System.Threading.Thread(() =>
            {
                object[] methodResult_Userstare = null;
                // Microsoft date format and UTC handling are used both to serialize the request
                // and to parse the reply, so DateTime values are written and read in the same
                // form.
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
                {
                    DateFormatHandling = DateFormatHandling.MicrosoftDateFormat,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                    DateParseHandling = DateParseHandling.DateTime
                };
                try
                {
                    // Value for the Basic authorization header: the base64 of the UTF-8 bytes of
                    // the user name, a colon and the password.
                    string token = Convert.ToBase64String(Encoding.UTF8.GetBytes(loginUserName + ":" + loginPassword));
                    string requestDataToString = JsonConvert.SerializeObject(alarmControlSettingsRequest, jsonSerializerSettings);

                    // A new HttpClient is created for each call, using the shared base address and
                    // a timeout of TimeoutMinutes × 60 seconds.
                    HttpClient client = new HttpClient();
                    client.Timeout = TimeSpan.FromSeconds(TimeoutMinutes * 60);
                    client.BaseAddress = new Uri(BLL_Server_Address);
                    client.DefaultRequestHeaders.Add("Authorization", "Basic " + token);

                    StringContent content = new StringContent(requestDataToString, Encoding.UTF8, "application/json");
                    // .Result blocks only this background thread, until the reply arrives or the
                    // timeout expires.
                    HttpResponseMessage response = client.PostAsync("/CommonAdministrationService/api/getalarmcontrolusersettings", content).Result;
                    string alarmControlUserSettingsResponse = string.Empty;

                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        alarmControlUserSettingsResponse = response.Content.ReadAsStringAsync().Result;
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    {
                        // A 403 is turned into a minimal JSON body that carries only
                        // ResponseState, so it goes through the same deserialization as a real
                        // reply.
                        alarmControlUserSettingsResponse = "{\"ResponseState\":4}";
                    }

                    // The outcome is packed as {body, ID}, where the ID is the one captured at
                    // send time and not the current field.
                    methodResult_Userstare = new object[] { alarmControlUserSettingsResponse, threadsInProcessAlarmControlID };
                }
                catch (Exception ex)
                {
                    methodResult_Userstare = new object[] { null, threadsInProcessAlarmControlID };
                }

                AlarmControlSettings alarmControlSettings = null;

                // An empty or null body skips parsing. A parse failure is swallowed and also
                // leaves the settings null.
                if (!string.IsNullOrEmpty((string)methodResult_Userstare[0]))
                {
                    try
                    {
                        alarmControlSettings = JsonConvert.DeserializeObject<AlarmControlSettings>((string)methodResult_Userstare[0], jsonSerializerSettings);
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // The lock is taken only for dispatch, after the network call and parsing, so
                // other requests are not held up for the length of the HTTP call.
                lock (ThreadsInProcessLock)
                {
                    try
                    {
                        // If another request, a cancel or a rebuild bumped the ID in the meantime,
                        // the result is discarded and the flag is left alone.
                        if (ThreadsInProcessAlarmControlID != (int)methodResult_Userstare[1])
                        {
                            return;
                        }

                        ThreadsInProcessAlarmControl = false;
                        if (IAlarmControlSettings != null)
                        {
                            IAlarmControlSettings.OnAlarmControlUserSettingsCompleted(IMEI, alarmControlSettings);
                        }
                    }
                    catch (System.Exception exception)
                    {
                        // The result was prepared before the lock was taken, so only an exception
                        // from the listener itself reaches this catch. The listener is then called
                        // again with null.
                        ThreadsInProcessAlarmControl = false;
                        if (getExceptionType(exception) == ExceptionType.Communication)
                        {
                            ErrorHandler error = new ErrorHandler { };
                            error.ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication;
                            error.ErrorMessage = "Connection with server lost!";
                            error.ExceptionMessage = exception;
                        }
                        if (IAlarmControlSettings != null)
                        {
                            IAlarmControlSettings.OnAlarmControlUserSettingsCompleted(IMEI, null);
                        }
                    }
                }

            }).Start();
        }

        /// <summary>
        /// Handler for the WCF form of the same request on the shared client. It shares the ID and
        /// the flag with the HTTP path, so whichever reply carries the current ID is delivered.
        /// </summary>
        private static void GetAlarmControlUserSettingsCompletedStatic(object sender, GetAlarmControlUserSettingsCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  GetAlarmControlUserSettingsCompletedStatic" + DateTime.Now.ToString() + "\r\n");
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (ThreadsInProcessAlarmControlID != (int)e.UserState)
                    {
                        return;
                    }

                    ThreadsInProcessAlarmControl = false;
                    if (IAlarmControlSettings != null)
                    {
                        IAlarmControlSettings.OnAlarmControlUserSettingsCompleted(IMEI, e.Result);
                    }
                }
                catch (System.Exception exception)
                {
                    ThreadsInProcessAlarmControl = false;
                    if (getExceptionType(exception) == ExceptionType.Communication)
                    {
                        ErrorHandler error = new ErrorHandler { };
                        error.ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication;
                        error.ErrorMessage = "Connection with server lost!";
                        error.ExceptionMessage = exception;
                    }
                    if (IAlarmControlSettings != null)
                    {
                        IAlarmControlSettings.OnAlarmControlUserSettingsCompleted(IMEI, null);
                    }
                }
            }
        }

        #endregion

        #region Send Arm Disarm AT Connand To Device

        /// <summary>
        /// Sends an arm/disarm command for the stored IMEI and asks the service to wait for its
        /// result. The atCommandListener bits are ORed into ATCommandListener. Passing 0 still
        /// sends the command, but a success is then reported only if bit 1 was already set;
        /// failures are always reported.
        /// </summary>
        public static void SendArmDisarmATConnandToDevice(String endpointUrl, String loginUserName, String loginPassword, Guid userID, bool haAuthentication, String command, int waitSeconds, int repeateCount, int atCommandListener)
        {
            lock (ThreadsInProcessLock)
            {
                CommonAdministrationServiceClient _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(endpointUrl);

                ATCommandListener = ATCommandListener | atCommandListener;

                CommonAdministrationClient.WriteMessageToTempFile("Start SendArmDisarmATConnandToDevice" + DateTime.Now.ToString() + "\r\n");

                ATConnandSettingsRequest aTConnandSettingsRequest = new ATConnandSettingsRequest();
                aTConnandSettingsRequest.IMEI = IMEI;
                aTConnandSettingsRequest.Command = command;
                aTConnandSettingsRequest.WaitSeconds = waitSeconds;
                aTConnandSettingsRequest.RepeateCount = repeateCount;
                aTConnandSettingsRequest.WaitForResult = true;
                aTConnandSettingsRequest.PersistInDevice = false;
                aTConnandSettingsRequest.UserGuid = userID;

                // Marks a send as pending for IsThreadsInProcessSendCommand.
                ThreadsInProcessSendCommand = true;
                // The user state is {0, command}. The 0 fills the ID slot, but no counter checks
                // it. The command text is handed back to the listener along with the reply.
                _clientCommonAdministrationService.SendArmDisarmATConnandToDeviceAsync(loginUserName, loginPassword, true, aTConnandSettingsRequest, new object[] { 0, command });
            }
        }

        #endregion

        #region Get General Devices Data

        /// <summary>
        /// Fetches general device data. The reply is delivered only if no later call of this
        /// method, no cancel and no client rebuild has bumped the controllers-list ID.
        /// </summary>
        public static void GetGeneralDevicesDataAsync(String endpointUrl, String loginUserName, String loginPassword, String endpointClientName, FilterDeviceData filterDeviceData)
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessControllersList = true;
                ThreadsInProcessControllersListID++;

                CommonAdministrationServiceClient _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(endpointUrl);

                CommonAdministrationClient.WriteMessageToTempFile("Start GetGeneralDevicesDataAsync" + DateTime.Now.ToString() + "\r\n");

                // The ID is read after CreateCommonAdministrationServiceClient, which may have
                // bumped it, so the value sent matches the one the completion compares against.
                _clientCommonAdministrationService.GetGeneralDevicesDataAsync(loginUserName, loginPassword, endpointClientName, filterDeviceData, ThreadsInProcessControllersListID);
            }
        }

        private static void GetGeneralDevicesDataCompletedStatic(object sender, GetGeneralDevicesDataCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  GetGeneralDevicesDataCompletedStatic" + DateTime.Now.ToString() + "\r\n");
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (ThreadsInProcessControllersListID != (int)e.UserState)
                    {
                        CommonAdministrationClient.WriteMessageToTempFile("CommonAdministrationClient.ThreadsInProcessControllersListID != (int)e.UserState");
                        return;
                    }

                    ThreadsInProcessControllersList = false;
                    if (IGeneralDevicesData != null)
                    {
                        // e.Result.Length is read for the trace line, so a null result throws here
                        // and the listener receives null through the catch.
                        CommonAdministrationClient.WriteMessageToTempFile("IGeneralDevicesData != null " + IMEI + " " + e.Result.Length.ToString());
                        IGeneralDevicesData.OnGeneralDevicesDataCompleted(IMEI, e.Result);
                    }

                }
                catch (System.Exception exception)
                {
                    CommonAdministrationClient.WriteMessageToTempFile("GetGeneralDevicesDataCompletedStatic: Time: " + DateTime.Now.ToString() + " Exception: " + exception.Message + " " + exception.StackTrace);
                    if (IGeneralDevicesData != null)
                    {
                        IGeneralDevicesData.OnGeneralDevicesDataCompleted(IMEI, null);
                    }
                }
            }
        }

        #endregion

        #region Wait Server Events

        /// <summary>
        /// Resets the poll identity and resume points without taking WaitServerEventsListenerLock
        /// and without stopping a running round. With the mask at 0, the loop ends after that
        /// round. With IMEI empty, the next StartWaitServerEventsListener treats its IMEI as new.
        /// </summary>
        public static void ClearWaitServerEventsData()
        {
            IMEI = string.Empty;
            ConvertedTimeZoneID = string.Empty;
            WaitServerEventsMask = 0;
            ServerEventsAlarmLastAlarmID = Int32.MinValue;
            ServerEventsCameraLastSnapshotID = Int32.MinValue;
        }

        /// <summary>
        /// Sets the alarm resume point that each following poll round sends; it takes effect from
        /// the next round.
        /// </summary>
        public static void SetServerEventsAlarmLastAlarmID(long serverEventsAlarmLastAlarmID)
        {
            lock (WaitServerEventsListenerLock)
            {
                ServerEventsAlarmLastAlarmID = serverEventsAlarmLastAlarmID;
            }
        }

        public static void SetServerEventsCameraLastSnapshotID(long serverEventsCameraLastSnapshotID)
        {
            lock (WaitServerEventsListenerLock)
            {
                ServerEventsCameraLastSnapshotID = serverEventsCameraLastSnapshotID;
            }
        }

        /// <summary>
        /// Adds event kinds to the shared wait mask and makes sure a poll is running for imei. The
        /// returned token identifies this call to StopWaitServerEventsMask. Example: the mask is 1,
        /// a start with 2 makes it 3, and the bumped ID, say 7, is returned.
        /// </summary>
        public static int StartWaitServerEventsMask(String imei, String convertedTimeZoneID, String loginUserName, String loginPassword, int waitEventsMask, String[] ignoredLevelTypeCodes)
        {
            lock (WaitServerEventsListenerLock)
            {
                StartWaitServerEventsID++;
                WaitServerEventsMask = WaitServerEventsMask | waitEventsMask;
                StartWaitServerEventsListener(imei, convertedTimeZoneID, loginUserName, loginPassword, ignoredLevelTypeCodes);
            }

            return StartWaitServerEventsID;
        }

        /// <summary>
        /// Removes event kinds from the mask, but only for the caller that holds the latest token;
        /// any other token is ignored. Example: the mask is 3, and a stop with 2 leaves 1. Once the
        /// mask reaches 0, the loop ends after its current round, because StartWaitServerEvents
        /// then refuses to issue another.
        /// </summary>
        public static void StopWaitServerEventsMask(int startWaitServerEventsID, int waitEventsMask)
        {
            lock (WaitServerEventsListenerLock)
            {
                if (StartWaitServerEventsID == startWaitServerEventsID)
                {
                    WaitServerEventsMask = WaitServerEventsMask & (~waitEventsMask);
                }
            }
        }

        #region Stop Wait

        /// <summary>
        /// Bumps the poll ID, blocks restarts through the stop flag and, if a round is outstanding,
        /// asks the server to end the session. The arguments after SessionID travel as user state,
        /// so StopWaitServerEventsCompletedStatic can restart with them. If no round is
        /// outstanding, the stop flag stays set.
        /// </summary>
        private static void StopWaitServerEventsListeners(String imei, String loginUserName, String loginPassword, bool withStart, bool resultImmediately, string[] ignoredLevelTypeCodes)
        {
            lock (WaitServerEventsListenerLock)
            {

                // The ID is bumped before the stop request is sent, so the outstanding round's
                // reply is dropped whenever it arrives and does not re-issue the poll.
                WaitServerEventsListenerID++;
                StopWaitServerEventsListener = true;
                if (InProcessWaitServerEventsListener)
                {
                    CommonAdministrationServiceClient _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(EndpointUrl);

                    CommonAdministrationClient.WriteMessageToTempFile("Start StopWaitServerEventsAsync" + DateTime.Now.ToString() + "\r\n");

                    // SessionID names the server session to end. The user state holds {imei, user,
                    // password, withStart, resultImmediately, ignored codes}.
                    _clientCommonAdministrationService.StopWaitServerEventsAsync(loginUserName, loginPassword, SessionID,
                        new object[] { imei, loginUserName, loginPassword, withStart, resultImmediately, ignoredLevelTypeCodes });
                }
            }
        }

        /// <summary>
        /// Handles the end of a stop. An error from the stop call is not checked, so the restart
        /// proceeds either way. Exceptions raised in this handler are swallowed.
        /// </summary>
        private static void StopWaitServerEventsCompletedStatic(object sender, AsyncCompletedEventArgs e)
        {
            lock (WaitServerEventsListenerLock)
            {
                try
                {
                    object[] userStates = (object[])e.UserState;

                    CommonAdministrationClient.WriteMessageToTempFile("Stop  StopWaitServerEventsCompletedStatic" + DateTime.Now.ToString() + "\r\n");

                    // The user state built by StopWaitServerEventsListeners always has six
                    // entries.
                    if (userStates.Length > 5)
                    {
                        // When withStart is true, both flags are cleared so the restart below can
                        // proceed. When it is false, the stop flag stays set and
                        // StartWaitServerEvents returns at once.
                        if ((bool)userStates[3])
                        {
                            StopWaitServerEventsListener = false;
                            InProcessWaitServerEventsListener = false;
                        }
                        // This restart runs under the lock the handler already holds; C# locks can
                        // be re-entered by the same thread.
                        StartWaitServerEvents((String)userStates[0], (String)userStates[1], (String)userStates[2], (bool)userStates[4], (String[])userStates[5]);
                    }

                }
                catch (System.Exception exception)
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Forces a new round now. If a round is outstanding, it is stopped and the stop completion
        /// starts its replacement; otherwise a round is started directly. Both paths ask the server
        /// for an immediate result.
        /// </summary>
        public static void RestartWaitServerEventsListener(String imei, String loginUserName, String loginPassword, String[] ignoredLevelTypeCodes)
        {
            lock (WaitServerEventsListenerLock)
            {
                if (InProcessWaitServerEventsListener)
                {
                    StopWaitServerEventsListeners(imei, loginUserName, loginPassword, true, true, ignoredLevelTypeCodes);
                }
                else
                {
                    // With no round outstanding there is nothing to stop, so both flags are
                    // cleared and a round starts directly.
                    StopWaitServerEventsListener = false;
                    InProcessWaitServerEventsListener = false;

                    StartWaitServerEvents(imei, loginUserName, loginPassword, true, ignoredLevelTypeCodes);
                }
            }
        }

        /// <summary>
        /// Called by StartWaitServerEventsMask. A new IMEI replaces the stored IMEI and time zone
        /// and asks for an immediate result. If a round for the old IMEI is outstanding, it is
        /// stopped first, and the restart happens in the stop completion. With an unchanged IMEI,
        /// the convertedTimeZone argument is not stored.
        /// </summary>
        private static void StartWaitServerEventsListener(String imei, String convertedTimeZone, String loginUserName, String loginPassword, String[] ignoredLevelTypeCodes)
        {
            bool resultImmediately = false;
            lock (WaitServerEventsListenerLock)
            {
                // The stored IMEI starts empty, so the first call with a non-empty IMEI counts as
                // a change and asks for an immediate result.
                if (IMEI.CompareTo(imei) != 0)
                {
                    IMEI = imei;
                    ConvertedTimeZoneID = convertedTimeZone;
                    resultImmediately = true;

                    if (InProcessWaitServerEventsListener)
                    {
                        StopWaitServerEventsListeners(imei, loginUserName, loginPassword, true, resultImmediately, ignoredLevelTypeCodes);
                        return;
                    }
                }

                // Clearing both flags here also lets a start go ahead after an earlier stop that
                // never restarted. If a round was in fact still outstanding, the new round bumps
                // the ID, so the old reply is dropped.
                StopWaitServerEventsListener = false;
                InProcessWaitServerEventsListener = false;
                StartWaitServerEvents(imei, loginUserName, loginPassword, resultImmediately, ignoredLevelTypeCodes);
            }
        }

        /// <summary>
        /// Issues one poll round, unless the loop is stopped, a round is already outstanding, or no
        /// event kinds are wanted. The request uses the stored IMEI; the imei argument travels only
        /// in the user state, for the next restart.
        /// </summary>
        private static void StartWaitServerEvents(String imei, String loginUserName, String loginPassword, bool resultImmediately, string[] ignoredLevelTypeCodes)
        {
            lock (WaitServerEventsListenerLock)
            {
                if (StopWaitServerEventsListener || InProcessWaitServerEventsListener || (WaitServerEventsMask == 0))
                {
                    return;
                }

                try
                {
                    // Each round gets a new ID, which is carried as the first user-state entry and
                    // checked by WaitServerEventsCompletedStatic.
                    WaitServerEventsListenerID++;

                    WaitServerParameters waitServerParameters = new WaitServerParameters();

                    waitServerParameters.HAClientRequest = true;
                    waitServerParameters.IMEI = IMEI;
                    waitServerParameters.ResultImmediately = resultImmediately;
                    waitServerParameters.SessionID = SessionID;

                    // Both from-dates are DateTime.MinValue marked as UTC, so the requested ranges
                    // have no practical lower bound.
                    waitServerParameters.AlarmFromDate = DateTime.MinValue;
                    waitServerParameters.AlarmFromDate = DateTime.SpecifyKind(waitServerParameters.AlarmFromDate, DateTimeKind.Utc);
                    // The to-date is the current UTC time converted by
                    // Converter.ConvertTimeFromUTC into ConvertedTimeZoneID, plus one hour. It is
                    // then relabelled as UTC without shifting its clock value, so serializing with
                    // UTC handling keeps those digits.
                    waitServerParameters.AlarmToDate = Converter.ConvertTimeFromUTC(DateTime.UtcNow, ConvertedTimeZoneID).AddHours(1);
                    waitServerParameters.AlarmToDate = DateTime.SpecifyKind(waitServerParameters.AlarmToDate, DateTimeKind.Utc);
                    // The resume IDs come from the setters; this class never advances them from
                    // replies.
                    waitServerParameters.AlarmLastAlarmID = ServerEventsAlarmLastAlarmID;


                    waitServerParameters.CameraFromDate = DateTime.MinValue;
                    waitServerParameters.CameraFromDate = DateTime.SpecifyKind(waitServerParameters.CameraFromDate, DateTimeKind.Utc);
                    waitServerParameters.CameraToDate = Converter.ConvertTimeFromUTC(DateTime.UtcNow, ConvertedTimeZoneID).AddHours(1);
                    waitServerParameters.CameraToDate = DateTime.SpecifyKind(waitServerParameters.CameraToDate, DateTimeKind.Utc);
                    waitServerParameters.CameraLastSnapshotID = ServerEventsCameraLastSnapshotID;

                    // The mask sent is the combined mask at this moment, so bits that a later
                    // start adds are used from the next round on.
                    waitServerParameters.WaitEventsMask = WaitServerEventsMask;
                    waitServerParameters.IgnoredLevelTypeCodes = ignoredLevelTypeCodes;
                    waitServerParameters.AlarmCulture = AlarmCulture;
                    waitServerParameters.GroupSnapshotsInVideo = true;

                    CommonAdministrationServiceClient _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(EndpointUrl);

                    CommonAdministrationClient.WriteMessageToTempFile("Start WaitServerEventsAsync" + DateTime.Now.ToString() + "\r\n");

                    // The user state {ID, imei, user, password, ignored codes} lets the completion
                    // check for staleness and issue the next round with the same credentials.
                    WaitServerEventsAsync(loginUserName, loginPassword, waitServerParameters,
                        new object[] { WaitServerEventsListenerID, imei, loginUserName, loginPassword, ignoredLevelTypeCodes });

                    // Set after the thread has started but while the lock is still held. The
                    // thread's completion must take the same lock, so it cannot clear this flag
                    // before it is set.
                    InProcessWaitServerEventsListener = true;
                }
                catch (System.Exception exception)
                {
                    // If building the request throws, the loop is left idle with no round
                    // outstanding; the next start or restart resumes it.
                    InProcessWaitServerEventsListener = false;
                }
            }
        }

        /// <summary>
        /// Performs the HTTP long poll on a dedicated thread and then calls
        /// WaitServerEventsCompletedStatic directly on that thread with event args built here.
        /// Because the next round is issued from there, each round runs on a fresh thread.
        /// </summary>
        private static void WaitServerEventsAsync(string loginUserName, string loginPassword, WaitServerParameters waitServerParameters, object[] userState)
        {
            new System.Threading.Thread(() =>
            {
                object[] methodResult_Userstare = null;
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
                {
                    DateFormatHandling = DateFormatHandling.MicrosoftDateFormat,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                };
                try
                {
                    // Uses the same Basic authorization and per-call HttpClient setup as the alarm
                    // control settings request.
                    string token = Convert.ToBase64String(Encoding.UTF8.GetBytes(loginUserName + ":" + loginPassword));
                    string waitServerParametersToString = JsonConvert.SerializeObject(waitServerParameters, jsonSerializerSettings);

                    HttpClient client = new HttpClient();
                    client.Timeout = TimeSpan.FromSeconds(TimeoutMinutes * 60);
                    client.BaseAddress = new Uri(BLL_Server_Address);
                    client.DefaultRequestHeaders.Add("Authorization", "Basic " + token);

                    StringContent content = new StringContent(waitServerParametersToString, Encoding.UTF8, "application/json");
                    // Blocks this thread until the server answers or the timeout expires.
                    HttpResponseMessage response = client.PostAsync("/CommonAdministrationService/api/waitserverevents", content).Result;
                    string waitServerResponse = string.Empty;
                    Exception exception = null;
                    // Status mapping: 200 keeps the body, and 403 becomes a body with only
                    // ResponseState. 404 and any other status leave the body empty and set an
                    // exception whose inner message is "There was no endpoint listening" or
                    // "Connection refused". The catch block of the completion matches on exactly
                    // these texts, so they must stay in step.
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        waitServerResponse = response.Content.ReadAsStringAsync().Result;
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    {
                        waitServerResponse = "{\"ResponseState\":4}";
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        exception = new Exception("There was no endpoint listening", new Exception("There was no endpoint listening"));
                    }
                    else
                    {
                        exception = new Exception("Connection refused", new Exception("Connection refused"));
                    }

                    methodResult_Userstare = new object[] { waitServerResponse, exception, userState };
                }
                catch (Exception ex)
                {
                    // An exception from the request or from reading the reply is passed on as the
                    // error, with a null body.
                    methodResult_Userstare = new object[] { null, ex, userState };
                }

                try
                {
                    WaitServerResponse _waitServerResponse = null;
                    object[] results = methodResult_Userstare;
                    // Parsing runs only for a non-empty body. A parse failure replaces the error
                    // slot with an exception wrapping the parse error, and the response stays
                    // null.
                    if (!string.IsNullOrEmpty((string)results[0]))
                    {
                        try
                        {
                            _waitServerResponse = JsonConvert.DeserializeObject<WaitServerResponse>((string)results[0], jsonSerializerSettings);
                        }
                        catch (Exception parseException)
                        {
                            results[1] = new Exception(parseException.Message, parseException);
                        }
                    }

                    // Builds event args from the parsed response, the error and the original user
                    // state, with the cancelled flag set to false.
                    WaitServerEventsCompletedEventArgs _waitServerEventsCompletedEventArgs = new WaitServerEventsCompletedEventArgs(new object[] { _waitServerResponse }, (Exception)results[1], false, results[2]);
                    // The completion runs synchronously here; any exception that escapes it is
                    // swallowed by the catch below.
                    WaitServerEventsCompletedStatic(null, _waitServerEventsCompletedEventArgs);
                }
                catch (Exception ex)
                {
                }
            }).Start();
        }

        /// <summary>
        /// Processes one poll round and, unless it returns early, issues the next. A stale reply
        /// returns without issuing one, and so does a login failure when an error listener is set;
        /// either ends the loop until a start or restart.
        /// </summary>
        private static void WaitServerEventsCompletedStatic(object sender, WaitServerEventsCompletedEventArgs e)
        {
            // userStates is read before the lock. The restart at the end uses entries 1 to 4.
            object[] userStates = (object[])e.UserState;
            lock (WaitServerEventsListenerLock)
            {
                try
                {
                    CommonAdministrationClient.WriteMessageToTempFile("Stop  WaitServerEventsCompletedStatic" + DateTime.Now.ToString() + "\r\n");
                    // A stale round returns here and never reaches the restart at the end, so only
                    // the newest round keeps the loop going.
                    if ((Int32)userStates[0] != WaitServerEventsListenerID)
                    {
                        return;
                    }

                    // Cleared first, so that the restart at the end, or a caller's own start, can
                    // issue a new round.
                    InProcessWaitServerEventsListener = false;

                    if (e.Error != null)
                    {
                        // An error whose inner message mentions NameResolutionFailure is reported
                        // as a no-connection error. Processing then continues below, so the round
                        // still reaches the listeners or the catch.
                        if (e.Error.InnerException.Message.Contains("NameResolutionFailure"))
                        {
                            ErrorHandler dnsNameResolutionFailureError = new ErrorHandler { };

                            dnsNameResolutionFailureError.ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.NoConnection;
                            dnsNameResolutionFailureError.ErrorMessage = e.Error.InnerException.Message;

                            if (CommonAdministrationServiceErrorListener != null)
                            {
                                CommonAdministrationServiceErrorListener.OnDnsNameResolutionFailureError(dnsNameResolutionFailureError);
                            }
                        }
                    }

                    if (e.Result != null)
                    {
                        // A null ErrorMessage is treated as empty before upper-casing, so the word
                        // test below cannot throw.
                        String responseErrorMessage = (e.Result.ErrorMessage ?? string.Empty).ToUpper();

                        // A login failure is recognised when all three words appear anywhere in
                        // the upper-cased server message, for example "Wrong user or password",
                        // or by the authentication-error state that a 403 reply is mapped to.
                        // When an error listener is set, the method returns here. That also skips
                        // the restart at the end, so polling stops until a caller starts it again.
                        // Without an error listener, the round goes on to the event listeners as
                        // usual.
                        if ((responseErrorMessage.Contains("WRONG") && responseErrorMessage.Contains("USER") && responseErrorMessage.Contains("PASS")) || (e.Result.ResponseState == (int)ResponseStateEnum.AuthenticationError))
                        {
                            ErrorHandler error = new ErrorHandler { };

                            error.ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.LoginFailure;
                            error.ErrorMessage = responseErrorMessage;

                            if (CommonAdministrationServiceErrorListener != null)
                            {
                                CommonAdministrationServiceErrorListener.OnAuthenticationError(error);
                                return;
                            }
                        }
                    }

                    AlarmMessageResponse alarmMessageResponse = null;
                    DBCameraSnapshotResponse dbCameraSnapshotResponse = null;

                    // OnInitAlarmMessages goes to every alarm listener only when alarm messages
                    // are in the current mask. OnAlarmMessagesResponse goes to every listener on
                    // each round, with null data when the reply's ResponseEventsMask lacks the
                    // alarm bit.
                    if ((WaitServerEventsMask & (int)ServerEventsMask.AlarmMessages) == (int)ServerEventsMask.AlarmMessages)
                    {
                        foreach (String key in ServerEventsAlarmMessagesLesteners.Keys)
                        {
                            ServerEventsAlarmMessagesLesteners[key].OnInitAlarmMessages();
                        }
                    }

                    if ((e.Result != null) && ((e.Result.ResponseEventsMask & (int)ServerEventsMask.AlarmMessages) == (int)ServerEventsMask.AlarmMessages))
                    {
                        alarmMessageResponse = e.Result.AlarmMessageResponse;
                    }

                    foreach (String key in ServerEventsAlarmMessagesLesteners.Keys)
                    {
                        ServerEventsAlarmMessagesLesteners[key].OnAlarmMessagesResponse(IMEI, alarmMessageResponse, new ErrorHandler());
                    }

                    // Camera snapshot listeners get the same two-step dispatch, keyed on the
                    // DBCameraSnapshots bit.
                    if ((WaitServerEventsMask & (int)ServerEventsMask.DBCameraSnapshots) == (int)ServerEventsMask.DBCameraSnapshots)
                    {
                        foreach (String key in ServerEventsDBCameraSnapshotLesteners.Keys)
                        {
                            ServerEventsDBCameraSnapshotLesteners[key].OnInitDBCameraSnapshot();
                        }
                    }

                    if ((e.Result != null) && ((e.Result.ResponseEventsMask & (int)ServerEventsMask.DBCameraSnapshots) == (int)ServerEventsMask.DBCameraSnapshots))
                    {
                        dbCameraSnapshotResponse = e.Result.DBCameraSnapshotResponse;
                    }

                    foreach (String key in ServerEventsDBCameraSnapshotLesteners.Keys)
                    {
                        ServerEventsDBCameraSnapshotLesteners[key].OnDBCameraSnapshotResponse(IMEI, dbCameraSnapshotResponse, new ErrorHandler());
                    }

                    // Only a non-null result updates the session number sent in the next round.
                    if (e.Result != null)
                    {
                        SessionID = e.Result.SessionID;
                    }

                    // A round that gets this far resets both failure counters and HasInternet, so
                    // the next failure starts counting from zero.
                    NoEndpointListeningCount = 0;
                    HasInternetCount = 0;
                    HasInternet = true;
                }
                catch (System.Exception exception)
                {
                    // Cleared again in case the exception was thrown before the earlier assignment
                    // ran.
                    InProcessWaitServerEventsListener = false;

                    // Failures are sorted by the inner exception's message into no-endpoint,
                    // connection-refused and everything else.
                    if ((exception.InnerException != null) && !string.IsNullOrEmpty(exception.InnerException.Message) && exception.InnerException.Message.Contains("There was no endpoint listening"))
                    {
                        // Each branch sleeps 2 seconds while still holding
                        // WaitServerEventsListenerLock. This spaces out the retries, and other
                        // callers of that lock wait meanwhile.
                        Thread.Sleep(2000);

                        // Every sixteenth consecutive no-endpoint failure is reported. The first
                        // fifteen failures raise the count from 0 to 15; the sixteenth finds 15,
                        // reports and resets the count to 0.
                        if (NoEndpointListeningCount >= 15)
                        {
                            NoEndpointListeningCount = 0;
                            ErrorHandler noEndpointListeningError = new ErrorHandler { };

                            noEndpointListeningError.ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.NoEndpointListening;
                            noEndpointListeningError.ErrorMessage = e.Error.InnerException.Message;

                            if (CommonAdministrationServiceErrorListener != null)
                            {
                                CommonAdministrationServiceErrorListener.OnNoEndpointListeningError(noEndpointListeningError);
                            }
                        }
                        else
                        {
                            NoEndpointListeningCount++;
                        }
                    }
                    else if ((exception.InnerException != null) && !string.IsNullOrEmpty(exception.InnerException.Message) && exception.InnerException.Message.Contains("Connection refused"))
                    {
                        // Connection refused is reported on every occurrence, with no counter.
                        Thread.Sleep(2000);

                        ErrorHandler connectionRefusedError = new ErrorHandler { };

                        connectionRefusedError.ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.ConnectionRefused;
                        connectionRefusedError.ErrorMessage = e.Error.InnerException.Message;

                        if (CommonAdministrationServiceErrorListener != null)
                        {
                            CommonAdministrationServiceErrorListener.OnConnectionRefusedError(connectionRefusedError);
                        }
                    } 
                    else
                    {
                        Thread.Sleep(2000);
                        // Other failures are reported from the sixteenth in a row onward. The
                        // count is incremented before the test, so failure 16 gives 16, which
                        // passes the > 15 test.
                        HasInternetCount++;
                        if (HasInternet && (HasInternetCount > 15))
                        {
                            // A communication-type exception fills in the error and sets
                            // HasInternet to false, so later failures stay silent until a
                            // successful round. Any other type leaves HasInternet true and the
                            // error empty, so it is reported again on each later failure.
                            ErrorHandler error = new ErrorHandler { };
                            if (getExceptionType(exception) == ExceptionType.Communication)
                            {
                                error = new ErrorHandler
                                {
                                    ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication,
                                    ErrorMessage = "Connection with server lost",
                                    ExceptionMessage = exception
                                };

                                HasInternet = false;
                            }

                            // Listeners get the same init-then-response sequence as on success,
                            // but with null data and the error.
                            if ((WaitServerEventsMask & (int)ServerEventsMask.AlarmMessages) == (int)ServerEventsMask.AlarmMessages)
                            {
                                foreach (String key in ServerEventsAlarmMessagesLesteners.Keys)
                                {
                                    ServerEventsAlarmMessagesLesteners[key].OnInitAlarmMessages();
                                }
                            }

                            foreach (String key in ServerEventsAlarmMessagesLesteners.Keys)
                            {
                                ServerEventsAlarmMessagesLesteners[key].OnAlarmMessagesResponse(IMEI, null, error);
                            }

                            if ((WaitServerEventsMask & (int)ServerEventsMask.DBCameraSnapshots) == (int)ServerEventsMask.DBCameraSnapshots)
                            {
                                foreach (String key in ServerEventsDBCameraSnapshotLesteners.Keys)
                                {
                                    ServerEventsDBCameraSnapshotLesteners[key].OnInitDBCameraSnapshot();
                                }
                            }

                            foreach (String key in ServerEventsDBCameraSnapshotLesteners.Keys)
                            {
                                ServerEventsDBCameraSnapshotLesteners[key].OnDBCameraSnapshotResponse(IMEI, null, error);
                            }
                        }
                    }
                }
            }

            // Reached after a processed round or a caught failure. It runs outside the lock and
            // re-enters StartWaitServerEvents, which checks the stop flag, the in-process flag and
            // the mask again. resultImmediately is false for every round after the first.
            StartWaitServerEvents((String)userStates[1], (String)userStates[2], (String)userStates[3], false, (String[])userStates[4]);
        }

        /// <summary>
        /// Completion for a plain AT command from the shared client. A call error reports a
        /// communication error with no exception attached and sets HasInternet to false. A success
        /// is reported only if bit 1 of ATCommandListener is set, and that bit is then cleared.
        /// </summary>
        private static void SendATConnandToDeviceCompletedStatic(object sender, SendATConnandToDeviceCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  SendATConnandToDeviceCompletedStatic" + DateTime.Now.ToString() + "\r\n");

            try
            {
                // Cleared first, so IsThreadsInProcessSendCommand returns false whatever the
                // outcome.
                ThreadsInProcessSendCommand = false;

                ErrorHandler errorHandler = new ErrorHandler { };
                if (e.Error != null)
                {
                    errorHandler = new ErrorHandler
                    {
                        ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication,
                        ErrorMessage = "Connection with server lost",
                        ExceptionMessage = null
                    };

                    HasInternet = false;
                    if (IAlarmControlSendCommands != null)
                    {
                        IAlarmControlSendCommands.OnAlarmControlSendCommandsCompleted(IMEI, null, null, errorHandler);
                    }
                }
                else
                {
                    if ((ATCommandListener & 1) == 1)
                    {
                        ATCommandListener = ATCommandListener & (~1);
                        if (IAlarmControlSendCommands != null)
                        {
                            // The command text is the second user-state entry, so the request must
                            // have carried an array of at least two items.
                            IAlarmControlSendCommands.OnAlarmControlSendCommandsCompleted(IMEI, e.Result, (String)((object[])e.UserState)[1], errorHandler);
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                ThreadsInProcessSendCommand = false;

                ErrorHandler error = new ErrorHandler { };
                if (getExceptionType(exception) == ExceptionType.Communication)
                {
                    error = new ErrorHandler
                    {
                        ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication,
                        ErrorMessage = "Connection with server lost!",
                        ExceptionMessage = exception
                    };
                }
                if (IAlarmControlSendCommands != null)
                {
                    IAlarmControlSendCommands.OnAlarmControlSendCommandsCompleted(IMEI, null, null, error);
                }
            }
        }

        /// <summary>
        /// Handles the repeat-command reply the same way and reports to the same
        /// IAlarmControlSendCommands listener.
        /// </summary>
        private static void RepeateATConnandToDeviceCompletedStatic(object sender, RepeateATConnandToDeviceCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  RepeateATConnandToDeviceCompletedStatic" + DateTime.Now.ToString() + "\r\n");

            try
            {
                ThreadsInProcessSendCommand = false;

                ErrorHandler errorHandler = new ErrorHandler { };
                if (e.Error != null)
                {
                    errorHandler = new ErrorHandler
                    {
                        ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication,
                        ErrorMessage = "Connection with server lost",
                        ExceptionMessage = null
                    };

                    HasInternet = false;
                    if (IAlarmControlSendCommands != null)
                    {
                        IAlarmControlSendCommands.OnAlarmControlSendCommandsCompleted(IMEI, null, null, errorHandler);
                    }
                }
                else
                {
                    if ((ATCommandListener & 1) == 1)
                    {
                        ATCommandListener = ATCommandListener & (~1);
                        if (IAlarmControlSendCommands != null)
                        {
                            IAlarmControlSendCommands.OnAlarmControlSendCommandsCompleted(IMEI, e.Result, (String)((object[])e.UserState)[1], errorHandler);
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                ThreadsInProcessSendCommand = false;

                ErrorHandler error = new ErrorHandler { };
                if (getExceptionType(exception) == ExceptionType.Communication)
                {
                    error = new ErrorHandler
                    {
                        ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication,
                        ErrorMessage = "Connection with server lost!",
                        ExceptionMessage = exception
                    };
                }
                if (IAlarmControlSendCommands != null)
                {
                    IAlarmControlSendCommands.OnAlarmControlSendCommandsCompleted(IMEI, null, null, error);
                }
            }
        }

        /// <summary>
        /// Arm/disarm replies follow the same rules as the two handlers above but go to
        /// IAlarmControlSendArmDisarmCommands. Bit 1 here is the bit that
        /// SendArmDisarmATConnandToDevice may have set.
        /// </summary>
        private static void SendArmDisarmATConnandToDeviceCompletedStatic(object sender, SendArmDisarmATConnandToDeviceCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  SendArmDisarmATConnandToDeviceCompletedStatic" + DateTime.Now.ToString() + "\r\n");

            try
            {
                ThreadsInProcessSendCommand = false;

                ErrorHandler errorHandler = new ErrorHandler { };
                if (e.Error != null)
                {
                    errorHandler = new ErrorHandler
                    {
                        ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication,
                        ErrorMessage = "Connection with server lost",
                        ExceptionMessage = null
                    };

                    HasInternet = false;

                    if (IAlarmControlSendArmDisarmCommands != null)
                    {
                        IAlarmControlSendArmDisarmCommands.OnAlarmControlSendArmDisarmCommandsCompleted(IMEI, null, null, errorHandler);
                    }
                }
                else
                {
                    if ((ATCommandListener & 1) == 1)
                    {
                        ATCommandListener = ATCommandListener & (~1);
                        if (IAlarmControlSendArmDisarmCommands != null)
                        {
                            IAlarmControlSendArmDisarmCommands.OnAlarmControlSendArmDisarmCommandsCompleted(IMEI, e.Result, (String)((object[])e.UserState)[1], errorHandler);
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                ThreadsInProcessSendCommand = false;

                ErrorHandler error = new ErrorHandler { };
                if (getExceptionType(exception) == ExceptionType.Communication)
                {
                    error = new ErrorHandler
                    {
                        ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication,
                        ErrorMessage = "Connection with server lost!",
                        ExceptionMessage = exception
                    };
                }
                if (IAlarmControlSendArmDisarmCommands != null)
                {
                    IAlarmControlSendArmDisarmCommands.OnAlarmControlSendArmDisarmCommandsCompleted(IMEI, null, null, error);
                }
            }
        }

        #endregion

        /// <summary>
        /// True only while a by-count request is outstanding and this key is registered. The
        /// request is shared by all keys, not made per key.
        /// </summary>
        public static bool IsThreadsInProcessServerEventsByCount(String listenerKey)
        {
            lock (ServerEventsListenerLock)
            {
                return (InProcessServerEventsListener && ServerEventsByCountLesteners.ContainsKey(listenerKey));
            }
        }

        /// <summary>
        /// Sends one by-count history request. A call made while another is outstanding is ignored,
        /// not queued. Every registered by-count listener gets the result, and beforeDate,
        /// touchScroll and serverEventsMask come back unchanged through the user state.
        /// </summary>
        public static void StartServerEventsByCount(String imei, String loginUserName, String loginPassword, String cameraID, Boolean beforeDate, DateTime dateTime, int count, int serverEventsMask, bool touchScroll, string[] ignoredLevelTypeCodes)
        {
            lock (ServerEventsListenerLock)
            {
                if (InProcessServerEventsListener)
                {
                    return;
                }

                try
                {
                    // Bumped before sending, so the completion can tell this reply apart from one
                    // that was cancelled earlier.
                    ServerEventsListenerID++;

                    // Set inside the lock before sending, so a second start that arrives meanwhile
                    // returns at the check above.
                    InProcessServerEventsListener = true;

                    ServerParameters serverParameters = new ServerParameters();

                    serverParameters.IMEI = IMEI;
                    serverParameters.CameraID = cameraID;
                    serverParameters.BeforeDate = beforeDate;
                    serverParameters.DateTime = dateTime;
                    serverParameters.Count = count;
                    serverParameters.WaitEventsMask = serverEventsMask;
                    serverParameters.IgnoredLevelTypeCodes = ignoredLevelTypeCodes;
                    serverParameters.AlarmCulture = AlarmCulture;
                    serverParameters.GroupSnapshotsInVideo = true;

                    CommonAdministrationServiceClient _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(EndpointUrl);

                    CommonAdministrationClient.WriteMessageToTempFile("Start GetServerEventsByCountAsync" + DateTime.Now.ToString() + "\r\n");

                    // The user state {ID, beforeDate, touchScroll, mask} is handed back to the
                    // listeners along with the result.
                    _clientCommonAdministrationService.GetServerEventsByCountAsync(loginUserName, loginPassword, serverParameters,
                        new object[] { ServerEventsListenerID, beforeDate, touchScroll, serverEventsMask });
                }
                catch (System.Exception exception)
                {
                    InProcessServerEventsListener = false;
                }
            }
        }

        /// <summary>
        /// A stale reply returns at once. A login-failure message also returns when an error
        /// listener is set. Otherwise each listener gets a call chosen by the error: a
        /// communication-type error gives a filled-in error and sets HasInternet to false, any
        /// other error gives null with an empty error, and no error gives the result.
        /// </summary>
        private static void GetServerEventsByCountCompletedStatic(object sender, GetServerEventsByCountCompletedEventArgs e)
        {
            object[] userStates = (object[])e.UserState;
            lock (ServerEventsListenerLock)
            {
                CommonAdministrationClient.WriteMessageToTempFile("Stop  GetServerEventsByCountCompletedStatic" + DateTime.Now.ToString() + "\r\n");
                try
                {
                    if ((int)userStates[0] != ServerEventsListenerID)
                    {
                        return;
                    }

                    InProcessServerEventsListener = false;

                    if (e.Result != null)
                    {
                        // A null ErrorMessage throws on ToUpper and is handled by the catch, where
                        // every listener receives null.
                        String responseErrorMessage = e.Result.ErrorMessage.ToUpper();

                        if (responseErrorMessage.Contains("WRONG") && responseErrorMessage.Contains("USER") && responseErrorMessage.Contains("PASS"))
                        {
                            ErrorHandler error = new ErrorHandler { };

                            error.ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.LoginFailure;
                            error.ErrorMessage = responseErrorMessage;

                            if (CommonAdministrationServiceErrorListener != null)
                            {
                                CommonAdministrationServiceErrorListener.OnAuthenticationError(error);
                                return;
                            }
                        }
                    }

                    foreach (String key in ServerEventsByCountLesteners.Keys)
                    {
                        if (getExceptionType(e.Error) == ExceptionType.Communication)
                        {
                            ErrorHandler error = new ErrorHandler
                            {
                                ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication,
                                ErrorMessage = "Connection with server lost",
                                ExceptionMessage = null
                            };

                            HasInternet = false;
                            ServerEventsByCountLesteners[key].OnServerEventsByCount(IMEI, null, (bool)userStates[1], (bool)userStates[2], (int)userStates[3], error);
                        }
                        else if (e.Error != null)
                        {
                            ServerEventsByCountLesteners[key].OnServerEventsByCount(IMEI, null, (bool)userStates[1], (bool)userStates[2], (int)userStates[3], new ErrorHandler());
                        }
                        else
                        {
                            ServerEventsByCountLesteners[key].OnServerEventsByCount(IMEI, e.Result, (bool)userStates[1], (bool)userStates[2], (int)userStates[3], new ErrorHandler());
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    // In the catch, listeners receive false for beforeDate and touchScroll instead
                    // of the carried values, while the mask still comes from the user state.
                    InProcessServerEventsListener = false;

                    ErrorHandler error = new ErrorHandler { };
                    if (getExceptionType(exception) == ExceptionType.Communication)
                    {
                        error = new ErrorHandler
                        {
                            ErrorCode = (int)NordaRex.Common.Administration.BLL.ErrorType.Communication,
                            ErrorMessage = "Connection with server lost",
                            ExceptionMessage = exception
                        };

                        HasInternet = false;
                    }

                    foreach (String key in ServerEventsByCountLesteners.Keys)
                    {
                        ServerEventsByCountLesteners[key].OnServerEventsByCount(IMEI, null, false, false, (int)userStates[3], error);
                    }
                }
                InProcessServerEventsListener = false;

            }
        }

        /// <summary>
        /// Handler for the user-validity reply. Stale IDs are ignored, and any exception turns into
        /// a false result.
        /// </summary>
        private static void IsHAValidUserCompletedStatic(object sender, IsHAValidUserCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  IsHAValidUserAsync" + DateTime.Now.ToString() + "\r\n");
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (ThreadsInProcessIsHAValidUserID != (int)e.UserState)
                    {
                        return;
                    }

                    ThreadsInProcessIsHAValidUser = false;
                    if (IIsHAValidUser != null)
                    {
                        IIsHAValidUser.OnIsHAValidUser(e.Result);
                    }

                }
                catch (System.Exception exception)
                {
                    CommonAdministrationClient.WriteMessageToTempFile("IsHAValidUserCompletedStatic: Time: " + DateTime.Now.ToString() + " Exception: " + exception.Message + "\r\n");
                    if (IIsHAValidUser != null)
                    {
                        IIsHAValidUser.OnIsHAValidUser(false);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for the user-validation reply, with null as the failure result.
        /// </summary>
        private static void HAUserValidationCompletedStatic(object sender, HAUserValidationCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  HAUserValidationAsync" + DateTime.Now.ToString() + "\r\n");
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (ThreadsInProcessHAUserValidationID != (int)e.UserState)
                    {
                        return;
                    }

                    ThreadsInProcessHAUserValidation = false;
                    if (IHAUserValidation != null)
                    {
                        IHAUserValidation.OnHAUserValidation(e.Result);
                    }

                }
                catch (System.Exception exception)
                {
                    CommonAdministrationClient.WriteMessageToTempFile("HAUserValidationCompletedStatic: Time: " + DateTime.Now.ToString() + " Exception: " + exception.Message + "\r\n");
                    if (IHAUserValidation != null)
                    {
                        IHAUserValidation.OnHAUserValidation(null);
                    }
                }
            }
        }

        #region Notification Level Types

        /// <summary>
        /// Reports whether the notification-level-types request is outstanding;
        /// CancelThreadProcesses also clears this flag.
        /// </summary>
        public static bool IsThreadsInProcessNotificationLevelTypes()
        {
            lock (ThreadsInProcessLock)
            {
                return ThreadsInProcessNotificationLevelTypes;
            }
        }

        public static void CancelThreadsInProcessNotificationLevelTypes()
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessNotificationLevelTypes = false;
                ThreadsInProcessNotificationLevelTypesID++;
            }
        }

        #endregion

        #region Alarm Zone User Group Partition

        public static bool IsThreadsInProcessUsersZonesPartitions()
        {
            lock (ThreadsInProcessLock)
            {
                return ThreadsInProcessUsersZonesPartitions;
            }
        }

        public static void CancelThreadsInProcessUsersZonesPartitions()
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessUsersZonesPartitions = false;
                ThreadsInProcessUsersZonesPartitionsID++;
            }
        }

        #region Set Client Listeners

        public static void SetUsersZonesPartitionsLestener(IUsersZonesPartitions iUsersZonesPartitions)
        {
            lock (ServerEventsListenerLock)
            {
                IUsersZonesPartitions = iUsersZonesPartitions;
            }
        }

        public static void RemoveUsersZonesPartitionsLestener()
        {
            lock (ServerEventsListenerLock)
            {
                IUsersZonesPartitions = null;
            }
        }

        #endregion

        #region Get User Zone Partition List Async

        /// <summary>
        /// Requests the zones and partitions for the stored IMEI. A later call, a cancel or a
        /// client rebuild makes this reply stale.
        /// </summary>
        public static void GetUsersZonesPartitionsAsync(String endpointUrl, String loginUserName, String loginPassword)
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessUsersZonesPartitions = true;
                ThreadsInProcessUsersZonesPartitionsID++;

                var _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(endpointUrl);

                CommonAdministrationClient.WriteMessageToTempFile("Start GetUsersZonesPartitionsAsync" + DateTime.Now.ToString() + "\r\n");

                // The ID is passed as user state, and the completion compares it directly as an
                // int.
                _clientCommonAdministrationService.GetAlarmZoneUserGroupPartitionsAsync(loginUserName, loginPassword, IMEI, ThreadsInProcessUsersZonesPartitionsID);
            }
        }

        /// <summary>
        /// Delivers the partitions list, or null if reading the result or calling the listener
        /// failed.
        /// </summary>
        private static void GetAlarmZoneUserGroupPartitionsCompletedStatic(object sender, GetAlarmZoneUserGroupPartitionsCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  GetUsersZonesPartitionsAsync" + DateTime.Now.ToString() + "\r\n");
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (ThreadsInProcessUsersZonesPartitionsID != (int)e.UserState)
                    {
                        return;
                    }

                    ThreadsInProcessUsersZonesPartitions = false;
                    if (IUsersZonesPartitions != null)
                    {
                        IUsersZonesPartitions.OnUsersZonesPartitions(e.Result);
                    }

                }
                catch (System.Exception exception)
                {
                    CommonAdministrationClient.WriteMessageToTempFile("GetAlarmZoneUserGroupPartitionsCompletedStatic: Time: " + DateTime.Now.ToString() + " Exception: " + exception.Message + "\r\n");
                    if (IUsersZonesPartitions != null)
                    {
                        IUsersZonesPartitions.OnUsersZonesPartitions(null);
                    }
                }
            }
        }

        #endregion

        #region Edit User Zone Partition

        public static void SetEditUsersZonesPartitionsLestener(IEditUsersZonesPartitions iEditUsersZonesPartitions)
        {
            lock (ServerEventsListenerLock)
            {
                IEditUsersZonesPartitions = iEditUsersZonesPartitions;
            }
        }

        public static void RemoveEditUsersZonesPartitionsLestener()
        {
            lock (ServerEventsListenerLock)
            {
                IEditUsersZonesPartitions = null;
            }
        }

        #endregion

        #endregion

        #region Alarm Zone User Group Partition Insert

        /// <summary>
        /// Adds a zone/user-group/partition link for the stored IMEI. The request carries no ID or
        /// user state, so its reply is never treated as stale and is always delivered.
        /// </summary>
        public static void AddUserZonePartitionAsync(String endpointUrl, String loginUserName, String loginPassword, AlarmZoneUserGroupPartition alarmZoneUserGroupPartition)
        {
            lock (ThreadsInProcessLock)
            {
                var _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(endpointUrl);

                CommonAdministrationClient.WriteMessageToTempFile("Start InsertUsersZonesPartitionsAsync" + DateTime.Now.ToString() + "\r\n");

                _clientCommonAdministrationService.AddAlarmZoneUserGroupPartitionAsync(loginUserName, loginPassword, IMEI, alarmZoneUserGroupPartition);
            }
        }

        /// <summary>
        /// Reports an add: the first argument is true to mark an add, the second tells whether a
        /// result came back, and the third is that result.
        /// </summary>
        private static void AddAlarmZoneUserGroupPartitionCompletedStatic(object sender, AddAlarmZoneUserGroupPartitionCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  InsertUsersZonesPartitionsAsync" + DateTime.Now.ToString() + "\r\n");
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (IEditUsersZonesPartitions != null)
                    {
                        IEditUsersZonesPartitions.OnEditUsersZonesPartitions(true, (e.Result != null), e.Result);
                    }

                }
                catch (System.Exception exception)
                {
                    CommonAdministrationClient.WriteMessageToTempFile("AddAlarmZoneUserGroupPartitionCompletedStatic: Time: " + DateTime.Now.ToString() + " Exception: " + exception.Message + "\r\n");
                    if (IEditUsersZonesPartitions != null)
                    {
                        IEditUsersZonesPartitions.OnEditUsersZonesPartitions(true, false, null);
                    }
                }
            }
        }

        #endregion

        #region Alarm Zone User Group Partition Remove

        /// <summary>
        /// Removal requests carry no ID either, and each reply is delivered.
        /// </summary>
        public static void RemoveUserZonePartitionAsync(String endpointUrl, String loginUserName, String loginPassword, AlarmZoneUserGroupPartition alarmZoneUserGroupPartition)
        {
            lock (ThreadsInProcessLock)
            {
                var _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(endpointUrl);

                CommonAdministrationClient.WriteMessageToTempFile("Start RemoveUsersZonesPartitionsAsync" + DateTime.Now.ToString() + "\r\n");

                _clientCommonAdministrationService.RemoveAlarmZoneUserGroupPartitionAsync(loginUserName, loginPassword, alarmZoneUserGroupPartition);
            }
        }

        /// <summary>
        /// The listener gets false as the first argument to mark a removal, and the service's own
        /// result as the second.
        /// </summary>
        private static void RemoveAlarmZoneUserGroupPartitionCompletedStatic(object sender, RemoveAlarmZoneUserGroupPartitionCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  RemoveUsersZonesPartitionsAsync" + DateTime.Now.ToString() + "\r\n");
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (IEditUsersZonesPartitions != null)
                    {
                        IEditUsersZonesPartitions.OnEditUsersZonesPartitions(false, e.Result, null);
                    }

                }
                catch (System.Exception exception)
                {
                    CommonAdministrationClient.WriteMessageToTempFile("RemoveAlarmZoneUserGroupPartitionCompletedStatic: Time: " + DateTime.Now.ToString() + " Exception: " + exception.Message + "\r\n");
                    if (IEditUsersZonesPartitions != null)
                    {
                        IEditUsersZonesPartitions.OnEditUsersZonesPartitions(false, false, null);
                    }
                }
            }
        }

        #endregion

        #region Notification Channels

        public static bool IsThreadsInProcessNotificationChannels()
        {
            lock (ThreadsInProcessLock)
            {
                return ThreadsInProcessNotificationChannels;
            }
        }

        public static void CancelThreadsInProcessNotificationChannels()
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessNotificationChannels = false;
                ThreadsInProcessNotificationChannelsID++;
            }
        }

        #region Set Client Listeners

        public static void SetNotificationChannelsLestener(INotificationChannels iNotificationChannels)
        {
            lock (ServerEventsListenerLock)
            {
                INotificationChannels = iNotificationChannels;
            }
        }

        public static void RemoveNotificationChannelsLestener()
        {
            lock (ServerEventsListenerLock)
            {
                INotificationChannels = null;
            }
        }

        #endregion

        #region Get Notification Channels Async

        /// <summary>
        /// Requests the notification channels for the stored IMEI and the given phone IMEI, using
        /// the usual ID and flag.
        /// </summary>
        public static void GetNotificationChannelsAsync(String endpointUrl, String loginUserName, String loginPassword, String phoneIMEI)
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessNotificationChannels = true;
                ThreadsInProcessNotificationChannelsID++;

                var _clientCommonAdministrationService = CreateCommonAdministrationServiceClient(endpointUrl);

                CommonAdministrationClient.WriteMessageToTempFile("Start GetNotificationChannelsAsync" + DateTime.Now.ToString() + "\r\n");

                _clientCommonAdministrationService.GetNotificationChannelsAsync(loginUserName, loginPassword, IMEI, phoneIMEI, ThreadsInProcessNotificationChannelsID);
            }
        }

        /// <summary>
        /// Delivers the channels, or null on any failure.
        /// </summary>
        private static void GetNotificationChannelsCompletedStatic(object sender, GetNotificationChannelsCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  GetNotificationChannelsAsync" + DateTime.Now.ToString() + "\r\n");
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (ThreadsInProcessNotificationChannelsID != (int)e.UserState)
                    {
                        return;
                    }

                    ThreadsInProcessNotificationChannels = false;
                    if (INotificationChannels != null)
                    {
                        INotificationChannels.OnNotificationChannels(e.Result);
                    }

                }
                catch (System.Exception exception)
                {
                    CommonAdministrationClient.WriteMessageToTempFile("GetNotificationChannelsCompletedStatic: Time: " + DateTime.Now.ToString() + " Exception: " + exception.Message + "\r\n");
                    if (INotificationChannels != null)
                    {
                        INotificationChannels.OnNotificationChannels(null);
                    }
                }
            }
        }

        #endregion

        #region Edit Notification Channels

        public static void SetEditNotificationChannelsLestener(IEditNotificationChannels iEditNotificationChannels)
        {
            lock (ServerEventsListenerLock)
            {
                IEditNotificationChannels = iEditNotificationChannels;
            }
        }

        public static void RemoveEditNotificationChannelsLestener()
        {
            lock (ServerEventsListenerLock)
            {
                IEditNotificationChannels = null;
            }
        }

        #endregion

        /// <summary>
        /// Reports an add with the same argument layout as the partition add. There is no stale
        /// check.
        /// </summary>
        private static void AddNotificationChannelCompletedStatic(object sender, AddNotificationChannelCompletedEventArgs e)
        {
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (IEditNotificationChannels != null)
                    {
                        IEditNotificationChannels.OnEditNotificationChannels(true, (e.Result != null), e.Result);
                    }

                }
                catch (System.Exception exception)
                {
                    if (IEditNotificationChannels != null)
                    {
                        IEditNotificationChannels.OnEditNotificationChannels(true, false, null);
                    }
                }
            }
        }


        #endregion

        #region HA User Settings

        public static bool IsThreadsInProcessHAUserSettings()
        {
            lock (ThreadsInProcessLock)
            {
                return ThreadsInProcessHAUserSettings;
            }
        }

        /// <summary>
        /// The get and set completion handlers both compare against this one ID, so a single cancel
        /// discards whichever reply is pending.
        /// </summary>
        public static void CancelThreadsInProcessHAUserSettings()
        {
            lock (ThreadsInProcessLock)
            {
                ThreadsInProcessHAUserSettings = false;
                ThreadsInProcessHAUserSettingsID++;  
            }
        }

        #region Get HA User Settings

        public static void SetGetHAUserSettingsLestener(IGetHAUserSettings iGetHAUserSettings)
        {
            lock (ServerEventsListenerLock)
            {
                IGetHAUserSettings = iGetHAUserSettings;
            }
        }

        public static void RemoveGetHAUserSettingsLestener()
        {
            lock (ServerEventsListenerLock)
            {
                IGetHAUserSettings = null;
            }
        }

        /// <summary>
        /// Delivers the settings, or null on any failure.
        /// </summary>
        private static void GetHAUserSettingsCompletedStatic(object sender, GetHAUserSettingsCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  GetHAUserSettingsAsync" + DateTime.Now.ToString() + "\r\n");
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (ThreadsInProcessHAUserSettingsID != (int)e.UserState)
                    {
                        return;
                    }

                    ThreadsInProcessHAUserSettings = false;
                    if (IGetHAUserSettings != null)
                    {
                        IGetHAUserSettings.OnGetHAUserSettings(e.Result);
                    }

                }
                catch (System.Exception exception)
                {
                    CommonAdministrationClient.WriteMessageToTempFile("GetHAUserSettingsCompletedStatic: Time: " + DateTime.Now.ToString() + " Exception: " + exception.Message + "\r\n");
                    if (IGetHAUserSettings != null)
                    {
                        IGetHAUserSettings.OnGetHAUserSettings(null);
                    }
                }
            }
        }

        #endregion

        #region Set Server Application User HA Information

        public static void SetSetHAUserSettingsLestener(ISetHAUserSettings iSetHAUserSettings)
        {
            lock (ServerEventsListenerLock)
            {
                ISetHAUserSettings = iSetHAUserSettings;
            }
        }

        public static void RemoveSetHAUserSettingsLestener()
        {
            lock (ServerEventsListenerLock)
            {
                ISetHAUserSettings = null;
            }
        }

        /// <summary>
        /// Compares against the same ID as the get handler, so only a reply that matches the
        /// current ID is delivered.
        /// </summary>
        private static void SetHAUserSettingsCompletedStatic(object sender, SetHAUserSettingsCompletedEventArgs e)
        {
            CommonAdministrationClient.WriteMessageToTempFile("Stop  SetHAUserSettingsAsync" + DateTime.Now.ToString() + "\r\n");
            lock (ThreadsInProcessLock)
            {
                try
                {
                    if (ThreadsInProcessHAUserSettingsID != (int)e.UserState)
                    {
                        return;
                    }

                    ThreadsInProcessHAUserSettings = false;
                    if (ISetHAUserSettings != null)
                    {
                        ISetHAUserSettings.OnSetHAUserSettings(e.Result);
                    }

                }
                catch (System.Exception exception)
                {
                    CommonAdministrationClient.WriteMessageToTempFile("SetHAUserSettingsCompletedStatic: Time: " + DateTime.Now.ToString() + " Exception: " + exception.Message + "\r\n");
                    if (ISetHAUserSettings != null)
                    {
                        ISetHAUserSettings.OnSetHAUserSettings(null);
                    }
                }
            }
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Classifies exceptions for error reporting. Null gives None; timeouts, WCF communication
        /// exceptions and TargetInvocationException give Communication; anything else gives
        /// Generic. Several handlers fill in an ErrorHandler only for Communication.
        /// </summary>
        private static ExceptionType getExceptionType(Exception ex)
        {
            if (ex == null)
                return ExceptionType.None;

            if (ex is System.TimeoutException || ex is CommunicationException || ex is System.Reflection.TargetInvocationException)
                return ExceptionType.Communication;

            return ExceptionType.Generic;
        }
    }
}
