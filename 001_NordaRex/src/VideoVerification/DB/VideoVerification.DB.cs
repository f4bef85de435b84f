/*
 * Defines the VideoVerification.DB data contracts that the DataContractSerializer maps to XML.
 * They cover a response holding camera snapshot requests with a count and the last snapshot ID,
 * the snapshot request record, a per-device list of such requests, a camera setting with zones and
 * an Enebled flag, and a request and response pair keyed by camera, IMEI and trigger time.
 * CameraSnapshotRequest is the item type of both list classes. Every property wraps one private
 * field whose setter assigns only on a change: by reference for strings and arrays, and by Equals
 * for value types, nullables and enums. Nothing here checks ranges or consistency between members.
 */
namespace VideoVerification.DB {
    
    
    /// <summary>
    /// Element names come from the Name and Namespace in DataContractAttribute, not from the class
    /// name, so changing either string breaks agreement with the other side of the call.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DBCameraSnapshotResponse", Namespace="http://schemas.datacontract.org/2004/07/VideoVerification.DB")]
    public class DBCameraSnapshotResponse : object {
        
        private VideoVerification.DB.CameraSnapshotRequest[] CameraSnapshotRequestsField;
        
        /// <summary>
        /// Carried separately from CameraSnapshotRequests, and no code here sets it from the array
        /// length, so the two can differ. It reads 0 when the element is absent.
        /// </summary>
        private int CameraSnapshotsCountField;
        
