namespace HomeAutomation.Configuration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolRequestEvent", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public class PatrolRequestEvent {
        
        private bool AcceptedField;
        
        private string AddressField;
        
        private bool ArrivedField;
        
        private bool CanceledField;
        
        private string DescriptionField;
        
        private bool FinishedField;
        
        private int IDField;
        
        private double LatitudeField;
        
        private double LongitudeField;
        
        private string NameField;
        
        private string POIDescriptionField;
        
        private System.Nullable<int> PatrolAlarmFirstIDField;
        
        private System.Nullable<int> PatrolAlarmLastIDField;
        
        private int[] RegionsIDField;
        
        private System.Nullable<int> ResponseRangeField;
        
        private System.DateTime SetTimeField;
        
        private string SiteNoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Accepted {
            get {
                return this.AcceptedField;
            }
            set {
                this.AcceptedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Arrived {
            get {
                return this.ArrivedField;
            }
            set {
                this.ArrivedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Canceled {
            get {
                return this.CanceledField;
            }
            set {
                this.CanceledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Finished {
            get {
                return this.FinishedField;
            }
            set {
                this.FinishedField = value;
            }
        }
        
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
        public double Latitude {
            get {
                return this.LatitudeField;
            }
            set {
                this.LatitudeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Longitude {
            get {
                return this.LongitudeField;
            }
            set {
                this.LongitudeField = value;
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
        public string POIDescription {
            get {
                return this.POIDescriptionField;
            }
            set {
                this.POIDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PatrolAlarmFirstID {
            get {
                return this.PatrolAlarmFirstIDField;
            }
            set {
                this.PatrolAlarmFirstIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PatrolAlarmLastID {
            get {
                return this.PatrolAlarmLastIDField;
            }
            set {
                this.PatrolAlarmLastIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] RegionsID {
            get {
                return this.RegionsIDField;
            }
            set {
                this.RegionsIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ResponseRange {
            get {
                return this.ResponseRangeField;
            }
            set {
                this.ResponseRangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SetTime {
            get {
                return this.SetTimeField;
            }
            set {
                this.SetTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo {
            get {
                return this.SiteNoField;
            }
            set {
                this.SiteNoField = value;
            }
        }
    }
}
