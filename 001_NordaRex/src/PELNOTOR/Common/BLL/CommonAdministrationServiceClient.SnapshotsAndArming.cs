#pragma warning disable 1591

namespace PELNOTOR.Common.BLL {
    public partial class CommonAdministrationServiceClient : System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>, PELNOTOR.Common.BLL.ICommonAdministrationService {
        
        /// <summary>
        /// Completion step for the arm/disarm call: ClientBase.InvokeAsync posts this through the
        /// SendOrPostCallback cached in SendArmDisarmATConnandToDeviceAsync and passes its own
        /// completion arguments as the object state.
        /// </summary>
        private void OnSendArmDisarmATConnandToDeviceCompleted(object state) {
            // With no handler attached, nothing observes the result, and an error carried in
            // e.Error is dropped without being thrown.
            if ((this.SendArmDisarmATConnandToDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // event args, so the handler reads the typed reply from that class rather than
                // from the raw object array.
                this.SendArmDisarmATConnandToDeviceCompleted(this, new SendArmDisarmATConnandToDeviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Each call reuses the three delegate fields after the first call on this client instance,
        /// so repeated calls allocate only the argument array. userState comes back unchanged in
        /// the completed event and lets a handler tell overlapping calls apart.
        /// </summary>
        public void SendArmDisarmATConnandToDeviceAsync(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.ATConnandSettingsRequest atConnandSettings, object userState) {
            // The begin, end and completion delegates are created lazily and then kept for the
            // client's lifetime; each check only fills a field that is still null.
            if ((this.onBeginSendArmDisarmATConnandToDeviceDelegate == null)) {
                this.onBeginSendArmDisarmATConnandToDeviceDelegate = new System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginSendArmDisarmATConnandToDevice);
            }
            if ((this.onEndSendArmDisarmATConnandToDeviceDelegate == null)) {
                this.onEndSendArmDisarmATConnandToDeviceDelegate = new System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.EndOperationDelegate(this.OnEndSendArmDisarmATConnandToDevice);
            }
            // The completion runs through a SendOrPostCallback because InvokeAsync reports back
            // through the synchronization context that was current when the call started, so a
            // handler attached on a UI thread runs on that thread.
            if ((this.onSendArmDisarmATConnandToDeviceCompletedDelegate == null)) {
                this.onSendArmDisarmATConnandToDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendArmDisarmATConnandToDeviceCompleted);
            }
            // The array order here is the contract the begin delegate relies on: index 0 is
            // loginUserName, 1 is loginPassword, 2 is the boxed haAuthentication flag and 3 is
            // atConnandSettings. Reordering these without changing the unpacking side would cause
            // invalid casts or swapped values.
            base.InvokeAsync(this.onBeginSendArmDisarmATConnandToDeviceDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haAuthentication,
                        atConnandSettings}, this.onEndSendArmDisarmATConnandToDeviceDelegate, this.onSendArmDisarmATConnandToDeviceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation, marked Advanced so editors hide it by default. It can
        /// only be reached through an ICommonAdministrationService reference, which is why
        /// OnBeginGetCameraSnapshotResponse casts this before calling it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginGetCameraSnapshotResponse(string loginUserName, string loginPassword, string endpointClientName, string imei, VideoVerification.DB.CameraSnapshotRequest cameraSnapshotRequest, System.AsyncCallback callback, object asyncState) {
            // base.Channel yields the channel produced by the CreateChannel override below, so the
            // call reaches CommonAdministrationServiceClientChannel and its BeginInvoke.
            return base.Channel.BeginGetCameraSnapshotResponse(loginUserName, loginPassword, endpointClientName, imei, cameraSnapshotRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by the matching begin call; the reply type is
        /// CameraSnapshotResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VideoVerification.DB.CameraSnapshotResponse PELNOTOR.Common.BLL.ICommonAdministrationService.EndGetCameraSnapshotResponse(System.IAsyncResult result) {
            // Any fault from the remote call surfaces here, and InvokeAsync then carries it to the
            // completed event as e.Error.
            return base.Channel.EndGetCameraSnapshotResponse(result);
        }
        
        /// <summary>
        /// Reverses the packing done in GetCameraSnapshotResponseAsync: five values at fixed
        /// positions 0 to 4. A null at any index casts to null without error because every target
        /// here is a reference type.
        /// </summary>
        private System.IAsyncResult OnBeginGetCameraSnapshotResponse(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            string endpointClientName = ((string)(inValues[2]));
            // Index 3 holds imei, after endpointClientName. For example, for
            // GetCameraSnapshotResponseAsync("u", "p", "c", "123", req, null) the array is {"u",
            // "p", "c", "123", req}, and this line reads "123".
            string imei = ((string)(inValues[3]));
            VideoVerification.DB.CameraSnapshotRequest cameraSnapshotRequest = ((VideoVerification.DB.CameraSnapshotRequest)(inValues[4]));
            // The cast to the interface is required because the begin member is implemented
            // explicitly and is not callable on this directly.
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginGetCameraSnapshotResponse(loginUserName, loginPassword, endpointClientName, imei, cameraSnapshotRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single typed reply in a one-element array, because InvokeAsync hands results
        /// to the completion step only as object[]; the reply becomes e.Results[0].
        /// </summary>
        private object[] OnEndGetCameraSnapshotResponse(System.IAsyncResult result) {
            VideoVerification.DB.CameraSnapshotResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndGetCameraSnapshotResponse(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion step for the camera snapshot call, posted by InvokeAsync on the caller's
        /// synchronization context with the completion arguments as state.
        /// </summary>
        private void OnGetCameraSnapshotResponseCompleted(object state) {
            // Without a subscriber to GetCameraSnapshotResponseCompleted, the response or error is
            // discarded.
            if ((this.GetCameraSnapshotResponseCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                // The Results array passed here is the one built in
                // OnEndGetCameraSnapshotResponse, holding the CameraSnapshotResponse at index 0.
                this.GetCameraSnapshotResponseCompleted(this, new GetCameraSnapshotResponseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the snapshot request without blocking, and the result arrives only through
        /// GetCameraSnapshotResponseCompleted. userState travels through InvokeAsync unchanged and
        /// comes back in the event args.
        /// </summary>
        public void GetCameraSnapshotResponseAsync(string loginUserName, string loginPassword, string endpointClientName, string imei, VideoVerification.DB.CameraSnapshotRequest cameraSnapshotRequest, object userState) {
            // Lazily creates the begin delegate once per client and reuses it on later calls.
            if ((this.onBeginGetCameraSnapshotResponseDelegate == null)) {
                this.onBeginGetCameraSnapshotResponseDelegate = new System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginGetCameraSnapshotResponse);
            }
            if ((this.onEndGetCameraSnapshotResponseDelegate == null)) {
                this.onEndGetCameraSnapshotResponseDelegate = new System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.EndOperationDelegate(this.OnEndGetCameraSnapshotResponse);
            }
            // Same lazy caching for the completion callback; InvokeAsync needs a
            // SendOrPostCallback to post the result back.
            if ((this.onGetCameraSnapshotResponseCompletedDelegate == null)) {
                this.onGetCameraSnapshotResponseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCameraSnapshotResponseCompleted);
            }
            // Packs the arguments in the order OnBeginGetCameraSnapshotResponse expects: user
            // name, password, endpointClientName, imei, request. The array length of five must
            // match the highest index read there.
            base.InvokeAsync(this.onBeginGetCameraSnapshotResponseDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        endpointClientName,
                        imei,
                        cameraSnapshotRequest}, this.onEndGetCameraSnapshotResponseDelegate, this.onGetCameraSnapshotResponseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for the snapshot video operation, hidden from editors by the
        /// Advanced attribute and reached from OnBeginGetCameraSnapshotVideoResponse through an
        /// interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginGetCameraSnapshotVideoResponse(string loginUserName, string loginPassword, bool haAuthentication, VideoVerification.DB.SnapshotVideoRequest snapshotVideoRequest, System.AsyncCallback callback, object asyncState) {
            // Forwards straight to the channel; unlike the snapshot call, this one carries an
            // authentication flag instead of endpointClientName and imei.
            return base.Channel.BeginGetCameraSnapshotVideoResponse(loginUserName, loginPassword, haAuthentication, snapshotVideoRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VideoVerification.DB.SnapshotVideoResponse PELNOTOR.Common.BLL.ICommonAdministrationService.EndGetCameraSnapshotVideoResponse(System.IAsyncResult result) {
            // The IAsyncResult must be the one returned by the paired begin call, and a remote
            // fault is thrown here and then routed to e.Error.
            return base.Channel.EndGetCameraSnapshotVideoResponse(result);
        }
        
        /// <summary>
        /// Unpacks the four values that GetCameraSnapshotVideoResponseAsync packed, at indices 0 to
        /// 3.
        /// </summary>
        private System.IAsyncResult OnBeginGetCameraSnapshotVideoResponse(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Unboxes the flag stored at index 2; the cast succeeds because the async method
            // always stores a bool there, and a null or different type at that index would throw.
            bool haAuthentication = ((bool)(inValues[2]));
            VideoVerification.DB.SnapshotVideoRequest snapshotVideoRequest = ((VideoVerification.DB.SnapshotVideoRequest)(inValues[3]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginGetCameraSnapshotVideoResponse(loginUserName, loginPassword, haAuthentication, snapshotVideoRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the single SnapshotVideoResponse into a one-element array, which the completion
        /// step exposes as e.Results[0].
        /// </summary>
        private object[] OnEndGetCameraSnapshotVideoResponse(System.IAsyncResult result) {
            VideoVerification.DB.SnapshotVideoResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndGetCameraSnapshotVideoResponse(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion step for the snapshot video call, run on the caller's synchronization context
        /// through the cached SendOrPostCallback.
        /// </summary>
        private void OnGetCameraSnapshotVideoResponseCompleted(object state) {
            // When no handler is attached, the reply and any error are dropped.
            if ((this.GetCameraSnapshotVideoResponseCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                // Builds the typed event args from the raw completion data, so handlers get the
                // SnapshotVideoResponse without casting the array themselves.
                this.GetCameraSnapshotVideoResponseCompleted(this, new GetCameraSnapshotVideoResponseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Non-blocking entry point for the snapshot video request; the reply is delivered only
        /// through GetCameraSnapshotVideoResponseCompleted.
        /// </summary>
        public void GetCameraSnapshotVideoResponseAsync(string loginUserName, string loginPassword, bool haAuthentication, VideoVerification.DB.SnapshotVideoRequest snapshotVideoRequest, object userState) {
            // Creates the begin delegate only on the first call on this client.
            if ((this.onBeginGetCameraSnapshotVideoResponseDelegate == null)) {
                this.onBeginGetCameraSnapshotVideoResponseDelegate = new System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.BeginOperationDelegate(this.OnBeginGetCameraSnapshotVideoResponse);
            }
            if ((this.onEndGetCameraSnapshotVideoResponseDelegate == null)) {
                this.onEndGetCameraSnapshotVideoResponseDelegate = new System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.EndOperationDelegate(this.OnEndGetCameraSnapshotVideoResponse);
            }
            // Completion delegate cached the same way; all three fields stay set for the client's
            // lifetime.
            if ((this.onGetCameraSnapshotVideoResponseCompletedDelegate == null)) {
                this.onGetCameraSnapshotVideoResponseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCameraSnapshotVideoResponseCompleted);
            }
            // Array order is user name, password, boxed flag, request, matching the indices read
            // in OnBeginGetCameraSnapshotVideoResponse.
            base.InvokeAsync(this.onBeginGetCameraSnapshotVideoResponseDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haAuthentication,
                        snapshotVideoRequest}, this.onEndGetCameraSnapshotVideoResponseDelegate, this.onGetCameraSnapshotVideoResponseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// ClientBase calls this when base.Channel is first needed, so every forwarded begin and
        /// end call in this client goes through the nested channel class rather than a default
        /// proxy.
        /// </summary>
        protected override PELNOTOR.Common.BLL.ICommonAdministrationService CreateChannel() {
            return new CommonAdministrationServiceClientChannel(this);
        }
        
        private partial class CommonAdministrationServiceClientChannel : ChannelBase<PELNOTOR.Common.BLL.ICommonAdministrationService>, PELNOTOR.Common.BLL.ICommonAdministrationService {
            
            /// <summary>
            /// Passing the client to ChannelBase ties this channel to that client's underlying
            /// communication channel; it adds no state of its own.
            /// </summary>
            public CommonAdministrationServiceClientChannel(System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService> client) : 
                    base(client) {
            }
            
            /// <summary>
            /// Each channel begin method follows one pattern: copy the parameters into an object
            /// array in declaration order, then call ChannelBase.BeginInvoke with the operation
            /// name as a string. The name must match the contract operation exactly; a misspelling
            /// is not caught at build time and fails only when the call runs.
            /// </summary>
            public System.IAsyncResult BeginGetVoucherNumberInfo(string loginUserName, string loginPassword, bool haUserAuthentication, Billing.BLL.Entities.VoucherNumber voucherNumber, System.AsyncCallback callback, object asyncState) {
                // The length of four matches the four operation parameters; callback and
                // asyncState are not part of the message and go to BeginInvoke separately.
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haUserAuthentication;
                _args[3] = voucherNumber;
                // The IAsyncResult returned here must later be passed to EndGetVoucherNumberInfo
                // to collect the reply.
                System.IAsyncResult _result = base.BeginInvoke("GetVoucherNumberInfo", _args, callback, asyncState);
                return _result;
            }
            
            public Billing.BLL.Entities.VoucherNumberInfo EndGetVoucherNumberInfo(System.IAsyncResult result) {
                // The empty array receives out and ref parameter values from EndInvoke; this
                // operation has none, so its length is zero.
                object[] _args = new object[0];
                // EndInvoke returns the reply as object, and the cast gives the typed
                // VoucherNumberInfo; a null reply stays null.
                Billing.BLL.Entities.VoucherNumberInfo _result = ((Billing.BLL.Entities.VoucherNumberInfo)(base.EndInvoke("GetVoucherNumberInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same four-value layout as GetVoucherNumberInfo, but sent under the
            /// SetVoucherNumberInuse operation name.
            /// </summary>
            public System.IAsyncResult BeginSetVoucherNumberInuse(string loginUserName, string loginPassword, bool haUserAuthentication, Billing.BLL.Entities.VoucherNumber voucherNumber, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haUserAuthentication;
                _args[3] = voucherNumber;
                System.IAsyncResult _result = base.BeginInvoke("SetVoucherNumberInuse", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast to BooleanResponse rather than a bare bool, so a null reply is
            /// possible and no unboxing takes place.
            /// </summary>
            public NordaRex.Common.Administration.BLL.BooleanResponse EndSetVoucherNumberInuse(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.BooleanResponse _result = ((NordaRex.Common.Administration.BLL.BooleanResponse)(base.EndInvoke("SetVoucherNumberInuse", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Four values are sent: the login pair, the boxed haAuthentication flag and the
            /// userName to check.
            /// </summary>
            public System.IAsyncResult BeginHAUserNameExists(string loginUserName, string loginPassword, bool haAuthentication, string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haAuthentication;
                _args[3] = userName;
                System.IAsyncResult _result = base.BeginInvoke("HAUserNameExists", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is unboxed to bool, so a null reply from EndInvoke would throw here
            /// instead of returning false.
            /// </summary>
            public bool EndHAUserNameExists(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("HAUserNameExists", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Five values, with imei at index 3 ahead of the user data at index 4; the order must
            /// match the operation's parameter order.
            /// </summary>
            public System.IAsyncResult BeginCreateOrUpdateHALoginUser(string loginUserName, string loginPassword, bool haAuthentication, string imei, HomeAutomation.Configuration.HALoginUserData haLoginUserData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haAuthentication;
                _args[3] = imei;
                _args[4] = haLoginUserData;
                System.IAsyncResult _result = base.BeginInvoke("CreateOrUpdateHALoginUser", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the typed HALoginUserDataResponse from the reply object.
            /// </summary>
            public NordaRex.Common.Administration.BLL.HALoginUserDataResponse EndCreateOrUpdateHALoginUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.HALoginUserDataResponse _result = ((NordaRex.Common.Administration.BLL.HALoginUserDataResponse)(base.EndInvoke("CreateOrUpdateHALoginUser", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three values with no authentication flag: the login pair and the request object.
            /// </summary>
            public System.IAsyncResult BeginGetUserCreditAndSubscriptions(string loginUserName, string loginPassword, HomeAutomation.Configuration.UserCreditAndSubscriptionRequest userCreditAndSubscriptionRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = userCreditAndSubscriptionRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetUserCreditAndSubscriptions", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to UserCreditAndSubscriptionsResponse; a reply of another type would
            /// throw InvalidCastException.
            /// </summary>
            public NordaRex.Common.Administration.BLL.UserCreditAndSubscriptionsResponse EndGetUserCreditAndSubscriptions(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.UserCreditAndSubscriptionsResponse _result = ((NordaRex.Common.Administration.BLL.UserCreditAndSubscriptionsResponse)(base.EndInvoke("GetUserCreditAndSubscriptions", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same three-value layout, with the request object at index 2.
            /// </summary>
            public System.IAsyncResult BeginGetPurchaseHistories(string loginUserName, string loginPassword, HomeAutomation.Configuration.PurchaseHistoryRequest purchaseHistoryRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = purchaseHistoryRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetPurchaseHistories", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Typed unwrap of the PurchaseHistoryResponse reply.
            /// </summary>
            public NordaRex.Common.Administration.BLL.PurchaseHistoryResponse EndGetPurchaseHistories(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.PurchaseHistoryResponse _result = ((NordaRex.Common.Administration.BLL.PurchaseHistoryResponse)(base.EndInvoke("GetPurchaseHistories", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The login pair plus SpendingHistoryRequest at index 2, sent under
            /// GetSpendingHistories.
            /// </summary>
            public System.IAsyncResult BeginGetSpendingHistories(string loginUserName, string loginPassword, HomeAutomation.Configuration.SpendingHistoryRequest spendingHistoryRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = spendingHistoryRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetSpendingHistories", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the SpendingHistoryResponse cast from EndInvoke's object result.
            /// </summary>
            public NordaRex.Common.Administration.BLL.SpendingHistoryResponse EndGetSpendingHistories(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.SpendingHistoryResponse _result = ((NordaRex.Common.Administration.BLL.SpendingHistoryResponse)(base.EndInvoke("GetSpendingHistories", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three values with the PaymentPriceListRequest last, sent under GetPaymentPriceLists.
            /// </summary>
            public System.IAsyncResult BeginGetPaymentPriceLists(string loginUserName, string loginPassword, HomeAutomation.Configuration.PaymentPriceListRequest paymentPriceListRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = paymentPriceListRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetPaymentPriceLists", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Typed unwrap for the price list reply.
            /// </summary>
            public NordaRex.Common.Administration.BLL.PaymentPriceListResponse EndGetPaymentPriceLists(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.PaymentPriceListResponse _result = ((NordaRex.Common.Administration.BLL.PaymentPriceListResponse)(base.EndInvoke("GetPaymentPriceLists", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three values; the operation name string must stay in step with the contract if the
            /// operation is renamed.
            /// </summary>
            public System.IAsyncResult BeginGetPaymentPackets(string loginUserName, string loginPassword, HomeAutomation.Configuration.PaymentPacketRequest paymentPacketRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = paymentPacketRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetPaymentPackets", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the PaymentPacketResponse from the reply.
            /// </summary>
            public NordaRex.Common.Administration.BLL.PaymentPacketResponse EndGetPaymentPackets(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.PaymentPacketResponse _result = ((NordaRex.Common.Administration.BLL.PaymentPacketResponse)(base.EndInvoke("GetPaymentPackets", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Four values: the login pair, the boxed haAuthentication flag and the
            /// BypassExtCommand at index 3.
            /// </summary>
            public System.IAsyncResult BeginRemoteBypassExt(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.BypassExtCommand bypassCmd, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haAuthentication;
                _args[3] = bypassCmd;
                System.IAsyncResult _result = base.BeginInvoke("RemoteBypassExt", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to BypassExtResult.
            /// </summary>
            public NordaRex.Common.Administration.BLL.BypassExtResult EndRemoteBypassExt(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.BypassExtResult _result = ((NordaRex.Common.Administration.BLL.BypassExtResult)(base.EndInvoke("RemoteBypassExt", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Four values with haUserAuthentication at index 2 and the dashboard request at index
            /// 3.
            /// </summary>
            public System.IAsyncResult BeginGetDeviceDashboardData(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.DeviceDashboardDataRequest deviceDashboardDataRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haUserAuthentication;
                _args[3] = deviceDashboardDataRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceDashboardData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Typed unwrap of the DeviceDashboardDataResponse.
            /// </summary>
            public NordaRex.Common.Administration.BLL.DeviceDashboardDataResponse EndGetDeviceDashboardData(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.DeviceDashboardDataResponse _result = ((NordaRex.Common.Administration.BLL.DeviceDashboardDataResponse)(base.EndInvoke("GetDeviceDashboardData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The login pair, flag and ClientContactRequest, in that order.
            /// </summary>
            public System.IAsyncResult BeginGetClientContacts(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.ClientContactRequest clientContactRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haUserAuthentication;
                _args[3] = clientContactRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetClientContacts", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the ClientContactResponse from the reply object.
            /// </summary>
            public NordaRex.Common.Administration.BLL.ClientContactResponse EndGetClientContacts(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.ClientContactResponse _result = ((NordaRex.Common.Administration.BLL.ClientContactResponse)(base.EndInvoke("GetClientContacts", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Four values, with SystemSettingsRequest at index 3.
            /// </summary>
            public System.IAsyncResult BeginGetSystemSettings(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Common.Administration.BLL.SystemSettingsRequest systemSettingsRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haUserAuthentication;
                _args[3] = systemSettingsRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetSystemSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Typed unwrap for the system settings reply.
            /// </summary>
            public NordaRex.Common.Administration.BLL.SystemSettingsResponse EndGetSystemSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.SystemSettingsResponse _result = ((NordaRex.Common.Administration.BLL.SystemSettingsResponse)(base.EndInvoke("GetSystemSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the login pair, the flag and the MobileExceptionLog entity as the fourth
            /// value.
            /// </summary>
            public System.IAsyncResult BeginInsertMobileExceptionLog(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Infrastructure.Administration.DAL.MobileExceptionLog mobileExceptionLog, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haUserAuthentication;
                _args[3] = mobileExceptionLog;
                System.IAsyncResult _result = base.BeginInvoke("InsertMobileExceptionLog", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is a BooleanResponse object, not a bare bool, so no unboxing happens on a
            /// null reply.
            /// </summary>
            public NordaRex.Common.Administration.BLL.BooleanResponse EndInsertMobileExceptionLog(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.BooleanResponse _result = ((NordaRex.Common.Administration.BLL.BooleanResponse)(base.EndInvoke("InsertMobileExceptionLog", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three values with no authentication flag; UpdateChannelData sits at index 2.
            /// </summary>
            public System.IAsyncResult BeginUpdatePushNotificationChannels(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.UpdateChannelData updateChannelData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = updateChannelData;
                System.IAsyncResult _result = base.BeginInvoke("UpdatePushNotificationChannels", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the reply to bool, which requires EndInvoke to return a boxed bool.
            /// </summary>
            public bool EndUpdatePushNotificationChannels(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("UpdatePushNotificationChannels", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// sessionID is boxed into the array at index 2; for example, with sessionID 7 the
            /// array is {loginUserName, loginPassword, 7}.
            /// </summary>
            public System.IAsyncResult BeginStopWaitServerEvents(string loginUserName, string loginPassword, int sessionID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = sessionID;
                System.IAsyncResult _result = base.BeginInvoke("StopWaitServerEvents", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// This operation returns nothing, but EndInvoke is still called so the call completes
            /// and any fault is thrown to the caller.
            /// </summary>
            public void EndStopWaitServerEvents(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("StopWaitServerEvents", _args, result);
            }
            
            /// <summary>
            /// Three values with ServerParameters at index 2, sent under GetServerEventsByCount.
            /// </summary>
            public System.IAsyncResult BeginGetServerEventsByCount(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.ServerParameters serverParameters, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = serverParameters;
                System.IAsyncResult _result = base.BeginInvoke("GetServerEventsByCount", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to ServerResponse.
            /// </summary>
            public NordaRex.Common.Administration.BLL.ServerResponse EndGetServerEventsByCount(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.ServerResponse _result = ((NordaRex.Common.Administration.BLL.ServerResponse)(base.EndInvoke("GetServerEventsByCount", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// clientID is boxed at index 2 of the three-value array.
            /// </summary>
            public System.IAsyncResult BeginGetAlarmLevelTypes(string loginUserName, string loginPassword, int clientID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = clientID;
                System.IAsyncResult _result = base.BeginInvoke("GetAlarmLevelTypes", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Typed unwrap for AlarmLevelTypesResponse.
            /// </summary>
            public NordaRex.Common.Administration.BLL.AlarmLevelTypesResponse EndGetAlarmLevelTypes(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.AlarmLevelTypesResponse _result = ((NordaRex.Common.Administration.BLL.AlarmLevelTypesResponse)(base.EndInvoke("GetAlarmLevelTypes", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three values with imei at index 2, as the only value after the login pair.
            /// </summary>
            public System.IAsyncResult BeginGetAlarmZoneUserGroupPartitions(string loginUserName, string loginPassword, string imei, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = imei;
                System.IAsyncResult _result = base.BeginInvoke("GetAlarmZoneUserGroupPartitions", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the AlarmZoneUserGroupPartitionResponse from the reply object.
            /// </summary>
            public NordaRex.Common.Administration.BLL.AlarmZoneUserGroupPartitionResponse EndGetAlarmZoneUserGroupPartitions(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.AlarmZoneUserGroupPartitionResponse _result = ((NordaRex.Common.Administration.BLL.AlarmZoneUserGroupPartitionResponse)(base.EndInvoke("GetAlarmZoneUserGroupPartitions", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The login pair plus AlarmControlLabelsRequest at index 2.
            /// </summary>
            public System.IAsyncResult BeginGetAlarmControlLabels(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.AlarmControlLabelsRequest alarmControlLabelsRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = alarmControlLabelsRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetAlarmControlLabels", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Typed unwrap for the control labels reply.
            /// </summary>
            public NordaRex.Common.Administration.BLL.AlarmControlLabelsResponse EndGetAlarmControlLabels(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.AlarmControlLabelsResponse _result = ((NordaRex.Common.Administration.BLL.AlarmControlLabelsResponse)(base.EndInvoke("GetAlarmControlLabels", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Four values: the login pair, imei at index 2 and the partition entity at index 3.
            /// </summary>
            public System.IAsyncResult BeginAddAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, string imei, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = imei;
                _args[3] = alarmZoneUserGroupPartition;
                System.IAsyncResult _result = base.BeginInvoke("AddAlarmZoneUserGroupPartition", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast back to the same partition entity type that was sent.
            /// </summary>
            public HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition EndAddAlarmZoneUserGroupPartition(System.IAsyncResult result) {
                object[] _args = new object[0];
                HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition _result = ((HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition)(base.EndInvoke("AddAlarmZoneUserGroupPartition", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three values with no imei, unlike the add and delete partition calls.
            /// </summary>
            public System.IAsyncResult BeginRemoveAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = alarmZoneUserGroupPartition;
                System.IAsyncResult _result = base.BeginInvoke("RemoveAlarmZoneUserGroupPartition", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply; a null reply would throw.
            /// </summary>
            public bool EndRemoveAlarmZoneUserGroupPartition(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RemoveAlarmZoneUserGroupPartition", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Five values: the login pair, the boxed flag at index 2, imei at index 3 and the
            /// entity at index 4.
            /// </summary>
            public System.IAsyncResult BeginDeleteAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, bool haAuthentication, string imei, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haAuthentication;
                _args[3] = imei;
                _args[4] = alarmZoneUserGroupPartition;
                System.IAsyncResult _result = base.BeginInvoke("DeleteAlarmZoneUserGroupPartition", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply from EndInvoke.
            /// </summary>
            public bool EndDeleteAlarmZoneUserGroupPartition(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("DeleteAlarmZoneUserGroupPartition", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Four string values, with imei at index 2 followed by phoneIMEI at index 3; swapping
            /// them would send each value under the other parameter.
            /// </summary>
            public System.IAsyncResult BeginGetNotificationChannels(string loginUserName, string loginPassword, string imei, string phoneIMEI, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = imei;
                _args[3] = phoneIMEI;
                System.IAsyncResult _result = base.BeginInvoke("GetNotificationChannels", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the NotificationChannelResponse cast from the reply.
            /// </summary>
            public NordaRex.Common.Administration.BLL.NotificationChannelResponse EndGetNotificationChannels(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.NotificationChannelResponse _result = ((NordaRex.Common.Administration.BLL.NotificationChannelResponse)(base.EndInvoke("GetNotificationChannels", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three values, with the NotificationChannel entity at index 2.
            /// </summary>
            public System.IAsyncResult BeginAddNotificationChannel(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = notificationChannel;
                System.IAsyncResult _result = base.BeginInvoke("AddNotificationChannel", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast back to the NotificationChannel entity type that was sent.
            /// </summary>
            public NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel EndAddNotificationChannel(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel _result = ((NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel)(base.EndInvoke("AddNotificationChannel", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same three-value layout as AddNotificationChannel, but sent under
            /// RemoveNotificationChannel.
            /// </summary>
            public System.IAsyncResult BeginRemoveNotificationChannel(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = notificationChannel;
                System.IAsyncResult _result = base.BeginInvoke("RemoveNotificationChannel", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply; it requires a non-null boxed bool.
            /// </summary>
            public bool EndRemoveNotificationChannel(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RemoveNotificationChannel", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Four values with the SystemMessagesRequest at index 3.
            /// </summary>
            public System.IAsyncResult BeginGetSystemNotificationMessage(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesRequest systemMessagesRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = loginUserName;
                _args[1] = loginPassword;
                _args[2] = haUserAuthentication;
                _args[3] = systemMessagesRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetSystemNotificationMessage", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Typed unwrap of SystemMessagesResponse.
            /// </summary>
            public NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesResponse EndGetSystemNotificationMessage(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesResponse _result = ((NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesResponse)(base.EndInvoke("GetSystemNotificationMessage", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Unlike the other channel methods in this class, this one sends only two values,
            /// userName and password, and no loginUserName and loginPassword pair.
            /// </summary>
            public System.IAsyncResult BeginHAUserValidation(string userName, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = userName;
                _args[1] = password;
                System.IAsyncResult _result = base.BeginInvoke("HAUserValidation", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to HAUserSettingsResponse; a null reply passes through as null.
            /// </summary>
            public NordaRex.Common.Administration.BLL.HAUserSettingsResponse EndHAUserValidation(System.IAsyncResult result) {
                object[] _args = new object[0];
                NordaRex.Common.Administration.BLL.HAUserSettingsResponse _result = ((NordaRex.Common.Administration.BLL.HAUserSettingsResponse)(base.EndInvoke("HAUserValidation", _args, result)));
                return _result;
            }
        }
    }
}

#pragma warning restore 1591
