/*
 * Exposes each remote administration operation to the client as a Begin/End pair in .NET's
 * asynchronous call pattern, carried over a WCF client channel. Each Begin method copies its
 * parameters, in declared order, into an object array. It hands that array and the operation name
 * to ChannelBase.BeginInvoke, passing the caller's callback and state object through unchanged.
 * Each End method calls EndInvoke with the same operation name and the IAsyncResult that the
 * matching Begin returned, then casts the reply to the operation's return type. The methods keep
 * no fields of their own, so a call in flight is tracked only by the IAsyncResult the caller holds
 * between Begin and End.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PELNOTOR.Common.BLL {
public partial class CommonAdministrationServiceClient : System.ServiceModel.ClientBase<ICommonAdministrationService>, ICommonAdministrationService
{
    private partial class CommonAdministrationServiceClientChannel : System.ServiceModel.ClientBase<ICommonAdministrationService>.ChannelBase<ICommonAdministrationService>, ICommonAdministrationService
    {
        /// <summary>
        /// Starts the settings lookup for one user's Guid without blocking. The caller later passes
        /// the returned IAsyncResult to EndGetHAUserSettingsByGuid. The callback runs when the call
        /// completes, and asyncState comes back as the result's AsyncState.
        /// </summary>
        public System.IAsyncResult BeginGetHAUserSettingsByGuid(string loginUserName, string loginPassword, System.Guid userGuid, System.AsyncCallback callback, object asyncState)
        {
            // The array length equals the number of operation parameters sent, here three. The
            // callback and asyncState are not counted because they stay on the client.
            object[] _args = new object[3];
            // Position in the array decides which service parameter a value binds to. Swapping two
            // string slots, such as user name and password, still compiles but sends each value to
            // the wrong parameter.
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            // The Guid is a value type, so storing it in the object array boxes it.
            _args[2] = userGuid;
            // This string, not the C# method name, selects the operation on the service contract.
            // It must match the name used in the paired End method exactly.
            System.IAsyncResult _result = base.BeginInvoke("GetHAUserSettingsByGuid", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.HAUserSettingsResponse EndGetHAUserSettingsByGuid(System.IAsyncResult result)
        {
            // The array is empty because the operation has no out or ref parameters. EndInvoke
            // would write such values into this array.
            object[] _args = new object[0];
            // EndInvoke waits for the call to finish if it has not yet done so, and rethrows any
            // failure from the call here. A reply of another type makes the cast throw
            // InvalidCastException.
            NordaRex.Common.Administration.BLL.HAUserSettingsResponse _result = ((NordaRex.Common.Administration.BLL.HAUserSettingsResponse)(base.EndInvoke("GetHAUserSettingsByGuid", _args, result)));
            return _result;
        }

        /// <summary>
        /// Sends a complete user settings object as the third argument. The paired End method
        /// returns an update response rather than the settings themselves.
        /// </summary>
        public System.IAsyncResult BeginSetHAUserSettings(string loginUserName, string loginPassword, HomeAutomation.DB.LINQ.HAUserSettings haUserSettings, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[3];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = haUserSettings;
            System.IAsyncResult _result = base.BeginInvoke("SetHAUserSettings", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.HAUserSettingsUpdateResponse EndSetHAUserSettings(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            // The operation name must be the same one given to BeginSetHAUserSettings, or the
            // result will not match the call.
            NordaRex.Common.Administration.BLL.HAUserSettingsUpdateResponse _result = ((NordaRex.Common.Administration.BLL.HAUserSettingsUpdateResponse)(base.EndInvoke("SetHAUserSettings", _args, result)));
            return _result;
        }

        /// <summary>
        /// The device is identified by the imei string in the third slot, next to the caller's
        /// credentials.
        /// </summary>
        public System.IAsyncResult BeginGetRCAlarmOfflineSettings(string loginUserName, string loginPassword, string imei, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[3];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = imei;
            System.IAsyncResult _result = base.BeginInvoke("GetRCAlarmOfflineSettings", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.RCAlarmOfflineSettingsResponse EndGetRCAlarmOfflineSettings(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.RCAlarmOfflineSettingsResponse _result = ((NordaRex.Common.Administration.BLL.RCAlarmOfflineSettingsResponse)(base.EndInvoke("GetRCAlarmOfflineSettings", _args, result)));
            return _result;
        }

        /// <summary>
        /// This is the only operation in this channel that sends no user name or password.
        /// Everything it needs travels inside the single request object.
        /// </summary>
        public System.IAsyncResult BeginResetHAUserPass(HomeAutomation.DB.LINQ.ResetHAUserPassRequest resetHAUserPass, System.AsyncCallback callback, object asyncState)
        {
            // With one parameter, the array has length one and the request sits at index 0.
            object[] _args = new object[1];
            _args[0] = resetHAUserPass;
            System.IAsyncResult _result = base.BeginInvoke("ResetHAUserPass", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.BooleanResponse EndResetHAUserPass(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.BooleanResponse _result = ((NordaRex.Common.Administration.BLL.BooleanResponse)(base.EndInvoke("ResetHAUserPass", _args, result)));
            return _result;
        }

        /// <summary>
        /// Enabling remote arming follows the common shape: user name, password, then one request
        /// object.
        /// </summary>
        public System.IAsyncResult BeginEnableRemoteArm(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.EnableRemoteArmRequest enableRemoteArmRequest, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[3];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = enableRemoteArmRequest;
            System.IAsyncResult _result = base.BeginInvoke("EnableRemoteArm", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.BooleanResponse EndEnableRemoteArm(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.BooleanResponse _result = ((NordaRex.Common.Administration.BLL.BooleanResponse)(base.EndInvoke("EnableRemoteArm", _args, result)));
            return _result;
        }

        /// <summary>
        /// This mirrors BeginEnableRemoteArm but takes its own request type. Both End methods
        /// return a BooleanResponse.
        /// </summary>
        public System.IAsyncResult BeginDisableRemoteArm(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.DisableRemoteArmRequest disableRemoteArmRequest, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[3];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = disableRemoteArmRequest;
            System.IAsyncResult _result = base.BeginInvoke("DisableRemoteArm", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.BooleanResponse EndDisableRemoteArm(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.BooleanResponse _result = ((NordaRex.Common.Administration.BLL.BooleanResponse)(base.EndInvoke("DisableRemoteArm", _args, result)));
            return _result;
        }

        /// <summary>
        /// The join or split instruction travels as one configuration object in the third slot.
        /// </summary>
        public System.IAsyncResult BeginJoinSplitControllersUsers(string loginUserName, string loginPassword, HomeAutomation.Configuration.JoinSplitUsers joinSplitUsers, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[3];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = joinSplitUsers;
            System.IAsyncResult _result = base.BeginInvoke("JoinSplitControllersUsers", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.BooleanResponse EndJoinSplitControllersUsers(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.BooleanResponse _result = ((NordaRex.Common.Administration.BLL.BooleanResponse)(base.EndInvoke("JoinSplitControllersUsers", _args, result)));
            return _result;
        }

        /// <summary>
        /// Sends the device assignment request after the credentials. The paired End method returns
        /// a BooleanResponse.
        /// </summary>
        public System.IAsyncResult BeginAddDeviceToHAUser(string loginUserName, string loginPassword, HomeAutomation.Configuration.AddDeviceToHAUserRequest deviceToHAUserRequest, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[3];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = deviceToHAUserRequest;
            System.IAsyncResult _result = base.BeginInvoke("AddDeviceToHAUser", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.BooleanResponse EndAddDeviceToHAUser(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.BooleanResponse _result = ((NordaRex.Common.Administration.BLL.BooleanResponse)(base.EndInvoke("AddDeviceToHAUser", _args, result)));
            return _result;
        }

        /// <summary>
        /// The reply type is the same AllowRemoteAccessUserResponse that the cancel operation below
        /// returns.
        /// </summary>
        public System.IAsyncResult BeginAllowRemoteAccessUserHA(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[3];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = allowRemoteAccessUserRequest;
            System.IAsyncResult _result = base.BeginInvoke("AllowRemoteAccessUserHA", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse EndAllowRemoteAccessUserHA(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse _result = ((NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse)(base.EndInvoke("AllowRemoteAccessUserHA", _args, result)));
            return _result;
        }

        /// <summary>
        /// The added haAuthentication flag shifts the request object to index 3.
        /// </summary>
        public System.IAsyncResult BeginCancelAllowRemoteAccessUser(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.AllowRemoteAccessUserRequest allowRemoteAccessUserRequest, System.AsyncCallback callback, object asyncState)
        {
            // For example, BeginCancelAllowRemoteAccessUser("u", "p", true, req, cb, null) builds
            // the array ["u", "p", true, req] of length four.
            object[] _args = new object[4];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            // The bool is boxed into the object array, just as the Guid is above.
            _args[2] = haAuthentication;
            _args[3] = allowRemoteAccessUserRequest;
            System.IAsyncResult _result = base.BeginInvoke("CancelAllowRemoteAccessUser", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse EndCancelAllowRemoteAccessUser(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse _result = ((NordaRex.Common.Administration.BLL.AllowRemoteAccessUserResponse)(base.EndInvoke("CancelAllowRemoteAccessUser", _args, result)));
            return _result;
        }

        /// <summary>
        /// Sends a whole array of external devices for the device named by imei.
        /// </summary>
        public System.IAsyncResult BeginInsertExternalDevices(string loginUserName, string loginPassword, string imei, HomeAutomation.DB.LINQ.ExternalDevice[] externalDevices, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[4];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = imei;
            // The array travels as one argument in slot 3. Its elements are not spread into
            // separate arguments, so the array length stays four whatever the device count.
            _args[3] = externalDevices;
            System.IAsyncResult _result = base.BeginInvoke("InsertExternalDevices", _args, callback, asyncState);
            return _result;
        }

        public bool EndInsertExternalDevices(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            // Unboxing needs a boxed bool in the reply. A null reply throws NullReferenceException
            // here rather than yielding false.
            bool _result = ((bool)(base.EndInvoke("InsertExternalDevices", _args, result)));
            return _result;
        }

        /// <summary>
        /// Like the cancel call, this puts haAuthentication at index 2 and the request at index 3.
        /// </summary>
        public System.IAsyncResult BeginGetDeviceStatuses(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.DeviceStatusesRequest deviceStatusesRequest, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[4];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = haAuthentication;
            _args[3] = deviceStatusesRequest;
            System.IAsyncResult _result = base.BeginInvoke("GetDeviceStatuses", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.DeviceStatusesResponse EndGetDeviceStatuses(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.DeviceStatusesResponse _result = ((NordaRex.Common.Administration.BLL.DeviceStatusesResponse)(base.EndInvoke("GetDeviceStatuses", _args, result)));
            return _result;
        }

        /// <summary>
        /// The third slot carries an endpoint client name instead of a flag. The filter object
        /// follows it at index 3.
        /// </summary>
        public System.IAsyncResult BeginGetGeneralDevicesData(string loginUserName, string loginPassword, string endpointClientName, NordaRex.Common.Administration.BLL.FilterDeviceData filterDeviceData, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[4];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = endpointClientName;
            _args[3] = filterDeviceData;
            System.IAsyncResult _result = base.BeginInvoke("GetGeneralDevicesData", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.GeneralDeviceData[] EndGetGeneralDevicesData(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            // The reply is cast to an array type in one step. A null reply passes through the cast
            // unchanged.
            NordaRex.Common.Administration.BLL.GeneralDeviceData[] _result = ((NordaRex.Common.Administration.BLL.GeneralDeviceData[])(base.EndInvoke("GetGeneralDevicesData", _args, result)));
            return _result;
        }

        public System.IAsyncResult BeginGetMobileDevicesInfo(string loginUserName, string loginPassword, NordaRex.Common.Administration.BLL.DevicesInfoRequest devicesInfoRequest, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[3];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = devicesInfoRequest;
            System.IAsyncResult _result = base.BeginInvoke("GetMobileDevicesInfo", _args, callback, asyncState);
            return _result;
        }

        public NordaRex.Common.Administration.BLL.DevicesInfoResponse EndGetMobileDevicesInfo(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.DevicesInfoResponse _result = ((NordaRex.Common.Administration.BLL.DevicesInfoResponse)(base.EndInvoke("GetMobileDevicesInfo", _args, result)));
            return _result;
        }

        /// <summary>
        /// This operation sends five arguments, with haAuthentication at index 3 rather than index
        /// 2. Where the flag goes depends on each operation's own parameter order.
        /// </summary>
        public System.IAsyncResult BeginRepeateATConnandToDeviceExt(string loginUserName, string loginPassword, string endpointClientName, bool haAuthentication, NordaRex.Common.Administration.BLL.ATConnandSettingsRequest atConnandSettings, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[5];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = endpointClientName;
            _args[3] = haAuthentication;
            _args[4] = atConnandSettings;
            // The operation name keeps the exact spelling of the service contract. Correcting it
            // here alone would point the call at a name the contract does not have.
            System.IAsyncResult _result = base.BeginInvoke("RepeateATConnandToDeviceExt", _args, callback, asyncState);
            return _result;
        }

        public string EndRepeateATConnandToDeviceExt(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            // The string reply is returned as received. A null reply casts without error.
            string _result = ((string)(base.EndInvoke("RepeateATConnandToDeviceExt", _args, result)));
            return _result;
        }

        /// <summary>
        /// Uses the same request type as the repeat command above, but without the endpoint client
        /// name. The flag therefore sits at index 2.
        /// </summary>
        public System.IAsyncResult BeginSendArmDisarmATConnandToDevice(string loginUserName, string loginPassword, bool haAuthentication, NordaRex.Common.Administration.BLL.ATConnandSettingsRequest atConnandSettings, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[4];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = haAuthentication;
            _args[3] = atConnandSettings;
            System.IAsyncResult _result = base.BeginInvoke("SendArmDisarmATConnandToDevice", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Unlike the repeat command, which returns a plain string, this returns a structured
        /// arm/disarm response.
        /// </summary>
        public NordaRex.Common.Administration.BLL.ArmDisarmATConnandResponse EndSendArmDisarmATConnandToDevice(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            NordaRex.Common.Administration.BLL.ArmDisarmATConnandResponse _result = ((NordaRex.Common.Administration.BLL.ArmDisarmATConnandResponse)(base.EndInvoke("SendArmDisarmATConnandToDevice", _args, result)));
            return _result;
        }

        /// <summary>
        /// Two string parameters, endpointClientName and imei, sit next to each other at indexes 2
        /// and 3. Passing them in the wrong order compiles silently.
        /// </summary>
        public System.IAsyncResult BeginGetCameraSnapshotResponse(string loginUserName, string loginPassword, string endpointClientName, string imei, VideoVerification.DB.CameraSnapshotRequest cameraSnapshotRequest, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[5];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = endpointClientName;
            _args[3] = imei;
            _args[4] = cameraSnapshotRequest;
            System.IAsyncResult _result = base.BeginInvoke("GetCameraSnapshotResponse", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// The snapshot reply type comes from VideoVerification.DB rather than the administration
        /// namespace. The cast relies on that data contract being known to the channel.
        /// </summary>
        public VideoVerification.DB.CameraSnapshotResponse EndGetCameraSnapshotResponse(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            VideoVerification.DB.CameraSnapshotResponse _result = ((VideoVerification.DB.CameraSnapshotResponse)(base.EndInvoke("GetCameraSnapshotResponse", _args, result)));
            return _result;
        }

        /// <summary>
        /// This is the last operation in the channel. It follows the flag-at-index-2 layout with a
        /// video snapshot request at index 3.
        /// </summary>
        public System.IAsyncResult BeginGetCameraSnapshotVideoResponse(string loginUserName, string loginPassword, bool haAuthentication, VideoVerification.DB.SnapshotVideoRequest snapshotVideoRequest, System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[4];
            _args[0] = loginUserName;
            _args[1] = loginPassword;
            _args[2] = haAuthentication;
            _args[3] = snapshotVideoRequest;
            System.IAsyncResult _result = base.BeginInvoke("GetCameraSnapshotVideoResponse", _args, callback, asyncState);
            return _result;
        }

        public VideoVerification.DB.SnapshotVideoResponse EndGetCameraSnapshotVideoResponse(System.IAsyncResult result)
        {
            // The result is read with the same operation name used by
            // BeginGetCameraSnapshotVideoResponse, which pairs the two calls.
            object[] _args = new object[0];
            VideoVerification.DB.SnapshotVideoResponse _result = ((VideoVerification.DB.SnapshotVideoResponse)(base.EndInvoke("GetCameraSnapshotVideoResponse", _args, result)));
            return _result;
        }
    }
}
}
