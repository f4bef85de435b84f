/*
 * Exposes remote administration, credit, purchase, payment and bypass operations on a WCF
 * ClientBase proxy in the event-based asynchronous style, built on the channel's Begin/End pair
 * for each operation. For each operation, the public XAsync method caches three delegates in
 * instance fields on first use, packs its arguments into an object array in a fixed order and
 * hands everything to ClientBase.InvokeAsync. The begin handler OnBeginX reads that array back by
 * index and calls the explicit interface BeginX, which forwards to the channel. When the call
 * finishes, OnEndX calls EndX and wraps the single return value in a one-element array.
 * OnXCompleted then raises the public XCompleted event with the results, the error, the
 * cancellation flag and the caller's user state, so the packing order in XAsync and the indices
 * read in OnBeginX must stay in step.
 */
namespace PELNOTOR.Common.BLL
{
    using System.ServiceModel;
    using System;
    
    
    public partial class CommonAdministrationServiceClient : System.ServiceModel.ClientBase<ICommonAdministrationService>, ICommonAdministrationService {

        /// <summary>
        /// Starts the voucher-number call without blocking: the four arguments travel as one object
        /// array, and the outcome is reported only through the completion delegate, never as a
        /// return value. userState is passed through unchanged and comes back on the completion
        /// args, so callers can use it to tell overlapping calls apart.
        /// </summary>
        public void SetVoucherNumberInuseAsync(string loginUserName, string loginPassword, bool haUserAuthentication, Billing.BLL.Entities.VoucherNumber voucherNumber, object userState) {
            // The three delegates are created on the first call and kept in instance fields, so
            // later calls on the same client reuse them instead of allocating new ones.
            if ((this.onBeginSetVoucherNumberInuseDelegate == null)) {
                this.onBeginSetVoucherNumberInuseDelegate = new BeginOperationDelegate(this.OnBeginSetVoucherNumberInuse);
            }
            if ((this.onEndSetVoucherNumberInuseDelegate == null)) {
                this.onEndSetVoucherNumberInuseDelegate = new EndOperationDelegate(this.OnEndSetVoucherNumberInuse);
            }
            // The completion delegate is a SendOrPostCallback because ClientBase posts completion
            // through the synchronization context captured when the call starts, so handlers run
            // on the caller's context, such as a UI thread, rather than on a channel thread.
            if ((this.onSetVoucherNumberInuseCompletedDelegate == null)) {
                this.onSetVoucherNumberInuseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetVoucherNumberInuseCompleted);
            }
            // Arguments are packed by position: 0 user name, 1 password, 2 the boolean flag, 3 the
            // voucher number; ClientBase hands this same array to the begin delegate as inValues.
            base.InvokeAsync(this.onBeginSetVoucherNumberInuseDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haUserAuthentication,
                        voucherNumber}, this.onEndSetVoucherNumberInuseDelegate, this.onSetVoucherNumberInuseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// 增加HA登入使用者检查.(4.11以后版本,已没有使用)
        /// </summary>
        /// <param name="loginUserName"></param>
        /// <param name="loginPassword"></param>
        /// <param name="haAuthentication"></param>
        /// <param name="userName"></param>
        /// <param name="callback"></param>
        /// <param name="asyncState"></param>
        /// <returns></returns>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginHAUserNameExists(string loginUserName, string loginPassword, bool haAuthentication, string userName, System.AsyncCallback callback, object asyncState) {
            // Explicit interface implementation, so this Begin method is reachable only through an
            // ICommonAdministrationService reference; callback and asyncState go to the channel
            // unchanged, and the channel uses them to signal completion.
            return base.Channel.BeginHAUserNameExists(loginUserName, loginPassword, haAuthentication, userName, callback, asyncState);
        }
        
