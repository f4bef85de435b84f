#pragma warning disable 1591

namespace Billing.BLL.Entities {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseStateEnum", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public enum ResponseStateEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExceptionError = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuthenticationError = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionError = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationError = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBDataError = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceDataError = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionTimeoutError = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncomingDataError = 256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HACommunicationError = 512,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1024,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoucherTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public enum VoucherTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIMPrepay = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIMActivate = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIMActivateSIMBackupExtended = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIMActivateSIMBackupPremium = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIMPrepaySIMBackupExtended = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIMPrepaySIMBackupPremium = 6,
    }
}

namespace PELNOTOR.Common.BLL {
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="ICommonAdministrationService")]
public interface ICommonAdministrationService {
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetVoucherNumberInfo", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetVoucherNumberInfoResponse")]
    System.IAsyncResult BeginGetVoucherNumberInfo(string loginUserName, string loginPassword, bool haUserAuthentication, Billing.BLL.Entities.VoucherNumber voucherNumber, System.AsyncCallback callback, object asyncState);
    
    Billing.BLL.Entities.VoucherNumberInfo EndGetVoucherNumberInfo(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/SetVoucherNumberInuse", ReplyAction="http://tempuri.org/ICommonAdministrationService/SetVoucherNumberInuseResponse")]
    System.IAsyncResult BeginSetVoucherNumberInuse(string loginUserName, string loginPassword, bool haUserAuthentication, Billing.BLL.Entities.VoucherNumber voucherNumber, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.BooleanResponse EndSetVoucherNumberInuse(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/HAUserNameExists", ReplyAction="http://tempuri.org/ICommonAdministrationService/HAUserNameExistsResponse")]
    System.IAsyncResult BeginHAUserNameExists(string loginUserName, string loginPassword, bool haAuthentication, string userName, System.AsyncCallback callback, object asyncState);
    
    bool EndHAUserNameExists(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/CreateOrUpdateHALoginUser", ReplyAction="http://tempuri.org/ICommonAdministrationService/CreateOrUpdateHALoginUserResponse")]
    System.IAsyncResult BeginCreateOrUpdateHALoginUser(string loginUserName, string loginPassword, bool haAuthentication, string imei, HomeAutomation.Configuration.HALoginUserData haLoginUserData, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.HALoginUserDataResponse EndCreateOrUpdateHALoginUser(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetUserCreditAndSubscriptions", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetUserCreditAndSubscriptionsResponse")]
    System.IAsyncResult BeginGetUserCreditAndSubscriptions(string loginUserName, string loginPassword, HomeAutomation.Configuration.UserCreditAndSubscriptionRequest userCreditAndSubscriptionRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.UserCreditAndSubscriptionsResponse EndGetUserCreditAndSubscriptions(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetPurchaseHistories", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetPurchaseHistoriesResponse")]
    System.IAsyncResult BeginGetPurchaseHistories(string loginUserName, string loginPassword, HomeAutomation.Configuration.PurchaseHistoryRequest purchaseHistoryRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.PurchaseHistoryResponse EndGetPurchaseHistories(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetSpendingHistories", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetSpendingHistoriesResponse")]
    System.IAsyncResult BeginGetSpendingHistories(string loginUserName, string loginPassword, HomeAutomation.Configuration.SpendingHistoryRequest spendingHistoryRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.SpendingHistoryResponse EndGetSpendingHistories(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetPaymentPriceLists", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetPaymentPriceListsResponse")]
    System.IAsyncResult BeginGetPaymentPriceLists(string loginUserName, string loginPassword, HomeAutomation.Configuration.PaymentPriceListRequest paymentPriceListRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.PaymentPriceListResponse EndGetPaymentPriceLists(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetPaymentPackets", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetPaymentPacketsResponse")]
    System.IAsyncResult BeginGetPaymentPackets(string loginUserName, string loginPassword, HomeAutomation.Configuration.PaymentPacketRequest paymentPacketRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.PaymentPacketResponse EndGetPaymentPackets(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/RemoteBypassExt", ReplyAction="http://tempuri.org/ICommonAdministrationService/RemoteBypassExtResponse")]
    System.IAsyncResult BeginRemoteBypassExt(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.BypassExtCommand bypassCmd, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.BypassExtResult EndRemoteBypassExt(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetDeviceDashboardData", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetDeviceDashboardDataResponse")]
    System.IAsyncResult BeginGetDeviceDashboardData(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.DeviceDashboardDataRequest deviceDashboardDataRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.DeviceDashboardDataResponse EndGetDeviceDashboardData(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetClientContacts", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetClientContactsResponse")]
    System.IAsyncResult BeginGetClientContacts(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.ClientContactRequest clientContactRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.ClientContactResponse EndGetClientContacts(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetSystemSettings", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetSystemSettingsResponse")]
    System.IAsyncResult BeginGetSystemSettings(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.SystemSettingsRequest systemSettingsRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.SystemSettingsResponse EndGetSystemSettings(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/InsertMobileExceptionLog", ReplyAction="http://tempuri.org/ICommonAdministrationService/InsertMobileExceptionLogResponse")]
    System.IAsyncResult BeginInsertMobileExceptionLog(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Infrastructure.Administration.DAL.MobileExceptionLog mobileExceptionLog, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.BooleanResponse EndInsertMobileExceptionLog(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ICommonAdministrationService/UpdatePushNotificationChannels", ReplyAction = "http://tempuri.org/ICommonAdministrationService/UpdatePushNotificationChannelsResponse")]
    System.IAsyncResult BeginUpdatePushNotificationChannels(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.UpdateChannelData updateChannelData, System.AsyncCallback callback, object asyncState);

    bool EndUpdatePushNotificationChannels(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/StopWaitServerEvents", ReplyAction="http://tempuri.org/ICommonAdministrationService/StopWaitServerEventsResponse")]
    System.IAsyncResult BeginStopWaitServerEvents(string loginUserName, string loginPassword, int sessionID, System.AsyncCallback callback, object asyncState);
    
    void EndStopWaitServerEvents(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetServerEventsByCount", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetServerEventsByCountResponse")]
    System.IAsyncResult BeginGetServerEventsByCount(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.ServerParameters serverParameters, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.ServerResponse EndGetServerEventsByCount(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetAlarmLevelTypes", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetAlarmLevelTypesResponse")]
    System.IAsyncResult BeginGetAlarmLevelTypes(string loginUserName, string loginPassword, int clientID, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.AlarmLevelTypesResponse EndGetAlarmLevelTypes(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetAlarmZoneUserGroupPartitions", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetAlarmZoneUserGroupPartitionsResponse")]
    System.IAsyncResult BeginGetAlarmZoneUserGroupPartitions(string loginUserName, string loginPassword, string imei, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.AlarmZoneUserGroupPartitionResponse EndGetAlarmZoneUserGroupPartitions(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetAlarmControlLabels", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetAlarmControlLabelsResponse")]
    System.IAsyncResult BeginGetAlarmControlLabels(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.AlarmControlLabelsRequest alarmControlLabelsRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.AlarmControlLabelsResponse EndGetAlarmControlLabels(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/AddAlarmZoneUserGroupPartition", ReplyAction="http://tempuri.org/ICommonAdministrationService/AddAlarmZoneUserGroupPartitionResponse")]
    System.IAsyncResult BeginAddAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, string imei, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, System.AsyncCallback callback, object asyncState);
    
    HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition EndAddAlarmZoneUserGroupPartition(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/RemoveAlarmZoneUserGroupPartition", ReplyAction="http://tempuri.org/ICommonAdministrationService/RemoveAlarmZoneUserGroupPartitionResponse")]
    System.IAsyncResult BeginRemoveAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, System.AsyncCallback callback, object asyncState);
    
    bool EndRemoveAlarmZoneUserGroupPartition(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/DeleteAlarmZoneUserGroupPartition", ReplyAction="http://tempuri.org/ICommonAdministrationService/DeleteAlarmZoneUserGroupPartitionResponse")]
    System.IAsyncResult BeginDeleteAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, bool haAuthentication, string imei, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, System.AsyncCallback callback, object asyncState);
    
    bool EndDeleteAlarmZoneUserGroupPartition(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetNotificationChannels", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetNotificationChannelsResponse")]
    System.IAsyncResult BeginGetNotificationChannels(string loginUserName, string loginPassword, string imei, string phoneIMEI, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.NotificationChannelResponse EndGetNotificationChannels(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/AddNotificationChannel", ReplyAction="http://tempuri.org/ICommonAdministrationService/AddNotificationChannelResponse")]
    System.IAsyncResult BeginAddNotificationChannel(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel EndAddNotificationChannel(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/RemoveNotificationChannel", ReplyAction="http://tempuri.org/ICommonAdministrationService/RemoveNotificationChannelResponse")]
    System.IAsyncResult BeginRemoveNotificationChannel(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel, System.AsyncCallback callback, object asyncState);
    
    bool EndRemoveNotificationChannel(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetSystemNotificationMessage", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetSystemNotificationMessageResponse")]
    System.IAsyncResult BeginGetSystemNotificationMessage(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesRequest systemMessagesRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesResponse EndGetSystemNotificationMessage(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/HAUserValidation", ReplyAction="http://tempuri.org/ICommonAdministrationService/HAUserValidationResponse")]
    System.IAsyncResult BeginHAUserValidation(string userName, string password, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.HAUserSettingsResponse EndHAUserValidation(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetHAUserSettingsByGuid", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetHAUserSettingsByGuidResponse")]
    System.IAsyncResult BeginGetHAUserSettingsByGuid(string loginUserName, string loginPassword, System.Guid userGuid, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.HAUserSettingsResponse EndGetHAUserSettingsByGuid(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/SetHAUserSettings", ReplyAction="http://tempuri.org/ICommonAdministrationService/SetHAUserSettingsResponse")]
    System.IAsyncResult BeginSetHAUserSettings(string loginUserName, string loginPassword, HomeAutomation.DB.LINQ.HAUserSettings haUserSettings, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.HAUserSettingsUpdateResponse EndSetHAUserSettings(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetRCAlarmOfflineSettings", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetRCAlarmOfflineSettingsResponse")]
    System.IAsyncResult BeginGetRCAlarmOfflineSettings(string loginUserName, string loginPassword, string imei, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.RCAlarmOfflineSettingsResponse EndGetRCAlarmOfflineSettings(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/ResetHAUserPass", ReplyAction="http://tempuri.org/ICommonAdministrationService/ResetHAUserPassResponse")]
    System.IAsyncResult BeginResetHAUserPass(HomeAutomation.DB.LINQ.ResetHAUserPassRequest resetHAUserPass, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.BooleanResponse EndResetHAUserPass(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/EnableRemoteArm", ReplyAction="http://tempuri.org/ICommonAdministrationService/EnableRemoteArmResponse")]
    System.IAsyncResult BeginEnableRemoteArm(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.EnableRemoteArmRequest enableRemoteArmRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.BooleanResponse EndEnableRemoteArm(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/DisableRemoteArm", ReplyAction="http://tempuri.org/ICommonAdministrationService/DisableRemoteArmResponse")]
    System.IAsyncResult BeginDisableRemoteArm(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.DisableRemoteArmRequest disableRemoteArmRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.BooleanResponse EndDisableRemoteArm(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/JoinSplitControllersUsers", ReplyAction="http://tempuri.org/ICommonAdministrationService/JoinSplitControllersUsersResponse")]
    System.IAsyncResult BeginJoinSplitControllersUsers(string loginUserName, string loginPassword, HomeAutomation.Configuration.JoinSplitUsers joinSplitUsers, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.BooleanResponse EndJoinSplitControllersUsers(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/AddDeviceToHAUser", ReplyAction="http://tempuri.org/ICommonAdministrationService/AddDeviceToHAUserResponse")]
    System.IAsyncResult BeginAddDeviceToHAUser(string loginUserName, string loginPassword, HomeAutomation.Configuration.AddDeviceToHAUserRequest deviceToHAUserRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.BooleanResponse EndAddDeviceToHAUser(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/AllowRemoteAccessUserHA", ReplyAction="http://tempuri.org/ICommonAdministrationService/AllowRemoteAccessUserHAResponse")]
    System.IAsyncResult BeginAllowRemoteAccessUserHA(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse EndAllowRemoteAccessUserHA(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/CancelAllowRemoteAccessUser", ReplyAction="http://tempuri.org/ICommonAdministrationService/CancelAllowRemoteAccessUserResponse")]
    System.IAsyncResult BeginCancelAllowRemoteAccessUser(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse EndCancelAllowRemoteAccessUser(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/InsertExternalDevices", ReplyAction="http://tempuri.org/ICommonAdministrationService/InsertExternalDevicesResponse")]
    System.IAsyncResult BeginInsertExternalDevices(string loginUserName, string loginPassword, string imei, HomeAutomation.DB.LINQ.ExternalDevice[] externalDevices, System.AsyncCallback callback, object asyncState);
    
    bool EndInsertExternalDevices(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetDeviceStatuses", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetDeviceStatusesResponse")]
    System.IAsyncResult BeginGetDeviceStatuses(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.DeviceStatusesRequest deviceStatusesRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.DeviceStatusesResponse EndGetDeviceStatuses(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetGeneralDevicesData", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetGeneralDevicesDataResponse")]
    System.IAsyncResult BeginGetGeneralDevicesData(string loginUserName, string loginPassword, string endpointClientName, NordaRex.Common.Administration.BLL.FilterDeviceData filterDeviceData, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.GeneralDeviceData[] EndGetGeneralDevicesData(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetMobileDevicesInfo", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetMobileDevicesInfoResponse")]
    System.IAsyncResult BeginGetMobileDevicesInfo(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.DevicesInfoRequest devicesInfoRequest, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.DevicesInfoResponse EndGetMobileDevicesInfo(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/RepeateATConnandToDeviceExt", ReplyAction="http://tempuri.org/ICommonAdministrationService/RepeateATConnandToDeviceExtResponse")]
    System.IAsyncResult BeginRepeateATConnandToDeviceExt(string loginUserName, string loginPassword, string endpointClientName, bool haAuthentication, NordaRex.Common.Administration.BLL.ATConnandSettingsRequest atConnandSettings, System.AsyncCallback callback, object asyncState);
    
    string EndRepeateATConnandToDeviceExt(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/SendArmDisarmATConnandToDevice", ReplyAction="http://tempuri.org/ICommonAdministrationService/SendArmDisarmATConnandToDeviceResponse")]
    System.IAsyncResult BeginSendArmDisarmATConnandToDevice(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.ATConnandSettingsRequest atConnandSettings, System.AsyncCallback callback, object asyncState);
    
    NordaRex.Common.Administration.BLL.ArmDisarmATConnandResponse EndSendArmDisarmATConnandToDevice(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetCameraSnapshotResponse", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetCameraSnapshotResponseResponse")]
    System.IAsyncResult BeginGetCameraSnapshotResponse(string loginUserName, string loginPassword, string endpointClientName, string imei, VideoVerification.DB.CameraSnapshotRequest cameraSnapshotRequest, System.AsyncCallback callback, object asyncState);
    
    VideoVerification.DB.CameraSnapshotResponse EndGetCameraSnapshotResponse(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICommonAdministrationService/GetCameraSnapshotVideoResponse", ReplyAction="http://tempuri.org/ICommonAdministrationService/GetCameraSnapshotVideoResponseResponse")]
    System.IAsyncResult BeginGetCameraSnapshotVideoResponse(string loginUserName, string loginPassword, bool haAuthentication, VideoVerification.DB.SnapshotVideoRequest snapshotVideoRequest, System.AsyncCallback callback, object asyncState);
    
    VideoVerification.DB.SnapshotVideoResponse EndGetCameraSnapshotVideoResponse(System.IAsyncResult result);
}
}
#pragma warning restore 1591
