namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GPSRequestsConfirmed", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration." +
        "DAL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GPSRequestsConfirmed {
        
        private int IDField;
        
        private string IMEIField;

        private System.Guid UserIdField;

        private System.DateTime ArrangeDateField;
        
        private System.Nullable<System.DateTime> LastAttemptDateField;
        
        private int AttemptsField;
        
        private int StateField;
        
        private string EndpointURLsField;
        
        private string VERField;
        
        private string GPSMODEField;
        
        private string GPSONLINEField;
        
        private string GPSONLINEINTLField;
        
        private string GPSONLINEEXPIRField;
        
        private string TOWSTARTRADIUSField;
        
        private string TOWSTOPRADIUSField;
        
        private string GPSSTOPINTLField;
        
        private string NOGPSDEBOUNCEField;
        
        private string ENGINEMODEField;
        
        private string ENGINEFILTERMODEField;
        
        private string ENGINEONField;
        
        private string ENGINEONDEBOUNCEField;
        
        private string ENGINEOFFField;
        
        private string ENGINEOFFDEBOUNCEField;
        
        private string ENGINEGPIOField;
        
        private string MAXINTLField;
        
        private string MAXDISTField;
        
        private string MAXANGLEField;
        
        private string GPSSTOPSPEEDField;
        
        private string GPSSTARTSPEEDField;

        private string RAISEVALIDITYCHANGEField;
        
        private string GPSUPLOADINTLField;
        
        private string GPSREDIRField;
        
        private string FUELENABLEDField;
        
        private string FUELMINVALUEField;
        
        private string FUELSAMPLECOUNTField;
        
        private string FUELMINDELTAField;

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
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime ArrangeDate {
            get {
                return this.ArrangeDateField;
            }
            set {
                this.ArrangeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.Nullable<System.DateTime> LastAttemptDate {
            get {
                return this.LastAttemptDateField;
            }
            set {
                this.LastAttemptDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int Attempts {
            get {
                return this.AttemptsField;
            }
            set {
                this.AttemptsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string EndpointURLs {
            get {
                return this.EndpointURLsField;
            }
            set {
                this.EndpointURLsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string VER {
            get {
                return this.VERField;
            }
            set {
                this.VERField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string GPSMODE {
            get {
                return this.GPSMODEField;
            }
            set {
                this.GPSMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string GPSONLINE {
            get {
                return this.GPSONLINEField;
            }
            set {
                this.GPSONLINEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string GPSONLINEINTL {
            get {
                return this.GPSONLINEINTLField;
            }
            set {
                this.GPSONLINEINTLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string GPSONLINEEXPIR {
            get {
                return this.GPSONLINEEXPIRField;
            }
            set {
                this.GPSONLINEEXPIRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string TOWSTARTRADIUS {
            get {
                return this.TOWSTARTRADIUSField;
            }
            set {
                this.TOWSTARTRADIUSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string TOWSTOPRADIUS {
            get {
                return this.TOWSTOPRADIUSField;
            }
            set {
                this.TOWSTOPRADIUSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string GPSSTOPINTL {
            get {
                return this.GPSSTOPINTLField;
            }
            set {
                this.GPSSTOPINTLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string NOGPSDEBOUNCE {
            get {
                return this.NOGPSDEBOUNCEField;
            }
            set {
                this.NOGPSDEBOUNCEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string ENGINEMODE {
            get {
                return this.ENGINEMODEField;
            }
            set {
                this.ENGINEMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string ENGINEFILTERMODE {
            get {
                return this.ENGINEFILTERMODEField;
            }
            set {
                this.ENGINEFILTERMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public string ENGINEON {
            get {
                return this.ENGINEONField;
            }
            set {
                this.ENGINEONField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string ENGINEONDEBOUNCE {
            get {
                return this.ENGINEONDEBOUNCEField;
            }
            set {
                this.ENGINEONDEBOUNCEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public string ENGINEOFF {
            get {
                return this.ENGINEOFFField;
            }
            set {
                this.ENGINEOFFField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public string ENGINEOFFDEBOUNCE {
            get {
                return this.ENGINEOFFDEBOUNCEField;
            }
            set {
                this.ENGINEOFFDEBOUNCEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public string ENGINEGPIO {
            get {
                return this.ENGINEGPIOField;
            }
            set {
                this.ENGINEGPIOField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public string MAXINTL {
            get {
                return this.MAXINTLField;
            }
            set {
                this.MAXINTLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public string MAXDIST {
            get {
                return this.MAXDISTField;
            }
            set {
                this.MAXDISTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public string MAXANGLE {
            get {
                return this.MAXANGLEField;
            }
            set {
                this.MAXANGLEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public string GPSSTOPSPEED {
            get {
                return this.GPSSTOPSPEEDField;
            }
            set {
                this.GPSSTOPSPEEDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public string GPSSTARTSPEED {
            get {
                return this.GPSSTARTSPEEDField;
            }
            set {
                this.GPSSTARTSPEEDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public string RAISEVALIDITYCHANGE {
            get {
                return this.RAISEVALIDITYCHANGEField;
            }
            set {
                this.RAISEVALIDITYCHANGEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=30)]
        public string GPSUPLOADINTL {
            get {
                return this.GPSUPLOADINTLField;
            }
            set {
                this.GPSUPLOADINTLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=31)]
        public string GPSREDIR {
            get {
                return this.GPSREDIRField;
            }
            set {
                this.GPSREDIRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=32)]
        public string FUELENABLED {
            get {
                return this.FUELENABLEDField;
            }
            set {
                this.FUELENABLEDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=33)]
        public string FUELMINVALUE {
            get {
                return this.FUELMINVALUEField;
            }
            set {
                this.FUELMINVALUEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=34)]
        public string FUELSAMPLECOUNT {
            get {
                return this.FUELSAMPLECOUNTField;
            }
            set {
                this.FUELSAMPLECOUNTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=35)]
        public string FUELMINDELTA {
            get {
                return this.FUELMINDELTAField;
            }
            set {
                this.FUELMINDELTAField = value;
            }
        }
    }
}