        /// <summary>
        /// 增加HA登入使用者检查.(4.11以后版本,已没有使用)
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool ICommonAdministrationService.EndHAUserNameExists(System.IAsyncResult result) {
            // Must receive the IAsyncResult returned by the matching Begin call; a fault raised by
            // the remote call surfaces here as an exception, not at Begin.
            return base.Channel.EndHAUserNameExists(result);
        }
        
        /// <summary>
        /// Runs inside ClientBase.InvokeAsync, turning the positional array built by
        /// HAUserNameExistsAsync back into typed arguments before starting the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginHAUserNameExists(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // This cast unboxes index 2 to bool, so if the packing order changed and a string
            // landed here, the line would throw InvalidCastException. Swapping indexes 0 and 1
            // would not throw, since both are strings, and the password would be sent as the user
            // name.
            bool haAuthentication = ((bool)(inValues[2]));
            string userName = ((string)(inValues[3]));
            // The cast to the interface is needed because BeginHAUserNameExists is implemented
            // explicitly and cannot be called on the class itself.
            return ((ICommonAdministrationService)(this)).BeginHAUserNameExists(loginUserName, loginPassword, haAuthentication, userName, callback, asyncState);
        }
        
        /// <summary>
        /// ClientBase calls this once the channel signals completion; if EndHAUserNameExists
        /// throws, ClientBase catches the exception and passes it on as the Error of the completion
        /// args.
        /// </summary>
        private object[] OnEndHAUserNameExists(System.IAsyncResult result) {
            bool retVal = ((ICommonAdministrationService)(this)).EndHAUserNameExists(result);
            // The boolean result is boxed into a one-element array, so it sits at Results index 0
            // for the completion args.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs built by ClientBase, and it is cast only
        /// after a subscriber has been found.
        /// </summary>
        private void OnHAUserNameExistsCompleted(object state) {
            // With no handler attached, the result and any error from the call are dropped without
            // notice.
            if ((this.HAUserNameExistsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Rewraps the generic completion args into the operation-specific type, passing
                // the error, the cancelled flag and the caller's userState through unchanged.
                this.HAUserNameExistsCompleted(this, new HAUserNameExistsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// 增加HA登入使用者检查.(4.11以后版本,已没有使用)
        /// </summary>
        /// <param name="loginUserName"></param>
        /// <param name="loginPassword"></param>
        /// <param name="haAuthentication"></param>
        /// <param name="userName"></param>
        public void HAUserNameExistsAsync(string loginUserName, string loginPassword, bool haAuthentication, string userName) {
            // Overload that passes a null userState, so completion events from overlapping calls
            // carry no state to tell them apart.
            this.HAUserNameExistsAsync(loginUserName, loginPassword, haAuthentication, userName, null);
        }

        /// <summary>
        /// 增加HA登入使用者检查.(4.11以后版本,已没有使用)
        /// </summary>
        /// <param name="loginUserName"></param>
        /// <param name="loginPassword"></param>
        /// <param name="haAuthentication"></param>
        /// <param name="userName"></param>
        /// <param name="userState"></param>
        public void HAUserNameExistsAsync(string loginUserName, string loginPassword, bool haAuthentication, string userName, object userState) {
            // Same lazy caching as the voucher call: each of the three delegate fields for this
            // operation is filled once per client instance.
            if ((this.onBeginHAUserNameExistsDelegate == null)) {
                this.onBeginHAUserNameExistsDelegate = new BeginOperationDelegate(this.OnBeginHAUserNameExists);
            }
            if ((this.onEndHAUserNameExistsDelegate == null)) {
                this.onEndHAUserNameExistsDelegate = new EndOperationDelegate(this.OnEndHAUserNameExists);
            }
            if ((this.onHAUserNameExistsCompletedDelegate == null)) {
                this.onHAUserNameExistsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHAUserNameExistsCompleted);
            }
            // Packed as 0 login user name, 1 login password, 2 authentication flag, 3 user name to
            // check, which are the positions OnBeginHAUserNameExists reads.
            base.InvokeAsync(this.onBeginHAUserNameExistsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haAuthentication,
                        userName}, this.onEndHAUserNameExistsDelegate, this.onHAUserNameExistsCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the credentials, flag, IMEI string and user data to the channel unchanged; the
        /// attribute only hides the member from IntelliSense by default and has no effect at run
        /// time.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginCreateOrUpdateHALoginUser(string loginUserName, string loginPassword, bool haAuthentication, string imei, HomeAutomation.Configuration.HALoginUserData haLoginUserData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateOrUpdateHALoginUser(loginUserName, loginPassword, haAuthentication, imei, haLoginUserData, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the HALoginUserDataResponse of a finished call and rethrows any remote fault, so
        /// it must be given the IAsyncResult from the matching Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.HALoginUserDataResponse ICommonAdministrationService.EndCreateOrUpdateHALoginUser(System.IAsyncResult result) {
            return base.Channel.EndCreateOrUpdateHALoginUser(result);
        }
        
        /// <summary>
        /// Reads five positional inputs, one more than the user-name check, because the IMEI sits
        /// at index 3 and the user data at index 4.
        /// </summary>
        private System.IAsyncResult OnBeginCreateOrUpdateHALoginUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            bool haAuthentication = ((bool)(inValues[2]));
            string imei = ((string)(inValues[3]));
            // A null entry at index 4 passes this reference cast without error, so a null
            // haLoginUserData reaches the channel as null instead of failing here.
            HomeAutomation.Configuration.HALoginUserData haLoginUserData = ((HomeAutomation.Configuration.HALoginUserData)(inValues[4]));
            return ((ICommonAdministrationService)(this)).BeginCreateOrUpdateHALoginUser(loginUserName, loginPassword, haAuthentication, imei, haLoginUserData, callback, asyncState);
        }
        
        /// <summary>
        /// The response becomes the only element of the results array that ClientBase hands to the
        /// completion callback.
        /// </summary>
        private object[] OnEndCreateOrUpdateHALoginUser(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.HALoginUserDataResponse retVal = ((ICommonAdministrationService)(this)).EndCreateOrUpdateHALoginUser(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateOrUpdateHALoginUserCompleted on the context ClientBase posted to, and does
        /// nothing when no handler is attached.
        /// </summary>
        private void OnCreateOrUpdateHALoginUserCompleted(object state) {
            if ((this.CreateOrUpdateHALoginUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateOrUpdateHALoginUserCompleted(this, new CreateOrUpdateHALoginUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void CreateOrUpdateHALoginUserAsync(string loginUserName, string loginPassword, bool haAuthentication, string imei, HomeAutomation.Configuration.HALoginUserData haLoginUserData) {
            this.CreateOrUpdateHALoginUserAsync(loginUserName, loginPassword, haAuthentication, imei, haLoginUserData, null);
        }
        
        /// <summary>
        /// The cached delegates are shared by every call on this client, but each call gets its own
        /// argument array and userState.
        /// </summary>
        public void CreateOrUpdateHALoginUserAsync(string loginUserName, string loginPassword, bool haAuthentication, string imei, HomeAutomation.Configuration.HALoginUserData haLoginUserData, object userState) {
            if ((this.onBeginCreateOrUpdateHALoginUserDelegate == null)) {
                this.onBeginCreateOrUpdateHALoginUserDelegate = new BeginOperationDelegate(this.OnBeginCreateOrUpdateHALoginUser);
            }
            if ((this.onEndCreateOrUpdateHALoginUserDelegate == null)) {
                this.onEndCreateOrUpdateHALoginUserDelegate = new EndOperationDelegate(this.OnEndCreateOrUpdateHALoginUser);
            }
            if ((this.onCreateOrUpdateHALoginUserCompletedDelegate == null)) {
                this.onCreateOrUpdateHALoginUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateOrUpdateHALoginUserCompleted);
            }
            // Order must mirror OnBeginCreateOrUpdateHALoginUser: 0 user name, 1 password, 2 flag,
            // 3 IMEI, 4 user data; inserting a parameter in the middle means changing both places.
            base.InvokeAsync(this.onBeginCreateOrUpdateHALoginUserDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haAuthentication,
                        imei,
                        haLoginUserData}, this.onEndCreateOrUpdateHALoginUserDelegate, this.onCreateOrUpdateHALoginUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the HA operations, this one takes no authentication flag: only the credentials
        /// and a request object go to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetUserCreditAndSubscriptions(string loginUserName, string loginPassword, HomeAutomation.Configuration.UserCreditAndSubscriptionRequest userCreditAndSubscriptionRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserCreditAndSubscriptions(loginUserName, loginPassword, userCreditAndSubscriptionRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the credit and subscriptions response of a completed call and rethrows any
        /// remote fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.UserCreditAndSubscriptionsResponse ICommonAdministrationService.EndGetUserCreditAndSubscriptions(System.IAsyncResult result) {
            return base.Channel.EndGetUserCreditAndSubscriptions(result);
        }
        
        /// <summary>
        /// With only three inputs, the request object sits at index 2, the slot where the HA
        /// operations keep their boolean flag.
        /// </summary>
        private System.IAsyncResult OnBeginGetUserCreditAndSubscriptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // If the packing order changed so that a string sat at index 2, this reference cast
            // would throw InvalidCastException.
            HomeAutomation.Configuration.UserCreditAndSubscriptionRequest userCreditAndSubscriptionRequest = ((HomeAutomation.Configuration.UserCreditAndSubscriptionRequest)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginGetUserCreditAndSubscriptions(loginUserName, loginPassword, userCreditAndSubscriptionRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call with the IAsyncResult that ClientBase supplies and boxes the typed
        /// response into a one-element results array.
        /// </summary>
        private object[] OnEndGetUserCreditAndSubscriptions(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.UserCreditAndSubscriptionsResponse retVal = ((ICommonAdministrationService)(this)).EndGetUserCreditAndSubscriptions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetUserCreditAndSubscriptionsCompletedEventArgs from the error, cancellation
        /// flag, userState and results only when a handler is subscribed.
        /// </summary>
        private void OnGetUserCreditAndSubscriptionsCompleted(object state) {
            if ((this.GetUserCreditAndSubscriptionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserCreditAndSubscriptionsCompleted(this, new GetUserCreditAndSubscriptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetUserCreditAndSubscriptionsAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.UserCreditAndSubscriptionRequest userCreditAndSubscriptionRequest) {
            this.GetUserCreditAndSubscriptionsAsync(loginUserName, loginPassword, userCreditAndSubscriptionRequest, null);
        }
        
        /// <summary>
        /// Sets up the begin, end and completion delegates for this operation on first use, then
        /// starts the call through ClientBase.
        /// </summary>
        public void GetUserCreditAndSubscriptionsAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.UserCreditAndSubscriptionRequest userCreditAndSubscriptionRequest, object userState) {
            if ((this.onBeginGetUserCreditAndSubscriptionsDelegate == null)) {
                this.onBeginGetUserCreditAndSubscriptionsDelegate = new BeginOperationDelegate(this.OnBeginGetUserCreditAndSubscriptions);
            }
            if ((this.onEndGetUserCreditAndSubscriptionsDelegate == null)) {
                this.onEndGetUserCreditAndSubscriptionsDelegate = new EndOperationDelegate(this.OnEndGetUserCreditAndSubscriptions);
            }
            if ((this.onGetUserCreditAndSubscriptionsCompletedDelegate == null)) {
                this.onGetUserCreditAndSubscriptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserCreditAndSubscriptionsCompleted);
            }
            // Packed as 0 user name, 1 password, 2 request, the order
            // OnBeginGetUserCreditAndSubscriptions reads.
            base.InvokeAsync(this.onBeginGetUserCreditAndSubscriptionsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        userCreditAndSubscriptionRequest}, this.onEndGetUserCreditAndSubscriptionsDelegate, this.onGetUserCreditAndSubscriptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the purchase-history request to the channel with the caller's callback and
        /// asyncState, so the channel's completion drives the rest of the ClientBase sequence.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetPurchaseHistories(string loginUserName, string loginPassword, HomeAutomation.Configuration.PurchaseHistoryRequest purchaseHistoryRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPurchaseHistories(loginUserName, loginPassword, purchaseHistoryRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the purchase-history call; a remote fault appears here as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.PurchaseHistoryResponse ICommonAdministrationService.EndGetPurchaseHistories(System.IAsyncResult result) {
            return base.Channel.EndGetPurchaseHistories(result);
        }
        
        /// <summary>
        /// Rebuilds the three typed arguments from inValues by index before starting the channel
        /// call.
        /// </summary>
        private System.IAsyncResult OnBeginGetPurchaseHistories(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            HomeAutomation.Configuration.PurchaseHistoryRequest purchaseHistoryRequest = ((HomeAutomation.Configuration.PurchaseHistoryRequest)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginGetPurchaseHistories(loginUserName, loginPassword, purchaseHistoryRequest, callback, asyncState);
        }
        
        /// <summary>
        /// The response is wrapped at index 0, where GetPurchaseHistoriesCompletedEventArgs
        /// receives it through Results.
        /// </summary>
        private object[] OnEndGetPurchaseHistories(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.PurchaseHistoryResponse retVal = ((ICommonAdministrationService)(this)).EndGetPurchaseHistories(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Does no work when GetPurchaseHistoriesCompleted has no handlers; otherwise it rewraps
        /// the ClientBase args into the typed args.
        /// </summary>
        private void OnGetPurchaseHistoriesCompleted(object state) {
            if ((this.GetPurchaseHistoriesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPurchaseHistoriesCompleted(this, new GetPurchaseHistoriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetPurchaseHistoriesAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.PurchaseHistoryRequest purchaseHistoryRequest) {
            this.GetPurchaseHistoriesAsync(loginUserName, loginPassword, purchaseHistoryRequest, null);
        }
        
        /// <summary>
        /// Fills the three purchase-history delegate fields if they are still null, then queues the
        /// call with the per-call userState.
        /// </summary>
        public void GetPurchaseHistoriesAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.PurchaseHistoryRequest purchaseHistoryRequest, object userState) {
            if ((this.onBeginGetPurchaseHistoriesDelegate == null)) {
                this.onBeginGetPurchaseHistoriesDelegate = new BeginOperationDelegate(this.OnBeginGetPurchaseHistories);
            }
            if ((this.onEndGetPurchaseHistoriesDelegate == null)) {
                this.onEndGetPurchaseHistoriesDelegate = new EndOperationDelegate(this.OnEndGetPurchaseHistories);
            }
            if ((this.onGetPurchaseHistoriesCompletedDelegate == null)) {
                this.onGetPurchaseHistoriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPurchaseHistoriesCompleted);
            }
            // Index 2 carries the request, matching the cast in OnBeginGetPurchaseHistories.
            base.InvokeAsync(this.onBeginGetPurchaseHistoriesDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        purchaseHistoryRequest}, this.onEndGetPurchaseHistoriesDelegate, this.onGetPurchaseHistoriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same shape as the other request-object operations: credentials plus a
        /// SpendingHistoryRequest, forwarded to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetSpendingHistories(string loginUserName, string loginPassword, HomeAutomation.Configuration.SpendingHistoryRequest spendingHistoryRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSpendingHistories(loginUserName, loginPassword, spendingHistoryRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the spending-history response for the given IAsyncResult and rethrows any remote
        /// fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.SpendingHistoryResponse ICommonAdministrationService.EndGetSpendingHistories(System.IAsyncResult result) {
            return base.Channel.EndGetSpendingHistories(result);
        }
        
        /// <summary>
        /// Reads the user name, password and request back from positions 0 to 2 of inValues.
        /// </summary>
        private System.IAsyncResult OnBeginGetSpendingHistories(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            HomeAutomation.Configuration.SpendingHistoryRequest spendingHistoryRequest = ((HomeAutomation.Configuration.SpendingHistoryRequest)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginGetSpendingHistories(loginUserName, loginPassword, spendingHistoryRequest, callback, asyncState);
        }
        
        /// <summary>
        /// ClientBase calls this after completion, and the typed response becomes the single entry
        /// of the results array.
        /// </summary>
        private object[] OnEndGetSpendingHistories(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.SpendingHistoryResponse retVal = ((ICommonAdministrationService)(this)).EndGetSpendingHistories(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSpendingHistoriesCompleted only if a handler exists; without one, the response
        /// and any error are dropped.
        /// </summary>
        private void OnGetSpendingHistoriesCompleted(object state) {
            if ((this.GetSpendingHistoriesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSpendingHistoriesCompleted(this, new GetSpendingHistoriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetSpendingHistoriesAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.SpendingHistoryRequest spendingHistoryRequest) {
            this.GetSpendingHistoriesAsync(loginUserName, loginPassword, spendingHistoryRequest, null);
        }
        
        /// <summary>
        /// Caches the spending-history begin, end and completion delegates on first use and reuses
        /// them on later calls.
        /// </summary>
        public void GetSpendingHistoriesAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.SpendingHistoryRequest spendingHistoryRequest, object userState) {
            if ((this.onBeginGetSpendingHistoriesDelegate == null)) {
                this.onBeginGetSpendingHistoriesDelegate = new BeginOperationDelegate(this.OnBeginGetSpendingHistories);
            }
            if ((this.onEndGetSpendingHistoriesDelegate == null)) {
                this.onEndGetSpendingHistoriesDelegate = new EndOperationDelegate(this.OnEndGetSpendingHistories);
            }
            if ((this.onGetSpendingHistoriesCompletedDelegate == null)) {
                this.onGetSpendingHistoriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSpendingHistoriesCompleted);
            }
            // Packed as 0 user name, 1 password, 2 request, the order OnBeginGetSpendingHistories
            // reads.
            base.InvokeAsync(this.onBeginGetSpendingHistoriesDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        spendingHistoryRequest}, this.onEndGetSpendingHistoriesDelegate, this.onGetSpendingHistoriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the credentials and the PaymentPriceListRequest to the channel along with the
        /// caller's callback and asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetPaymentPriceLists(string loginUserName, string loginPassword, HomeAutomation.Configuration.PaymentPriceListRequest paymentPriceListRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPaymentPriceLists(loginUserName, loginPassword, paymentPriceListRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the price-list call and returns its typed response; faults raised by the remote
        /// side surface here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.PaymentPriceListResponse ICommonAdministrationService.EndGetPaymentPriceLists(System.IAsyncResult result) {
            return base.Channel.EndGetPaymentPriceLists(result);
        }
        
        /// <summary>
        /// Converts the positional inputs back into typed arguments, with the price-list request at
        /// index 2.
        /// </summary>
        private System.IAsyncResult OnBeginGetPaymentPriceLists(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            HomeAutomation.Configuration.PaymentPriceListRequest paymentPriceListRequest = ((HomeAutomation.Configuration.PaymentPriceListRequest)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginGetPaymentPriceLists(loginUserName, loginPassword, paymentPriceListRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the price-list response as the only element of the results array.
        /// </summary>
        private object[] OnEndGetPaymentPriceLists(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.PaymentPriceListResponse retVal = ((ICommonAdministrationService)(this)).EndGetPaymentPriceLists(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the ClientBase completion data into GetPaymentPriceListsCompletedEventArgs when
        /// a handler is subscribed.
        /// </summary>
        private void OnGetPaymentPriceListsCompleted(object state) {
            if ((this.GetPaymentPriceListsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPaymentPriceListsCompleted(this, new GetPaymentPriceListsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetPaymentPriceListsAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.PaymentPriceListRequest paymentPriceListRequest) {
            this.GetPaymentPriceListsAsync(loginUserName, loginPassword, paymentPriceListRequest, null);
        }
        
        /// <summary>
        /// Sets each of the three price-list delegate fields if it is still null, then starts the
        /// call.
        /// </summary>
        public void GetPaymentPriceListsAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.PaymentPriceListRequest paymentPriceListRequest, object userState) {
            if ((this.onBeginGetPaymentPriceListsDelegate == null)) {
                this.onBeginGetPaymentPriceListsDelegate = new BeginOperationDelegate(this.OnBeginGetPaymentPriceLists);
            }
            if ((this.onEndGetPaymentPriceListsDelegate == null)) {
                this.onEndGetPaymentPriceListsDelegate = new EndOperationDelegate(this.OnEndGetPaymentPriceLists);
            }
            if ((this.onGetPaymentPriceListsCompletedDelegate == null)) {
                this.onGetPaymentPriceListsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPaymentPriceListsCompleted);
            }
            // The request must stay at index 2, where OnBeginGetPaymentPriceLists casts it.
            base.InvokeAsync(this.onBeginGetPaymentPriceListsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        paymentPriceListRequest}, this.onEndGetPaymentPriceListsDelegate, this.onGetPaymentPriceListsCompletedDelegate, userState);
        }

        /// <summary>
        /// Hands the credentials and the PaymentPacketRequest straight to the channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginGetPaymentPackets(string loginUserName, string loginPassword, HomeAutomation.Configuration.PaymentPacketRequest paymentPacketRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPaymentPackets(loginUserName, loginPassword, paymentPacketRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the PaymentPacketResponse for a finished call and rethrows any remote fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.PaymentPacketResponse ICommonAdministrationService.EndGetPaymentPackets(System.IAsyncResult result) {
            return base.Channel.EndGetPaymentPackets(result);
        }
        
        /// <summary>
        /// Reads three positional inputs, with the packet request at index 2.
        /// </summary>
        private System.IAsyncResult OnBeginGetPaymentPackets(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            HomeAutomation.Configuration.PaymentPacketRequest paymentPacketRequest = ((HomeAutomation.Configuration.PaymentPacketRequest)(inValues[2]));
            return ((ICommonAdministrationService)(this)).BeginGetPaymentPackets(loginUserName, loginPassword, paymentPacketRequest, callback, asyncState);
        }
        
        /// <summary>
        /// The packet response becomes Results index 0 in the completion args.
        /// </summary>
        private object[] OnEndGetPaymentPackets(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.PaymentPacketResponse retVal = ((ICommonAdministrationService)(this)).EndGetPaymentPackets(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPaymentPacketsCompleted only when someone is listening, carrying the error,
        /// cancellation flag and userState along with the results.
        /// </summary>
        private void OnGetPaymentPacketsCompleted(object state) {
            if ((this.GetPaymentPacketsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPaymentPacketsCompleted(this, new GetPaymentPacketsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetPaymentPacketsAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.PaymentPacketRequest paymentPacketRequest) {
            this.GetPaymentPacketsAsync(loginUserName, loginPassword, paymentPacketRequest, null);
        }
        
        /// <summary>
        /// Uses the same three cached delegates on every packet call made through this client.
        /// </summary>
        public void GetPaymentPacketsAsync(string loginUserName, string loginPassword, HomeAutomation.Configuration.PaymentPacketRequest paymentPacketRequest, object userState) {
            if ((this.onBeginGetPaymentPacketsDelegate == null)) {
                this.onBeginGetPaymentPacketsDelegate = new BeginOperationDelegate(this.OnBeginGetPaymentPackets);
            }
            if ((this.onEndGetPaymentPacketsDelegate == null)) {
                this.onEndGetPaymentPacketsDelegate = new EndOperationDelegate(this.OnEndGetPaymentPackets);
            }
            if ((this.onGetPaymentPacketsCompletedDelegate == null)) {
                this.onGetPaymentPacketsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPaymentPacketsCompleted);
            }
            // Packed as 0 user name, 1 password, 2 request, the order OnBeginGetPaymentPackets
            // reads.
            base.InvokeAsync(this.onBeginGetPaymentPacketsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        paymentPacketRequest}, this.onEndGetPaymentPacketsDelegate, this.onGetPaymentPacketsCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes an authentication flag like the HA operations, plus a BypassExtCommand, and
        /// forwards all of them to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ICommonAdministrationService.BeginRemoteBypassExt(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.BypassExtCommand bypassCmd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoteBypassExt(loginUserName, loginPassword, haAuthentication, bypassCmd, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the BypassExtResult of a completed call and rethrows any remote fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.BypassExtResult ICommonAdministrationService.EndRemoteBypassExt(System.IAsyncResult result) {
            return base.Channel.EndRemoteBypassExt(result);
        }
        
        /// <summary>
        /// Reads four inputs: the flag at index 2 is unboxed to bool and the command at index 3 is
        /// cast, matching the array built in RemoteBypassExtAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRemoteBypassExt(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            bool haAuthentication = ((bool)(inValues[2]));
            // A null command passes this reference cast and reaches the channel as null.
            NordaRex.Common.Administration.BLL.BypassExtCommand bypassCmd = ((NordaRex.Common.Administration.BLL.BypassExtCommand)(inValues[3]));
            return ((ICommonAdministrationService)(this)).BeginRemoteBypassExt(loginUserName, loginPassword, haAuthentication, bypassCmd, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the BypassExtResult into the one-element array that ClientBase hands to
        /// OnRemoteBypassExtCompleted.
        /// </summary>
        private object[] OnEndRemoteBypassExt(System.IAsyncResult result) {
            NordaRex.Common.Administration.BLL.BypassExtResult retVal = ((ICommonAdministrationService)(this)).EndRemoteBypassExt(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Rewraps the completion data into RemoteBypassExtCompletedEventArgs when a handler is
        /// attached, and otherwise drops it.
        /// </summary>
        private void OnRemoteBypassExtCompleted(object state) {
            if ((this.RemoteBypassExtCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RemoteBypassExtCompleted(this, new RemoteBypassExtCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void RemoteBypassExtAsync(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.BypassExtCommand bypassCmd) {
            this.RemoteBypassExtAsync(loginUserName, loginPassword, haAuthentication, bypassCmd, null);
        }
        
        /// <summary>
        /// Caches the bypass begin, end and completion delegates on first use, then starts the call
        /// through ClientBase.
        /// </summary>
        public void RemoteBypassExtAsync(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.BypassExtCommand bypassCmd, object userState) {
            if ((this.onBeginRemoteBypassExtDelegate == null)) {
                this.onBeginRemoteBypassExtDelegate = new BeginOperationDelegate(this.OnBeginRemoteBypassExt);
            }
            if ((this.onEndRemoteBypassExtDelegate == null)) {
                this.onEndRemoteBypassExtDelegate = new EndOperationDelegate(this.OnEndRemoteBypassExt);
            }
            if ((this.onRemoteBypassExtCompletedDelegate == null)) {
                this.onRemoteBypassExtCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoteBypassExtCompleted);
            }
            // Packed as 0 user name, 1 password, 2 flag, 3 command; moving the flag would make the
            // bool unboxing in OnBeginRemoteBypassExt throw.
            base.InvokeAsync(this.onBeginRemoteBypassExtDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haAuthentication,
                        bypassCmd}, this.onEndRemoteBypassExtDelegate, this.onRemoteBypassExtCompletedDelegate, userState);
        }
    }
}
