/*
 * Lets callers run the device operations of ICommonAdministrationService either through explicit
 * Begin/End pairs or through event-based Async methods. Each Begin/End pair forwards straight to
 * base.Channel, the proxy that ClientBase builds for the contract. An Async method packs its
 * arguments into an object array and passes ClientBase.InvokeAsync three cached delegates. OnBegin
 * unpacks the array and calls Begin, OnEnd calls End and wraps the result in an array, and
 * OnCompleted raises the matching Completed event. The order in each packed array must match the
 * indexes its OnBegin method reads, and the cached delegate fields live as long as the client
 * instance.
 */
namespace PELNOTOR.Common.BLL {
    using HomeAutomation.Configuration;
    public partial class CommonAdministrationServiceClient : System.ServiceModel.ClientBase<ICommonAdministrationService>, ICommonAdministrationService {
        
        /// <summary>
        /// End half of the AddDeviceToHAUser event pattern, handed to InvokeAsync as an
        /// EndOperationDelegate. It finishes the pending call and returns the BooleanResponse in
        /// the shape InvokeAsync needs, so the completion callback can find it in e.Results.
        /// </summary>
        private object[] OnEndAddDeviceToHAUser(System.IAsyncResult result) {
            // The cast to the interface is needed because End is implemented explicitly and cannot
            // be reached through the class type. Any exception End throws for a failed call is
            // caught by InvokeAsync and reaches subscribers as e.Error instead of escaping here.
            NordaRex.Common.Administration.BLL.BooleanResponse retVal = ((ICommonAdministrationService)(this)).EndAddDeviceToHAUser(result);
            // InvokeAsync expects every End delegate to return an object array. Here the array
            // holds one element, and it travels unchanged as e.Results into the completed event
            // args built below.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts once the AddDeviceToHAUser call has finished.
        /// It runs through the synchronization context captured when AddDeviceToHAUserAsync was
        /// called, so a UI caller gets the event back on its own thread.
        /// </summary>
        private void OnAddDeviceToHAUserCompleted(object state) {
            // With no subscriber the finished result, or its error, is dropped without notice.
            // Callers must attach to AddDeviceToHAUserCompleted before starting the call, or they
            // will never see the outcome.
            if ((this.AddDeviceToHAUserCompleted != null)) {
                // InvokeAsync posts an InvokeAsyncCompletedEventArgs as the callback state. The
                // hard cast would throw InvalidCastException if this method were wired to any
                // other source of state.
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the typed event args. A
                // handler should check Error and Cancelled before it uses the result, because a
                // failed call still arrives here.
                this.AddDeviceToHAUserCompleted(this, new AddDeviceToHAUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void AddDeviceToHAUserAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.AddDeviceToHAUserRequest deviceToHAUserRequest) {
            // Convenience overload that passes a null userState. That is fine when only one
            // AddDeviceToHAUser call is in flight, but a handler cannot then tell concurrent calls
            // apart by UserState.
            this.AddDeviceToHAUserAsync(loginUserName, loginPassword, deviceToHAUserRequest, null);
        }
        
        /// <remarks/>
        public void AddDeviceToHAUserAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.AddDeviceToHAUserRequest deviceToHAUserRequest, object userState) {
            // The three delegate fields are created on the first call and reused by every later
            // call on this client, so repeated calls do not allocate new delegates.
            if ((this.onBeginAddDeviceToHAUserDelegate == null)) {
                this.onBeginAddDeviceToHAUserDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginAddDeviceToHAUser);
            }
            if ((this.onEndAddDeviceToHAUserDelegate == null)) {
                this.onEndAddDeviceToHAUserDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndAddDeviceToHAUser);
            }
            if ((this.onAddDeviceToHAUserCompletedDelegate == null)) {
                this.onAddDeviceToHAUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddDeviceToHAUserCompleted);
            }
            // The array order (loginUserName, loginPassword, deviceToHAUserRequest) is a contract
            // with OnBeginAddDeviceToHAUser, which reads these back by index. Reordering or
            // inserting an element here without changing that method moves values into the wrong
            // parameters. userState is handed on to the event as UserState.
            base.InvokeAsync(this.onBeginAddDeviceToHAUserDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        deviceToHAUserRequest}, this.onEndAddDeviceToHAUserDelegate, this.onAddDeviceToHAUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of the AllowRemoteAccessUserHA contract. It is implemented explicitly and
        /// hidden from IntelliSense by EditorBrowsable(Advanced), so normal callers see only the
        /// Async method. The call is forwarded unchanged to the channel proxy, which sends the
        /// request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginAllowRemoteAccessUserHA(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAllowRemoteAccessUserHA(loginUserName, loginPassword, allowRemoteAccessUserRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginAllowRemoteAccessUserHA completes. It must receive
        /// the IAsyncResult from that Begin call, and it rethrows any fault the channel raised for
        /// the operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse ICommonAdministrationService.EndAllowRemoteAccessUserHA(System.IAsyncResult result) {
            return base.Channel.EndAllowRemoteAccessUserHA(result);
        }
        