        /// <summary>
        /// 64-bit ID of the last snapshot; it defaults to 0 when missing from the incoming XML.
        /// </summary>
        private long LastSnapshotIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.CameraSnapshotRequest[] CameraSnapshotRequests {
            get {
                return this.CameraSnapshotRequestsField;
            }
            set {
                // ReferenceEquals skips only the same array instance. The array is kept as given,
                // not copied, so elements the caller changes later are what gets serialized.
                if ((object.ReferenceEquals(this.CameraSnapshotRequestsField, value) != true)) {
                    this.CameraSnapshotRequestsField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraSnapshotsCount {
            get {
                return this.CameraSnapshotsCountField;
            }
            set {
                if ((this.CameraSnapshotsCountField.Equals(value) != true)) {
                    this.CameraSnapshotsCountField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long LastSnapshotID {
            get {
                return this.LastSnapshotIDField;
            }
            set {
                if ((this.LastSnapshotIDField.Equals(value) != true)) {
                    this.LastSnapshotIDField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Used by DBCameraSnapshotResponse and DeviceCameraSnapshots as their array item type. Members
    /// have no Order, so they serialize alphabetically, matching the declaration order of the
    /// fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CameraSnapshotRequest", Namespace="http://schemas.datacontract.org/2004/07/VideoVerification.DB")]
    public class CameraSnapshotRequest : object {
        
        private int CameraIDField;
        
        private string CameraNameField;
        
        /// <summary>
        /// Enum members compare by Equals on their underlying value, so reassigning the current
        /// value is skipped. When the element is absent on receipt, the field keeps the enum's zero
        /// value.
        /// </summary>
        private VideoVerification.DB.SnapshotNavigationEnum NavigationField;
        
        private long SnapshotDataIDField;
        
        private bool SnapshotPaidField;
        
        private System.DateTime SnapshotTimeField;
        
        /// <summary>
        /// Three states: null, true and false. Nullable&lt;bool&gt;.Equals treats null and false as
        /// different values.
        /// </summary>
        private System.Nullable<bool> SnapshotVideoField;
        
        private VideoVerification.DB.SnapshotSourceEnum SourceField;
        
        /// <summary>
        /// Optional here, unlike the non-nullable TriggerTime of SnapshotVideoRequest, so an absent
        /// element stays null rather than becoming a default date.
        /// </summary>
        private System.Nullable<System.DateTime> TriggerTimeField;
        
        private VideoVerification.DB.TriggerTypes TriggerTypeField;
        
        /// <summary>
        /// Null when no user is attached; otherwise the setter compares the Guid by value.
        /// </summary>
        private System.Nullable<System.Guid> UserIDField;
        
        /// <summary>
        /// The video end and start times are independent nullables. Nothing here checks that the
        /// start precedes the end or that either is set together with SnapshotVideo.
        /// </summary>
        private System.Nullable<System.DateTime> VideoEndTimeField;
        
        private System.Nullable<System.DateTime> VideoStartTimeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraID {
            get {
                return this.CameraIDField;
            }
            set {
                if ((this.CameraIDField.Equals(value) != true)) {
                    this.CameraIDField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CameraName {
            get {
                return this.CameraNameField;
            }
            set {
                // The string setter compares references, so an equal string from a different
                // instance still assigns; either way the stored text is the same.
                if ((object.ReferenceEquals(this.CameraNameField, value) != true)) {
                    this.CameraNameField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.SnapshotNavigationEnum Navigation {
            get {
                return this.NavigationField;
            }
            set {
                if ((this.NavigationField.Equals(value) != true)) {
                    this.NavigationField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SnapshotDataID {
            get {
                return this.SnapshotDataIDField;
            }
            set {
                // 64-bit value that reads 0 when absent on receipt.
                if ((this.SnapshotDataIDField.Equals(value) != true)) {
                    this.SnapshotDataIDField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SnapshotPaid {
            get {
                return this.SnapshotPaidField;
            }
            set {
                // Plain bool, so an absent element reads false, the same as an explicit false.
                if ((this.SnapshotPaidField.Equals(value) != true)) {
                    this.SnapshotPaidField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SnapshotTime {
            get {
                return this.SnapshotTimeField;
            }
            set {
                // DateTime.Equals ignores Kind. With 08:30 Utc stored, assigning 08:30 Unspecified
                // is skipped and the stored value keeps its Utc Kind.
                if ((this.SnapshotTimeField.Equals(value) != true)) {
                    this.SnapshotTimeField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SnapshotVideo {
            get {
                return this.SnapshotVideoField;
            }
            set {
                // With null stored, assigning false compares unequal and stores false. With false
                // stored, assigning false is skipped.
                if ((this.SnapshotVideoField.Equals(value) != true)) {
                    this.SnapshotVideoField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.SnapshotSourceEnum Source {
            get {
                return this.SourceField;
            }
            set {
                if ((this.SourceField.Equals(value) != true)) {
                    this.SourceField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TriggerTime {
            get {
                return this.TriggerTimeField;
            }
            set {
                if ((this.TriggerTimeField.Equals(value) != true)) {
                    this.TriggerTimeField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.TriggerTypes TriggerType {
            get {
                return this.TriggerTypeField;
            }
            set {
                if ((this.TriggerTypeField.Equals(value) != true)) {
                    this.TriggerTypeField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> UserID {
            get {
                return this.UserIDField;
            }
            set {
                // Null versus a value is unequal and assigns, while two set values compare by Guid
                // value.
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> VideoEndTime {
            get {
                return this.VideoEndTimeField;
            }
            set {
                if ((this.VideoEndTimeField.Equals(value) != true)) {
                    this.VideoEndTimeField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> VideoStartTime {
            get {
                return this.VideoStartTimeField;
            }
            set {
                if ((this.VideoStartTimeField.Equals(value) != true)) {
                    this.VideoStartTimeField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Holds only the request array and its count, without the LastSnapshotID that
    /// DBCameraSnapshotResponse adds. The count again is not tied to the array length.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DeviceCameraSnapshots", Namespace="http://schemas.datacontract.org/2004/07/VideoVerification.DB")]
    public class DeviceCameraSnapshots : object {
        
        private VideoVerification.DB.CameraSnapshotRequest[] CameraSnapshotRequestsField;
        
        /// <summary>
        /// Zero when absent; no code here compares it with the array length.
        /// </summary>
        private int CameraSnapshotsCountField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public VideoVerification.DB.CameraSnapshotRequest[] CameraSnapshotRequests {
            get {
                return this.CameraSnapshotRequestsField;
            }
            set {
                if ((object.ReferenceEquals(this.CameraSnapshotRequestsField, value) != true)) {
                    this.CameraSnapshotRequestsField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraSnapshotsCount {
            get {
                return this.CameraSnapshotsCountField;
            }
            set {
                if ((this.CameraSnapshotsCountField.Equals(value) != true)) {
                    this.CameraSnapshotsCountField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Serialized under the contract name CameraSetting; an absent CameraID reads 0, an absent name
    /// or zone array reads null, and an absent flag reads false.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CameraSetting", Namespace="http://schemas.datacontract.org/2004/07/VideoVerification.DB")]
    public class CameraSetting : object {
        
        private int CameraIDField;
        
        private string CameraNameField;
        
        /// <summary>
        /// Zone numbers as an int array stored by reference. Null and an empty array stay distinct,
        /// since the setter compares instances only.
        /// </summary>
        private int[] CameraZonesField;
        
        private bool EnebledField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraID {
            get {
                return this.CameraIDField;
            }
            set {
                if ((this.CameraIDField.Equals(value) != true)) {
                    this.CameraIDField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CameraName {
            get {
                return this.CameraNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CameraNameField, value) != true)) {
                    this.CameraNameField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int[] CameraZones {
            get {
                return this.CameraZonesField;
            }
            set {
                if ((object.ReferenceEquals(this.CameraZonesField, value) != true)) {
                    this.CameraZonesField = value;
                }
            }
        }
        
        /// <summary>
        /// The XML element name is taken from this property name as written, so renaming Enebled
        /// changes the element the other endpoint must send and expect.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enebled {
            get {
                return this.EnebledField;
            }
            set {
                if ((this.EnebledField.Equals(value) != true)) {
                    this.EnebledField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// No member is validated, so an absent TriggerTime arrives as DateTime.MinValue and an absent
    /// IMEI as null.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SnapshotVideoRequest", Namespace="http://schemas.datacontract.org/2004/07/VideoVerification.DB")]
    public class SnapshotVideoRequest : object {
        
        private int CameraIDField;
        
        private string IMEIField;
        
        private System.DateTime TriggerTimeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraID {
            get {
                return this.CameraIDField;
            }
            set {
                if ((this.CameraIDField.Equals(value) != true)) {
                    this.CameraIDField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                if ((object.ReferenceEquals(this.IMEIField, value) != true)) {
                    this.IMEIField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TriggerTime {
            get {
                return this.TriggerTimeField;
            }
            set {
                // Same Kind rule as the other DateTime setters: equal ticks with a different Kind
                // leave the stored value unchanged.
                if ((this.TriggerTimeField.Equals(value) != true)) {
                    this.TriggerTimeField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Pairs an integer response code and message text with a string array; nothing here gives
    /// meaning to particular code values.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SnapshotVideoResponse", Namespace="http://schemas.datacontract.org/2004/07/VideoVerification.DB")]
    public class SnapshotVideoResponse : object {
        
        /// <summary>
        /// Reads 0 when absent on receipt, which cannot be told apart here from a sender that sent
        /// 0.
        /// </summary>
        private int ResponseCodeField;
        
        private string ResponseMessageField;
        
        private string[] SnapshotsData64Field;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseCode {
            get {
                return this.ResponseCodeField;
            }
            set {
                if ((this.ResponseCodeField.Equals(value) != true)) {
                    this.ResponseCodeField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseMessage {
            get {
                return this.ResponseMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseMessageField, value) != true)) {
                    this.ResponseMessageField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SnapshotsData64 {
            get {
                return this.SnapshotsData64Field;
            }
            set {
                // Stores the array reference as given, so a null array and an empty one remain
                // different values after the setter.
                if ((object.ReferenceEquals(this.SnapshotsData64Field, value) != true)) {
                    this.SnapshotsData64Field = value;
                }
            }
        }
    }
}
