#pragma warning disable 1591

namespace PELNOTOR.Common.BLL {
    using NordaRex.Common.Administration.BLL;
    
    
    public partial class CommonAdministrationServiceClient : System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>, PELNOTOR.Common.BLL.ICommonAdministrationService {
        
        /// <summary>
        /// 
        ///loginuserName - UserName for authentication 
        ///loginpassword - Password for authentication 
        ///imei – IMEI of Mobile user
        ///GetAlarmZoneUserGroupPartitions - On the basis of type sent the system checks the logged in user profile in the database and returns an array of enabled alarm zones  
        /// </summary>
        public void GetAlarmZoneUserGroupPartitionsAsync(string loginUserName, string loginPassword, string imei) {
            // Passing null as userState means the completed event's UserState is null. A caller
            // that starts several overlapping calls through this overload cannot tell their
            // completions apart by that value.
            this.GetAlarmZoneUserGroupPartitionsAsync(loginUserName, loginPassword, imei, null);
        }
        
        /// <summary>
        /// 
        ///loginuserName - UserName for authentication 
        ///loginpassword - Password for authentication 
        ///imei – IMEI of Mobile user
        ///GetAlarmZoneUserGroupPartitions - On the basis of type sent the system checks the logged in user profile in the database and returns an array of enabled alarm zones  
        /// </summary>
        public void GetAlarmZoneUserGroupPartitionsAsync(string loginUserName, string loginPassword, string imei, object userState) {
            // Each of the three delegates is built on first use and kept in a field of this client
            // instance, so every later call of this operation reuses them instead of allocating
            // new ones.
            if ((this.onBeginGetAlarmZoneUserGroupPartitionsDelegate == null)) {
                // InvokeAsync calls the begin delegate first, passing the object array built below
                // together with its own callback and state. The delegate must return the
                // IAsyncResult of the channel's Begin call.
                this.onBeginGetAlarmZoneUserGroupPartitionsDelegate = new BeginOperationDelegate(this.OnBeginGetAlarmZoneUserGroupPartitions);
            }
            if ((this.onEndGetAlarmZoneUserGroupPartitionsDelegate == null)) {
                // The end delegate runs once the channel reports completion. It must return the
                // results array that InvokeAsync later hands to the completed handler.
                this.onEndGetAlarmZoneUserGroupPartitionsDelegate = new EndOperationDelegate(this.OnEndGetAlarmZoneUserGroupPartitions);
            }
            if ((this.onGetAlarmZoneUserGroupPartitionsCompletedDelegate == null)) {
                // InvokeAsync needs a SendOrPostCallback so it can post the completion through the
                // synchronization context captured when the call started. Under a UI context, the
                // completed event is therefore raised on the UI thread.
                this.onGetAlarmZoneUserGroupPartitionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlarmZoneUserGroupPartitionsCompleted);
            }
            // The array order is the contract with the begin helper, which reads each value back
            // by index and cast: user name at 0, password at 1, IMEI at 2.
            base.InvokeAsync(this.onBeginGetAlarmZoneUserGroupPartitionsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        imei}, this.onEndGetAlarmZoneUserGroupPartitionsDelegate, this.onGetAlarmZoneUserGroupPartitionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this member from default IntelliSense lists. As an
        /// explicit interface implementation, it is reachable only through an
        /// ICommonAdministrationService reference, which is why the begin helpers cast this before
        /// calling it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginGetAlarmControlLabels(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.AlarmControlLabelsRequest alarmControlLabelsRequest, System.AsyncCallback callback, object asyncState) {
            // Forwards directly to the channel proxy. The callback and asyncState come from
            // InvokeAsync and pass through unchanged, so InvokeAsync's completion path runs when
            // the channel finishes.
            return base.Channel.BeginGetAlarmControlLabels(loginUserName, loginPassword, alarmControlLabelsRequest, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.AlarmControlLabelsResponse PELNOTOR.Common.BLL.ICommonAdministrationService.EndGetAlarmControlLabels(System.IAsyncResult result) {
            // Must receive the IAsyncResult that the matching Begin call returned. A service fault
            // or transport failure surfaces here as an exception rather than as a return value.
            return base.Channel.EndGetAlarmControlLabels(result);
        }
        
        /// <summary>
        /// Unpacks the array built by GetAlarmControlLabelsAsync: index 0 is the user name, 1 the
        /// password, 2 the request object. The casts are the only type check, so a value at the
        /// wrong index throws InvalidCastException before anything is sent.
        /// </summary>
        private System.IAsyncResult OnBeginGetAlarmControlLabels(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Casting null to a reference type succeeds, so a null request stored at index 2
            // reaches the channel as is.
            NordaRex.Common.Administration.BLL.AlarmControlLabelsRequest alarmControlLabelsRequest = ((NordaRex.Common.Administration.BLL.AlarmControlLabelsRequest)(inValues[2]));
            // The method is an explicit implementation and is not visible on the class type.
            // Calling through the interface cast is what reaches the forwarding Begin method
            // above.
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginGetAlarmControlLabels(loginUserName, loginPassword, alarmControlLabelsRequest, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync carries results as object[], so the single response is wrapped in a
        /// one-element array. The completed handler passes this array on as Results, which puts the
        /// response at index 0.
        /// </summary>
        private object[] OnEndGetAlarmControlLabels(System.IAsyncResult result) {
            // If the channel call failed, the End call throws here. InvokeAsync catches that
            // exception and reports it through Error on the completion arguments, with no results
            // array.
            NordaRex.Common.Administration.BLL.AlarmControlLabelsResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndGetAlarmControlLabels(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context InvokeAsync posted to. The state argument is the
        /// InvokeAsyncCompletedEventArgs that InvokeAsync builds, which is why the cast below
        /// matches.
        /// </summary>
        private void OnGetAlarmControlLabelsCompleted(object state) {
            // With no subscriber, the completion is dropped, including any error in it. A caller
            // must subscribe before the call completes to see the outcome.
            if ((this.GetAlarmControlLabelsCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                // Copies results, error, cancellation flag and user state into the
                // operation-specific args type, so subscribers do not handle the shared
                // InvokeAsync arguments type directly.
                this.GetAlarmControlLabelsCompleted(this, new GetAlarmControlLabelsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// 
        ///loginUserName – UserName for authentication 
        ///loginpassword- Password for authentication 
        ///alarmControlLabelsRequest – Alarm Control Labels Request object 
        ///GetAlarmControlLabels – The method used to get the alarm control labels
        /// </summary>
        public void GetAlarmControlLabelsAsync(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.AlarmControlLabelsRequest alarmControlLabelsRequest) {
            // Delegates to the overload below with a null userState, so completions started this
            // way carry no correlation value.
            this.GetAlarmControlLabelsAsync(loginUserName, loginPassword, alarmControlLabelsRequest, null);
        }

        /// <summary>
        /// Follows the same lazy delegate setup as the other operations. The three delegates are
        /// bound to this operation's own helpers, so adding an operation means creating all three
        /// helpers and their fields together.
        /// </summary>
        public void GetAlarmControlLabelsAsync(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.AlarmControlLabelsRequest alarmControlLabelsRequest, object userState) {
            if ((this.onBeginGetAlarmControlLabelsDelegate == null)) {
                this.onBeginGetAlarmControlLabelsDelegate = new BeginOperationDelegate(this.OnBeginGetAlarmControlLabels);
            }
            if ((this.onEndGetAlarmControlLabelsDelegate == null)) {
                this.onEndGetAlarmControlLabelsDelegate = new EndOperationDelegate(this.OnEndGetAlarmControlLabels);
            }
            if ((this.onGetAlarmControlLabelsCompletedDelegate == null)) {
                this.onGetAlarmControlLabelsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlarmControlLabelsCompleted);
            }
            // Index order: 0 user name, 1 password, 2 request. This must stay in step with the
            // casts in OnBeginGetAlarmControlLabels.
            base.InvokeAsync(this.onBeginGetAlarmControlLabelsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        alarmControlLabelsRequest}, this.onEndGetAlarmControlLabelsDelegate, this.onGetAlarmControlLabelsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin side of the add-partition call. It takes an IMEI in addition to the credentials
        /// and the partition entity.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginAddAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, string imei, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAlarmZoneUserGroupPartition(loginUserName, loginPassword, imei, alarmZoneUserGroupPartition, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition PELNOTOR.Common.BLL.ICommonAdministrationService.EndAddAlarmZoneUserGroupPartition(System.IAsyncResult result) {
            // Returns the partition entity the service sent back, deserialised as a new object.
            // Values the service filled in are found on this returned instance, not on the
            // argument the caller passed.
            return base.Channel.EndAddAlarmZoneUserGroupPartition(result);
        }
        
        /// <summary>
        /// Four positions, matching AddAlarmZoneUserGroupPartitionAsync: 0 user name, 1 password, 2
        /// IMEI, 3 the partition entity.
        /// </summary>
        private System.IAsyncResult OnBeginAddAlarmZoneUserGroupPartition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            string imei = ((string)(inValues[2]));
            // The entity cast accepts null, so a missing entity is passed to the channel rather
            // than rejected here.
            HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition = ((HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition)(inValues[3]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginAddAlarmZoneUserGroupPartition(loginUserName, loginPassword, imei, alarmZoneUserGroupPartition, callback, asyncState);
        }
        
        /// <summary>
        /// The returned entity becomes element 0 of the results array that the completed handler
        /// receives.
        /// </summary>
        private object[] OnEndAddAlarmZoneUserGroupPartition(System.IAsyncResult result) {
            HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndAddAlarmZoneUserGroupPartition(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddAlarmZoneUserGroupPartitionCompleted only when it has subscribers. An error
        /// from the End call arrives in the args' Error rather than being thrown here.
        /// </summary>
        private void OnAddAlarmZoneUserGroupPartitionCompleted(object state) {
            if ((this.AddAlarmZoneUserGroupPartitionCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddAlarmZoneUserGroupPartitionCompleted(this, new AddAlarmZoneUserGroupPartitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// 
        ///loginUserName - UserName for authentication 
        ///loginpassword - Password for authentication 
        ///imei – IMEI of Mobile user
        ///alarmZoneUserGroupPartition – AlarmZoneUserGroupPartitionE object 
        ///AddAlarmZoneUserGroupPartition- After verifying the loginname, password and mobile imei the system adds partition type in the database 
        /// </summary>
        public void AddAlarmZoneUserGroupPartitionAsync(string loginUserName, string loginPassword, string imei, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition) {
            // Shorthand overload that passes a null userState.
            this.AddAlarmZoneUserGroupPartitionAsync(loginUserName, loginPassword, imei, alarmZoneUserGroupPartition, null);
        }
        
        /// <summary>
        /// 
        ///loginUserName - UserName for authentication 
        ///loginpassword - Password for authentication 
        ///imei – IMEI of Mobile user
        ///alarmZoneUserGroupPartition – AlarmZoneUserGroupPartitionE object 
        ///AddAlarmZoneUserGroupPartition- After verifying the loginname, password and mobile imei the system adds partition type in the database 
        /// </summary>
        public void AddAlarmZoneUserGroupPartitionAsync(string loginUserName, string loginPassword, string imei, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, object userState) {
            // Builds this operation's begin, end and completion delegates once per client, then
            // reuses them for every later call.
            if ((this.onBeginAddAlarmZoneUserGroupPartitionDelegate == null)) {
                this.onBeginAddAlarmZoneUserGroupPartitionDelegate = new BeginOperationDelegate(this.OnBeginAddAlarmZoneUserGroupPartition);
            }
            if ((this.onEndAddAlarmZoneUserGroupPartitionDelegate == null)) {
                this.onEndAddAlarmZoneUserGroupPartitionDelegate = new EndOperationDelegate(this.OnEndAddAlarmZoneUserGroupPartition);
            }
            if ((this.onAddAlarmZoneUserGroupPartitionCompletedDelegate == null)) {
                this.onAddAlarmZoneUserGroupPartitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAlarmZoneUserGroupPartitionCompleted);
            }
            // This operation places the IMEI at index 2, while the remove operation below places
            // the entity there. The arrays of similar-looking operations are therefore not
            // interchangeable.
            base.InvokeAsync(this.onBeginAddAlarmZoneUserGroupPartitionDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        imei,
                        alarmZoneUserGroupPartition}, this.onEndAddAlarmZoneUserGroupPartitionDelegate, this.onAddAlarmZoneUserGroupPartitionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The remove operation takes only credentials and the entity, with no IMEI, unlike the add
        /// and delete operations.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginRemoveAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAlarmZoneUserGroupPartition(loginUserName, loginPassword, alarmZoneUserGroupPartition, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool PELNOTOR.Common.BLL.ICommonAdministrationService.EndRemoveAlarmZoneUserGroupPartition(System.IAsyncResult result) {
            // The service reports the outcome as a bool. It travels through the results array
            // boxed and must be unboxed when read from index 0.
            return base.Channel.EndRemoveAlarmZoneUserGroupPartition(result);
        }
        
        private System.IAsyncResult OnBeginRemoveAlarmZoneUserGroupPartition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Index 2 holds the partition entity here, not an IMEI as in the add operation.
            HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition = ((HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition)(inValues[2]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginRemoveAlarmZoneUserGroupPartition(loginUserName, loginPassword, alarmZoneUserGroupPartition, callback, asyncState);
        }
        
        private object[] OnEndRemoveAlarmZoneUserGroupPartition(System.IAsyncResult result) {
            // The bool is boxed into the array. A false reply is delivered as a normal result;
            // Error only carries exceptions thrown by the End call.
            bool retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndRemoveAlarmZoneUserGroupPartition(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the completion to RemoveAlarmZoneUserGroupPartitionCompleted subscribers, or
        /// does nothing when there are none.
        /// </summary>
        private void OnRemoveAlarmZoneUserGroupPartitionCompleted(object state) {
            if ((this.RemoveAlarmZoneUserGroupPartitionCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveAlarmZoneUserGroupPartitionCompleted(this, new RemoveAlarmZoneUserGroupPartitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// 
        ///loginUserName - UserName for authentication 
        ///loginpassword - Password for authentication 
        ///alarmZoneUserGroupPartition – AlarmZoneUserGroupPartitionE object 
        ///RemoveAlarmZoneUserGroupPartition- The method used to remove alarm zone lookup 
        /// </summary>
        public void RemoveAlarmZoneUserGroupPartitionAsync(string loginUserName, string loginPassword, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition) {
            // Shorthand overload with a null userState.
            this.RemoveAlarmZoneUserGroupPartitionAsync(loginUserName, loginPassword, alarmZoneUserGroupPartition, null);
        }
        
        /// <summary>
        /// 
        ///loginUserName - UserName for authentication 
        ///loginpassword - Password for authentication 
        ///alarmZoneUserGroupPartition – AlarmZoneUserGroupPartitionE object 
        ///RemoveAlarmZoneUserGroupPartition- The method used to remove alarm zone lookup 
        /// </summary>
        public void RemoveAlarmZoneUserGroupPartitionAsync(string loginUserName, string loginPassword, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, object userState) {
            // Lazily creates the remove operation's three delegates; the null checks keep them
            // from being rebuilt on each call.
            if ((this.onBeginRemoveAlarmZoneUserGroupPartitionDelegate == null)) {
                this.onBeginRemoveAlarmZoneUserGroupPartitionDelegate = new BeginOperationDelegate(this.OnBeginRemoveAlarmZoneUserGroupPartition);
            }
            if ((this.onEndRemoveAlarmZoneUserGroupPartitionDelegate == null)) {
                this.onEndRemoveAlarmZoneUserGroupPartitionDelegate = new EndOperationDelegate(this.OnEndRemoveAlarmZoneUserGroupPartition);
            }
            if ((this.onRemoveAlarmZoneUserGroupPartitionCompletedDelegate == null)) {
                this.onRemoveAlarmZoneUserGroupPartitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveAlarmZoneUserGroupPartitionCompleted);
            }
            // Three positions: 0 user name, 1 password, 2 entity. These match
            // OnBeginRemoveAlarmZoneUserGroupPartition.
            base.InvokeAsync(this.onBeginRemoveAlarmZoneUserGroupPartitionDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        alarmZoneUserGroupPartition}, this.onEndRemoveAlarmZoneUserGroupPartitionDelegate, this.onRemoveAlarmZoneUserGroupPartitionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The delete operation adds the haAuthentication flag and an IMEI between the credentials
        /// and the entity, giving five service arguments before callback and state.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginDeleteAlarmZoneUserGroupPartition(string loginUserName, string loginPassword, bool haAuthentication, string imei, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteAlarmZoneUserGroupPartition(loginUserName, loginPassword, haAuthentication, imei, alarmZoneUserGroupPartition, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool PELNOTOR.Common.BLL.ICommonAdministrationService.EndDeleteAlarmZoneUserGroupPartition(System.IAsyncResult result) {
            return base.Channel.EndDeleteAlarmZoneUserGroupPartition(result);
        }
        
        private System.IAsyncResult OnBeginDeleteAlarmZoneUserGroupPartition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // Unboxing with (bool) needs exactly a boxed bool at index 2. A null there throws
            // NullReferenceException, and any other type throws InvalidCastException, before the
            // channel is called. For example, swapping imei and haAuthentication in the array puts
            // a string at index 2, and this cast fails.
            bool haAuthentication = ((bool)(inValues[2]));
            string imei = ((string)(inValues[3]));
            HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition = ((HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition)(inValues[4]));
            // The values go to the channel in the same order they were unpacked, which is also the
            // order of the interface method's parameters.
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginDeleteAlarmZoneUserGroupPartition(loginUserName, loginPassword, haAuthentication, imei, alarmZoneUserGroupPartition, callback, asyncState);
        }
        
        private object[] OnEndDeleteAlarmZoneUserGroupPartition(System.IAsyncResult result) {
            // The delete result is a bool, boxed into element 0 of the results array like the
            // remove result.
            bool retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndDeleteAlarmZoneUserGroupPartition(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DeleteAlarmZoneUserGroupPartitionCompleted with the boxed bool in Results, or
        /// with an exception in Error when the End call threw.
        /// </summary>
        private void OnDeleteAlarmZoneUserGroupPartitionCompleted(object state) {
            if ((this.DeleteAlarmZoneUserGroupPartitionCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteAlarmZoneUserGroupPartitionCompleted(this, new DeleteAlarmZoneUserGroupPartitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// 
        ///loginUserName - UserName for authentication 
        ///loginpassword - Password for authentication 
        ///haAuthentication - Is the attempt authenticated from the Mobile 
        ///imei – IMEI of Mobile user
        ///alarmZoneUserGroupPartition – AlarmZoneUserGroupPartitionE object 
        ///DeleteAlarmZoneUserGroupPartition- The method used to delete alarm zone lookup 
        /// </summary>
        public void DeleteAlarmZoneUserGroupPartitionAsync(string loginUserName, string loginPassword, bool haAuthentication, string imei, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition) {
            // Forwards with a null userState. The bool flag is still packed positionally by the
            // overload below.
            this.DeleteAlarmZoneUserGroupPartitionAsync(loginUserName, loginPassword, haAuthentication, imei, alarmZoneUserGroupPartition, null);
        }
        
        /// <summary>
        /// 
        ///loginUserName - UserName for authentication 
        ///loginpassword - Password for authentication 
        ///haAuthentication - Is the attempt authenticated from the Mobile 
        ///imei – IMEI of Mobile user
        ///alarmZoneUserGroupPartition – AlarmZoneUserGroupPartitionE object 
        ///DeleteAlarmZoneUserGroupPartition- The method used to delete alarm zone lookup 
        /// </summary>
        public void DeleteAlarmZoneUserGroupPartitionAsync(string loginUserName, string loginPassword, bool haAuthentication, string imei, HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, object userState) {
            // Creates the delete operation's delegates on first use and keeps them for later calls
            // on this client.
            if ((this.onBeginDeleteAlarmZoneUserGroupPartitionDelegate == null)) {
                this.onBeginDeleteAlarmZoneUserGroupPartitionDelegate = new BeginOperationDelegate(this.OnBeginDeleteAlarmZoneUserGroupPartition);
            }
            if ((this.onEndDeleteAlarmZoneUserGroupPartitionDelegate == null)) {
                this.onEndDeleteAlarmZoneUserGroupPartitionDelegate = new EndOperationDelegate(this.OnEndDeleteAlarmZoneUserGroupPartition);
            }
            if ((this.onDeleteAlarmZoneUserGroupPartitionCompletedDelegate == null)) {
                this.onDeleteAlarmZoneUserGroupPartitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAlarmZoneUserGroupPartitionCompleted);
            }
            // Five positions: 0 user name, 1 password, 2 the haAuthentication flag boxed, 3 IMEI,
            // 4 entity.
            base.InvokeAsync(this.onBeginDeleteAlarmZoneUserGroupPartitionDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        haAuthentication,
                        imei,
                        alarmZoneUserGroupPartition}, this.onEndDeleteAlarmZoneUserGroupPartitionDelegate, this.onDeleteAlarmZoneUserGroupPartitionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes two IMEI strings, imei and phoneIMEI, after the credentials.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginGetNotificationChannels(string loginUserName, string loginPassword, string imei, string phoneIMEI, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNotificationChannels(loginUserName, loginPassword, imei, phoneIMEI, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Common.Administration.BLL.NotificationChannelResponse PELNOTOR.Common.BLL.ICommonAdministrationService.EndGetNotificationChannels(System.IAsyncResult result) {
            return base.Channel.EndGetNotificationChannels(result);
        }
        
        private System.IAsyncResult OnBeginGetNotificationChannels(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            string imei = ((string)(inValues[2]));
            // imei and phoneIMEI are both strings, so swapping them at indices 2 and 3 would pass
            // both casts unnoticed. Only their positions tell them apart.
            string phoneIMEI = ((string)(inValues[3]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginGetNotificationChannels(loginUserName, loginPassword, imei, phoneIMEI, callback, asyncState);
        }
        
        private object[] OnEndGetNotificationChannels(System.IAsyncResult result) {
            // The channel response object becomes element 0 of the results array.
            NordaRex.Common.Administration.BLL.NotificationChannelResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndGetNotificationChannels(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the completion to GetNotificationChannelsCompleted subscribers when any are
        /// attached.
        /// </summary>
        private void OnGetNotificationChannelsCompleted(object state) {
            if ((this.GetNotificationChannelsCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNotificationChannelsCompleted(this, new GetNotificationChannelsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This operation has only the overload taking userState, so callers pass null explicitly
        /// when they need no correlation value.
        /// </summary>
        public void GetNotificationChannelsAsync(string loginUserName, string loginPassword, string imei, string phoneIMEI, object userState) {
            if ((this.onBeginGetNotificationChannelsDelegate == null)) {
                this.onBeginGetNotificationChannelsDelegate = new BeginOperationDelegate(this.OnBeginGetNotificationChannels);
            }
            if ((this.onEndGetNotificationChannelsDelegate == null)) {
                this.onEndGetNotificationChannelsDelegate = new EndOperationDelegate(this.OnEndGetNotificationChannels);
            }
            if ((this.onGetNotificationChannelsCompletedDelegate == null)) {
                this.onGetNotificationChannelsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNotificationChannelsCompleted);
            }
            // Four positions, all strings: 0 user name, 1 password, 2 imei, 3 phoneIMEI.
            base.InvokeAsync(this.onBeginGetNotificationChannelsDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        imei,
                        phoneIMEI}, this.onEndGetNotificationChannelsDelegate, this.onGetNotificationChannelsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Adds a notification channel using only credentials and the channel object; no IMEI is
        /// involved.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginAddNotificationChannel(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddNotificationChannel(loginUserName, loginPassword, notificationChannel, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel PELNOTOR.Common.BLL.ICommonAdministrationService.EndAddNotificationChannel(System.IAsyncResult result) {
            // Returns the channel object the service sent back, deserialised as a new instance, so
            // the caller reads values the service set from this returned object.
            return base.Channel.EndAddNotificationChannel(result);
        }
        
        /// <summary>
        /// Three positions: 0 user name, 1 password, 2 the channel object, as packed by
        /// AddNotificationChannelAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddNotificationChannel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel = ((NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel)(inValues[2]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginAddNotificationChannel(loginUserName, loginPassword, notificationChannel, callback, asyncState);
        }
        
        private object[] OnEndAddNotificationChannel(System.IAsyncResult result) {
            // The returned channel is placed at index 0 of the results array.
            NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndAddNotificationChannel(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddNotificationChannelCompleted only when a handler is attached; otherwise the
        /// result and any error are discarded.
        /// </summary>
        private void OnAddNotificationChannelCompleted(object state) {
            if ((this.AddNotificationChannelCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddNotificationChannelCompleted(this, new AddNotificationChannelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand overload with a null userState.
        /// </summary>
        public void AddNotificationChannelAsync(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel) {
            this.AddNotificationChannelAsync(loginUserName, loginPassword, notificationChannel, null);
        }
        
        /// <summary>
        /// Lazily builds and caches the add-channel delegates, as the other operations do.
        /// </summary>
        public void AddNotificationChannelAsync(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel, object userState) {
            if ((this.onBeginAddNotificationChannelDelegate == null)) {
                this.onBeginAddNotificationChannelDelegate = new BeginOperationDelegate(this.OnBeginAddNotificationChannel);
            }
            if ((this.onEndAddNotificationChannelDelegate == null)) {
                this.onEndAddNotificationChannelDelegate = new EndOperationDelegate(this.OnEndAddNotificationChannel);
            }
            if ((this.onAddNotificationChannelCompletedDelegate == null)) {
                this.onAddNotificationChannelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNotificationChannelCompleted);
            }
            // Order 0 user name, 1 password, 2 channel must match OnBeginAddNotificationChannel.
            base.InvokeAsync(this.onBeginAddNotificationChannelDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        notificationChannel}, this.onEndAddNotificationChannelDelegate, this.onAddNotificationChannelCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Removes a notification channel, with the same argument shape as the add call:
        /// credentials then the channel object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginRemoveNotificationChannel(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveNotificationChannel(loginUserName, loginPassword, notificationChannel, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        bool PELNOTOR.Common.BLL.ICommonAdministrationService.EndRemoveNotificationChannel(System.IAsyncResult result) {
            // The outcome is a bool that is carried boxed through the results array.
            return base.Channel.EndRemoveNotificationChannel(result);
        }
        
        /// <summary>
        /// Three positions: 0 user name, 1 password, 2 channel object.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveNotificationChannel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel = ((NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel)(inValues[2]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginRemoveNotificationChannel(loginUserName, loginPassword, notificationChannel, callback, asyncState);
        }
        
        private object[] OnEndRemoveNotificationChannel(System.IAsyncResult result) {
            // A false reply arrives as a normal result at index 0, not as an Error.
            bool retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndRemoveNotificationChannel(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the completion to RemoveNotificationChannelCompleted subscribers when present.
        /// </summary>
        private void OnRemoveNotificationChannelCompleted(object state) {
            if ((this.RemoveNotificationChannelCompleted != null)) {
                System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PELNOTOR.Common.BLL.ICommonAdministrationService>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveNotificationChannelCompleted(this, new RemoveNotificationChannelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand overload with a null userState.
        /// </summary>
        public void RemoveNotificationChannelAsync(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel) {
            this.RemoveNotificationChannelAsync(loginUserName, loginPassword, notificationChannel, null);
        }

        /// <summary>
        /// Creates the remove-channel delegates once per client and reuses them afterwards.
        /// </summary>
        public void RemoveNotificationChannelAsync(string loginUserName, string loginPassword, NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel notificationChannel, object userState) {
            if ((this.onBeginRemoveNotificationChannelDelegate == null)) {
                this.onBeginRemoveNotificationChannelDelegate = new BeginOperationDelegate(this.OnBeginRemoveNotificationChannel);
            }
            if ((this.onEndRemoveNotificationChannelDelegate == null)) {
                this.onEndRemoveNotificationChannelDelegate = new EndOperationDelegate(this.OnEndRemoveNotificationChannel);
            }
            if ((this.onRemoveNotificationChannelCompletedDelegate == null)) {
                this.onRemoveNotificationChannelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveNotificationChannelCompleted);
            }
            // Order 0 user name, 1 password, 2 channel must match
            // OnBeginRemoveNotificationChannel.
            base.InvokeAsync(this.onBeginRemoveNotificationChannelDelegate, new object[] {
                        loginUserName,
                        loginPassword,
                        notificationChannel}, this.onEndRemoveNotificationChannelDelegate, this.onRemoveNotificationChannelCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends a haUserAuthentication flag between the password and the request object, then
        /// forwards everything to the channel unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PELNOTOR.Common.BLL.ICommonAdministrationService.BeginGetSystemNotificationMessage(string loginUserName, string loginPassword, bool haUserAuthentication, NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesRequest systemMessagesRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemNotificationMessage(loginUserName, loginPassword, haUserAuthentication, systemMessagesRequest, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesResponse PELNOTOR.Common.BLL.ICommonAdministrationService.EndGetSystemNotificationMessage(System.IAsyncResult result) {
            // Returns the system-messages response as deserialised from the service, or throws
            // when the call failed.
            return base.Channel.EndGetSystemNotificationMessage(result);
        }
        
        /// <summary>
        /// Expects the array in this order: 0 user name, 1 password, 2 boxed bool flag, 3 request
        /// object.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemNotificationMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginUserName = ((string)(inValues[0]));
            string loginPassword = ((string)(inValues[1]));
            // The unboxing cast needs a boxed bool at index 2. A null or a value of another type
            // throws before the channel call.
            bool haUserAuthentication = ((bool)(inValues[2]));
            NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesRequest systemMessagesRequest = ((NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesRequest)(inValues[3]));
            return ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).BeginGetSystemNotificationMessage(loginUserName, loginPassword, haUserAuthentication, systemMessagesRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Like the other end helpers, wraps the response in a one-element array, which is the form
        /// InvokeAsync uses to carry results.
        /// </summary>
        private object[] OnEndGetSystemNotificationMessage(System.IAsyncResult result) {
            NordaRex.Infrastructure.NotificationMessages.DAL.SystemMessagesResponse retVal = ((PELNOTOR.Common.BLL.ICommonAdministrationService)(this)).EndGetSystemNotificationMessage(result);
            return new object[] {
                    retVal};
        }
    }
}
#pragma warning restore 1591
