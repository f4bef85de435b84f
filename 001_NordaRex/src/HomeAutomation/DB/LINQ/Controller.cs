/*
 * Holds the serializable records that DataContractSerializer carries for the LINQ database
 * namespace: payment price-list entries, payment packets, controllers and the alarm partitions a
 * controller lists. Each class is a plain set of private backing fields behind get/set properties,
 * with no validation, defaulting or change notification, so the DataContract and DataMember
 * attributes alone decide the wire shape. The Name given in each DataContract attribute fixes the
 * contract name apart from the CLR class name. The DataMember names and Order values fix the
 * element names and their sequence, so changing them changes what the other side must send and
 * expect. A Controller links to its related records only through reference arrays such as
 * AlarmPartitions, Shifts and Peripherals.
 */
namespace HomeAutomation.DB.LINQ {
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    
    
    /// <summary>
    /// Price-list entry keyed by ID and tied to a payment group through PaymentGroupID. Members
    /// without an Order are serialized before all ordered ones, alphabetically, so the element
    /// sequence is ID, PaymentGroupID, then Name, Credits, CreditsCondition, PaymentServiceCode and
    /// S by ascending Order 2 to 6. DataContractSerializer reads elements in that sequence. An
    /// element arriving out of sequence is not matched to its member, which then keeps its default
    /// value.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PaymentPriceList", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PaymentPriceList {
        
        /// <summary>
        /// Backing store for ID. The serializer does not run constructors, and no member is marked
        /// IsRequired, so if the ID element is absent from incoming data this stays 0 rather than
        /// raising an error.
        /// </summary>
        private int IDField;
        
        private int PaymentGroupIDField;
        
        private string NameField;
        
        /// <summary>
        /// Credits and CreditsCondition are decimal, so a value like 0.1 round-trips exactly
        /// instead of going through binary floating point.
        /// </summary>
        private decimal CreditsField;
        
        private decimal CreditsConditionField;
        
        private string PaymentServiceCodeField;
        
        private int SField;
        
        /// <summary>
        /// No Order is given, so this member is written before every ordered member of the
        /// contract, whatever their Order values are.
        /// </summary>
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
        public int PaymentGroupID {
            get {
                return this.PaymentGroupIDField;
            }
            set {
                this.PaymentGroupIDField = value;
            }
        }
        
