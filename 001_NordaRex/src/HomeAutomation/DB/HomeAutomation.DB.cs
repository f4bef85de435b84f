/*
 * Defines two data contracts in the HomeAutomation.DB XML namespace that the
 * DataContractSerializer reads and writes. The first is a response that carries an array of alarm
 * messages together with a count and the last alarm ID. The second is the alarm message itself,
 * with its code, level code, text, set time and optional snapshot camera, time, pictures and
 * videos. Each property wraps one private field, and each setter assigns only when the incoming
 * value differs from the stored one: by reference for strings and arrays, and by Equals for value
 * types. No member is validated or kept in step with another.
 */
namespace HomeAutomation.DB {
    
    
    /// <summary>
    /// The Name and Namespace in DataContractAttribute fix the XML element names, so renaming the
    /// C# class changes nothing on the wire, while editing either string stops it matching the
    /// other endpoint's contract. DebuggerStepThrough makes the debugger step over these accessors.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AlarmMessageResponse", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB")]
    public class AlarmMessageResponse : object {
        
        private HomeAutomation.DB.AlarmMessage[] AlarmMessagesField;
        
        /// <summary>
        /// Sent as its own member, and nothing here derives it from AlarmMessages.Length, so it can
        /// disagree with the array. An absent element leaves it 0.
        /// </summary>
        private int AlarmMessagesCountField;
        
        /// <summary>
        /// If this element is missing from the incoming XML it stays 0, since no DataMember here
        /// sets IsRequired.
        /// </summary>
        private long LastAlarmIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.AlarmMessage[] AlarmMessages {
            get {
                return this.AlarmMessagesField;
            }
            set {
                // Reference check only: assigning the same array instance is skipped, while a
                // different array with equal contents replaces the field. The array is stored as
                // given, so later edits to its elements are visible through this property.
                if ((object.ReferenceEquals(this.AlarmMessagesField, value) != true)) {
                    this.AlarmMessagesField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AlarmMessagesCount {
            get {
                return this.AlarmMessagesCountField;
            }
            set {
                if ((this.AlarmMessagesCountField.Equals(value) != true)) {
                    this.AlarmMessagesCountField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long LastAlarmID {
            get {
                return this.LastAlarmIDField;
            }
            set {
                if ((this.LastAlarmIDField.Equals(value) != true)) {
                    this.LastAlarmIDField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// No DataMember sets Order, so the serializer writes members alphabetically by name, which
    /// matches the field order here. A new member takes its place by name, not by its position in
    /// the class.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AlarmMessage", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB")]
    public class AlarmMessage : object {
        
        private string CodeField;
        
        private long IDField;
        
        private string LevelTypeCodeField;
        
        private string MessageField;
        
        private System.DateTime SetTimeField;
        
        /// <summary>
        /// Null means no snapshot camera. Nullable&lt;int&gt;.Equals treats two nulls as equal, so
        /// null over null is skipped, while null to 5 or 5 to null assigns.
        /// </summary>
        private System.Nullable<int> SnapshotCameraIDField;
        
        private bool SnapshotPaidField;
        
        private HomeAutomation.DB.SnapshotPicture[] SnapshotPicturesField;
        
        private System.Nullable<System.DateTime> SnapshotTimeField;
        
        private HomeAutomation.DB.SnapshotVideo[] SnapshotVideosField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CodeField, value) != true)) {
                    this.CodeField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LevelTypeCode {
            get {
                return this.LevelTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LevelTypeCodeField, value) != true)) {
                    this.LevelTypeCodeField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SetTime {
            get {
                return this.SetTimeField;
            }
            set {
                // DateTime.Equals compares ticks and ignores Kind. If the field holds 10:00 Utc
                // and 10:00 Local is assigned, Equals returns true, the assignment is skipped and
                // the stored Kind stays Utc.
                if ((this.SetTimeField.Equals(value) != true)) {
                    this.SetTimeField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SnapshotCameraID {
            get {
                return this.SnapshotCameraIDField;
            }
            set {
                if ((this.SnapshotCameraIDField.Equals(value) != true)) {
                    this.SnapshotCameraIDField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SnapshotPaid {
            get {
                return this.SnapshotPaidField;
            }
            set {
                if ((this.SnapshotPaidField.Equals(value) != true)) {
                    this.SnapshotPaidField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.SnapshotPicture[] SnapshotPictures {
            get {
                return this.SnapshotPicturesField;
            }
            set {
                if ((object.ReferenceEquals(this.SnapshotPicturesField, value) != true)) {
                    this.SnapshotPicturesField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SnapshotTime {
            get {
                return this.SnapshotTimeField;
            }
            set {
                // The same Kind rule as SetTime applies when both sides have a value; a change
                // between null and a value always assigns.
                if ((this.SnapshotTimeField.Equals(value) != true)) {
                    this.SnapshotTimeField = value;
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.SnapshotVideo[] SnapshotVideos {
            get {
                return this.SnapshotVideosField;
            }
            set {
                if ((object.ReferenceEquals(this.SnapshotVideosField, value) != true)) {
                    this.SnapshotVideosField = value;
                }
            }
        }
    }
}
