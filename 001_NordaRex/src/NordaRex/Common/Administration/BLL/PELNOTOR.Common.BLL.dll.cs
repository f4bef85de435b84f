/*
 * Defines the request and reply shapes that an administration service exchanges for pairing, PIN
 * changes, partition and output permissions, remote-access users, external devices and SOT device
 * settings. DataContractSerializer serializes all of them under one shared XML namespace. Requests
 * carry identity fields such as IMEI, MasterPIN and user identifiers. Replies carry a
 * ResponseStateEnum, sometimes a ResponseResult string, and any payload. The classes hold no
 * logic: each property reads or writes its backing field without checks, so validation and the
 * meaning of each value belong to the code that builds or reads these objects. Wire names come
 * from the attributes, so both ends must agree on every contract Name, the namespace and each
 * property name.
 */
namespace NordaRex.Common.Administration.BLL
{
	/// <summary>
	/// PairingRequest uses auto-properties instead of named backing fields. The serializer still
	/// works through the public properties marked DataMember, so its XML looks like that of the
	/// other classes. DebuggerStepThrough makes the debugger step over these accessors rather than
	/// into them.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	[global::System.Runtime.Serialization.DataContractAttribute (Name="PairingRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
	public class PairingRequest
	{
		/// <summary>
		/// A DataMember without a Name uses the property name as the element name, so renaming
		/// CardNumber renames it on the wire. Without IsRequired, a missing element is not an
		/// error: the property keeps its default, which is null for a string.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string CardNumber {
			get;
			set;
		}

