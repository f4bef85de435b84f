namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegionAutomobile", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class RegionAutomobile : object {
        private int RegionIDField;

        private int AutomobileIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RegionID {
            get {
                return this.RegionIDField;
            }
            set {
                this.RegionIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int AutomobileID {
            get {
                return this.AutomobileIDField;
            }
            set {
                this.AutomobileIDField = value;
            }
        }
    }
}
