namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PhysicalGuardController", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class PhysicalGuardController : object {
        
        private int IDField;
        
        private int ControllerIDField;
        
        private System.Nullable<int> InspectorIDField;
        
        private int MinShiftRestPeriodField;
        
        private int MinShiftWorkPeriodField;
        
        private int MaxShiftWorkPeriodField;
        
        private bool RealTimeReportField;
        
        private decimal RealTimeReportWageField;
        
        private string ControllerPhoneField;
        
        private System.Nullable<int> ControllerRegimeField;
        
        private string ContactPersonNameField;
        
        private string ContactPersonPhoneField;
        
        private string InspectorNameField;
        
        private string InspectorPhoneField;
        
        private string ControllerComentarField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ControllerID {
            get {
                return this.ControllerIDField;
            }
            set {
                this.ControllerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.Nullable<int> InspectorID {
            get {
                return this.InspectorIDField;
            }
            set {
                this.InspectorIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int MinShiftRestPeriod {
            get {
                return this.MinShiftRestPeriodField;
            }
            set {
                this.MinShiftRestPeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int MinShiftWorkPeriod {
            get {
                return this.MinShiftWorkPeriodField;
            }
            set {
                this.MinShiftWorkPeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int MaxShiftWorkPeriod {
            get {
                return this.MaxShiftWorkPeriodField;
            }
            set {
                this.MaxShiftWorkPeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool RealTimeReport {
            get {
                return this.RealTimeReportField;
            }
            set {
                this.RealTimeReportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public decimal RealTimeReportWage {
            get {
                return this.RealTimeReportWageField;
            }
            set {
                this.RealTimeReportWageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string ControllerPhone {
            get {
                return this.ControllerPhoneField;
            }
            set {
                this.ControllerPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.Nullable<int> ControllerRegime {
            get {
                return this.ControllerRegimeField;
            }
            set {
                this.ControllerRegimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string ContactPersonName {
            get {
                return this.ContactPersonNameField;
            }
            set {
                this.ContactPersonNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string ContactPersonPhone {
            get {
                return this.ContactPersonPhoneField;
            }
            set {
                this.ContactPersonPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string InspectorName {
            get {
                return this.InspectorNameField;
            }
            set {
                this.InspectorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string InspectorPhone {
            get {
                return this.InspectorPhoneField;
            }
            set {
                this.InspectorPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string ControllerComentar {
            get {
                return this.ControllerComentarField;
            }
            set {
                this.ControllerComentarField = value;
            }
        }
    }
}
