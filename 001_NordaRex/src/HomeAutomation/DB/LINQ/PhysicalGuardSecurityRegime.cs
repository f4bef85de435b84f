namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PhysicalGuardSecurityRegime", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class PhysicalGuardSecurityRegime : object {
        
        private int IDField;
        
        private int ControllerIDField;
        
        private string DayRuleField;
        
        private string DescriptionField;
        
        private System.Nullable<int> YearField;
        
        private System.Nullable<int> MonthField;
        
        private int SField;
        
        private PhysicalGuardShifts2Regime[] PhysicalGuardShifts2RegimesField;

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
        public string DayRule {
            get {
                return this.DayRuleField;
            }
            set {
                this.DayRuleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.Nullable<int> Year {
            get {
                return this.YearField;
            }
            set {
                this.YearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.Nullable<int> Month {
            get {
                return this.MonthField;
            }
            set {
                this.MonthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int S {
            get {
                return this.SField;
            }
            set {
                this.SField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public PhysicalGuardShifts2Regime[] PhysicalGuardShifts2Regimes {
            get {
                return this.PhysicalGuardShifts2RegimesField;
            }
            set {
                this.PhysicalGuardShifts2RegimesField = value;
            }
        }
    }
}
