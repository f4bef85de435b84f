#pragma warning disable 1591

namespace PELNOTOR.Common.BLL
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CommonAdministrationServiceClient : System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>, PELNOTOR.Common.BLL.ICommonAdministrationService
    {

        private BeginOperationDelegate onBeginGetVoucherNumberInfoDelegate;

        private EndOperationDelegate onEndGetVoucherNumberInfoDelegate;

        private System.Threading.SendOrPostCallback onGetVoucherNumberInfoCompletedDelegate;

        private BeginOperationDelegate onBeginSetVoucherNumberInuseDelegate;

        private EndOperationDelegate onEndSetVoucherNumberInuseDelegate;

        private System.Threading.SendOrPostCallback onSetVoucherNumberInuseCompletedDelegate;

        private BeginOperationDelegate onBeginHAUserNameExistsDelegate;

        private EndOperationDelegate onEndHAUserNameExistsDelegate;

        private System.Threading.SendOrPostCallback onHAUserNameExistsCompletedDelegate;

        private BeginOperationDelegate onBeginCreateOrUpdateHALoginUserDelegate;

        private EndOperationDelegate onEndCreateOrUpdateHALoginUserDelegate;

        private System.Threading.SendOrPostCallback onCreateOrUpdateHALoginUserCompletedDelegate;

        private BeginOperationDelegate onBeginGetUserCreditAndSubscriptionsDelegate;

        private EndOperationDelegate onEndGetUserCreditAndSubscriptionsDelegate;

        private System.Threading.SendOrPostCallback onGetUserCreditAndSubscriptionsCompletedDelegate;

        private BeginOperationDelegate onBeginGetPurchaseHistoriesDelegate;

        private EndOperationDelegate onEndGetPurchaseHistoriesDelegate;

        private System.Threading.SendOrPostCallback onGetPurchaseHistoriesCompletedDelegate;

        private BeginOperationDelegate onBeginGetSpendingHistoriesDelegate;

        private EndOperationDelegate onEndGetSpendingHistoriesDelegate;

        private System.Threading.SendOrPostCallback onGetSpendingHistoriesCompletedDelegate;

        private BeginOperationDelegate onBeginGetPaymentPriceListsDelegate;

        private EndOperationDelegate onEndGetPaymentPriceListsDelegate;

        private System.Threading.SendOrPostCallback onGetPaymentPriceListsCompletedDelegate;

        private BeginOperationDelegate onBeginGetPaymentPacketsDelegate;

        private EndOperationDelegate onEndGetPaymentPacketsDelegate;

        private System.Threading.SendOrPostCallback onGetPaymentPacketsCompletedDelegate;

        private BeginOperationDelegate onBeginRemoteBypassExtDelegate;

        private EndOperationDelegate onEndRemoteBypassExtDelegate;

        private System.Threading.SendOrPostCallback onRemoteBypassExtCompletedDelegate;

        private BeginOperationDelegate onBeginGetDeviceDashboardDataDelegate;

        private EndOperationDelegate onEndGetDeviceDashboardDataDelegate;

        private System.Threading.SendOrPostCallback onGetDeviceDashboardDataCompletedDelegate;

        private BeginOperationDelegate onBeginGetClientContactsDelegate;

        private EndOperationDelegate onEndGetClientContactsDelegate;

        private System.Threading.SendOrPostCallback onGetClientContactsCompletedDelegate;

        private BeginOperationDelegate onBeginGetSystemSettingsDelegate;

        private EndOperationDelegate onEndGetSystemSettingsDelegate;

        private System.Threading.SendOrPostCallback onGetSystemSettingsCompletedDelegate;

        private BeginOperationDelegate onBeginInsertMobileExceptionLogDelegate;

        private EndOperationDelegate onEndInsertMobileExceptionLogDelegate;

        private System.Threading.SendOrPostCallback onInsertMobileExceptionLogCompletedDelegate;

        private BeginOperationDelegate onBeginUpdatePushNotificationChannelsDelegate;

        private EndOperationDelegate onEndUpdatePushNotificationChannelsDelegate;

        private System.Threading.SendOrPostCallback onUpdatePushNotificationChannelsCompletedDelegate;

        private BeginOperationDelegate onBeginStopWaitServerEventsDelegate;

        private EndOperationDelegate onEndStopWaitServerEventsDelegate;

        private System.Threading.SendOrPostCallback onStopWaitServerEventsCompletedDelegate;

        private BeginOperationDelegate onBeginGetServerEventsByCountDelegate;

        private EndOperationDelegate onEndGetServerEventsByCountDelegate;

        private System.Threading.SendOrPostCallback onGetServerEventsByCountCompletedDelegate;

        private BeginOperationDelegate onBeginGetAlarmLevelTypesDelegate;

        private EndOperationDelegate onEndGetAlarmLevelTypesDelegate;

        private System.Threading.SendOrPostCallback onGetAlarmLevelTypesCompletedDelegate;

        private BeginOperationDelegate onBeginGetAlarmZoneUserGroupPartitionsDelegate;

        private EndOperationDelegate onEndGetAlarmZoneUserGroupPartitionsDelegate;

        private System.Threading.SendOrPostCallback onGetAlarmZoneUserGroupPartitionsCompletedDelegate;

        private BeginOperationDelegate onBeginGetAlarmControlLabelsDelegate;

        private EndOperationDelegate onEndGetAlarmControlLabelsDelegate;

        private System.Threading.SendOrPostCallback onGetAlarmControlLabelsCompletedDelegate;

        private BeginOperationDelegate onBeginAddAlarmZoneUserGroupPartitionDelegate;

        private EndOperationDelegate onEndAddAlarmZoneUserGroupPartitionDelegate;

        private System.Threading.SendOrPostCallback onAddAlarmZoneUserGroupPartitionCompletedDelegate;

        private BeginOperationDelegate onBeginRemoveAlarmZoneUserGroupPartitionDelegate;

        private EndOperationDelegate onEndRemoveAlarmZoneUserGroupPartitionDelegate;

        private System.Threading.SendOrPostCallback onRemoveAlarmZoneUserGroupPartitionCompletedDelegate;

        private BeginOperationDelegate onBeginDeleteAlarmZoneUserGroupPartitionDelegate;

        private EndOperationDelegate onEndDeleteAlarmZoneUserGroupPartitionDelegate;

        private System.Threading.SendOrPostCallback onDeleteAlarmZoneUserGroupPartitionCompletedDelegate;

        private BeginOperationDelegate onBeginGetNotificationChannelsDelegate;

        private EndOperationDelegate onEndGetNotificationChannelsDelegate;

        private System.Threading.SendOrPostCallback onGetNotificationChannelsCompletedDelegate;

        private BeginOperationDelegate onBeginAddNotificationChannelDelegate;

        private EndOperationDelegate onEndAddNotificationChannelDelegate;

        private System.Threading.SendOrPostCallback onAddNotificationChannelCompletedDelegate;

        private BeginOperationDelegate onBeginRemoveNotificationChannelDelegate;

        private EndOperationDelegate onEndRemoveNotificationChannelDelegate;

        private System.Threading.SendOrPostCallback onRemoveNotificationChannelCompletedDelegate;

        private BeginOperationDelegate onBeginGetSystemNotificationMessageDelegate;

        private EndOperationDelegate onEndGetSystemNotificationMessageDelegate;

        private System.Threading.SendOrPostCallback onGetSystemNotificationMessageCompletedDelegate;

        private BeginOperationDelegate onBeginHAUserValidationDelegate;

        private EndOperationDelegate onEndHAUserValidationDelegate;

        private System.Threading.SendOrPostCallback onHAUserValidationCompletedDelegate;

        private BeginOperationDelegate onBeginGetHAUserSettingsByGuidDelegate;

        private EndOperationDelegate onEndGetHAUserSettingsByGuidDelegate;

        private System.Threading.SendOrPostCallback onGetHAUserSettingsByGuidCompletedDelegate;

        private BeginOperationDelegate onBeginSetHAUserSettingsDelegate;

        private EndOperationDelegate onEndSetHAUserSettingsDelegate;

        private System.Threading.SendOrPostCallback onSetHAUserSettingsCompletedDelegate;

        private BeginOperationDelegate onBeginGetRCAlarmOfflineSettingsDelegate;

        private EndOperationDelegate onEndGetRCAlarmOfflineSettingsDelegate;

        private System.Threading.SendOrPostCallback onGetRCAlarmOfflineSettingsCompletedDelegate;

        private BeginOperationDelegate onBeginResetHAUserPassDelegate;

        private EndOperationDelegate onEndResetHAUserPassDelegate;

        private System.Threading.SendOrPostCallback onResetHAUserPassCompletedDelegate;

        private BeginOperationDelegate onBeginEnableRemoteArmDelegate;

        private EndOperationDelegate onEndEnableRemoteArmDelegate;

        private System.Threading.SendOrPostCallback onEnableRemoteArmCompletedDelegate;

        private BeginOperationDelegate onBeginDisableRemoteArmDelegate;

        private EndOperationDelegate onEndDisableRemoteArmDelegate;

        private System.Threading.SendOrPostCallback onDisableRemoteArmCompletedDelegate;

        private BeginOperationDelegate onBeginJoinSplitControllersUsersDelegate;

        private EndOperationDelegate onEndJoinSplitControllersUsersDelegate;

        private System.Threading.SendOrPostCallback onJoinSplitControllersUsersCompletedDelegate;

        private BeginOperationDelegate onBeginAddDeviceToHAUserDelegate;

        private EndOperationDelegate onEndAddDeviceToHAUserDelegate;

        private System.Threading.SendOrPostCallback onAddDeviceToHAUserCompletedDelegate;

        private BeginOperationDelegate onBeginAllowRemoteAccessUserHADelegate;

        private EndOperationDelegate onEndAllowRemoteAccessUserHADelegate;

        private System.Threading.SendOrPostCallback onAllowRemoteAccessUserHACompletedDelegate;

        private BeginOperationDelegate onBeginCancelAllowRemoteAccessUserDelegate;

        private EndOperationDelegate onEndCancelAllowRemoteAccessUserDelegate;

        private System.Threading.SendOrPostCallback onCancelAllowRemoteAccessUserCompletedDelegate;

        private BeginOperationDelegate onBeginInsertExternalDevicesDelegate;

        private EndOperationDelegate onEndInsertExternalDevicesDelegate;

        private System.Threading.SendOrPostCallback onInsertExternalDevicesCompletedDelegate;

        private BeginOperationDelegate onBeginGetDeviceStatusesDelegate;

        private EndOperationDelegate onEndGetDeviceStatusesDelegate;

        private System.Threading.SendOrPostCallback onGetDeviceStatusesCompletedDelegate;

        private BeginOperationDelegate onBeginGetGeneralDevicesDataDelegate;

        private EndOperationDelegate onEndGetGeneralDevicesDataDelegate;

        private System.Threading.SendOrPostCallback onGetGeneralDevicesDataCompletedDelegate;

        private BeginOperationDelegate onBeginGetMobileDevicesInfoDelegate;

        private EndOperationDelegate onEndGetMobileDevicesInfoDelegate;

        private System.Threading.SendOrPostCallback onGetMobileDevicesInfoCompletedDelegate;

        private BeginOperationDelegate onBeginRepeateATConnandToDeviceExtDelegate;

        private EndOperationDelegate onEndRepeateATConnandToDeviceExtDelegate;

        private System.Threading.SendOrPostCallback onRepeateATConnandToDeviceExtCompletedDelegate;

        private BeginOperationDelegate onBeginSendArmDisarmATConnandToDeviceDelegate;

        private EndOperationDelegate onEndSendArmDisarmATConnandToDeviceDelegate;

        private System.Threading.SendOrPostCallback onSendArmDisarmATConnandToDeviceCompletedDelegate;

        private BeginOperationDelegate onBeginGetCameraSnapshotResponseDelegate;

        private EndOperationDelegate onEndGetCameraSnapshotResponseDelegate;

        private System.Threading.SendOrPostCallback onGetCameraSnapshotResponseCompletedDelegate;

        private BeginOperationDelegate onBeginGetCameraSnapshotVideoResponseDelegate;

        private EndOperationDelegate onEndGetCameraSnapshotVideoResponseDelegate;

        private System.Threading.SendOrPostCallback onGetCameraSnapshotVideoResponseCompletedDelegate;

        public CommonAdministrationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public event System.EventHandler<GetVoucherNumberInfoCompletedEventArgs> GetVoucherNumberInfoCompleted;

        public event System.EventHandler<SetVoucherNumberInuseCompletedEventArgs> SetVoucherNumberInuseCompleted;

        public event System.EventHandler<HAUserNameExistsCompletedEventArgs> HAUserNameExistsCompleted;

        public event System.EventHandler<CreateOrUpdateHALoginUserCompletedEventArgs> CreateOrUpdateHALoginUserCompleted;

        public event System.EventHandler<GetUserCreditAndSubscriptionsCompletedEventArgs> GetUserCreditAndSubscriptionsCompleted;

        public event System.EventHandler<GetPurchaseHistoriesCompletedEventArgs> GetPurchaseHistoriesCompleted;

        public event System.EventHandler<GetSpendingHistoriesCompletedEventArgs> GetSpendingHistoriesCompleted;

        public event System.EventHandler<GetPaymentPriceListsCompletedEventArgs> GetPaymentPriceListsCompleted;

        public event System.EventHandler<GetPaymentPacketsCompletedEventArgs> GetPaymentPacketsCompleted;

        public event System.EventHandler<RemoteBypassExtCompletedEventArgs> RemoteBypassExtCompleted;

        public event System.EventHandler<GetDeviceDashboardDataCompletedEventArgs> GetDeviceDashboardDataCompleted;

        public event System.EventHandler<GetClientContactsCompletedEventArgs> GetClientContactsCompleted;

        public event System.EventHandler<GetSystemSettingsCompletedEventArgs> GetSystemSettingsCompleted;

        public event System.EventHandler<InsertMobileExceptionLogCompletedEventArgs> InsertMobileExceptionLogCompleted;

        public event System.EventHandler<UpdatePushNotificationChannelsCompletedEventArgs> UpdatePushNotificationChannelsCompleted;

        public event System.EventHandler<WaitServerEventsCompletedEventArgs> WaitServerEventsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopWaitServerEventsCompleted;

        public event System.EventHandler<GetAlarmControlUserSettingsCompletedEventArgs> GetAlarmControlUserSettingsCompleted;

        public event System.EventHandler<GetServerEventsByCountCompletedEventArgs> GetServerEventsByCountCompleted;

        public event System.EventHandler<GetAlarmLevelTypesCompletedEventArgs> GetAlarmLevelTypesCompleted;

        public event System.EventHandler<GetAlarmZoneUserGroupPartitionsCompletedEventArgs> GetAlarmZoneUserGroupPartitionsCompleted;

        public event System.EventHandler<GetAlarmControlLabelsCompletedEventArgs> GetAlarmControlLabelsCompleted;

        public event System.EventHandler<AddAlarmZoneUserGroupPartitionCompletedEventArgs> AddAlarmZoneUserGroupPartitionCompleted;

        public event System.EventHandler<RemoveAlarmZoneUserGroupPartitionCompletedEventArgs> RemoveAlarmZoneUserGroupPartitionCompleted;

        public event System.EventHandler<DeleteAlarmZoneUserGroupPartitionCompletedEventArgs> DeleteAlarmZoneUserGroupPartitionCompleted;

        public event System.EventHandler<GetNotificationChannelsCompletedEventArgs> GetNotificationChannelsCompleted;

        public event System.EventHandler<AddNotificationChannelCompletedEventArgs> AddNotificationChannelCompleted;

        public event System.EventHandler<RemoveNotificationChannelCompletedEventArgs> RemoveNotificationChannelCompleted;

        public event System.EventHandler<GetSystemNotificationMessageCompletedEventArgs> GetSystemNotificationMessageCompleted;

        public event System.EventHandler<HAUserValidationCompletedEventArgs> HAUserValidationCompleted;

        public event System.EventHandler<GetHAUserSettingsCompletedEventArgs> GetHAUserSettingsCompleted;

        public event System.EventHandler<GetHAUserSettingsByGuidCompletedEventArgs> GetHAUserSettingsByGuidCompleted;

        public event System.EventHandler<SetHAUserSettingsCompletedEventArgs> SetHAUserSettingsCompleted;

        public event System.EventHandler<GetRCAlarmOfflineSettingsCompletedEventArgs> GetRCAlarmOfflineSettingsCompleted;

        public event System.EventHandler<ResetHAUserPassCompletedEventArgs> ResetHAUserPassCompleted;

        public event System.EventHandler<EnableRemoteArmCompletedEventArgs> EnableRemoteArmCompleted;

        public event System.EventHandler<DisableRemoteArmCompletedEventArgs> DisableRemoteArmCompleted;

        public event System.EventHandler<JoinSplitControllersUsersCompletedEventArgs> JoinSplitControllersUsersCompleted;

        public event System.EventHandler<AddDeviceToHAUserCompletedEventArgs> AddDeviceToHAUserCompleted;

        public event System.EventHandler<AllowRemoteAccessUserHACompletedEventArgs> AllowRemoteAccessUserHACompleted;

        public event System.EventHandler<CancelAllowRemoteAccessUserCompletedEventArgs> CancelAllowRemoteAccessUserCompleted;

        public event System.EventHandler<InsertExternalDevicesCompletedEventArgs> InsertExternalDevicesCompleted;

        public event System.EventHandler<IsHAValidUserCompletedEventArgs> IsHAValidUserCompleted;

        public event System.EventHandler<GetDeviceStatusesCompletedEventArgs> GetDeviceStatusesCompleted;

        public event System.EventHandler<GetGeneralDevicesDataCompletedEventArgs> GetGeneralDevicesDataCompleted;

        public event System.EventHandler<GetMobileDevicesInfoCompletedEventArgs> GetMobileDevicesInfoCompleted;

        public event System.EventHandler<SendATConnandToDeviceCompletedEventArgs> SendATConnandToDeviceCompleted;

        public event System.EventHandler<RepeateATConnandToDeviceCompletedEventArgs> RepeateATConnandToDeviceCompleted;

        public event System.EventHandler<RepeateATConnandToDeviceExtCompletedEventArgs> RepeateATConnandToDeviceExtCompleted;

        public event System.EventHandler<SendArmDisarmATConnandToDeviceCompletedEventArgs> SendArmDisarmATConnandToDeviceCompleted;

        public event System.EventHandler<GetCameraSnapshotResponseCompletedEventArgs> GetCameraSnapshotResponseCompleted;

        public event System.EventHandler<GetCameraSnapshotVideoResponseCompletedEventArgs> GetCameraSnapshotVideoResponseCompleted;

        public event System.EventHandler<GetCameraSnapshotsByPeriodCompletedEventArgs> GetCameraSnapshotsByPeriodCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginGetVoucherNumberInfo(string loginUserName, string loginPassword, bool haUserAuthentication, Billing.BLL.Entities.VoucherNumber voucherNumber, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetVoucherNumberInfo(loginUserName, loginPassword, haUserAuthentication, voucherNumber, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Billing.BLL.Entities.VoucherNumberInfo PELNOTOR.Common.BLL.ICommonAdministrationService.EndGetVoucherNumberInfo(System.IAsyncResult result)
        {
            return base.Channel.EndGetVoucherNumberInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetVoucherNumberInfo(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            bool haUserAuthentication = ((bool)(inValues[2]));
            Billing.BLL.Entities.VoucherNumber voucherNumber = ((Billing.BLL.Entities.VoucherNumber)(inValues[3]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginGetVoucherNumberInfo(loginUserName, loginPassword, haUserAuthentication, voucherNumber, callback, asyncState);
        }
        
        private object[] OnEndGetVoucherNumberInfo(System.IAsyncResult result)
        {
            Billing.BLL.Entities.VoucherNumberInfo retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndGetVoucherNumberInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVoucherNumberInfoCompleted(object state)
        {
            if ((this.GetVoucherNumberInfoCompleted != null))
            {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetVoucherNumberInfoCompleted(this, new PELNOTOR.Common.BLL.GetVoucherNumberInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetVoucherNumberInfoAsync(string loginUserName, string loginPassword, bool haUserAuthentication, Billing.BLL.Entities.VoucherNumber voucherNumber)
        {
            this.GetVoucherNumberInfoAsync(loginUserName, loginPassword, haUserAuthentication, voucherNumber, null);
        }
        
        public void GetVoucherNumberInfoAsync(string loginUserName, string loginPassword, bool haUserAuthentication, Billing.BLL.Entities.VoucherNumber voucherNumber, object userState)
        {
            if ((this.onBeginGetVoucherNumberInfoDelegate == null))
            {
                this.onBeginGetVoucherNumberInfoDelegate = new BeginOperationDelegate(this.OnBeginGetVoucherNumberInfo);
            }
            if ((this.onEndGetVoucherNumberInfoDelegate == null))
            {
                this.onEndGetVoucherNumberInfoDelegate = new EndOperationDelegate(this.OnEndGetVoucherNumberInfo);
            }
            if ((this.onGetVoucherNumberInfoCompletedDelegate == null))
            {
                this.onGetVoucherNumberInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVoucherNumberInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetVoucherNumberInfoDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haUserAuthentication,
                        voucherNumber}, this.onEndGetVoucherNumberInfoDelegate, this.onGetVoucherNumberInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginSetVoucherNumberInuse(string loginUserName, string loginPassword, bool haUserAuthentication, Billing.BLL.Entities.VoucherNumber voucherNumber, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetVoucherNumberInuse(loginUserName, loginPassword, haUserAuthentication, voucherNumber, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.BooleanResponse PELNOTOR.Common.BLL.ICommonAdministrationService.EndSetVoucherNumberInuse(System.IAsyncResult result)
        {
            return base.Channel.EndSetVoucherNumberInuse(result);
        }
        
        private System.IAsyncResult OnBeginSetVoucherNumberInuse(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            bool haUserAuthentication = ((bool)(inValues[2]));
            Billing.BLL.Entities.VoucherNumber voucherNumber = ((Billing.BLL.Entities.VoucherNumber)(inValues[3]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginSetVoucherNumberInuse(loginUserName, loginPassword, haUserAuthentication, voucherNumber, callback, asyncState);
        }
        
        private object[] OnEndSetVoucherNumberInuse(System.IAsyncResult result)
        {
            NordaRex.Common.Administration.BLL.BooleanResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndSetVoucherNumberInuse(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetVoucherNumberInuseCompleted(object state)
        {
            if ((this.SetVoucherNumberInuseCompleted != null))
            {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVoucherNumberInuseCompleted(this, new PELNOTOR.Common.BLL.SetVoucherNumberInuseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetVoucherNumberInuseAsync(string loginUserName, string loginPassword, bool haUserAuthentication, Billing.BLL.Entities.VoucherNumber voucherNumber)
        {
            this.SetVoucherNumberInuseAsync(loginUserName, loginPassword, haUserAuthentication, voucherNumber, null);
        }
    }
}
#pragma warning restore 1591
