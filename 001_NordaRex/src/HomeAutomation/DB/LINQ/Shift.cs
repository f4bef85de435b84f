/*
 * Holds two more data contracts for the same namespace: Shift, a time-bounded work period, and
 * Peripheral, a device entry. Both are held in arrays on Controller and point back to it through a
 * non-nullable ControllerID. Like the other records, each is a set of private backing fields
 * behind pass-through properties. The DataMember Order values fix the element sequence, and
 * EmitDefaultValue=false on the child arrays leaves null collections out of the output.
 */
namespace HomeAutomation.DB.LINQ {
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System;
    
    
    /// <summary>
    /// Shift contract. ID has no Order and is written first, followed by ControllerID, StartTime,
    /// StopTime, Workers, ShiftAssignments and ShiftHistoryEvents by ascending Order 1 to 6.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Shift", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Shift {
        
        private int IDField;
        
        private int ControllerIDField;
        
        /// <summary>
        /// StartTime and StopTime are non-nullable DateTime, so a missing element reads as
        /// DateTime.MinValue rather than null. The accessors do not check that StopTime falls after
        /// StartTime.
        /// </summary>
        private System.DateTime StartTimeField;
        
        private System.DateTime StopTimeField;
        
        /// <summary>
        /// Workers is a plain int with no range check, so zero or negative counts are stored as
        /// given.
        /// </summary>
        private int WorkersField;

        /// <summary>
        /// Both child arrays are held by reference, so the setter keeps the caller's array and
        /// later changes to its elements show through this Shift.
        /// </summary>
        private ShiftAssignment[] ShiftAssignmentsField;
        
        private ShiftHistoryEvent[] ShiftHistoryEventsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ControllerID {
            get {
                return this.ControllerIDField;
            }
            set {
                this.ControllerIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime StopTime {
            get {
                return this.StopTimeField;
            }
            set {
                this.StopTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int Workers {
            get {
                return this.WorkersField;
            }
            set {
                this.WorkersField = value;
            }
        }
        
        /// <summary>
        /// With EmitDefaultValue=false, a null ShiftAssignments array is left out of the output and
        /// reads back as null, while an empty array is written and reads back empty.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public ShiftAssignment[] ShiftAssignments {
            get {
                return this.ShiftAssignmentsField;
            }
            set {
                this.ShiftAssignmentsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public ShiftHistoryEvent[] ShiftHistoryEvents {
            get {
                return this.ShiftHistoryEventsField;
            }
            set {
                this.ShiftHistoryEventsField = value;
            }
        }
    }
    
    /// <summary>
    /// Peripheral contract. ID and Name have no Order and come first, alphabetically, followed by
    /// ControllerID at 2 up to Variables at 10.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Peripheral", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Peripheral {
        
        private int IDField;
        
        private string NameField;
        
        private int ControllerIDField;
        
        private int HardwarePeripheralTypeIDField;
        
        /// <summary>
        /// Data, Address and SiteSettings are plain strings that this class stores without parsing.
        /// Null is sent as a nil element, and any inner format is not checked here.
        /// </summary>
        private string DataField;
        
        private string AddressField;

        private System.Nullable<int> CustomNoField;

        private string SiteSettingsField;

        /// <summary>
        /// IsActive is a plain bool, so a peripheral read without this element appears inactive.
        /// </summary>
        private bool IsActiveField;

        private System.Nullable<int> SField;

        private Variable[] VariablesField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ControllerID {
            get {
                return this.ControllerIDField;
            }
            set {
                this.ControllerIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int HardwarePeripheralTypeID {
            get {
                return this.HardwarePeripheralTypeIDField;
            }
            set {
                this.HardwarePeripheralTypeIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.Nullable<int> CustomNo {
            get {
                return this.CustomNoField;
            }
            set {
                this.CustomNoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string SiteSettings {
            get {
                return this.SiteSettingsField;
            }
            set {
                this.SiteSettingsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.Nullable<int> S {
            get {
                return this.SField;
            }
            set {
                this.SField = value;
            }
        }
        
        /// <summary>
        /// With EmitDefaultValue=false, a null Variables array is omitted from the output. Callers
        /// must test for null before iterating it on a deserialized peripheral.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public Variable[] Variables {
            get {
                return this.VariablesField;
            }
            set {
                this.VariablesField = value;
            }
        }
    }
}