		/// <summary>
		/// An absent int member deserializes to 0, so a receiver cannot tell an omitted CardReader
		/// from one sent as 0. UserNumber behaves the same way.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public int CardReader {
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string IMEI {
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string MasterPIN {
			get;
			set;
		}

		/// <summary>
		/// UserID is a Guid value type and can never be null. An omitted element still yields a
		/// Guid value, so the receiver cannot detect a missing identifier by a null check.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::System.Guid UserID {
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public int UserNumber {
			get;
			set;
		}
	}
	/// <summary>
	/// PairingResponse pairs a ResponseState enum with a ResponseResult string. Its backing fields
	/// are declared in alphabetical order, which is also the order DataContractSerializer writes
	/// members when no Order is given.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	[global::System.Runtime.Serialization.DataContractAttribute (Name="PairingResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
	public class PairingResponse
	{
		/// <summary>
		/// The serializer reads and writes the attributed properties, not these private fields, so
		/// renaming a field leaves the XML unchanged. Renaming the property changes it.
		/// </summary>
		private string ResponseResultField;
		private global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string ResponseResult {
			get {
				return ResponseResultField;
			}
			set {
				ResponseResultField = value;
			}
		}
		/// <summary>
		/// Enum members travel as their member names, not their numbers, so both sides need a
		/// ResponseStateEnum with the same member names for a value to round-trip.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
			get {
				return ResponseStateField;
			}
			set {
				ResponseStateField = value;
			}
		}
	}
	/// <summary>
	/// ChangeUserPINRequest identifies the user by the int AlarmUserID rather than the Guid UserID
	/// that pairing uses. It carries both the current PIN and the new PIN as strings.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute (Name="ChangeUserPINRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL"), global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	public class ChangeUserPINRequest
	{
		private int AlarmUserIDField;
		private string IMEIField;
		private string NewPINField;
		private string OldPINField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public int AlarmUserID {
			get {
				return AlarmUserIDField;
			}
			set {
				AlarmUserIDField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string IMEI {
			get {
				return IMEIField;
			}
			set {
				IMEIField = value;
			}
		}
		/// <summary>
		/// NewPIN and OldPIN are stored exactly as set, whether null or any string. No length,
		/// digit or equality rule applies here, so the receiver must enforce any format or compare
		/// the old PIN.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string NewPIN {
			get {
				return NewPINField;
			}
			set {
				NewPINField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string OldPIN {
			get {
				return OldPINField;
			}
			set {
				OldPINField = value;
			}
		}
	}
	/// <summary>
	/// ChangeUserPINResponse has the same two members as PairingResponse but a different contract
	/// Name. The two are therefore not interchangeable on the wire, even though their C# shapes
	/// match.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Runtime.Serialization.DataContractAttribute (Name="ChangeUserPINResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	public class ChangeUserPINResponse
	{
		private string ResponseResultField;
		private global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string ResponseResult {
			get {
				return ResponseResultField;
			}
			set {
				ResponseResultField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
			get {
				return ResponseStateField;
			}
			set {
				ResponseStateField = value;
			}
		}
	}
	/// <summary>
	/// Same ResponseResult and ResponseState shape as the other Allow and Change replies. Only the
	/// contract Name tells them apart.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	[global::System.Runtime.Serialization.DataContractAttribute (Name="AllowPartitionPermissionsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
	public class AllowPartitionPermissionsResponse
	{
		private string ResponseResultField;
		private global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string ResponseResult {
			get {
				return ResponseResultField;
			}
			set {
				ResponseResultField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
			get {
				return ResponseStateField;
			}
			set {
				ResponseStateField = value;
			}
		}
	}
	[global::System.Diagnostics.DebuggerStepThroughAttribute]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Runtime.Serialization.DataContractAttribute (Name="AllowOutputPermissionsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
	public class AllowOutputPermissionsRequest
	{
		/// <summary>
		/// DataContractSerializer creates instances without running constructors or field
		/// initializers. Any default added to these fields would therefore not apply to objects
		/// that arrive over the wire.
		/// </summary>
		private int AlarmUserIDField;
		private string IMEIField;
		private string MasterPINField;
		/// <summary>
		/// The request carries a whole array of OutputPermission entries for one AlarmUserID,
		/// together with MasterPIN and IMEI. Each entry pairs an OutputID with an Enable flag.
		/// </summary>
		private global::NordaRex.Common.Administration.BLL.OutputPermission[] OutputPermissionsField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public int AlarmUserID {
			get {
				return AlarmUserIDField;
			}
			set {
				AlarmUserIDField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string IMEI {
			get {
				return IMEIField;
			}
			set {
				IMEIField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string MasterPIN {
			get {
				return MasterPINField;
			}
			set {
				MasterPINField = value;
			}
		}
		/// <summary>
		/// The getter returns the same array instance the setter stored, so changing its elements
		/// after assignment changes what gets serialized. A null array is written as a nil element
		/// and read back as null, which is distinct from an empty array.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.OutputPermission[] OutputPermissions {
			get {
				return OutputPermissionsField;
			}
			set {
				OutputPermissionsField = value;
			}
		}
	}
	/// <summary>
	/// OutputPermission does nothing to prevent two entries with the same OutputID in one array.
	/// How duplicates resolve depends on the receiver.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Runtime.Serialization.DataContractAttribute (Name="OutputPermission", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	public class OutputPermission
	{
		/// <summary>
		/// Enable reads as false when its element is absent, so an omitted flag is
		/// indistinguishable from an explicit false.
		/// </summary>
		private bool EnableField;
		private int OutputIDField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public bool Enable {
			get {
				return EnableField;
			}
			set {
				EnableField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public int OutputID {
			get {
				return OutputIDField;
			}
			set {
				OutputIDField = value;
			}
		}
	}
	/// <summary>
	/// Same two-member reply shape as AllowPartitionPermissionsResponse. ResponseResult may be null
	/// when the sender leaves it unset.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Runtime.Serialization.DataContractAttribute (Name="AllowOutputPermissionsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	public class AllowOutputPermissionsResponse
	{
		private string ResponseResultField;
		private global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string ResponseResult {
			get {
				return ResponseResultField;
			}
			set {
				ResponseResultField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
			get {
				return ResponseStateField;
			}
			set {
				ResponseStateField = value;
			}
		}
	}
	/// <summary>
	/// GetPartitionPermissionsRequest and GetOutputPermissionsRequest carry identical members:
	/// AlarmUserID, IMEI and MasterPIN. Only their contract Names tell the receiver which list is
	/// requested.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	[global::System.Runtime.Serialization.DataContractAttribute (Name="GetPartitionPermissionsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
	public class GetPartitionPermissionsRequest
	{
		private int AlarmUserIDField;
		private string IMEIField;
		private string MasterPINField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public int AlarmUserID {
			get {
				return AlarmUserIDField;
			}
			set {
				AlarmUserIDField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string IMEI {
			get {
				return IMEIField;
			}
			set {
				IMEIField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string MasterPIN {
			get {
				return MasterPINField;
			}
			set {
				MasterPINField = value;
			}
		}
	}
	/// <summary>
	/// GetPartitionPermissionsResponse has no ResponseResult string, unlike the Allow and Change
	/// replies, so a caller has only ResponseState and the PartitionPermissions array to act on.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute (Name="GetPartitionPermissionsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL"), global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	public class GetPartitionPermissionsResponse
	{
		private global::NordaRex.Common.Administration.BLL.PartitionPermission[] PartitionPermissionsField;
		private global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.PartitionPermission[] PartitionPermissions {
			get {
				return PartitionPermissionsField;
			}
			set {
				PartitionPermissionsField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
			get {
				return ResponseStateField;
			}
			set {
				ResponseStateField = value;
			}
		}
	}
	[global::System.Runtime.Serialization.DataContractAttribute (Name="GetOutputPermissionsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL"), global::System.Diagnostics.DebuggerStepThroughAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0")]
	public class GetOutputPermissionsRequest
	{
		private int AlarmUserIDField;
		private string IMEIField;
		private string MasterPINField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public int AlarmUserID {
			get {
				return AlarmUserIDField;
			}
			set {
				AlarmUserIDField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string IMEI {
			get {
				return IMEIField;
			}
			set {
				IMEIField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string MasterPIN {
			get {
				return MasterPINField;
			}
			set {
				MasterPINField = value;
			}
		}
	}
	/// <summary>
	/// GetOutputPermissionsResponse uses the same OutputPermission element type as
	/// AllowOutputPermissionsRequest. A list read from this reply therefore has the same wire shape
	/// as the list that request sends.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Runtime.Serialization.DataContractAttribute (Name="GetOutputPermissionsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	public class GetOutputPermissionsResponse
	{
		private global::NordaRex.Common.Administration.BLL.OutputPermission[] OutputPermissionsField;
		private global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.OutputPermission[] OutputPermissions {
			get {
				return OutputPermissionsField;
			}
			set {
				OutputPermissionsField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
			get {
				return ResponseStateField;
			}
			set {
				ResponseStateField = value;
			}
		}
	}
	/// <summary>
	/// AllowRemoteAccessUserRequest identifies the user by the Guid UserID and adds a Name and
	/// NewPIN, with no AlarmUserID member. Its members are ordered alphabetically, as in the other
	/// classes.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute (Name="AllowRemoteAccessUserRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL"), global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	public class AllowRemoteAccessUserRequest
	{
		private string IMEIField;
		private string MasterPINField;
		private string NameField;
		private string NewPINField;
		private global::System.Guid UserIDField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string IMEI {
			get {
				return IMEIField;
			}
			set {
				IMEIField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string MasterPIN {
			get {
				return MasterPINField;
			}
			set {
				MasterPINField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string Name {
			get {
				return NameField;
			}
			set {
				NameField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string NewPIN {
			get {
				return NewPINField;
			}
			set {
				NewPINField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::System.Guid UserID {
			get {
				return UserIDField;
			}
			set {
				UserIDField = value;
			}
		}
	}
	/// <summary>
	/// RevokeRemoteAccessUserRequest carries both the Guid UserID and the int AlarmUserID. They are
	/// independent fields, and nothing here checks that they refer to the same user.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Runtime.Serialization.DataContractAttribute (Name="RevokeRemoteAccessUserRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	public class RevokeRemoteAccessUserRequest
	{
		private int AlarmUserIDField;
		private string IMEIField;
		private string MasterPINField;
		private global::System.Guid UserIDField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public int AlarmUserID {
			get {
				return AlarmUserIDField;
			}
			set {
				AlarmUserIDField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string IMEI {
			get {
				return IMEIField;
			}
			set {
				IMEIField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public string MasterPIN {
			get {
				return MasterPINField;
			}
			set {
				MasterPINField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::System.Guid UserID {
			get {
				return UserIDField;
			}
			set {
				UserIDField = value;
			}
		}
	}
	/// <summary>
	/// ExternalDevicesResponse returns an array of ExternalDevice objects from the
	/// HomeAutomation.DB.LINQ namespace. That type must itself be serializable by
	/// DataContractSerializer, or writing this reply fails.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Runtime.Serialization.DataContractAttribute (Name="ExternalDevicesResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL"), global::System.Diagnostics.DebuggerStepThroughAttribute]
	public class ExternalDevicesResponse
	{
		/// <summary>
		/// EnableBypass, EnableZonesState and PairedRequired read as false when their elements are
		/// absent. A peer that omits them is therefore read as having every flag off.
		/// </summary>
		private bool EnableBypassField;
		private bool EnableZonesStateField;
		private global::HomeAutomation.DB.LINQ.ExternalDevice[] ExternalDevicesField;
		private bool PairedRequiredField;
		private global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public bool EnableBypass {
			get {
				return EnableBypassField;
			}
			set {
				EnableBypassField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public bool EnableZonesState {
			get {
				return EnableZonesStateField;
			}
			set {
				EnableZonesStateField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::HomeAutomation.DB.LINQ.ExternalDevice[] ExternalDevices {
			get {
				return ExternalDevicesField;
			}
			set {
				ExternalDevicesField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public bool PairedRequired {
			get {
				return PairedRequiredField;
			}
			set {
				PairedRequiredField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
			get {
				return ResponseStateField;
			}
			set {
				ResponseStateField = value;
			}
		}
	}
	/// <summary>
	/// SOTDeviceSettingsResponse wraps a single SOTDeviceSettings object next to ResponseState.
	/// When the settings are null, they are written as a nil element rather than left out.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Runtime.Serialization", "4.0.0.0"), global::System.Runtime.Serialization.DataContractAttribute (Name="SOTDeviceSettingsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
	public class SOTDeviceSettingsResponse
	{
		private global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;
		private global::NordaRex.Common.Administration.BLL.SOTDeviceSettings SOTDeviceSettingsField;
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState {
			get {
				return ResponseStateField;
			}
			set {
				ResponseStateField = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute ()]
		public global::NordaRex.Common.Administration.BLL.SOTDeviceSettings SOTDeviceSettings {
			get {
				return SOTDeviceSettingsField;
			}
			set {
				SOTDeviceSettingsField = value;
			}
		}
	}
}
