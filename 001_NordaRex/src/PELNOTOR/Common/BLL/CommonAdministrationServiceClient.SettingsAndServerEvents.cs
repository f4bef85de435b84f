/*
 * Wraps the administration service contract in a WCF client that offers each operation in two
 * forms: explicit Begin/End interface methods that forward straight to the channel, and an
 * event-based XxxAsync method. XxxAsync packs its arguments into an object array and hands three
 * cached delegates to ClientBase.InvokeAsync. The OnBegin delegate unpacks that array by position
 * and calls the interface Begin method. OnEnd calls the interface End method and wraps its result
 * in an array. OnCompleted turns the finished state into event arguments and raises the
 * operation's Completed event. The positions packed by each XxxAsync must match the indexes its
 * OnBegin reads.
 */
namespace PELNOTOR.Common.BLL
{
    /// <summary>
    /// Administration target service client
    /// </summary>
    public partial class CommonAdministrationServiceClient : System.ServiceModel.ClientBase<ICommonAdministrationService>, ICommonAdministrationService
    {
        /// <summary>
        /// Implemented explicitly, so this Begin method is reachable only through an
        /// ICommonAdministrationService reference, which is why OnBeginGetDeviceDashboardData casts
        /// this. The Advanced browsable state hides it from default IntelliSense lists in favour of
        /// GetDeviceDashboardDataAsync. It returns as soon as the channel has started the call, and
        /// the IAsyncResult it hands back is the only handle for collecting the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetDeviceDashboardData(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.DeviceDashboardDataRequest deviceDashboardDataRequest, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDeviceDashboardData(loginUserName, loginPassword, haUserAuthentication, deviceDashboardDataRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult produced by the matching Begin call on this channel. Under
        /// the standard Begin/End pattern it waits if the call has not finished yet, and it
        /// rethrows any fault or communication error from the exchange.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.DeviceDashboardDataResponse ICommonAdministrationService.EndGetDeviceDashboardData(System.IAsyncResult result)
        {
            return base.Channel.EndGetDeviceDashboardData(result);
        }
        
        /// <summary>
        /// Serves as the BeginOperationDelegate for InvokeAsync, which calls it with the array
        /// built in GetDeviceDashboardDataAsync. The callback and asyncState come from InvokeAsync
        /// itself, so when the call finishes, control returns into ClientBase, which then calls
        /// OnEndGetDeviceDashboardData.
        /// </summary>
        private System.IAsyncResult OnBeginGetDeviceDashboardData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // These indexes mirror the order in which GetDeviceDashboardDataAsync fills the array:
            // 0 user name, 1 password, 2 the boolean flag, 3 the request. If the packing and
            // reading orders disagree, a cast such as (bool)inValues[2] meets a string and throws
            // InvalidCastException.
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            bool haUserAuthentication = ((bool)(inValues[2]));
            NordaRex.Common.Administration.BLL.DeviceDashboardDataRequest deviceDashboardDataRequest = ((NordaRex.Common.Administration.BLL.DeviceDashboardDataRequest)(inValues[3]));
            // The cast to the interface is required because the Begin method is an explicit
            // implementation and cannot be called through this directly.
            return ((ICommonAdministrationService)(this)).BeginGetDeviceDashboardData(loginUserName, loginPassword, haUserAuthentication, deviceDashboardDataRequest, callback, asyncState);
        }

