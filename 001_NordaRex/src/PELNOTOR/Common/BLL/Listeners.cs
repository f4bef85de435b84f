using System;
using HomeAutomation.DB;
using HomeAutomation.DB.LINQ;
using NordaRex.Common.Administration.BLL;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using VideoVerification.DB;

namespace PELNOTOR.Common.BLL
{
    /// <summary>
    /// Callbacks of the wait-events long poll for alarm messages. OnInitAlarmMessages comes before
    /// OnAlarmMessagesResponse while the wait mask asks for alarm messages; the response may be
    /// null.
    /// </summary>
    public interface IWaitServerEventsAlarmMessages
    {
        void OnInitAlarmMessages();

        void OnAlarmMessagesResponse(string imei, AlarmMessageResponse alarmMessageResponse, ErrorHandler errorHandler);
    }

    /// <summary>
    /// Callbacks of the wait-events long poll for database camera snapshots.
    /// </summary>
    public interface IWaitServerEventsDBCameraSnapshot
    {
        void OnInitDBCameraSnapshot();

        void OnDBCameraSnapshotResponse(string imei, DBCameraSnapshotResponse dbCameraSnapshotResponse, ErrorHandler errorHandler);
    }

    public interface IServerEventsByCount
    {
        void OnServerEventsByCount(string imei, ServerResponse serverResponse, bool beforeDate, bool touchScroll, int serverEventsMask, ErrorHandler errorHandler);
    }

    public interface ICameraSnapshotsByPeriod
    {
        void OnCameraSnapshotsByPeriod(string imei, CameraSnapshots cameraSnapshots);
    }

    public interface ICameraSnapshotResponse
    {
        /// <summary>
        /// navigation and snapshotTime are the values sent with the request; cameraSnapshotResponse
        /// is null on failure.
        /// </summary>
        void OnCameraSnapshotResponse(string imei, CameraSnapshotResponse cameraSnapshotResponse, int navigation,
                                      DateTime snapshotTime, ErrorHandler errorHandler, string endpointUrl);
    }

    public interface ICameraSnapshotVideoResponse
    {
        void OnCameraSnapshotVideoResponse(SnapshotVideoResponse snapshotResponse, ErrorHandler errorHandler, string endpointUrl);
    }

    public interface IAlarmControlUserSettings
    {
        /// <summary>
        /// alarmControlSettings is null for any failure.
        /// </summary>
        void OnAlarmControlUserSettingsCompleted(string imei, AlarmControlSettings alarmControlSettings);
    }

    public interface IAlarmControlSendCommands
    {
        void OnAlarmControlSendCommandsCompleted(string imei, string commandResult, string sendCommand, ErrorHandler errorHandler);
    }

    public interface IAlarmControlSendArmDisarmCommands
    {
        void OnAlarmControlSendArmDisarmCommandsCompleted(string imei, ArmDisarmATConnandResponse armDisarmATConnandResponse, string sendCommand, ErrorHandler errorHandler);
    }

    public interface IGeneralDevicesData
    {
        /// <summary>
        /// generalDeviceDataArr is null for any failure.
        /// </summary>
        void OnGeneralDevicesDataCompleted(string imei, GeneralDeviceData[] generalDeviceDataArr);
    }

    public interface IUsersZonesPartitions
    {
        void OnUsersZonesPartitions(AlarmZoneUserGroupPartitionResponse alarmZoneUserGroupPartitionResponse);
    }

    public interface IEditUsersZonesPartitions
    {
        /// <summary>
        /// insert is true for an add and false for a remove; a remove passes no object.
        /// </summary>
        void OnEditUsersZonesPartitions(bool insert, bool success, AlarmZoneUserGroupPartition alarmZoneUserGroupPartition);
    }

    public interface INotificationChannels
    {
        void OnNotificationChannels(NotificationChannelResponse notificationChannelResponse);
    }

    public interface IEditNotificationChannels
    {
        /// <summary>
        /// insert is true for an add and false for a remove; a remove passes no object.
        /// </summary>
        void OnEditNotificationChannels(bool insert, bool success, NotificationChannel notificationChannel);
    }

    public interface IIsHAValidUser
    {
        void OnIsHAValidUser(bool isValidUser);
    }

    public interface IHAUserValidation
    {
        void OnHAUserValidation(HAUserSettingsResponse haUserSettingsResponse);
    }

    public interface IGetHAUserSettings
    {
        void OnGetHAUserSettings(HAUserSettingsResponse haUserSettingsResponse);
    }

    public interface ISetHAUserSettings
    {
        void OnSetHAUserSettings(HAUserSettingsUpdateResponse haUserSettingsUpdateResponse);
    }

    /// <summary>
    /// The single error listener of CommonAdministrationClient (the app's ClientControllerTabsActivity).
    /// </summary>
    public interface ICommonAdministrationServiceError
    {
        void OnAuthenticationError(ErrorHandler errorHandler);

        void OnDnsNameResolutionFailureError(ErrorHandler errorHandler);

        void OnNoEndpointListeningError(ErrorHandler errorHandler);

        void OnConnectionRefusedError(ErrorHandler errorHandler);
    }
}
