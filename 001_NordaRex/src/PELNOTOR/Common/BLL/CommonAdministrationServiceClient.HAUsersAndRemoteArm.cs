#pragma warning disable 1591

namespace PELNOTOR.Common.BLL {
    using NordaRex.Common.Administration.BLL;
    
    public partial class CommonAdministrationServiceClient : System.ServiceModel.ClientBase<ICommonAdministrationService>, ICommonAdministrationService {
        /// <summary>
        /// InvokeAsync posts this callback through the AsyncOperation it captured when
        /// GetSystemNotificationMessageAsync was called, so handlers run on that caller's
        /// SynchronizationContext (the UI thread in a desktop app), or on a thread-pool thread if
        /// there was none. The state argument is the completed-args object ClientBase builds after
        /// running the end delegate.
        /// </summary>
        private void OnGetSystemNotificationMessageCompleted(object state) {
            // With no handler attached, the outcome, including any Error, is dropped without
            // notice, although the request has still reached the service.
            if ((this.GetSystemNotificationMessageCompleted != null)) {
                // The cast holds only because ClientBase posts its own
                // InvokeAsyncCompletedEventArgs as the state; passing anything else here would
                // throw InvalidCastException.
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied through unchanged, so a handler tells
                // a failed call by a non-null Error and matches overlapping calls by the UserState
                // object it supplied.
                this.GetSystemNotificationMessageCompleted(this, new GetSystemNotificationMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSystemNotificationMessageAsync(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesRequest systemMessagesRequest) {
            // Sends null as userState, so a Completed handler cannot tell overlapping calls made
            // through this overload apart by UserState.
            this.GetSystemNotificationMessageAsync(loginUserName, loginPassword, haUserAuthentication, systemMessagesRequest, null);
        }
        
        /// <remarks/>
        public void GetSystemNotificationMessageAsync(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesRequest systemMessagesRequest, object userState) {
            // Each of the three delegates is created on first use and then kept in its field, so
            // later calls on the same client reuse the same wrappers instead of allocating new
            // ones; each wraps an instance method and is therefore bound to this client.
            if ((this.onBeginGetSystemNotificationMessageDelegate == null)) {
                this.onBeginGetSystemNotificationMessageDelegate = new BeginOperationDelegate(this.OnBeginGetSystemNotificationMessage);
            }
            if ((this.onEndGetSystemNotificationMessageDelegate == null)) {
                this.onEndGetSystemNotificationMessageDelegate = new EndOperationDelegate(this.OnEndGetSystemNotificationMessage);
            }
            if ((this.onGetSystemNotificationMessageCompletedDelegate == null)) {
                this.onGetSystemNotificationMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemNotificationMessageCompleted);
            }
            // InvokeAsync hands this array unchanged to the begin delegate, so the positions here
            // are the contract that delegate reads by. The bool is boxed into the array and has to
            // be unboxed as exactly bool. The method returns at once, and the result arrives only
            // through the Completed event.
            base.InvokeAsync(this.onBeginGetSystemNotificationMessageDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haUserAuthentication,
                        systemMessagesRequest}, this.onEndGetSystemNotificationMessageDelegate, this.onGetSystemNotificationMessageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this from default IntelliSense listings, and the explicit
        /// implementation makes it callable only through an ICommonAdministrationService reference,
        /// which leaves HAUserValidationAsync as the visible route.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginHAUserValidation(string userName, string password, System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel that ClientBase maintains. When this runs through
            // InvokeAsync, callback and asyncState are ClientBase's own completion hook and state,
            // not the caller's userState.
            return base.Channel.BeginHAUserValidation(userName, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.HAUserSettingsResponse ICommonAdministrationService.EndHAUserValidation(System.IAsyncResult result) {
            // Needs the IAsyncResult that came back from the matching Begin call. The channel
            // rethrows here any fault or communication error from the request.
            return base.Channel.EndHAUserValidation(result);
        }
        
        /// <summary>
        /// Adapts ClientBase's untyped BeginOperationDelegate shape to the typed Begin method:
        /// index 0 is the user name and index 1 the password, in the order HAUserValidationAsync
        /// packs them. Both are strings, so swapping the indexes would still compile and cast, yet
        /// the credentials would be sent reversed.
        /// </summary>
        private System.IAsyncResult OnBeginHAUserValidation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            // Calling through the interface cast, rather than base.Channel directly, routes the
            // request through the explicit implementation above, so that method stays the one
            // place where it reaches the channel.
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginHAUserValidation(userName, password, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate has to return object[], so the typed response is wrapped in a
        /// one-element array that becomes Results, with the response at index 0. If
        /// EndHAUserValidation throws, the exception leaves this method and InvokeAsync reports it
        /// through Error rather than throwing it to the original caller.
        /// </summary>
        private object[] OnEndHAUserValidation(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.HAUserSettingsResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndHAUserValidation(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Follows the same completion path as the other operations and turns the generic args into
        /// HAUserValidationCompletedEventArgs, whose Results[0] is the HAUserSettingsResponse built
        /// in OnEndHAUserValidation.
        /// </summary>
        private void OnHAUserValidationCompleted(object state) {
            if ((this.HAUserValidationCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.HAUserValidationCompleted(this, new HAUserValidationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void HAUserValidationAsync(string userName, string password, object userState) {
            // The first call on a client allocates the three delegates; on later calls each null
            // check fails and the stored delegate is reused.
            if ((this.onBeginHAUserValidationDelegate == null)) {
                this.onBeginHAUserValidationDelegate = new BeginOperationDelegate(this.OnBeginHAUserValidation);
            }
            if ((this.onEndHAUserValidationDelegate == null)) {
                this.onEndHAUserValidationDelegate = new EndOperationDelegate(this.OnEndHAUserValidation);
            }
            if ((this.onHAUserValidationCompletedDelegate == null)) {
                this.onHAUserValidationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHAUserValidationCompleted);
            }
            // Two values are packed, at indexes 0 and 1, which is exactly what
            // OnBeginHAUserValidation reads. Adding a parameter means extending this array and
            // that method at the same index.
            base.InvokeAsync(this.onBeginHAUserValidationDelegate, new object[] {
                        userName,
                        password}, this.onEndHAUserValidationDelegate, this.onHAUserValidationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetHAUserSettingsByGuid(string loginUserName, string loginPassword, System.Guid userGuid, System.AsyncCallback callback, object asyncState) {
            // Nothing is checked on the client side: the Guid and both login strings go to the
            // channel as supplied, and whatever the service answers comes back through the End
            // call.
            return base.Channel.BeginGetHAUserSettingsByGuid(loginUserName, loginPassword, userGuid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.HAUserSettingsResponse ICommonAdministrationService.EndGetHAUserSettingsByGuid(System.IAsyncResult result) {
            // Returns the same HAUserSettingsResponse type as EndHAUserValidation, so completion
            // handlers for the two operations read the same shape of result.
            return base.Channel.EndGetHAUserSettingsByGuid(result);
        }
        
        private System.IAsyncResult OnBeginGetHAUserSettingsByGuid(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Index 2 holds a boxed Guid, and an unboxing cast needs that exact type. If anything
            // else, such as the Guid's string form, sat at this index, the cast would throw
            // InvalidCastException before any request was sent.
            System.Guid userGuid = ((System.Guid)(inValues[2]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginGetHAUserSettingsByGuid(loginUserName, loginPassword, userGuid, callback, asyncState);
        }
        
        private object[] OnEndGetHAUserSettingsByGuid(System.IAsyncResult result) {
            // Puts the response at index 0 of the array that becomes Results on the completed
            // args.
            NordaRex.Common.Administration.BLL.HAUserSettingsResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndGetHAUserSettingsByGuid(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetHAUserSettingsByGuidCompleted on the captured context. UserState there is the
        /// object passed to the four-argument overload, or null from the three-argument one.
        /// </summary>
        private void OnGetHAUserSettingsByGuidCompleted(object state) {
            if ((this.GetHAUserSettingsByGuidCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetHAUserSettingsByGuidCompleted(this, new GetHAUserSettingsByGuidCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetHAUserSettingsByGuidAsync(string loginUserName, string loginPassword, System.Guid userGuid) {
            // Delegates with a null userState, as the other short overloads do.
            this.GetHAUserSettingsByGuidAsync(loginUserName, loginPassword, userGuid, null);
        }
        
        /// <remarks/>
        public void GetHAUserSettingsByGuidAsync(string loginUserName, string loginPassword, System.Guid userGuid, object userState) {
            if ((this.onBeginGetHAUserSettingsByGuidDelegate == null)) {
                this.onBeginGetHAUserSettingsByGuidDelegate = new BeginOperationDelegate(this.OnBeginGetHAUserSettingsByGuid);
            }
            if ((this.onEndGetHAUserSettingsByGuidDelegate == null)) {
                this.onEndGetHAUserSettingsByGuidDelegate = new EndOperationDelegate(this.OnEndGetHAUserSettingsByGuid);
            }
            if ((this.onGetHAUserSettingsByGuidCompletedDelegate == null)) {
                this.onGetHAUserSettingsByGuidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHAUserSettingsByGuidCompleted);
            }
            // Placing userGuid in the object array boxes it, and OnBeginGetHAUserSettingsByGuid
            // unboxes it from index 2, so the position used here and the one read there must stay
            // in step.
            base.InvokeAsync(this.onBeginGetHAUserSettingsByGuidDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        userGuid}, this.onEndGetHAUserSettingsByGuidDelegate, this.onGetHAUserSettingsByGuidCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginSetHAUserSettings(string loginUserName, string loginPassword, HomeAutomation.DB.LINQ.HAUserSettings haUserSettings, System.AsyncCallback callback, object asyncState) {
            // The settings object is passed to the channel by reference, along with the login pair
            // that accompanies it in the request.
            return base.Channel.BeginSetHAUserSettings(loginUserName, loginPassword, haUserSettings, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.HAUserSettingsUpdateResponse ICommonAdministrationService.EndSetHAUserSettings(System.IAsyncResult result) {
            // Unlike the lookup operations above, whose End returns HAUserSettingsResponse, this
            // update returns HAUserSettingsUpdateResponse.
            return base.Channel.EndSetHAUserSettings(result);
        }
        
        private System.IAsyncResult OnBeginSetHAUserSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // A reference cast of a null element succeeds, so a null settings object at index 2
            // goes on to the Begin call rather than failing here.
            HomeAutomation.DB.LINQ.HAUserSettings haUserSettings = ((HomeAutomation.DB.LINQ.HAUserSettings)(inValues[2]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginSetHAUserSettings(loginUserName, loginPassword, haUserSettings, callback, asyncState);
        }
        
        private object[] OnEndSetHAUserSettings(System.IAsyncResult result) {
            // Handlers receive the HAUserSettingsUpdateResponse at Results[0], not the settings
            // object they sent.
            NordaRex.Common.Administration.BLL.HAUserSettingsUpdateResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndSetHAUserSettings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same completion pattern: with no subscriber the update result and any Error are dropped.
        /// </summary>
        private void OnSetHAUserSettingsCompleted(object state) {
            if ((this.SetHAUserSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetHAUserSettingsCompleted(this, new SetHAUserSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetHAUserSettingsAsync(string loginUserName, string loginPassword, HomeAutomation.DB.LINQ.HAUserSettings haUserSettings) {
            // Forwards with a null userState.
            this.SetHAUserSettingsAsync(loginUserName, loginPassword, haUserSettings, null);
        }
        
        /// <remarks/>
        public void SetHAUserSettingsAsync(string loginUserName, string loginPassword, HomeAutomation.DB.LINQ.HAUserSettings haUserSettings, object userState) {
            if ((this.onBeginSetHAUserSettingsDelegate == null)) {
                this.onBeginSetHAUserSettingsDelegate = new BeginOperationDelegate(this.OnBeginSetHAUserSettings);
            }
            if ((this.onEndSetHAUserSettingsDelegate == null)) {
                this.onEndSetHAUserSettingsDelegate = new EndOperationDelegate(this.OnEndSetHAUserSettings);
            }
            if ((this.onSetHAUserSettingsCompletedDelegate == null)) {
                this.onSetHAUserSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetHAUserSettingsCompleted);
            }
            // The array holds the caller's own HAUserSettings instance, so
            // OnBeginSetHAUserSettings casts back that same object from index 2.
            base.InvokeAsync(this.onBeginSetHAUserSettingsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haUserSettings}, this.onEndSetHAUserSettingsDelegate, this.onSetHAUserSettingsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetRCAlarmOfflineSettings(string loginUserName, string loginPassword, string imei, System.AsyncCallback callback, object asyncState) {
            // The imei is forwarded as a plain string, with no format or null check at this level.
            return base.Channel.BeginGetRCAlarmOfflineSettings(loginUserName, loginPassword, imei, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.RCAlarmOfflineSettingsResponse ICommonAdministrationService.EndGetRCAlarmOfflineSettings(System.IAsyncResult result) {
            return base.Channel.EndGetRCAlarmOfflineSettings(result);
        }
        
        private System.IAsyncResult OnBeginGetRCAlarmOfflineSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // All three inputs are strings at indexes 0, 1 and 2, and the casts cannot tell them
            // apart. For example, the array {"u", "p", "123"} gives loginUserName "u",
            // loginPassword "p" and imei "123", and any reordering in
            // GetRCAlarmOfflineSettingsAsync would silently put a different value in the imei
            // slot.
            string imei = ((string)(inValues[2]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginGetRCAlarmOfflineSettings(loginUserName, loginPassword, imei, callback, asyncState);
        }
        
        private object[] OnEndGetRCAlarmOfflineSettings(System.IAsyncResult result) {
            // Results[0] on the completed args will be this RCAlarmOfflineSettingsResponse.
            NordaRex.Common.Administration.BLL.RCAlarmOfflineSettingsResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndGetRCAlarmOfflineSettings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posts the offline-settings result to subscribers of GetRCAlarmOfflineSettingsCompleted
        /// on the captured context.
        /// </summary>
        private void OnGetRCAlarmOfflineSettingsCompleted(object state) {
            if ((this.GetRCAlarmOfflineSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRCAlarmOfflineSettingsCompleted(this, new GetRCAlarmOfflineSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetRCAlarmOfflineSettingsAsync(string loginUserName, string loginPassword, string imei) {
            // Null userState, as in the other short overloads.
            this.GetRCAlarmOfflineSettingsAsync(loginUserName, loginPassword, imei, null);
        }
        
        /// <remarks/>
        public void GetRCAlarmOfflineSettingsAsync(string loginUserName, string loginPassword, string imei, object userState) {
            if ((this.onBeginGetRCAlarmOfflineSettingsDelegate == null)) {
                this.onBeginGetRCAlarmOfflineSettingsDelegate = new BeginOperationDelegate(this.OnBeginGetRCAlarmOfflineSettings);
            }
            if ((this.onEndGetRCAlarmOfflineSettingsDelegate == null)) {
                this.onEndGetRCAlarmOfflineSettingsDelegate = new EndOperationDelegate(this.OnEndGetRCAlarmOfflineSettings);
            }
            if ((this.onGetRCAlarmOfflineSettingsCompletedDelegate == null)) {
                this.onGetRCAlarmOfflineSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRCAlarmOfflineSettingsCompleted);
            }
            // The pack order here (user name, password, imei) must match
            // OnBeginGetRCAlarmOfflineSettings index for index.
            base.InvokeAsync(this.onBeginGetRCAlarmOfflineSettingsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        imei}, this.onEndGetRCAlarmOfflineSettingsDelegate, this.onGetRCAlarmOfflineSettingsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginResetHAUserPass(HomeAutomation.DB.LINQ.ResetHAUserPassRequest resetHAUserPass, System.AsyncCallback callback, object asyncState) {
            // Unlike the other operations around it, this one takes no separate login user name
            // and password; its whole input travels inside the single ResetHAUserPassRequest
            // object.
            return base.Channel.BeginResetHAUserPass(resetHAUserPass, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.BooleanResponse ICommonAdministrationService.EndResetHAUserPass(System.IAsyncResult result) {
            // The result is a BooleanResponse, the same type returned by the remote-arm,
            // join/split and add-device operations.
            return base.Channel.EndResetHAUserPass(result);
        }
        
        private System.IAsyncResult OnBeginResetHAUserPass(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Only index 0 is read. A null request element passes the reference cast and is
            // forwarded as null.
            HomeAutomation.DB.LINQ.ResetHAUserPassRequest resetHAUserPass = ((HomeAutomation.DB.LINQ.ResetHAUserPassRequest)(inValues[0]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginResetHAUserPass(resetHAUserPass, callback, asyncState);
        }
        
        private object[] OnEndResetHAUserPass(System.IAsyncResult result) {
            // Wraps the BooleanResponse as the sole element of Results.
            NordaRex.Common.Administration.BLL.BooleanResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndResetHAUserPass(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ResetHAUserPassCompleted with the BooleanResponse at Results[0], or with Error
        /// set if ending the call threw.
        /// </summary>
        private void OnResetHAUserPassCompleted(object state) {
            if ((this.ResetHAUserPassCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.ResetHAUserPassCompleted(this, new ResetHAUserPassCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ResetHAUserPassAsync(HomeAutomation.DB.LINQ.ResetHAUserPassRequest resetHAUserPass, object userState) {
            // Callers with no need to correlate calls pass null as userState.
            if ((this.onBeginResetHAUserPassDelegate == null)) {
                this.onBeginResetHAUserPassDelegate = new BeginOperationDelegate(this.OnBeginResetHAUserPass);
            }
            if ((this.onEndResetHAUserPassDelegate == null)) {
                this.onEndResetHAUserPassDelegate = new EndOperationDelegate(this.OnEndResetHAUserPass);
            }
            if ((this.onResetHAUserPassCompletedDelegate == null)) {
                this.onResetHAUserPassCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetHAUserPassCompleted);
            }
            // A one-element array holding only the request object, matching the single read in
            // OnBeginResetHAUserPass.
            base.InvokeAsync(this.onBeginResetHAUserPassDelegate, new object[] {
                        resetHAUserPass}, this.onEndResetHAUserPassDelegate, this.onResetHAUserPassCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginEnableRemoteArm(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.EnableRemoteArmRequest enableRemoteArmRequest, System.AsyncCallback callback, object asyncState) {
            // Forwards the login pair and the EnableRemoteArmRequest to the channel unchanged.
            return base.Channel.BeginEnableRemoteArm(loginUserName, loginPassword, enableRemoteArmRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.BooleanResponse ICommonAdministrationService.EndEnableRemoteArm(System.IAsyncResult result) {
            // The service's answer comes back as a BooleanResponse.
            return base.Channel.EndEnableRemoteArm(result);
        }
        
        private System.IAsyncResult OnBeginEnableRemoteArm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Index 2 is cast to EnableRemoteArmRequest; a DisableRemoteArmRequest placed there by
            // mistake would fail this cast with InvalidCastException.
            NordaRex.Common.Administration.BLL.EnableRemoteArmRequest enableRemoteArmRequest = ((NordaRex.Common.Administration.BLL.EnableRemoteArmRequest)(inValues[2]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginEnableRemoteArm(loginUserName, loginPassword, enableRemoteArmRequest, callback, asyncState);
        }
        
        private object[] OnEndEnableRemoteArm(System.IAsyncResult result) {
            // Results[0] becomes this BooleanResponse.
            NordaRex.Common.Administration.BLL.BooleanResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndEnableRemoteArm(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Notifies EnableRemoteArmCompleted subscribers on the context captured when
        /// EnableRemoteArmAsync was called.
        /// </summary>
        private void OnEnableRemoteArmCompleted(object state) {
            if ((this.EnableRemoteArmCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.EnableRemoteArmCompleted(this, new EnableRemoteArmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void EnableRemoteArmAsync(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.EnableRemoteArmRequest enableRemoteArmRequest) {
            // Null userState.
            this.EnableRemoteArmAsync(loginUserName, loginPassword, enableRemoteArmRequest, null);
        }
        
        /// <remarks/>
        public void EnableRemoteArmAsync(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.EnableRemoteArmRequest enableRemoteArmRequest, object userState) {
            if ((this.onBeginEnableRemoteArmDelegate == null)) {
                this.onBeginEnableRemoteArmDelegate = new BeginOperationDelegate(this.OnBeginEnableRemoteArm);
            }
            if ((this.onEndEnableRemoteArmDelegate == null)) {
                this.onEndEnableRemoteArmDelegate = new EndOperationDelegate(this.OnEndEnableRemoteArm);
            }
            if ((this.onEnableRemoteArmCompletedDelegate == null)) {
                this.onEnableRemoteArmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnableRemoteArmCompleted);
            }
            // Packs user name, password and request at indexes 0, 1 and 2, the order
            // OnBeginEnableRemoteArm reads.
            base.InvokeAsync(this.onBeginEnableRemoteArmDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        enableRemoteArmRequest}, this.onEndEnableRemoteArmDelegate, this.onEnableRemoteArmCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginDisableRemoteArm(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.DisableRemoteArmRequest disableRemoteArmRequest, System.AsyncCallback callback, object asyncState) {
            // Mirrors BeginEnableRemoteArm but carries its own DisableRemoteArmRequest type, so
            // the two requests cannot be interchanged at compile time.
            return base.Channel.BeginDisableRemoteArm(loginUserName, loginPassword, disableRemoteArmRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.BooleanResponse ICommonAdministrationService.EndDisableRemoteArm(System.IAsyncResult result) {
            // Also yields a BooleanResponse.
            return base.Channel.EndDisableRemoteArm(result);
        }
        
        private System.IAsyncResult OnBeginDisableRemoteArm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Index 2 must hold a DisableRemoteArmRequest, or a null, which passes the cast.
            NordaRex.Common.Administration.BLL.DisableRemoteArmRequest disableRemoteArmRequest = ((NordaRex.Common.Administration.BLL.DisableRemoteArmRequest)(inValues[2]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginDisableRemoteArm(loginUserName, loginPassword, disableRemoteArmRequest, callback, asyncState);
        }
        
        private object[] OnEndDisableRemoteArm(System.IAsyncResult result) {
            // Returns the BooleanResponse as the only element of Results.
            NordaRex.Common.Administration.BLL.BooleanResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndDisableRemoteArm(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DisableRemoteArmCompleted only when a handler is attached.
        /// </summary>
        private void OnDisableRemoteArmCompleted(object state) {
            if ((this.DisableRemoteArmCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.DisableRemoteArmCompleted(this, new DisableRemoteArmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DisableRemoteArmAsync(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.DisableRemoteArmRequest disableRemoteArmRequest) {
            // Null userState.
            this.DisableRemoteArmAsync(loginUserName, loginPassword, disableRemoteArmRequest, null);
        }
        
        /// <remarks/>
        public void DisableRemoteArmAsync(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.DisableRemoteArmRequest disableRemoteArmRequest, object userState) {
            if ((this.onBeginDisableRemoteArmDelegate == null)) {
                this.onBeginDisableRemoteArmDelegate = new BeginOperationDelegate(this.OnBeginDisableRemoteArm);
            }
            if ((this.onEndDisableRemoteArmDelegate == null)) {
                this.onEndDisableRemoteArmDelegate = new EndOperationDelegate(this.OnEndDisableRemoteArm);
            }
            if ((this.onDisableRemoteArmCompletedDelegate == null)) {
                this.onDisableRemoteArmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDisableRemoteArmCompleted);
            }
            // The array order must stay in step with OnBeginDisableRemoteArm.
            base.InvokeAsync(this.onBeginDisableRemoteArmDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        disableRemoteArmRequest}, this.onEndDisableRemoteArmDelegate, this.onDisableRemoteArmCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginJoinSplitControllersUsers(string loginUserName, string loginPassword, HomeAutomation.Configuration.JoinSplitUsers joinSplitUsers, System.AsyncCallback callback, object asyncState) {
            // Sends a JoinSplitUsers configuration object, together with the login pair, to the
            // channel.
            return base.Channel.BeginJoinSplitControllersUsers(loginUserName, loginPassword, joinSplitUsers, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.BooleanResponse ICommonAdministrationService.EndJoinSplitControllersUsers(System.IAsyncResult result) {
            // Returns a BooleanResponse, like the other configuration-changing calls here.
            return base.Channel.EndJoinSplitControllersUsers(result);
        }
        
        private System.IAsyncResult OnBeginJoinSplitControllersUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Reads the JoinSplitUsers object from index 2, after the two login strings.
            HomeAutomation.Configuration.JoinSplitUsers joinSplitUsers = ((HomeAutomation.Configuration.JoinSplitUsers)(inValues[2]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginJoinSplitControllersUsers(loginUserName, loginPassword, joinSplitUsers, callback, asyncState);
        }
        
        private object[] OnEndJoinSplitControllersUsers(System.IAsyncResult result) {
            // Puts the BooleanResponse at Results[0].
            NordaRex.Common.Administration.BLL.BooleanResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndJoinSplitControllersUsers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises JoinSplitControllersUsersCompleted on the captured context when a handler is
        /// attached.
        /// </summary>
        private void OnJoinSplitControllersUsersCompleted(object state) {
            if ((this.JoinSplitControllersUsersCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.JoinSplitControllersUsersCompleted(this, new JoinSplitControllersUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void JoinSplitControllersUsersAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.JoinSplitUsers joinSplitUsers) {
            // Null userState.
            this.JoinSplitControllersUsersAsync(loginUserName, loginPassword, joinSplitUsers, null);
        }
        
        /// <remarks/>
        public void JoinSplitControllersUsersAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.JoinSplitUsers joinSplitUsers, object userState) {
            if ((this.onBeginJoinSplitControllersUsersDelegate == null)) {
                this.onBeginJoinSplitControllersUsersDelegate = new BeginOperationDelegate(this.OnBeginJoinSplitControllersUsers);
            }
            if ((this.onEndJoinSplitControllersUsersDelegate == null)) {
                this.onEndJoinSplitControllersUsersDelegate = new EndOperationDelegate(this.OnEndJoinSplitControllersUsers);
            }
            if ((this.onJoinSplitControllersUsersCompletedDelegate == null)) {
                this.onJoinSplitControllersUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnJoinSplitControllersUsersCompleted);
            }
            // Packs user name, password and joinSplitUsers in the order
            // OnBeginJoinSplitControllersUsers unpacks them.
            base.InvokeAsync(this.onBeginJoinSplitControllersUsersDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        joinSplitUsers}, this.onEndJoinSplitControllersUsersDelegate, this.onJoinSplitControllersUsersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginAddDeviceToHAUser(string loginUserName, string loginPassword, HomeAutomation.Configuration.AddDeviceToHAUserRequest deviceToHAUserRequest, System.AsyncCallback callback, object asyncState) {
            // Forwards the AddDeviceToHAUserRequest and the login pair to the channel.
            return base.Channel.BeginAddDeviceToHAUser(loginUserName, loginPassword, deviceToHAUserRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.BooleanResponse ICommonAdministrationService.EndAddDeviceToHAUser(System.IAsyncResult result) {
            // Returns a BooleanResponse for the add-device request.
            return base.Channel.EndAddDeviceToHAUser(result);
        }
        
        private System.IAsyncResult OnBeginAddDeviceToHAUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Casts index 2 back to AddDeviceToHAUserRequest, so whatever packs this array must
            // use the same three-slot order: user name, password, request.
            HomeAutomation.Configuration.AddDeviceToHAUserRequest deviceToHAUserRequest = ((HomeAutomation.Configuration.AddDeviceToHAUserRequest)(inValues[2]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginAddDeviceToHAUser(loginUserName, loginPassword, deviceToHAUserRequest, callback, asyncState);
        }
    }
}

#pragma warning restore 1591
