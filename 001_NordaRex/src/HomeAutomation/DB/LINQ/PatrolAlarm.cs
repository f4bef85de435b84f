namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolAlarm", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class PatrolAlarm : object {
        private int IDField;

        private int ClientIDField;

        private int PointsOfInterestIDField;

        private string SiteNoField;

        private string AddressField;

        private string AlarmMessageField;

        private System.DateTime SetTimeField;

        private System.DateTime?FinishTimeField;

        private bool ProcessedField;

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
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string AlarmMessage {
            get {
                return this.AlarmMessageField;
            }
            set {
                this.AlarmMessageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.DateTime SetTime {
            get {
                return this.SetTimeField;
            }
            set {
                this.SetTimeField = value;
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
        public bool Processed {
            get {
                return this.ProcessedField;
            }
            set {
                this.ProcessedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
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