        /// <summary>
        /// Order values only need to rise. The unused 0 and 1 have no effect on the output, because
        /// the two unordered members come first in any case.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// The accessors do no rounding and no sign or range checks, so negative, zero or
        /// fractional credit amounts are stored exactly as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public decimal Credits {
            get {
                return this.CreditsField;
            }
            set {
                this.CreditsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public decimal CreditsCondition {
            get {
                return this.CreditsConditionField;
            }
            set {
                this.CreditsConditionField = value;
            }
        }
        
        /// <summary>
        /// PaymentServiceCode may be null. With the default EmitDefaultValue a null string is still
        /// written, as a nil element, not left out, and it reads back as null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string PaymentServiceCode {
            get {
                return this.PaymentServiceCodeField;
            }
            set {
                this.PaymentServiceCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int S {
            get {
                return this.SField;
            }
            set {
                this.SField = value;
            }
        }
    }
    
    /// <summary>
    /// Payment packet with the same ID, PaymentGroupID, Name, Credits and S layout as
    /// PaymentPriceList, but with Price and Currency in the slots where the price list has
    /// CreditsCondition and PaymentServiceCode. Because the contract names differ, a serialized
    /// packet cannot be read back as a price-list entry, or the reverse; the root element name will
    /// not match.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PaymentPacket", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PaymentPacket {
        
        private int IDField;
        
        private int PaymentGroupIDField;
        
        private string NameField;
        
        private decimal CreditsField;
        
        /// <summary>
        /// Price is a bare decimal. Its currency is carried in the separate Currency string, and
        /// nothing in this class ties the two together or checks them.
        /// </summary>
        private decimal PriceField;
        
        private string CurrencyField;
        
        private int SField;
        
        /// <summary>
        /// The element sequence is ID and PaymentGroupID, which have no Order, then Name, Credits,
        /// Price, Currency and S by Order 2 to 6.
        /// </summary>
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
        public int PaymentGroupID {
            get {
                return this.PaymentGroupIDField;
            }
            set {
                this.PaymentGroupIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public decimal Credits {
            get {
                return this.CreditsField;
            }
            set {
                this.CreditsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public decimal Price {
            get {
                return this.PriceField;
            }
            set {
                this.PriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string Currency {
            get {
                return this.CurrencyField;
            }
            set {
                this.CurrencyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int S {
            get {
                return this.SField;
            }
            set {
                this.SField = value;
            }
        }
    }
    
    /// <summary>
    /// Controller record holding identity fields, settings, version counters and many arrays of
    /// related records. Five members have no Order: AlarmPartitions, ClientName,
    /// ControlExternalDevices, InteractiveUsers and PairedRequired. They are written first, in that
    /// alphabetical order, followed by ID at Order 5 through UsersToControllers at Order 49. Most
    /// child arrays use EmitDefaultValue=false, so a controller sent without its children produces
    /// no elements for them.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Controller", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Controller {
        
        /// <summary>
        /// AlarmPartitions is the only array member here without EmitDefaultValue=false. A null
        /// value is therefore still written, as a nil element, whereas the ordered child arrays are
        /// simply left out when null.
        /// </summary>
        private AlarmPartition[] AlarmPartitionsField;
        
        private string ClientNameField;
        
        private bool ControlExternalDevicesField;

        /// <summary>
        /// InteractiveUsers is a nullable bool and carries three states: true, false and null, with
        /// null sent as a nil element. ControlExternalDevices and PairedRequired are plain bools,
        /// so they cannot express "unset" and read as false when their element is absent.
        /// </summary>
        private System.Nullable<bool> InteractiveUsersField;
        
        private bool PairedRequiredField;

        /// <summary>
        /// ID is a non-nullable int, while ClientID, PremiseID and PaymentGroupID are nullable, so
        /// a controller can exist without those links. Reading .Value on one of them while it is
        /// null throws InvalidOperationException. Check HasValue first, or use GetValueOrDefault.
        /// </summary>
        private int IDField;
        
        private string IMEIField;
        
        private System.Nullable<int> ClientIDField;
        
        private System.Nullable<int> PremiseIDField;
        
        private System.Nullable<int> PaymentGroupIDField;
        
        private string NameField;
        
        private string NotificationNameField;
        
        private string SerialNumberField;
        
        private string ObjectNumberField;
        
        private string MobileField;
        
        private string DescriptionField;
        
        /// <summary>
        /// LastCommunication and LastUpdate are nullable, so "never recorded" travels as null. That
        /// stays distinct from DateTime.MinValue, which is what a non-nullable DateTime would hold
        /// when its element is absent.
        /// </summary>
        private System.Nullable<System.DateTime> LastCommunicationField;
        
        private System.Nullable<System.DateTime> LastUpdateField;
        
        private int NotificationsStateField;
        
        /// <summary>
        /// TimeOffset is a plain int with no unit or range check in these accessors. It sits beside
        /// the nullable TimeZoneId, and nothing in this class keeps the two consistent.
        /// </summary>
        private int TimeOffsetField;
        
        private System.Nullable<int> TimeZoneIdField;
        
        private System.Nullable<int> CustomNoField;
        
        /// <summary>
        /// VariablesVersion, SchedulesVersion, NotificationsVersion and RemoteControlMobilesVersion
        /// are nullable ints. No code in this class increments or compares them; they change only
        /// when a caller assigns them.
        /// </summary>
        private System.Nullable<int> VariablesVersionField;
        
        private System.Nullable<int> SchedulesVersionField;
        
        private System.Nullable<int> NotificationsVersionField;
        
        private System.Nullable<int> RemoteControlMobilesVersionField;

        /// <summary>
        /// SiteVisibility is a plain int, read as 0 when absent. IsActive reads as false in the
        /// same case, so a controller deserialized without that element appears inactive.
        /// </summary>
        private int SiteVisibilityField;
        
        private bool IsActiveField;
        
        private System.Nullable<int> SField;
        
        /// <summary>
        /// timestamp uses System.Data.Linq.Binary, an immutable wrapper around a byte sequence. The
        /// setter stores whatever Binary reference it is given, including null.
        /// </summary>
        private System.Data.Linq.Binary timestampField;
        
        private System.Nullable<bool> IFTTTEnableField;

        /// <summary>
        /// Every child collection is held as an array reference. The setter keeps the caller's
        /// array and the getter returns that same array, so changing its elements after assignment
        /// also changes what this controller holds and serializes.
        /// </summary>
        private Shift[] ShiftsField;
        
        private ShiftSchedule[] ShiftSchedulesField;
        
        private Peripheral[] PeripheralsField;
        
        private PhysicalGuardSchedulesState[] PhysicalGuardSchedulesStatesField;
        
        private PhysicalGuardSecurityRegime[] PhysicalGuardSecurityRegimesField;
        
        private MountGuard[] MountGuardsField;
        
        private PhysicalGuardClosedMonth[] PhysicalGuardClosedMonthsField;
        
        private Automobile[] AutomobilesField;
        
        private DepositBoxesCardAssignment[] DepositBoxesCardAssignmentsField;
        
        private PhysicalGuardShift[] PhysicalGuardShiftsField;
        
        private PhysicalGuardController[] PhysicalGuardControllersField;
        
        private ControllerSubscription[] ControllerSubscriptionsField;
        
        private SpendingHistory[] SpendingHistoriesField;
        
        private ControllerToUserCredit[] ControllerToUserCreditsField;
        
        private PhysicalGuardShiftInstance[] PhysicalGuardShiftInstancesField;
        
        private ExternalDevice[] ExternalDevicesField;
        
        private WorkingTimeLog[] WorkingTimeLogsField;
        
        /// <summary>
        /// WorkingTimeLogs and WorkingTimeLogs1 share the element type but are separate members at
        /// Orders 47 and 48. Each is serialized under its own element name, and neither is filled
        /// from the other.
        /// </summary>
        private WorkingTimeLog[] WorkingTimeLogs1Field;
        
        private UsersToController[] UsersToControllersField;

        /// <summary>
        /// Without an Order this is the first element of a serialized controller. Because it is not
        /// IsRequired, incoming data that lacks it is accepted and leaves the array null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmPartition[] AlarmPartitions {
            get {
                return this.AlarmPartitionsField;
            }
            set {
                this.AlarmPartitionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                this.ClientNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ControlExternalDevices {
            get {
                return this.ControlExternalDevicesField;
            }
            set {
                this.ControlExternalDevicesField = value;
            }
        }

        /// <summary>
        /// As a nullable bool with the default EmitDefaultValue, a null here is written explicitly
        /// as nil, not omitted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InteractiveUsers {
            get {
                return this.InteractiveUsersField;
            }
            set {
                this.InteractiveUsersField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PairedRequired {
            get {
                return this.PairedRequiredField;
            }
            set {
                this.PairedRequiredField = value;
            }
        }

        /// <summary>
        /// Ordered members run from 5 to 49 in steps of one. The unordered members still come
        /// first, because members without an Order always precede ordered ones.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public System.Nullable<int> ClientID {
            get {
                return this.ClientIDField;
            }
            set {
                this.ClientIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.Nullable<int> PremiseID {
            get {
                return this.PremiseIDField;
            }
            set {
                this.PremiseIDField = value;
            }
        }
        
        /// <summary>
        /// PaymentGroupID is nullable here but a non-nullable int on PaymentPriceList and
        /// PaymentPacket. A controller with no group cannot be matched to those records by this
        /// value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.Nullable<int> PaymentGroupID {
            get {
                return this.PaymentGroupIDField;
            }
            set {
                this.PaymentGroupIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string NotificationName {
            get {
                return this.NotificationNameField;
            }
            set {
                this.NotificationNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string ObjectNumber {
            get {
                return this.ObjectNumberField;
            }
            set {
                this.ObjectNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string Mobile {
            get {
                return this.MobileField;
            }
            set {
                this.MobileField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public System.Nullable<System.DateTime> LastCommunication {
            get {
                return this.LastCommunicationField;
            }
            set {
                this.LastCommunicationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public System.Nullable<System.DateTime> LastUpdate {
            get {
                return this.LastUpdateField;
            }
            set {
                this.LastUpdateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public int NotificationsState {
            get {
                return this.NotificationsStateField;
            }
            set {
                this.NotificationsStateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public int TimeOffset {
            get {
                return this.TimeOffsetField;
            }
            set {
                this.TimeOffsetField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public System.Nullable<int> TimeZoneId {
            get {
                return this.TimeZoneIdField;
            }
            set {
                this.TimeZoneIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public System.Nullable<int> CustomNo {
            get {
                return this.CustomNoField;
            }
            set {
                this.CustomNoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public System.Nullable<int> VariablesVersion {
            get {
                return this.VariablesVersionField;
            }
            set {
                this.VariablesVersionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public System.Nullable<int> SchedulesVersion {
            get {
                return this.SchedulesVersionField;
            }
            set {
                this.SchedulesVersionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public System.Nullable<int> NotificationsVersion {
            get {
                return this.NotificationsVersionField;
            }
            set {
                this.NotificationsVersionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public System.Nullable<int> RemoteControlMobilesVersion {
            get {
                return this.RemoteControlMobilesVersionField;
            }
            set {
                this.RemoteControlMobilesVersionField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public int SiteVisibility {
            get {
                return this.SiteVisibilityField;
            }
            set {
                this.SiteVisibilityField = value;
            }
        }
        
        /// <summary>
        /// IsActive is a plain bool. A controller built with new or deserialized without this
        /// element has it false until set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public System.Nullable<int> S {
            get {
                return this.SField;
            }
            set {
                this.SField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public System.Data.Linq.Binary timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=30)]
        public System.Nullable<bool> IFTTTEnable {
            get {
                return this.IFTTTEnableField;
            }
            set {
                this.IFTTTEnableField = value;
            }
        }

        /// <summary>
        /// With EmitDefaultValue=false, a null Shifts array is left out of the output entirely and
        /// the reader gets null. An empty array is not the default value, so it is still written
        /// and reads back as an empty array rather than null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public Shift[] Shifts {
            get {
                return this.ShiftsField;
            }
            set {
                this.ShiftsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public ShiftSchedule[] ShiftSchedules {
            get {
                return this.ShiftSchedulesField;
            }
            set {
                this.ShiftSchedulesField = value;
            }
        }
        
        /// <summary>
        /// Peripherals follows the same null-versus-empty rule as Shifts. A controller sent without
        /// its peripherals arrives with this property null, so callers must test for null before
        /// iterating.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public Peripheral[] Peripherals {
            get {
                return this.PeripheralsField;
            }
            set {
                this.PeripheralsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public PhysicalGuardSchedulesState[] PhysicalGuardSchedulesStates {
            get {
                return this.PhysicalGuardSchedulesStatesField;
            }
            set {
                this.PhysicalGuardSchedulesStatesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public PhysicalGuardSecurityRegime[] PhysicalGuardSecurityRegimes {
            get {
                return this.PhysicalGuardSecurityRegimesField;
            }
            set {
                this.PhysicalGuardSecurityRegimesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public MountGuard[] MountGuards {
            get {
                return this.MountGuardsField;
            }
            set {
                this.MountGuardsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public PhysicalGuardClosedMonth[] PhysicalGuardClosedMonths {
            get {
                return this.PhysicalGuardClosedMonthsField;
            }
            set {
                this.PhysicalGuardClosedMonthsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public Automobile[] Automobiles {
            get {
                return this.AutomobilesField;
            }
            set {
                this.AutomobilesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public DepositBoxesCardAssignment[] DepositBoxesCardAssignments {
            get {
                return this.DepositBoxesCardAssignmentsField;
            }
            set {
                this.DepositBoxesCardAssignmentsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public PhysicalGuardShift[] PhysicalGuardShifts {
            get {
                return this.PhysicalGuardShiftsField;
            }
            set {
                this.PhysicalGuardShiftsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public PhysicalGuardController[] PhysicalGuardControllers {
            get {
                return this.PhysicalGuardControllersField;
            }
            set {
                this.PhysicalGuardControllersField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public ControllerSubscription[] ControllerSubscriptions {
            get {
                return this.ControllerSubscriptionsField;
            }
            set {
                this.ControllerSubscriptionsField = value;
            }
        }
        
        /// <summary>
        /// SpendingHistories and ControllerToUserCredits are arrays like the other children and
        /// carry no totals. Any sum over them has to be computed by the caller from the elements.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public SpendingHistory[] SpendingHistories {
            get {
                return this.SpendingHistoriesField;
            }
            set {
                this.SpendingHistoriesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
        public ControllerToUserCredit[] ControllerToUserCredits {
            get {
                return this.ControllerToUserCreditsField;
            }
            set {
                this.ControllerToUserCreditsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
        public PhysicalGuardShiftInstance[] PhysicalGuardShiftInstances {
            get {
                return this.PhysicalGuardShiftInstancesField;
            }
            set {
                this.PhysicalGuardShiftInstancesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=46)]
        public ExternalDevice[] ExternalDevices {
            get {
                return this.ExternalDevicesField;
            }
            set {
                this.ExternalDevicesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=47)]
        public WorkingTimeLog[] WorkingTimeLogs {
            get {
                return this.WorkingTimeLogsField;
            }
            set {
                this.WorkingTimeLogsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=48)]
        public WorkingTimeLog[] WorkingTimeLogs1 {
            get {
                return this.WorkingTimeLogs1Field;
            }
            set {
                this.WorkingTimeLogs1Field = value;
            }
        }
        
        /// <summary>
        /// UsersToControllers has the highest Order, 49, so it is the last element of a serialized
        /// controller. A new member placed after it needs an Order above 49.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=49)]
        public UsersToController[] UsersToControllers {
            get {
                return this.UsersToControllersField;
            }
            set {
                this.UsersToControllersField = value;
            }
        }
    }

    /// <summary>
    /// Alarm partition entry listed in Controller.AlarmPartitions. None of its three members has an
    /// Order, so they are written alphabetically: Paired, PartitionName, PartitionNumber.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AlarmPartition", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AlarmPartition {
        
        /// <summary>
        /// Paired is a plain bool, so a partition read without this element counts as not paired.
        /// </summary>
        private bool PairedField;
        
        private string PartitionNameField;
        
        /// <summary>
        /// PartitionNumber is a string, not an int. Values keep any leading zeros or non-digit
        /// characters, and comparing two of them compares text: "10" sorts before "9".
        /// </summary>
        private string PartitionNumberField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Paired {
            get {
                return this.PairedField;
            }
            set {
                this.PairedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PartitionName {
            get {
                return this.PartitionNameField;
            }
            set {
                this.PartitionNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PartitionNumber {
            get {
                return this.PartitionNumberField;
            }
            set {
                this.PartitionNumberField = value;
            }
        }
    }
}
