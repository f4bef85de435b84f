namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControllerToUserCredit", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class ControllerToUserCredit {
        
        private int IDField;
        
        private int ControllerIDField;
        
        private int UserCreditIDField;
        
        private string PaymentServiceCodeField;
        
        private int PaymentServiceStateField;
        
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
        public int UserCreditID {
            get {
                return this.UserCreditIDField;
            }
            set {
                this.UserCreditIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string PaymentServiceCode {
            get {
                return this.PaymentServiceCodeField;
            }
            set {
                this.PaymentServiceCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int PaymentServiceState {
            get {
                return this.PaymentServiceStateField;
            }
            set {
                this.PaymentServiceStateField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentGroup", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class PaymentGroup {
        
        private int IDField;
        
        private int UserCreditIDField;
        
        private string NameField;
        
        private string DescriptionField;
        
        private System.Nullable<bool> AutoApplyField;
        
        private HomeAutomation.DB.LINQ.PaymentPriceList[] PaymentPriceListsField;
        
        private HomeAutomation.DB.LINQ.PaymentPacket[] PaymentPacketsField;
        
        private HomeAutomation.DB.LINQ.Controller[] ControllersField;
        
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
        public int UserCreditID {
            get {
                return this.UserCreditIDField;
            }
            set {
                this.UserCreditIDField = value;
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.Nullable<bool> AutoApply {
            get {
                return this.AutoApplyField;
            }
            set {
                this.AutoApplyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public HomeAutomation.DB.LINQ.PaymentPriceList[] PaymentPriceLists {
            get {
                return this.PaymentPriceListsField;
            }
            set {
                this.PaymentPriceListsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public HomeAutomation.DB.LINQ.PaymentPacket[] PaymentPackets {
            get {
                return this.PaymentPacketsField;
            }
            set {
                this.PaymentPacketsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public HomeAutomation.DB.LINQ.Controller[] Controllers {
            get {
                return this.ControllersField;
            }
            set {
                this.ControllersField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShiftSchedule", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class ShiftSchedule {
        
        private int IDField;
        
        private int ControllerIDField;
        
        private string NameField;
        
        private string DescriptionField;
        
        private string ScheduleDataField;
        
        private bool IsActiveField;
        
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string ScheduleData {
            get {
                return this.ScheduleDataField;
            }
            set {
                this.ScheduleDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PhysicalGuardSchedulesState", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class PhysicalGuardSchedulesState {
        
        private int IDField;
        
        private int ControllerIDField;
        
        private int LastProtectionStateField;
        
        private System.DateTime LastProtectionTimeField;
        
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
        public int LastProtectionState {
            get {
                return this.LastProtectionStateField;
            }
            set {
                this.LastProtectionStateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime LastProtectionTime {
            get {
                return this.LastProtectionTimeField;
            }
            set {
                this.LastProtectionTimeField = value;
            }
        }
    }
}
