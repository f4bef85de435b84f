/*
 * Declares the callback signatures that the listener classes, grouped here by region, use to hand
 * their results back to the screens. The alarm and snapshot delegates pass flags such as
 * updateForm and an ErrorHandler. The credits and notification delegates each take a single
 * completed-event args object from a service call.
 */
using System;
using System.Collections.Generic;
using HomeAutomation.DB;
using NordaRex.Common.Administration.BLL;
using VideoVerification.DB;

namespace PELNOTOR.Common.BLL
{
    #region ServerEventsDataListeners

    /// <summary>
    /// Carries the alarm message list and an ErrorHandler but no updateForm flag, unlike
    /// AlarmMessagesResponseHandler below.
    /// </summary>
    public delegate void NewAlarmMessagesResponseHandler(List<AlarmMessage> newAlarmMessages, ErrorHandler errorHandler);

    public delegate void AlarmMessagesResponseHandler(bool updateForm, List<AlarmMessage> alarmMessages, ErrorHandler errorHandler);

    /// <summary>
    /// Takes no arguments, so it only signals that a snapshot event arrived.
    /// </summary>
    public delegate void DBCameraSnapshotResponseHandler();

    /// <summary>
    /// Raised by ServerEventsDataListeners and SnapshotsDataListeners; newEventsCount is the number
    /// of items added by the response.
    /// </summary>
    public delegate void ServerEventsByCountHandler(bool updateForm, bool beforeDate, bool touchScroll, int newEventsCount, ErrorHandler errorHandler);

    #endregion

    #region SnapshotsDataListeners

    public delegate void CameraSnapshotsByPeriodHandler(bool error, bool updateForm);

    /// <summary>
    /// updateForm comes with the list of new snapshot requests so the receiver can decide whether
    /// to redraw.
    /// </summary>
    public delegate void CameraNewSnapshotsHandler(bool updateForm, List<CameraSnapshotRequest> newSnapshotRequestList);

    #endregion

    #region CameraSnapshotsDataListeners

    /// <summary>
    /// updateWaitMessage and percent report download progress; cameraSnapshotRequest is the entry
    /// just added to the window, or null.
    /// </summary>
    public delegate void CameraSnapshotResponseHandler(bool updateWaitMessage, int percent, bool exceptionError, string exceptionMessage,
                                                       bool updateForm, CameraSnapshotRequest cameraSnapshotRequest, SnapshotError snapshotError);

    /// <summary>
    /// exceptionError is 0 on success, otherwise the server's response code or -1.
    /// </summary>
    public delegate void CameraSnapshotVideoResponseHandler(int exceptionError, string exceptionMessage);

    #endregion

    #region AlarmSettingsListeners

    /// <summary>
    /// Reports its outcome as a ResponseStateEnum rather than an ErrorHandler.
    /// </summary>
    public delegate void UsersZonesPartitionsHandler(bool updateForm, ResponseStateEnum responseState);

    /// <summary>
    /// insert tells an add (true) from a remove (false), as IEditUsersZonesPartitions defines it.
    /// </summary>
    public delegate void EditUsersZonesPartitionsHandler(bool insert, bool success);

    public delegate void NotificationChannelsHandler(bool updateForm, ResponseStateEnum responseState);

    /// <summary>
    /// insert has the same add/remove meaning as in EditUsersZonesPartitionsHandler.
    /// </summary>
    public delegate void EditNotificationChannelsHandler(bool insert, bool success);

    #endregion

    #region GeneralDeviceDataListeners

    /// <summary>
    /// Passes the Exception itself along with the exceptionError flag, so receivers can read the
    /// failure details.
    /// </summary>
    public delegate void GeneralDeviceDataHandler(bool exceptionError, bool updateForm, Exception error);

    #endregion

    #region CreditsListener

    /// <summary>
    /// Receivers read the error and the result from the completed-event args, which is the only
    /// parameter.
    /// </summary>
    public delegate void GetUserCreditsHandler(GetUserCreditAndSubscriptionsCompletedEventArgs e);

    public delegate void GetPurchaseHistoryHandler(GetPurchaseHistoriesCompletedEventArgs e);

    public delegate void GetSpendingHistoryHandler(GetSpendingHistoriesCompletedEventArgs e);

    public delegate void GetPriceListHandler(GetPaymentPriceListsCompletedEventArgs e);

    public delegate void GetPacketsHandler(GetPaymentPacketsCompletedEventArgs e);

    #endregion

    #region NordarexNotifications

    public delegate void GetAlarmLevelTypesHandler(GetAlarmLevelTypesCompletedEventArgs e);

    public delegate void AddNotificationChannelHandler(AddNotificationChannelCompletedEventArgs e);

    public delegate void RemoveNotificationChannelHandler(RemoveNotificationChannelCompletedEventArgs e);

    #endregion
}
