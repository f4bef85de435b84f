namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PhysicalGuardShiftInstance", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class PhysicalGuardShiftInstance : object {
        
        private int IDField;
        
        private int ControllerIDField;
        
        private System.Nullable<int> CardAssignmentIDField;
        
        private System.Nullable<int> ShiftIDField;
        
        private System.DateTime StartTimeField;
        
        private double ExtWorkHoursField;
        
        private System.Nullable<double> BonusMoneyField;
        
        private string BonusCommentField;
        
        private System.Nullable<double> PenaltyMoneyField;
        
        private string PenaltyCommentField;
        
        private int SField;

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
        public System.Nullable<int> CardAssignmentID {
            get {
                return this.CardAssignmentIDField;
            }
            set {
                this.CardAssignmentIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.Nullable<int> ShiftID {
            get {
                return this.ShiftIDField;
            }
            set {
                this.ShiftIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public double ExtWorkHours {
            get {
                return this.ExtWorkHoursField;
            }
            set {
                this.ExtWorkHoursField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.Nullable<double> BonusMoney {
            get {
                return this.BonusMoneyField;
            }
            set {
                this.BonusMoneyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string BonusComment {
            get {
                return this.BonusCommentField;
            }
            set {
                this.BonusCommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.Nullable<double> PenaltyMoney {
            get {
                return this.PenaltyMoneyField;
            }
            set {
                this.PenaltyMoneyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string PenaltyComment {
            get {
                return this.PenaltyCommentField;
            }
            set {
                this.PenaltyCommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public int S {
            get {
                return this.SField;
            }
            set {
                this.SField = value;
            }
        }
    }
}
