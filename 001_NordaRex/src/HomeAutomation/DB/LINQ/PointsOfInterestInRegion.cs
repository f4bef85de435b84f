namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PointsOfInterestInRegion", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class PointsOfInterestInRegion : object {
        private int PointOfInterestIDField;

        private int RegionIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PointOfInterestID {
            get {
                return this.PointOfInterestIDField;
            }
            set {
                this.PointOfInterestIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RegionID {
            get {
                return this.RegionIDField;
            }
            set {
                this.RegionIDField = value;
            }
        }
    }
}
