namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolRequest", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class PatrolRequest : object {
        private int IDField;

        private int ClientIDField;

        private int PointsOfInterestIDField;

        private string SiteNoField;

        private int TabletIDField;

        private System.DateTime?AcceptTimeField;

        private System.DateTime?ArriveTimeField;

        private System.DateTime?FinishTimeField;

        private int?PatrolAlarmFirstIDField;

        private int?PatrolAlarmLastIDField;

        private string AddressField;

        private string DescriptionField;

        private System.DateTime SetTimeField;

        private bool CanceledField;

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
        public int ClientID {
            get {
                return this.ClientIDField;
            }
            set {
                this.ClientIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PointsOfInterestID {
            get {
                return this.PointsOfInterestIDField;
            }
            set {
                this.PointsOfInterestIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string SiteNo {
            get {
                return this.SiteNoField;
            }
            set {
                this.SiteNoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int TabletID {
            get {
                return this.TabletIDField;
            }
            set {
                this.TabletIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.DateTime?AcceptTime {
            get {
                return this.AcceptTimeField;
            }
            set {
                this.AcceptTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.DateTime?ArriveTime {
            get {
                return this.ArriveTimeField;
            }
            set {
                this.ArriveTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public System.DateTime?FinishTime {
            get {
                return this.FinishTimeField;
            }
            set {
                this.FinishTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int?PatrolAlarmFirstID {
            get {
                return this.PatrolAlarmFirstIDField;
            }
            set {
                this.PatrolAlarmFirstIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int?PatrolAlarmLastID {
            get {
                return this.PatrolAlarmLastIDField;
            }
            set {
                this.PatrolAlarmLastIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public System.DateTime SetTime {
            get {
                return this.SetTimeField;
            }
            set {
                this.SetTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public bool Canceled {
            get {
                return this.CanceledField;
            }
            set {
                this.CanceledField = value;
            }
        }
    }
}
