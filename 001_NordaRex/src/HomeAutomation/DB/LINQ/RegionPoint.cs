namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegionPoint", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class RegionPoint : object {
        private int IDField;

        private int RegionIDField;

        private int LatitudeField;

        private int LongitudeField;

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
        public int RegionID {
            get {
                return this.RegionIDField;
            }
            set {
                this.RegionIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int Latitude {
            get {
                return this.LatitudeField;
            }
            set {
                this.LatitudeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int Longitude {
            get {
                return this.LongitudeField;
            }
            set {
                this.LongitudeField = value;
            }
        }
    }
}
