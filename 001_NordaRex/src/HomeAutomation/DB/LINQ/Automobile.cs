namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Automobile", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class Automobile : object {
        
        private int IDField;
        
        private System.Nullable<int> ClientIDField;
        
        private System.Nullable<int> ControllerIDField;
        
        private string MakeField;
        
        private string ModelField;
        
        private string RegNumberField;
        
        private double MinFuelField;
        
        private double MaxFuelField;
        
        private System.Nullable<int> SpeedLimitCityField;
        
        private System.Nullable<int> SpeedLimitRoadField;
        
        private System.Nullable<int> SpeedLimitHighwayField;
        
        private System.Nullable<decimal> FuelConsumptionStayField;
        
        private System.Nullable<decimal> FuelConsumptionCityField;
        
        private System.Nullable<decimal> FuelConsumptionRoadField;
        
        private string PanicAlarmCodeField;
        
        private System.Nullable<System.DateTime> PanicAlarmSetTimeField;
        
        private string EngineONCodeField;
        
        private System.Nullable<System.DateTime> EngineONSetTimeField;
        
        private System.Nullable<int> KilometersCorrectionField;
        
        private System.Nullable<bool> AutoOnlineField;
        
        private System.Nullable<bool> CalculateDistanceField;
        
        private System.Nullable<int> GPSIgnoreStaySecondsField;
        
        private Kilometre[] KilometresField;
        
        private AutomobileTablet[] AutomobileTabletsField;
        
        private RegionAutomobile[] RegionAutomobilesField;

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
        public System.Nullable<int> ClientID {
            get {
                return this.ClientIDField;
            }
            set {
                this.ClientIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.Nullable<int> ControllerID {
            get {
                return this.ControllerIDField;
            }
            set {
                this.ControllerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string Make {
            get {
                return this.MakeField;
            }
            set {
                this.MakeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string Model {
            get {
                return this.ModelField;
            }
            set {
                this.ModelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string RegNumber {
            get {
                return this.RegNumberField;
            }
            set {
                this.RegNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public double MinFuel {
            get {
                return this.MinFuelField;
            }
            set {
                this.MinFuelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public double MaxFuel {
            get {
                return this.MaxFuelField;
            }
            set {
                this.MaxFuelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.Nullable<int> SpeedLimitCity {
            get {
                return this.SpeedLimitCityField;
            }
            set {
                this.SpeedLimitCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.Nullable<int> SpeedLimitRoad {
            get {
                return this.SpeedLimitRoadField;
            }
            set {
                this.SpeedLimitRoadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public System.Nullable<int> SpeedLimitHighway {
            get {
                return this.SpeedLimitHighwayField;
            }
            set {
                this.SpeedLimitHighwayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public System.Nullable<decimal> FuelConsumptionStay {
            get {
                return this.FuelConsumptionStayField;
            }
            set {
                this.FuelConsumptionStayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public System.Nullable<decimal> FuelConsumptionCity {
            get {
                return this.FuelConsumptionCityField;
            }
            set {
                this.FuelConsumptionCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public System.Nullable<decimal> FuelConsumptionRoad {
            get {
                return this.FuelConsumptionRoadField;
            }
            set {
                this.FuelConsumptionRoadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string PanicAlarmCode {
            get {
                return this.PanicAlarmCodeField;
            }
            set {
                this.PanicAlarmCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public System.Nullable<System.DateTime> PanicAlarmSetTime {
            get {
                return this.PanicAlarmSetTimeField;
            }
            set {
                this.PanicAlarmSetTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string EngineONCode {
            get {
                return this.EngineONCodeField;
            }
            set {
                this.EngineONCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public System.Nullable<System.DateTime> EngineONSetTime {
            get {
                return this.EngineONSetTimeField;
            }
            set {
                this.EngineONSetTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public System.Nullable<int> KilometersCorrection {
            get {
                return this.KilometersCorrectionField;
            }
            set {
                this.KilometersCorrectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public System.Nullable<bool> AutoOnline {
            get {
                return this.AutoOnlineField;
            }
            set {
                this.AutoOnlineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public System.Nullable<bool> CalculateDistance {
            get {
                return this.CalculateDistanceField;
            }
            set {
                this.CalculateDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public System.Nullable<int> GPSIgnoreStaySeconds {
            get {
                return this.GPSIgnoreStaySecondsField;
            }
            set {
                this.GPSIgnoreStaySecondsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public Kilometre[] Kilometres {
            get {
                return this.KilometresField;
            }
            set {
                this.KilometresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public AutomobileTablet[] AutomobileTablets {
            get {
                return this.AutomobileTabletsField;
            }
            set {
                this.AutomobileTabletsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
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
