namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControllerSubscription", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class ControllerSubscription : object {
        private SubscriptionTypeEnum SubscriptionTypeEnumField;

        private int IDField;

        private int ControllerIDField;

        private int SubscriptionPeriodField;

        private int DayToleranceField;

        private System.DateTime LastSubscriptionField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SubscriptionTypeEnum SubscriptionTypeEnum {
            get {
                return this.SubscriptionTypeEnumField;
            }
            set {
                this.SubscriptionTypeEnumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ControllerID {
            get {
                return this.ControllerIDField;
            }
            set {
                this.ControllerIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int SubscriptionPeriod {
            get {
                return this.SubscriptionPeriodField;
            }
            set {
                this.SubscriptionPeriodField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int DayTolerance {
            get {
                return this.DayToleranceField;
            }
            set {
                this.DayToleranceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.DateTime LastSubscription {
            get {
                return this.LastSubscriptionField;
            }
            set {
                this.LastSubscriptionField = value;
            }
        }
    }
}