        /// <summary>
        /// Unpacks the array built in AllowRemoteAccessUserHAAsync: index 0 is the user name, index
        /// 1 the password and index 2 the request. A missing element would throw
        /// IndexOutOfRangeException, and the exception would surface through InvokeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAllowRemoteAccessUserHA(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest = ((NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest)(inValues[2]));
            // The callback and asyncState passed here belong to InvokeAsync. It uses them to call
            // OnEndAllowRemoteAccessUserHA and to find its operation context, so they must be
            // passed through unchanged.
            return ((ICommonAdministrationService)(this)).BeginAllowRemoteAccessUserHA(loginUserName, loginPassword, allowRemoteAccessUserRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the AllowRemoteAccessUserResponse as the single element of e.Results for
        /// OnAllowRemoteAccessUserHACompleted.
        /// </summary>
        private object[] OnEndAllowRemoteAccessUserHA(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse retVal = ((ICommonAdministrationService)(this)).EndAllowRemoteAccessUserHA(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AllowRemoteAccessUserHACompleted with the result or error of the call, and only
        /// when a handler is attached.
        /// </summary>
        private void OnAllowRemoteAccessUserHACompleted(object state) {
            if ((this.AllowRemoteAccessUserHACompleted != null)) {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.AllowRemoteAccessUserHACompleted(this, new AllowRemoteAccessUserHACompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AllowRemoteAccessUserHAAsync(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest, object userState) {
            // This operation has only the overload that takes userState, so callers must pass a
            // value, which may be null, that comes back as UserState on the completed event.
            if ((this.onBeginAllowRemoteAccessUserHADelegate == null)) {
                this.onBeginAllowRemoteAccessUserHADelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginAllowRemoteAccessUserHA);
            }
            if ((this.onEndAllowRemoteAccessUserHADelegate == null)) {
                this.onEndAllowRemoteAccessUserHADelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndAllowRemoteAccessUserHA);
            }
            if ((this.onAllowRemoteAccessUserHACompletedDelegate == null)) {
                this.onAllowRemoteAccessUserHACompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAllowRemoteAccessUserHACompleted);
            }
            // Packs three values in the order OnBeginAllowRemoteAccessUserHA reads them:
            // loginUserName at 0, loginPassword at 1, and the request at 2.
            base.InvokeAsync(this.onBeginAllowRemoteAccessUserHADelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        allowRemoteAccessUserRequest}, this.onEndAllowRemoteAccessUserHADelegate, this.onAllowRemoteAccessUserHACompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards CancelAllowRemoteAccessUser to the channel. Unlike AllowRemoteAccessUserHA,
        /// this operation also carries the haAuthentication flag, yet it uses the same
        /// AllowRemoteAccessUserRequest and AllowRemoteAccessUserResponse types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginCancelAllowRemoteAccessUser(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelAllowRemoteAccessUser(loginUserName, loginPassword, haAuthentication, allowRemoteAccessUserRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the cancel call and returns the AllowRemoteAccessUserResponse built from the
        /// reply, or rethrows the fault the channel raised.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse ICommonAdministrationService.EndCancelAllowRemoteAccessUser(System.IAsyncResult result) {
            return base.Channel.EndCancelAllowRemoteAccessUser(result);
        }
        
        /// <summary>
        /// Reads four positional values. Index 2 is unboxed to bool, so a null or non-bool value
        /// there throws, and InvokeAsync reports the exception as e.Error.
        /// </summary>
        private System.IAsyncResult OnBeginCancelAllowRemoteAccessUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Unboxing needs the exact stored type: the bool packed by
            // CancelAllowRemoteAccessUserAsync matches, while any other boxed type would throw
            // InvalidCastException.
            bool haAuthentication = ((bool)(inValues[2]));
            NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest = ((NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest)(inValues[3]));
            return ((ICommonAdministrationService)(this)).BeginCancelAllowRemoteAccessUser(loginUserName, loginPassword, haAuthentication, allowRemoteAccessUserRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the cancel response in a one-element array, the shape InvokeAsync passes on as
        /// Results.
        /// </summary>
        private object[] OnEndCancelAllowRemoteAccessUser(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse retVal = ((ICommonAdministrationService)(this)).EndCancelAllowRemoteAccessUser(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds CancelAllowRemoteAccessUserCompletedEventArgs from the posted state, so
        /// subscribers get the response together with any error, the cancel flag and their
        /// userState.
        /// </summary>
        private void OnCancelAllowRemoteAccessUserCompleted(object state) {
            if ((this.CancelAllowRemoteAccessUserCompleted != null)) {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelAllowRemoteAccessUserCompleted(this, new CancelAllowRemoteAccessUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CancelAllowRemoteAccessUserAsync(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest) {
            // Starts the cancel call with a null userState and takes the same path as the
            // five-argument overload.
            this.CancelAllowRemoteAccessUserAsync(loginUserName, loginPassword, haAuthentication, allowRemoteAccessUserRequest, null);
        }
        
        /// <remarks/>
        public void CancelAllowRemoteAccessUserAsync(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest, object userState) {
            // Each of the three delegates is built only when its field is still null, so the same
            // instances serve all later cancel calls on this client.
            if ((this.onBeginCancelAllowRemoteAccessUserDelegate == null)) {
                this.onBeginCancelAllowRemoteAccessUserDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginCancelAllowRemoteAccessUser);
            }
            if ((this.onEndCancelAllowRemoteAccessUserDelegate == null)) {
                this.onEndCancelAllowRemoteAccessUserDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndCancelAllowRemoteAccessUser);
            }
            if ((this.onCancelAllowRemoteAccessUserCompletedDelegate == null)) {
                this.onCancelAllowRemoteAccessUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelAllowRemoteAccessUserCompleted);
            }
            // Order is user name, password, haAuthentication, request, matching indexes 0 to 3 in
            // OnBeginCancelAllowRemoteAccessUser. For example, a call with haAuthentication true
            // packs true at index 2, which that method unboxes to bool.
            base.InvokeAsync(this.onBeginCancelAllowRemoteAccessUserDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haAuthentication,
                        allowRemoteAccessUserRequest}, this.onEndCancelAllowRemoteAccessUserDelegate, this.onCancelAllowRemoteAccessUserCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards InsertExternalDevices with the imei and the array of ExternalDevice entities to
        /// the channel. The array is handed over as is, whether it is null or empty.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginInsertExternalDevices(string loginUserName, string loginPassword, string imei, HomeAutomation.DB.LINQ.ExternalDevice[] externalDevices, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertExternalDevices(loginUserName, loginPassword, imei, externalDevices, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool the service replied with for the insert.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool ICommonAdministrationService.EndInsertExternalDevices(System.IAsyncResult result) {
            return base.Channel.EndInsertExternalDevices(result);
        }
        
        /// <summary>
        /// Pulls imei from index 2 and the device array from index 3. The cast to ExternalDevice[]
        /// passes a null through but throws on an array of any other element type.
        /// </summary>
        private System.IAsyncResult OnBeginInsertExternalDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            string imei = ((string)(inValues[2]));
            HomeAutomation.DB.LINQ.ExternalDevice[] externalDevices = ((HomeAutomation.DB.LINQ.ExternalDevice[])(inValues[3]));
            return ((ICommonAdministrationService)(this)).BeginInsertExternalDevices(loginUserName, loginPassword, imei, externalDevices, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into the object array, so the completed event args receive it as an
        /// object and must unbox it to read it.
        /// </summary>
        private object[] OnEndInsertExternalDevices(System.IAsyncResult result) {
            bool retVal = ((ICommonAdministrationService)(this)).EndInsertExternalDevices(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Reports the end of an InsertExternalDevices call to InsertExternalDevicesCompleted
        /// subscribers, including calls that failed, since the error travels in e.Error.
        /// </summary>
        private void OnInsertExternalDevicesCompleted(object state) {
            if ((this.InsertExternalDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertExternalDevicesCompleted(this, new InsertExternalDevicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void InsertExternalDevicesAsync(string loginUserName, string loginPassword, string imei, HomeAutomation.DB.LINQ.ExternalDevice[] externalDevices) {
            // Passes null as userState and otherwise behaves exactly like the five-argument
            // overload.
            this.InsertExternalDevicesAsync(loginUserName, loginPassword, imei, externalDevices, null);
        }
        
        /// <remarks/>
        public void InsertExternalDevicesAsync(string loginUserName, string loginPassword, string imei, HomeAutomation.DB.LINQ.ExternalDevice[] externalDevices, object userState) {
            // Delegates are cached on first use, so the per-call cost is the argument array and
            // the async operation that InvokeAsync creates.
            if ((this.onBeginInsertExternalDevicesDelegate == null)) {
                this.onBeginInsertExternalDevicesDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginInsertExternalDevices);
            }
            if ((this.onEndInsertExternalDevicesDelegate == null)) {
                this.onEndInsertExternalDevicesDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndInsertExternalDevices);
            }
            if ((this.onInsertExternalDevicesCompletedDelegate == null)) {
                this.onInsertExternalDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertExternalDevicesCompleted);
            }
            // The four values must stay in this order, because OnBeginInsertExternalDevices reads
            // the string at index 2 as imei and the array at index 3 as the devices.
            base.InvokeAsync(this.onBeginInsertExternalDevicesDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        imei,
                        externalDevices}, this.onEndInsertExternalDevicesDelegate, this.onInsertExternalDevicesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards GetDeviceStatuses to the channel together with the haAuthentication flag and
        /// the DeviceStatusesRequest.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetDeviceStatuses(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.DeviceStatusesRequest deviceStatusesRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceStatuses(loginUserName, loginPassword, haAuthentication, deviceStatusesRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DeviceStatusesResponse or rethrows the channel fault for the call started by
        /// BeginGetDeviceStatuses.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.DeviceStatusesResponse ICommonAdministrationService.EndGetDeviceStatuses(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceStatuses(result);
        }
        
        /// <summary>
        /// Unpacks four values: the two credential strings, the bool at index 2 and the
        /// DeviceStatusesRequest at index 3. This layout matches the array built in
        /// GetDeviceStatusesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetDeviceStatuses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            bool haAuthentication = ((bool)(inValues[2]));
            NordaRex.Common.Administration.BLL.DeviceStatusesRequest deviceStatusesRequest = ((NordaRex.Common.Administration.BLL.DeviceStatusesRequest)(inValues[3]));
            return ((ICommonAdministrationService)(this)).BeginGetDeviceStatuses(loginUserName, loginPassword, haAuthentication, deviceStatusesRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the DeviceStatusesResponse so InvokeAsync can pass it on as e.Results.
        /// </summary>
        private object[] OnEndGetDeviceStatuses(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.DeviceStatusesResponse retVal = ((ICommonAdministrationService)(this)).EndGetDeviceStatuses(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Fires GetDeviceStatusesCompleted on the captured synchronization context when a handler
        /// is attached. Otherwise the response is discarded.
        /// </summary>
        private void OnGetDeviceStatusesCompleted(object state) {
            if ((this.GetDeviceStatusesCompleted != null)) {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceStatusesCompleted(this, new GetDeviceStatusesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetDeviceStatusesAsync(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.DeviceStatusesRequest deviceStatusesRequest) {
            // Overload with a null userState, used when the caller does not need to match the
            // completion to a particular request.
            this.GetDeviceStatusesAsync(loginUserName, loginPassword, haAuthentication, deviceStatusesRequest, null);
        }
        
        /// <remarks/>
        public void GetDeviceStatusesAsync(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.DeviceStatusesRequest deviceStatusesRequest, object userState) {
            // The three delegate fields tie this operation's begin, end and completion steps
            // together and are reused by every later GetDeviceStatusesAsync call.
            if ((this.onBeginGetDeviceStatusesDelegate == null)) {
                this.onBeginGetDeviceStatusesDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginGetDeviceStatuses);
            }
            if ((this.onEndGetDeviceStatusesDelegate == null)) {
                this.onEndGetDeviceStatusesDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndGetDeviceStatuses);
            }
            if ((this.onGetDeviceStatusesCompletedDelegate == null)) {
                this.onGetDeviceStatusesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceStatusesCompleted);
            }
            // The bool haAuthentication is boxed into slot 2 here and unboxed back in
            // OnBeginGetDeviceStatuses, so the slot must always hold a bool.
            base.InvokeAsync(this.onBeginGetDeviceStatusesDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haAuthentication,
                        deviceStatusesRequest}, this.onEndGetDeviceStatusesDelegate, this.onGetDeviceStatusesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards GetGeneralDevicesData with an endpointClientName string and a FilterDeviceData
        /// filter to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetGeneralDevicesData(string loginUserName, string loginPassword, string endpointClientName, NordaRex.Common.Administration.BLL.FilterDeviceData filterDeviceData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGeneralDevicesData(loginUserName, loginPassword, endpointClientName, filterDeviceData, callback, asyncState);
        }
        
        /// <summary>
        /// The result is an array of GeneralDeviceData rather than a single response object, and it
        /// is passed on as returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.GeneralDeviceData[] ICommonAdministrationService.EndGetGeneralDevicesData(System.IAsyncResult result) {
            return base.Channel.EndGetGeneralDevicesData(result);
        }
        
        /// <summary>
        /// Index 2 here is the endpointClientName string, not a bool as in some other operations of
        /// this client. The layout must match GetGeneralDevicesDataAsync exactly.
        /// </summary>
        private System.IAsyncResult OnBeginGetGeneralDevicesData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            string endpointClientName = ((string)(inValues[2]));
            NordaRex.Common.Administration.BLL.FilterDeviceData filterDeviceData = ((NordaRex.Common.Administration.BLL.FilterDeviceData)(inValues[3]));
            return ((ICommonAdministrationService)(this)).BeginGetGeneralDevicesData(loginUserName, loginPassword, endpointClientName, filterDeviceData, callback, asyncState);
        }
        
        /// <summary>
        /// The array result becomes the single element of the outer object array, so e.Results[0]
        /// holds the GeneralDeviceData array itself.
        /// </summary>
        private object[] OnEndGetGeneralDevicesData(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.GeneralDeviceData[] retVal = ((ICommonAdministrationService)(this)).EndGetGeneralDevicesData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns the posted state into GetGeneralDevicesDataCompletedEventArgs for subscribers of
        /// GetGeneralDevicesDataCompleted.
        /// </summary>
        private void OnGetGeneralDevicesDataCompleted(object state) {
            if ((this.GetGeneralDevicesDataCompleted != null)) {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGeneralDevicesDataCompleted(this, new GetGeneralDevicesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetGeneralDevicesDataAsync(string loginUserName, string loginPassword, string endpointClientName, NordaRex.Common.Administration.BLL.FilterDeviceData filterDeviceData, object userState) {
            // This operation exposes only the userState overload, and its delegates are created
            // lazily like the others.
            if ((this.onBeginGetGeneralDevicesDataDelegate == null)) {
                this.onBeginGetGeneralDevicesDataDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginGetGeneralDevicesData);
            }
            if ((this.onEndGetGeneralDevicesDataDelegate == null)) {
                this.onEndGetGeneralDevicesDataDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndGetGeneralDevicesData);
            }
            if ((this.onGetGeneralDevicesDataCompletedDelegate == null)) {
                this.onGetGeneralDevicesDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGeneralDevicesDataCompleted);
            }
            // Packs user name, password, endpointClientName and filterDeviceData at indexes 0 to 3
            // for OnBeginGetGeneralDevicesData.
            base.InvokeAsync(this.onBeginGetGeneralDevicesDataDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        endpointClientName,
                        filterDeviceData}, this.onEndGetGeneralDevicesDataDelegate, this.onGetGeneralDevicesDataCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards GetMobileDevicesInfo, which takes only the credentials and a
        /// DevicesInfoRequest, to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetMobileDevicesInfo(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.DevicesInfoRequest devicesInfoRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMobileDevicesInfo(loginUserName, loginPassword, devicesInfoRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Completes GetMobileDevicesInfo and returns the DevicesInfoResponse from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.DevicesInfoResponse ICommonAdministrationService.EndGetMobileDevicesInfo(System.IAsyncResult result) {
            return base.Channel.EndGetMobileDevicesInfo(result);
        }
        
        /// <summary>
        /// Three-slot layout: the credentials at 0 and 1 and the DevicesInfoRequest at 2, as packed
        /// by GetMobileDevicesInfoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetMobileDevicesInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            NordaRex.Common.Administration.BLL.DevicesInfoRequest devicesInfoRequest = ((NordaRex.Common.Administration.BLL.DevicesInfoRequest)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginGetMobileDevicesInfo(loginUserName, loginPassword, devicesInfoRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the DevicesInfoResponse as the single element of the object array that InvokeAsync
        /// expects.
        /// </summary>
        private object[] OnEndGetMobileDevicesInfo(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.DevicesInfoResponse retVal = ((ICommonAdministrationService)(this)).EndGetMobileDevicesInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMobileDevicesInfoCompleted only when a handler is attached, so the reply is
        /// lost if nobody listens.
        /// </summary>
        private void OnGetMobileDevicesInfoCompleted(object state) {
            if ((this.GetMobileDevicesInfoCompleted != null)) {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMobileDevicesInfoCompleted(this, new GetMobileDevicesInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetMobileDevicesInfoAsync(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.DevicesInfoRequest devicesInfoRequest) {
            // Starts the call with a null userState and shares every delegate with the overload
            // below.
            this.GetMobileDevicesInfoAsync(loginUserName, loginPassword, devicesInfoRequest, null);
        }
        
        /// <remarks/>
        public void GetMobileDevicesInfoAsync(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.DevicesInfoRequest devicesInfoRequest, object userState) {
            // The delegates are created once per client instance and reused for all
            // GetMobileDevicesInfo calls.
            if ((this.onBeginGetMobileDevicesInfoDelegate == null)) {
                this.onBeginGetMobileDevicesInfoDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginGetMobileDevicesInfo);
            }
            if ((this.onEndGetMobileDevicesInfoDelegate == null)) {
                this.onEndGetMobileDevicesInfoDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndGetMobileDevicesInfo);
            }
            if ((this.onGetMobileDevicesInfoCompletedDelegate == null)) {
                this.onGetMobileDevicesInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMobileDevicesInfoCompleted);
            }
            // The order here defines the indexes OnBeginGetMobileDevicesInfo reads, so the two
            // methods must change together.
            base.InvokeAsync(this.onBeginGetMobileDevicesInfoDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        devicesInfoRequest}, this.onEndGetMobileDevicesInfoDelegate, this.onGetMobileDevicesInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards RepeateATConnandToDeviceExt, which has the most parameters in this file:
        /// credentials, endpointClientName, haAuthentication and an ATConnandSettingsRequest.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginRepeateATConnandToDeviceExt(string loginUserName, string loginPassword, string endpointClientName, bool haAuthentication, NordaRex.Common.Administration.BLL.ATConnandSettingsRequest atConnandSettings, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRepeateATConnandToDeviceExt(loginUserName, loginPassword, endpointClientName, haAuthentication, atConnandSettings, callback, asyncState);
        }
        
        /// <summary>
        /// The service replies with a plain string, which is returned as received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string ICommonAdministrationService.EndRepeateATConnandToDeviceExt(System.IAsyncResult result) {
            return base.Channel.EndRepeateATConnandToDeviceExt(result);
        }
        
        /// <summary>
        /// Five slots: strings at 0 to 2, the bool at 3 and the settings request at 4. Moving
        /// haAuthentication to any other index would make the unboxing cast throw.
        /// </summary>
        private System.IAsyncResult OnBeginRepeateATConnandToDeviceExt(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            string endpointClientName = ((string)(inValues[2]));
            bool haAuthentication = ((bool)(inValues[3]));
            NordaRex.Common.Administration.BLL.ATConnandSettingsRequest atConnandSettings = ((NordaRex.Common.Administration.BLL.ATConnandSettingsRequest)(inValues[4]));
            return ((ICommonAdministrationService)(this)).BeginRepeateATConnandToDeviceExt(loginUserName, loginPassword, endpointClientName, haAuthentication, atConnandSettings, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply string in an object array for the completion step.
        /// </summary>
        private object[] OnEndRepeateATConnandToDeviceExt(System.IAsyncResult result) {
            string retVal = ((ICommonAdministrationService)(this)).EndRepeateATConnandToDeviceExt(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands the string reply and any error to RepeateATConnandToDeviceExtCompleted
        /// subscribers.
        /// </summary>
        private void OnRepeateATConnandToDeviceExtCompleted(object state) {
            if ((this.RepeateATConnandToDeviceExtCompleted != null)) {
                System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.RepeateATConnandToDeviceExtCompleted(this, new RepeateATConnandToDeviceExtCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RepeateATConnandToDeviceExtAsync(string loginUserName, string loginPassword, string endpointClientName, bool haAuthentication, NordaRex.Common.Administration.BLL.ATConnandSettingsRequest atConnandSettings, object userState) {
            // Only the userState overload exists for this operation. The delegates are created on
            // first use and then reused.
            if ((this.onBeginRepeateATConnandToDeviceExtDelegate == null)) {
                this.onBeginRepeateATConnandToDeviceExtDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginRepeateATConnandToDeviceExt);
            }
            if ((this.onEndRepeateATConnandToDeviceExtDelegate == null)) {
                this.onEndRepeateATConnandToDeviceExtDelegate = new System.ServiceModel.ClientBase<ICommonAdministrationService>.EndOperationDelegate(this.OnEndRepeateATConnandToDeviceExt);
            }
            if ((this.onRepeateATConnandToDeviceExtCompletedDelegate == null)) {
                this.onRepeateATConnandToDeviceExtCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRepeateATConnandToDeviceExtCompleted);
            }
            // The five values are packed in the exact order OnBeginRepeateATConnandToDeviceExt
            // reads them, with haAuthentication at index 3.
            base.InvokeAsync(this.onBeginRepeateATConnandToDeviceExtDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        endpointClientName,
                        haAuthentication,
                        atConnandSettings}, this.onEndRepeateATConnandToDeviceExtDelegate, this.onRepeateATConnandToDeviceExtCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards SendArmDisarmATConnandToDevice with haAuthentication and the
        /// ATConnandSettingsRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginSendArmDisarmATConnandToDevice(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.ATConnandSettingsRequest atConnandSettings, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendArmDisarmATConnandToDevice(loginUserName, loginPassword, haAuthentication, atConnandSettings, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns the ArmDisarmATConnandResponse the service sent.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.ArmDisarmATConnandResponse ICommonAdministrationService.EndSendArmDisarmATConnandToDevice(System.IAsyncResult result) {
            return base.Channel.EndSendArmDisarmATConnandToDevice(result);
        }
        
        /// <summary>
        /// Reads four slots: the credentials at 0 and 1, the bool at 2 and the settings request at
        /// 3. Any array passed in must use this layout.
        /// </summary>
        private System.IAsyncResult OnBeginSendArmDisarmATConnandToDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            bool haAuthentication = ((bool)(inValues[2]));
            NordaRex.Common.Administration.BLL.ATConnandSettingsRequest atConnandSettings = ((NordaRex.Common.Administration.BLL.ATConnandSettingsRequest)(inValues[3]));
            return ((ICommonAdministrationService)(this)).BeginSendArmDisarmATConnandToDevice(loginUserName, loginPassword, haAuthentication, atConnandSettings, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the ArmDisarmATConnandResponse as a single-element object array, the shape an
        /// EndOperationDelegate must return.
        /// </summary>
        private object[] OnEndSendArmDisarmATConnandToDevice(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.ArmDisarmATConnandResponse retVal = ((ICommonAdministrationService)(this)).EndSendArmDisarmATConnandToDevice(result);
            return new object[] {
                    retVal};
        }
    }
}
