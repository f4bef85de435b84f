namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserCredit", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class UserCredit : object {
        private int IDField;

        private System.Guid UserIDField;

        private decimal CreditsField;

        private decimal?AllowedOverdraftField;

        private decimal CreditThresholdField;

        private bool ThresholdNotifiedField;

        private bool OverdraftNotifiedField;

        private string ThresholdNotifiedMessageField;

        private string OverdraftNotifiedMessageField;

        private ControllerToUserCredit[] ControllerToUserCreditsField;

        private PaymentGroup[] PaymentGroupsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public decimal Credits {
            get {
                return this.CreditsField;
            }
            set {
                this.CreditsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public decimal?AllowedOverdraft {
            get {
                return this.AllowedOverdraftField;
            }
            set {
                this.AllowedOverdraftField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public decimal CreditThreshold {
            get {
                return this.CreditThresholdField;
            }
            set {
                this.CreditThresholdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool ThresholdNotified {
            get {
                return this.ThresholdNotifiedField;
            }
            set {
                this.ThresholdNotifiedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool OverdraftNotified {
            get {
                return this.OverdraftNotifiedField;
            }
            set {
                this.OverdraftNotifiedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string ThresholdNotifiedMessage {
            get {
                return this.ThresholdNotifiedMessageField;
            }
            set {
                this.ThresholdNotifiedMessageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string OverdraftNotifiedMessage {
            get {
                return this.OverdraftNotifiedMessageField;
            }
            set {
                this.OverdraftNotifiedMessageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public ControllerToUserCredit[] ControllerToUserCredits {
            get {
                return this.ControllerToUserCreditsField;
            }
            set {
                this.ControllerToUserCreditsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public PaymentGroup[] PaymentGroups {
            get {
                return this.PaymentGroupsField;
            }
            set {
                this.PaymentGroupsField = value;
            }
        }
    }
}