        /// <summary>
        /// Serves as the EndOperationDelegate. ClientBase calls it once the channel has completed.
        /// An exception thrown by the End call is not raised to the caller of
        /// GetDeviceDashboardDataAsync; it reaches subscribers through the Error property of the
        /// completed event.
        /// </summary>
        private object[] OnEndGetDeviceDashboardData(System.IAsyncResult result)
        {
            NordaRex.Common.Administration.BLL.DeviceDashboardDataResponse retVal = ((ICommonAdministrationService)(this)).EndGetDeviceDashboardData(result);
            // The response travels as element 0 of a one-element array. ClientBase exposes this
            // array as InvokeAsyncCompletedEventArgs.Results, and
            // OnGetDeviceDashboardDataCompleted passes it on unchanged.
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Posted by ClientBase as a SendOrPostCallback through the asynchronous operation it
        /// created in InvokeAsync. A caller that started the call on a thread with a
        /// synchronization context, such as a UI thread, therefore receives the event on that
        /// thread.
        /// </summary>
        private void OnGetDeviceDashboardDataCompleted(object state)
        {
            // When no handler is attached, the response and any error are dropped without notice,
            // so subscribe before calling GetDeviceDashboardDataAsync.
            if ((this.GetDeviceDashboardDataCompleted != null))
            {
                // ClientBase always passes its own InvokeAsyncCompletedEventArgs as the state,
                // carrying Results, Error, Cancelled and UserState, so this cast matches what
                // InvokeAsync posts.
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceDashboardDataCompleted(this, new GetDeviceDashboardDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState. Handlers then see null in UserState
        /// and cannot tell overlapping calls apart through it.
        /// </summary>
        public void GetDeviceDashboardDataAsync(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.DeviceDashboardDataRequest deviceDashboardDataRequest)
        {
            this.GetDeviceDashboardDataAsync(loginUserName, loginPassword, haUserAuthentication, deviceDashboardDataRequest, null);
        }

        /// <summary>
        /// userState is not sent to the service. It is handed back in the completed event's
        /// UserState so a handler can match a result to the call that started it.
        /// </summary>
        public void GetDeviceDashboardDataAsync(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.DeviceDashboardDataRequest deviceDashboardDataRequest, object userState)
        {
            // Each of the three delegates is created on the first call and kept in a field. Later
            // calls on the same client instance reuse it instead of allocating a new one.
            if ((this.onBeginGetDeviceDashboardDataDelegate == null))
            {
                this.onBeginGetDeviceDashboardDataDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginGetDeviceDashboardData);
            }
            if ((this.onEndGetDeviceDashboardDataDelegate == null))
            {
                this.onEndGetDeviceDashboardDataDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndGetDeviceDashboardData);
            }
            if ((this.onGetDeviceDashboardDataCompletedDelegate == null))
            {
                this.onGetDeviceDashboardDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceDashboardDataCompleted);
            }
            // Returns immediately without waiting for the service. The array order here is the
            // contract that OnBeginGetDeviceDashboardData reads by index, so a new parameter must
            // be added at the same position in both places.
            base.InvokeAsync(this.onBeginGetDeviceDashboardDataDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haUserAuthentication,
                        deviceDashboardDataRequest}, this.onEndGetDeviceDashboardDataDelegate, this.onGetDeviceDashboardDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same explicit Begin/End pairing as the dashboard operation, here carrying a
        /// ClientContactRequest. It is called by OnBeginGetClientContacts rather than by user code.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetClientContacts(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.ClientContactRequest clientContactRequest, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetClientContacts(loginUserName, loginPassword, haUserAuthentication, clientContactRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the ClientContactResponse and rethrows any error from the call. It must be paired
        /// with the IAsyncResult returned by BeginGetClientContacts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.ClientContactResponse ICommonAdministrationService.EndGetClientContacts(System.IAsyncResult result)
        {
            return base.Channel.EndGetClientContacts(result);
        }
        
        private System.IAsyncResult OnBeginGetClientContacts(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // The indexes follow GetClientContactsAsync's array: name, password, flag, request.
            // Index 3 is cast to ClientContactRequest, so a null request passes through unchanged.
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            bool haUserAuthentication = ((bool)(inValues[2]));
            NordaRex.Common.Administration.BLL.ClientContactRequest clientContactRequest = ((NordaRex.Common.Administration.BLL.ClientContactRequest)(inValues[3]));
            return ((ICommonAdministrationService)(this)).BeginGetClientContacts(loginUserName, loginPassword, haUserAuthentication, clientContactRequest, callback, asyncState);
        }

        private object[] OnEndGetClientContacts(System.IAsyncResult result)
        {
            // An exception here surfaces through the Error property of GetClientContactsCompleted
            // and not as a throw out of GetClientContactsAsync.
            NordaRex.Common.Administration.BLL.ClientContactResponse retVal = ((ICommonAdministrationService)(this)).EndGetClientContacts(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Runs on the context captured at InvokeAsync time. It forwards Results, Error, Cancelled
        /// and UserState into GetClientContactsCompletedEventArgs.
        /// </summary>
        private void OnGetClientContactsCompleted(object state)
        {
            if ((this.GetClientContactsCompleted != null))
            {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetClientContactsCompleted(this, new GetClientContactsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Delegates to the five-argument overload with a null userState.
        /// </summary>
        public void GetClientContactsAsync(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.ClientContactRequest clientContactRequest)
        {
            this.GetClientContactsAsync(loginUserName, loginPassword, haUserAuthentication, clientContactRequest, null);
        }

        public void GetClientContactsAsync(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.ClientContactRequest clientContactRequest, object userState)
        {
            // Uses its own three delegate fields, so contact calls never share callbacks with the
            // other operations.
            if ((this.onBeginGetClientContactsDelegate == null))
            {
                this.onBeginGetClientContactsDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginGetClientContacts);
            }
            if ((this.onEndGetClientContactsDelegate == null))
            {
                this.onEndGetClientContactsDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndGetClientContacts);
            }
            if ((this.onGetClientContactsCompletedDelegate == null))
            {
                this.onGetClientContactsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetClientContactsCompleted);
            }
            // The four-element array must stay in step with the indexes read in
            // OnBeginGetClientContacts.
            base.InvokeAsync(this.onBeginGetClientContactsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haUserAuthentication,
                        clientContactRequest}, this.onEndGetClientContactsDelegate, this.onGetClientContactsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the settings request on the channel. The SystemSettingsRequest travels as the
        /// fourth argument, after the two credential strings and the boolean flag.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetSystemSettings(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.SystemSettingsRequest systemSettingsRequest, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSystemSettings(loginUserName, loginPassword, haUserAuthentication, systemSettingsRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the SystemSettingsResponse, rethrowing channel or service faults when the result
        /// is collected.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.SystemSettingsResponse ICommonAdministrationService.EndGetSystemSettings(System.IAsyncResult result)
        {
            return base.Channel.EndGetSystemSettings(result);
        }
        
        private System.IAsyncResult OnBeginGetSystemSettings(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Unpacks by the same positions GetSystemSettingsAsync uses: 0, 1 strings, 2 boolean,
            // 3 the SystemSettingsRequest.
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            bool haUserAuthentication = ((bool)(inValues[2]));
            NordaRex.Common.Administration.BLL.SystemSettingsRequest systemSettingsRequest = ((NordaRex.Common.Administration.BLL.SystemSettingsRequest)(inValues[3]));
            return ((ICommonAdministrationService)(this)).BeginGetSystemSettings(loginUserName, loginPassword, haUserAuthentication, systemSettingsRequest, callback, asyncState);
        }

        /// <summary>
        /// Wraps the settings response as the single element of Results for
        /// OnGetSystemSettingsCompleted.
        /// </summary>
        private object[] OnEndGetSystemSettings(System.IAsyncResult result)
        {
            NordaRex.Common.Administration.BLL.SystemSettingsResponse retVal = ((ICommonAdministrationService)(this)).EndGetSystemSettings(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Converts the ClientBase completion state into GetSystemSettingsCompletedEventArgs.
        /// Nothing happens when no handler is subscribed.
        /// </summary>
        private void OnGetSystemSettingsCompleted(object state)
        {
            if ((this.GetSystemSettingsCompleted != null))
            {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemSettingsCompleted(this, new GetSystemSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSystemSettingsAsync(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.SystemSettingsRequest systemSettingsRequest)
        {
            this.GetSystemSettingsAsync(loginUserName, loginPassword, haUserAuthentication, systemSettingsRequest, null);
        }

        /// <summary>
        /// Initialises the three settings delegates on first use and then queues the call through
        /// InvokeAsync, which returns at once.
        /// </summary>
        public void GetSystemSettingsAsync(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.SystemSettingsRequest systemSettingsRequest, object userState)
        {
            if ((this.onBeginGetSystemSettingsDelegate == null))
            {
                this.onBeginGetSystemSettingsDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginGetSystemSettings);
            }
            if ((this.onEndGetSystemSettingsDelegate == null))
            {
                this.onEndGetSystemSettingsDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndGetSystemSettings);
            }
            if ((this.onGetSystemSettingsCompletedDelegate == null))
            {
                this.onGetSystemSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemSettingsCompleted);
            }
            // Same positional layout as the other operations that take credentials, a flag and a
            // request object.
            base.InvokeAsync(this.onBeginGetSystemSettingsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haUserAuthentication,
                        systemSettingsRequest}, this.onEndGetSystemSettingsDelegate, this.onGetSystemSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the other operations here, the payload is a MobileExceptionLog from the DAL
        /// namespace, and the service answers with a BooleanResponse instead of a data response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginInsertMobileExceptionLog(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Infrastructure.Administration.DAL.MobileExceptionLog mobileExceptionLog, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginInsertMobileExceptionLog(loginUserName, loginPassword, haUserAuthentication, mobileExceptionLog, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the BooleanResponse for a log insert. Faults raised by the insert come back as
        /// exceptions here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.BooleanResponse ICommonAdministrationService.EndInsertMobileExceptionLog(System.IAsyncResult result)
        {
            return base.Channel.EndInsertMobileExceptionLog(result);
        }
        
        /// <summary>
        /// Index 3 holds the MobileExceptionLog packed by InsertMobileExceptionLogAsync. Indexes 0
        /// to 2 are the credentials and the flag, as in the earlier operations.
        /// </summary>
        private System.IAsyncResult OnBeginInsertMobileExceptionLog(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            bool haUserAuthentication = ((bool)(inValues[2]));
            NordaRex.Infrastructure.Administration.DAL.MobileExceptionLog mobileExceptionLog = ((NordaRex.Infrastructure.Administration.DAL.MobileExceptionLog)(inValues[3]));
            return ((ICommonAdministrationService)(this)).BeginInsertMobileExceptionLog(loginUserName, loginPassword, haUserAuthentication, mobileExceptionLog, callback, asyncState);
        }

        private object[] OnEndInsertMobileExceptionLog(System.IAsyncResult result)
        {
            // The BooleanResponse becomes element 0 of the results passed to
            // InsertMobileExceptionLogCompletedEventArgs.
            NordaRex.Common.Administration.BLL.BooleanResponse retVal = ((ICommonAdministrationService)(this)).EndInsertMobileExceptionLog(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// A caller that does not subscribe to InsertMobileExceptionLogCompleted never learns
        /// whether the insert succeeded or failed.
        /// </summary>
        private void OnInsertMobileExceptionLogCompleted(object state)
        {
            if ((this.InsertMobileExceptionLogCompleted != null))
            {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertMobileExceptionLogCompleted(this, new InsertMobileExceptionLogCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void InsertMobileExceptionLogAsync(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Infrastructure.Administration.DAL.MobileExceptionLog mobileExceptionLog)
        {
            this.InsertMobileExceptionLogAsync(loginUserName, loginPassword, haUserAuthentication, mobileExceptionLog, null);
        }

        /// <summary>
        /// Follows the same lazy delegate setup and InvokeAsync hand-off as the other operations.
        /// </summary>
        public void InsertMobileExceptionLogAsync(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Infrastructure.Administration.DAL.MobileExceptionLog mobileExceptionLog, object userState)
        {
            if ((this.onBeginInsertMobileExceptionLogDelegate == null))
            {
                this.onBeginInsertMobileExceptionLogDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginInsertMobileExceptionLog);
            }
            if ((this.onEndInsertMobileExceptionLogDelegate == null))
            {
                this.onEndInsertMobileExceptionLogDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndInsertMobileExceptionLog);
            }
            if ((this.onInsertMobileExceptionLogCompletedDelegate == null))
            {
                this.onInsertMobileExceptionLogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertMobileExceptionLogCompleted);
            }
            base.InvokeAsync(this.onBeginInsertMobileExceptionLogDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haUserAuthentication,
                        mobileExceptionLog}, this.onEndInsertMobileExceptionLogDelegate, this.onInsertMobileExceptionLogCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no boolean flag, so its argument list is shorter: two credential strings and
        /// UpdateChannelData. The End method returns a plain bool, not a response object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginUpdatePushNotificationChannels(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.UpdateChannelData updateChannelData, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdatePushNotificationChannels(loginUserName, loginPassword, updateChannelData, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's bool result. Exceptions from the call are rethrown here rather
        /// than mapped to false.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool ICommonAdministrationService.EndUpdatePushNotificationChannels(System.IAsyncResult result)
        {
            return base.Channel.EndUpdatePushNotificationChannels(result);
        }
        
        /// <summary>
        /// Only three positions are used for this operation: 0 user name, 1 password, 2
        /// UpdateChannelData. Reading index 3 would throw IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginUpdatePushNotificationChannels(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            NordaRex.Infrastructure.NotificationMessages.DAL.UpdateChannelData updateChannelData = ((NordaRex.Infrastructure.NotificationMessages.DAL.UpdateChannelData)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginUpdatePushNotificationChannels(loginUserName, loginPassword, updateChannelData, callback, asyncState);
        }

        private object[] OnEndUpdatePushNotificationChannels(System.IAsyncResult result)
        {
            // The bool is boxed into the object array. A handler reading Results sees the boxed
            // value as element 0.
            bool retVal = ((ICommonAdministrationService)(this)).EndUpdatePushNotificationChannels(result);
            return new object[] {
                retVal};
        }

        private void OnUpdatePushNotificationChannelsCompleted(object state)
        {
            if ((this.UpdatePushNotificationChannelsCompleted != null))
            {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdatePushNotificationChannelsCompleted(this, new UpdatePushNotificationChannelsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void UpdatePushNotificationChannelsAsync(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.UpdateChannelData updateChannelData)
        {
            this.UpdatePushNotificationChannelsAsync(loginUserName, loginPassword, updateChannelData, null);
        }

        /// <summary>
        /// The array built below has three elements, matching the three reads in
        /// OnBeginUpdatePushNotificationChannels.
        /// </summary>
        public void UpdatePushNotificationChannelsAsync(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.UpdateChannelData updateChannelData, object userState)
        {
            if ((this.onBeginUpdatePushNotificationChannelsDelegate == null))
            {
                this.onBeginUpdatePushNotificationChannelsDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginUpdatePushNotificationChannels);
            }
            if ((this.onEndUpdatePushNotificationChannelsDelegate == null))
            {
                this.onEndUpdatePushNotificationChannelsDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndUpdatePushNotificationChannels);
            }
            if ((this.onUpdatePushNotificationChannelsCompletedDelegate == null))
            {
                this.onUpdatePushNotificationChannelsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdatePushNotificationChannelsCompleted);
            }
            // The push channel update is queued without waiting. Its outcome is known only through
            // UpdatePushNotificationChannelsCompleted.
            base.InvokeAsync(this.onBeginUpdatePushNotificationChannelsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        updateChannelData}, this.onEndUpdatePushNotificationChannelsDelegate, this.onUpdatePushNotificationChannelsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the credentials with an int sessionID and expects no return value, as the void End
        /// method shows.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginStopWaitServerEvents(string loginUserName, string loginPassword, int sessionID, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginStopWaitServerEvents(loginUserName, loginPassword, sessionID, callback, asyncState);
        }
        
        /// <summary>
        /// Has nothing to return. It still must be called to complete the exchange and to rethrow
        /// any fault from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void ICommonAdministrationService.EndStopWaitServerEvents(System.IAsyncResult result)
        {
            base.Channel.EndStopWaitServerEvents(result);
        }
        
        private System.IAsyncResult OnBeginStopWaitServerEvents(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Unboxes the session id from index 2. The unboxing cast needs an exact boxed int,
            // which the array built in StopWaitServerEventsAsync provides.
            int sessionID = ((int)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginStopWaitServerEvents(loginUserName, loginPassword, sessionID, callback, asyncState);
        }

        /// <summary>
        /// Calls End purely for completion and error propagation.
        /// </summary>
        private object[] OnEndStopWaitServerEvents(System.IAsyncResult result)
        {
            ((ICommonAdministrationService)(this)).EndStopWaitServerEvents(result);
            // Returns null because the operation has no result. OnStopWaitServerEventsCompleted
            // therefore does not read Results.
            return null;
        }

        /// <summary>
        /// Raises the event with the framework's plain AsyncCompletedEventArgs, which carries only
        /// Error, Cancelled and UserState, since there is no result to expose.
        /// </summary>
        private void OnStopWaitServerEventsCompleted(object state)
        {
            if ((this.StopWaitServerEventsCompleted != null))
            {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.StopWaitServerEventsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// The userState argument must be supplied. Null is accepted and comes back in the event's
        /// UserState.
        /// </summary>
        public void StopWaitServerEventsAsync(string loginUserName, string loginPassword, int sessionID, object userState)
        {
            if ((this.onBeginStopWaitServerEventsDelegate == null))
            {
                this.onBeginStopWaitServerEventsDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginStopWaitServerEvents);
            }
            if ((this.onEndStopWaitServerEventsDelegate == null))
            {
                this.onEndStopWaitServerEventsDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndStopWaitServerEvents);
            }
            if ((this.onStopWaitServerEventsCompletedDelegate == null))
            {
                this.onStopWaitServerEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopWaitServerEventsCompleted);
            }
            // The session id is boxed as element 2. Its position must match the index
            // OnBeginStopWaitServerEvents unboxes.
            base.InvokeAsync(this.onBeginStopWaitServerEventsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        sessionID}, this.onEndStopWaitServerEventsDelegate, this.onStopWaitServerEventsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes a ServerParameters object with the credentials and returns a ServerResponse.
        /// There is no boolean flag, so the parameters object sits at index 2.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetServerEventsByCount(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.ServerParameters serverParameters, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetServerEventsByCount(loginUserName, loginPassword, serverParameters, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the ServerResponse for the events query and rethrows errors when the result is
        /// collected.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.ServerResponse ICommonAdministrationService.EndGetServerEventsByCount(System.IAsyncResult result)
        {
            return base.Channel.EndGetServerEventsByCount(result);
        }
        
        /// <summary>
        /// Reads the three positions packed by GetServerEventsByCountAsync: the credentials at 0
        /// and 1, and ServerParameters at 2.
        /// </summary>
        private System.IAsyncResult OnBeginGetServerEventsByCount(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            NordaRex.Common.Administration.BLL.ServerParameters serverParameters = ((NordaRex.Common.Administration.BLL.ServerParameters)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginGetServerEventsByCount(loginUserName, loginPassword, serverParameters, callback, asyncState);
        }

        /// <summary>
        /// Places the ServerResponse in a one-element array for
        /// GetServerEventsByCountCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetServerEventsByCount(System.IAsyncResult result)
        {
            NordaRex.Common.Administration.BLL.ServerResponse retVal = ((ICommonAdministrationService)(this)).EndGetServerEventsByCount(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Delivers the events result on the captured context. If no handler is attached, the
        /// response is discarded.
        /// </summary>
        private void OnGetServerEventsByCountCompleted(object state)
        {
            if ((this.GetServerEventsByCountCompleted != null))
            {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServerEventsByCountCompleted(this, new GetServerEventsByCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Callers must supply userState, or null, to this method.
        /// </summary>
        public void GetServerEventsByCountAsync(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.ServerParameters serverParameters, object userState)
        {
            if ((this.onBeginGetServerEventsByCountDelegate == null))
            {
                this.onBeginGetServerEventsByCountDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginGetServerEventsByCount);
            }
            if ((this.onEndGetServerEventsByCountDelegate == null))
            {
                this.onEndGetServerEventsByCountDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndGetServerEventsByCount);
            }
            if ((this.onGetServerEventsByCountCompletedDelegate == null))
            {
                this.onGetServerEventsByCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerEventsByCountCompleted);
            }
            // The three-element array must keep the order read in OnBeginGetServerEventsByCount.
            base.InvokeAsync(this.onBeginGetServerEventsByCountDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        serverParameters}, this.onEndGetServerEventsByCountDelegate, this.onGetServerEventsByCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes an int clientID after the credentials and returns AlarmLevelTypesResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetAlarmLevelTypes(string loginUserName, string loginPassword, int clientID, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAlarmLevelTypes(loginUserName, loginPassword, clientID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.AlarmLevelTypesResponse ICommonAdministrationService.EndGetAlarmLevelTypes(System.IAsyncResult result)
        {
            return base.Channel.EndGetAlarmLevelTypes(result);
        }
        
        private System.IAsyncResult OnBeginGetAlarmLevelTypes(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Unboxes clientID from index 2. The unboxing requires an exact boxed int, which
            // GetAlarmLevelTypesAsync supplies from its int parameter.
            int clientID = ((int)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginGetAlarmLevelTypes(loginUserName, loginPassword, clientID, callback, asyncState);
        }

        /// <summary>
        /// The AlarmLevelTypesResponse travels as Results element 0. Errors thrown by End surface
        /// through the event's Error property.
        /// </summary>
        private object[] OnEndGetAlarmLevelTypes(System.IAsyncResult result)
        {
            NordaRex.Common.Administration.BLL.AlarmLevelTypesResponse retVal = ((ICommonAdministrationService)(this)).EndGetAlarmLevelTypes(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Forwards the completion state into GetAlarmLevelTypesCompletedEventArgs when a handler
        /// is attached.
        /// </summary>
        private void OnGetAlarmLevelTypesCompleted(object state)
        {
            if ((this.GetAlarmLevelTypesCompleted != null))
            {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAlarmLevelTypesCompleted(this, new GetAlarmLevelTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience form that supplies a null userState.
        /// </summary>
        public void GetAlarmLevelTypesAsync(string loginUserName, string loginPassword, int clientID)
        {
            this.GetAlarmLevelTypesAsync(loginUserName, loginPassword, clientID, null);
        }

        /// <summary>
        /// Creates the three alarm level delegates on first use and reuses them on later calls from
        /// the same client.
        /// </summary>
        public void GetAlarmLevelTypesAsync(string loginUserName, string loginPassword, int clientID, object userState)
        {
            if ((this.onBeginGetAlarmLevelTypesDelegate == null))
            {
                this.onBeginGetAlarmLevelTypesDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginGetAlarmLevelTypes);
            }
            if ((this.onEndGetAlarmLevelTypesDelegate == null))
            {
                this.onEndGetAlarmLevelTypesDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndGetAlarmLevelTypes);
            }
            if ((this.onGetAlarmLevelTypesCompletedDelegate == null))
            {
                this.onGetAlarmLevelTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlarmLevelTypesCompleted);
            }
            // clientID is boxed at position 2, after the two credential strings, matching
            // OnBeginGetAlarmLevelTypes.
            base.InvokeAsync(this.onBeginGetAlarmLevelTypesDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        clientID}, this.onEndGetAlarmLevelTypesDelegate, this.onGetAlarmLevelTypesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The lookup key here is the string imei, passed after the credentials. The result is an
        /// AlarmZoneUserGroupPartitionResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetAlarmZoneUserGroupPartitions(string loginUserName, string loginPassword, string imei, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAlarmZoneUserGroupPartitions(loginUserName, loginPassword, imei, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the partitions response and rethrows any error from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.AlarmZoneUserGroupPartitionResponse ICommonAdministrationService.EndGetAlarmZoneUserGroupPartitions(System.IAsyncResult result)
        {
            return base.Channel.EndGetAlarmZoneUserGroupPartitions(result);
        }
        
        /// <summary>
        /// Casts all three array entries to string. Because of that, a swapped order between
        /// packing and reading would not throw and would send the wrong values silently.
        /// </summary>
        private System.IAsyncResult OnBeginGetAlarmZoneUserGroupPartitions(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            string imei = ((string)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginGetAlarmZoneUserGroupPartitions(loginUserName, loginPassword, imei, callback, asyncState);
        }

        /// <summary>
        /// Wraps the partitions response for OnGetAlarmZoneUserGroupPartitionsCompleted.
        /// </summary>
        private object[] OnEndGetAlarmZoneUserGroupPartitions(System.IAsyncResult result)
        {
            NordaRex.Common.Administration.BLL.AlarmZoneUserGroupPartitionResponse retVal = ((ICommonAdministrationService)(this)).EndGetAlarmZoneUserGroupPartitions(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Invoked through the SendOrPostCallback that ClientBase posts when the partitions call
        /// ends.
        /// </summary>
        private void OnGetAlarmZoneUserGroupPartitionsCompleted(object state)
        {
            if ((this.GetAlarmZoneUserGroupPartitionsCompleted != null))
            {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into
                // GetAlarmZoneUserGroupPartitionsCompletedEventArgs and raises the event with this
                // client as sender.
                this.GetAlarmZoneUserGroupPartitionsCompleted(this, new GetAlarmZoneUserGroupPartitionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
