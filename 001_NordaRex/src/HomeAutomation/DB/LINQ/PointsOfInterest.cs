namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PointsOfInterest", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class PointsOfInterest : object {
        private int IDField;

        private int GroupsOfInterestIDField;

        private string NameField;

        private string LongitudeField;

        private string LatitudeField;

        private bool VisualizeField;

        private string ImageURLField;

        private bool?IsActiveField;

        private int?RangeField;

        private int?ZoomLevelField;

        private string DescriptionField;

        private int SField;

        private PointsOfInterestInRegion[] PointsOfInterestInRegionsField;

        private PatrolAlarm[] PatrolAlarmsField;

        private PatrolRequest[] PatrolRequestsField;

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
        public int GroupsOfInterestID {
            get {
                return this.GroupsOfInterestIDField;
            }
            set {
                this.GroupsOfInterestIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string Longitude {
            get {
                return this.LongitudeField;
            }
            set {
                this.LongitudeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string Latitude {
            get {
                return this.LatitudeField;
            }
            set {
                this.LatitudeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool Visualize {
            get {
                return this.VisualizeField;
            }
            set {
                this.VisualizeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string ImageURL {
            get {
                return this.ImageURLField;
            }
            set {
                this.ImageURLField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool?IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int?Range {
            get {
                return this.RangeField;
            }
            set {
                this.RangeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int?ZoomLevel {
            get {
                return this.ZoomLevelField;
            }
            set {
                this.ZoomLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public int S {
            get {
                return this.SField;
            }
            set {
                this.SField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public PointsOfInterestInRegion[] PointsOfInterestInRegions {
            get {
                return this.PointsOfInterestInRegionsField;
            }
            set {
                this.PointsOfInterestInRegionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public PatrolAlarm[] PatrolAlarms {
            get {
                return this.PatrolAlarmsField;
            }
            set {
                this.PatrolAlarmsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public PatrolRequest[] PatrolRequests {
            get {
                return this.PatrolRequestsField;
            }
            set {
                this.PatrolRequestsField = value;
            }
        }
    }
}
