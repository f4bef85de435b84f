namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GroupsOfInterest", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class GroupsOfInterest : object {
        private int IDField;

        private string NameField;

        private bool VisualizeField;

        private string ImageURLField;

        private bool?IsActiveField;

        private int?RangeField;

        private int?ZoomLevelField;

        private string DescriptionField;

        private ClientToGOI[] ClientToGOIsField;

        private PointsOfInterest[] PointsOfInterestsField;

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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visualize {
            get {
                return this.VisualizeField;
            }
            set {
                this.VisualizeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string ImageURL {
            get {
                return this.ImageURLField;
            }
            set {
                this.ImageURLField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool?IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int?Range {
            get {
                return this.RangeField;
            }
            set {
                this.RangeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int?ZoomLevel {
            get {
                return this.ZoomLevelField;
            }
            set {
                this.ZoomLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public ClientToGOI[] ClientToGOIs {
            get {
                return this.ClientToGOIsField;
            }
            set {
                this.ClientToGOIsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public PointsOfInterest[] PointsOfInterests {
            get {
                return this.PointsOfInterestsField;
            }
            set {
                this.PointsOfInterestsField = value;
            }
        }
    }
}
