namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Region", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class Region : object {
        private int NELatitudeField;

        private int NELongitudeField;

        private int SWLatitudeField;

        private int SWLongitudeField;

        private int IDField;

        private int?ClientIDField;

        private string NameField;

        private int TypeField;

        private string DescriptionField;

        private RegionPoint[] RegionPointsField;

        private PointsOfInterestInRegion[] PointsOfInterestInRegionsField;

        private RegionAutomobile[] RegionAutomobilesField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NELatitude {
            get {
                return this.NELatitudeField;
            }
            set {
                this.NELatitudeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NELongitude {
            get {
                return this.NELongitudeField;
            }
            set {
                this.NELongitudeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SWLatitude {
            get {
                return this.SWLatitudeField;
            }
            set {
                this.SWLatitudeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SWLongitude {
            get {
                return this.SWLongitudeField;
            }
            set {
                this.SWLongitudeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int?ClientID {
            get {
                return this.ClientIDField;
            }
            set {
                this.ClientIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public RegionPoint[] RegionPoints {
            get {
                return this.RegionPointsField;
            }
            set {
                this.RegionPointsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public PointsOfInterestInRegion[] PointsOfInterestInRegions {
            get {
                return this.PointsOfInterestInRegionsField;
            }
            set {
                this.PointsOfInterestInRegionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public RegionAutomobile[] RegionAutomobiles {
            get {
                return this.RegionAutomobilesField;
            }
            set {
                this.RegionAutomobilesField = value;
            }
        }
    }
}
