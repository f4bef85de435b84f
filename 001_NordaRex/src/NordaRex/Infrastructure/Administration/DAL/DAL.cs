namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration" +
        ".DAL")]
    public partial class DeviceRequest : object {
        
        private bool MergeRequestField;
        
        private bool OnlineField;
        
        private int IDField;
        
        private string IMEIField;
        
        private System.Guid UserIdField;
        
        private System.DateTime ArrangeDateField;
        
        private System.Nullable<System.DateTime> LastAttemptDateField;
        
        private int AttemptsField;
        
        private int StateField;
        
        private string EndpointURLsField;
        
        private string VERField;
        
        private string RURLField;
        
        private string RURL2Field;
        
        private string RURL2EXPIRField;
        
        private string GPRSAPNField;
        
        private string GPRSUSERField;
        
        private string GPRSPASSField;
        
        private string GPRSAPN2Field;
        
        private string GPRSUSER2Field;
        
        private string GPRSPASS2Field;
        
        private string LANURLField;
        
        private string LANURL2Field;
        
        private string LANMODEField;
        
        private string W5100GATEWAYField;
        
        private string W5100MASKField;
        
        private string W5100MACField;
        
        private string W5100SRCIPField;
        
        private string LANACKTIMEOUTField;
        
        private string SRVREFRField;
        
        private string DEVREFRField;
        
        private string TCPHBINTLField;
        
        private string DEBUGField;
        
        private string DEBUGMODEField;
        
        private string VERBOSEField;
        
        private string LOGEXCField;
        
        private string RESETMODEField;
        
        private string DEFAULTSIMField;
        
        private string COPSMODEField;
        
        private string OP1Field;
        
        private string OP2Field;
        
        private string OP2HBQUOTField;
        
        private string SIM2COPSMODEField;
        
        private string SIM2OP1Field;
        
        private string SIM2OP2Field;
        
        private string SIM2OP2HBQUOTField;
        
        private string OP2EXPIRField;
        
        private string ACKTIMEOUTField;
        
        private string DEACTTIMEOUTField;
        
        private string ADCQUOTField;
        
        private string LOYALTYREGField;
        
        private string LOYALTYRECField;
        
        private string LANBLOCKTIMEOUTField;
        
        private string LANTUNNELURLField;
        
        private string WIFISSIDField;
        
        private string WIFIPASSWORDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MergeRequest {
            get {
                return this.MergeRequestField;
            }
            set {
                this.MergeRequestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Online {
            get {
                return this.OnlineField;
            }
            set {
                this.OnlineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.Guid UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.DateTime ArrangeDate {
            get {
                return this.ArrangeDateField;
            }
            set {
                this.ArrangeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.Nullable<System.DateTime> LastAttemptDate {
            get {
                return this.LastAttemptDateField;
            }
            set {
                this.LastAttemptDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int Attempts {
            get {
                return this.AttemptsField;
            }
            set {
                this.AttemptsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string EndpointURLs {
            get {
                return this.EndpointURLsField;
            }
            set {
                this.EndpointURLsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string VER {
            get {
                return this.VERField;
            }
            set {
                this.VERField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string RURL {
            get {
                return this.RURLField;
            }
            set {
                this.RURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string RURL2 {
            get {
                return this.RURL2Field;
            }
            set {
                this.RURL2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string RURL2EXPIR {
            get {
                return this.RURL2EXPIRField;
            }
            set {
                this.RURL2EXPIRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string GPRSAPN {
            get {
                return this.GPRSAPNField;
            }
            set {
                this.GPRSAPNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string GPRSUSER {
            get {
                return this.GPRSUSERField;
            }
            set {
                this.GPRSUSERField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string GPRSPASS {
            get {
                return this.GPRSPASSField;
            }
            set {
                this.GPRSPASSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string GPRSAPN2 {
            get {
                return this.GPRSAPN2Field;
            }
            set {
                this.GPRSAPN2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string GPRSUSER2 {
            get {
                return this.GPRSUSER2Field;
            }
            set {
                this.GPRSUSER2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public string GPRSPASS2 {
            get {
                return this.GPRSPASS2Field;
            }
            set {
                this.GPRSPASS2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string LANURL {
            get {
                return this.LANURLField;
            }
            set {
                this.LANURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public string LANURL2 {
            get {
                return this.LANURL2Field;
            }
            set {
                this.LANURL2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public string LANMODE {
            get {
                return this.LANMODEField;
            }
            set {
                this.LANMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public string W5100GATEWAY {
            get {
                return this.W5100GATEWAYField;
            }
            set {
                this.W5100GATEWAYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public string W5100MASK {
            get {
                return this.W5100MASKField;
            }
            set {
                this.W5100MASKField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public string W5100MAC {
            get {
                return this.W5100MACField;
            }
            set {
                this.W5100MACField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public string W5100SRCIP {
            get {
                return this.W5100SRCIPField;
            }
            set {
                this.W5100SRCIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public string LANACKTIMEOUT {
            get {
                return this.LANACKTIMEOUTField;
            }
            set {
                this.LANACKTIMEOUTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public string SRVREFR {
            get {
                return this.SRVREFRField;
            }
            set {
                this.SRVREFRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public string DEVREFR {
            get {
                return this.DEVREFRField;
            }
            set {
                this.DEVREFRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=30)]
        public string TCPHBINTL {
            get {
                return this.TCPHBINTLField;
            }
            set {
                this.TCPHBINTLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=31)]
        public string DEBUG {
            get {
                return this.DEBUGField;
            }
            set {
                this.DEBUGField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=32)]
        public string DEBUGMODE {
            get {
                return this.DEBUGMODEField;
            }
            set {
                this.DEBUGMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=33)]
        public string VERBOSE {
            get {
                return this.VERBOSEField;
            }
            set {
                this.VERBOSEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=34)]
        public string LOGEXC {
            get {
                return this.LOGEXCField;
            }
            set {
                this.LOGEXCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=35)]
        public string RESETMODE {
            get {
                return this.RESETMODEField;
            }
            set {
                this.RESETMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=36)]
        public string DEFAULTSIM {
            get {
                return this.DEFAULTSIMField;
            }
            set {
                this.DEFAULTSIMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=37)]
        public string COPSMODE {
            get {
                return this.COPSMODEField;
            }
            set {
                this.COPSMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=38)]
        public string OP1 {
            get {
                return this.OP1Field;
            }
            set {
                this.OP1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=39)]
        public string OP2 {
            get {
                return this.OP2Field;
            }
            set {
                this.OP2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=40)]
        public string OP2HBQUOT {
            get {
                return this.OP2HBQUOTField;
            }
            set {
                this.OP2HBQUOTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=41)]
        public string SIM2COPSMODE {
            get {
                return this.SIM2COPSMODEField;
            }
            set {
                this.SIM2COPSMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=42)]
        public string SIM2OP1 {
            get {
                return this.SIM2OP1Field;
            }
            set {
                this.SIM2OP1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=43)]
        public string SIM2OP2 {
            get {
                return this.SIM2OP2Field;
            }
            set {
                this.SIM2OP2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=44)]
        public string SIM2OP2HBQUOT {
            get {
                return this.SIM2OP2HBQUOTField;
            }
            set {
                this.SIM2OP2HBQUOTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=45)]
        public string OP2EXPIR {
            get {
                return this.OP2EXPIRField;
            }
            set {
                this.OP2EXPIRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=46)]
        public string ACKTIMEOUT {
            get {
                return this.ACKTIMEOUTField;
            }
            set {
                this.ACKTIMEOUTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=47)]
        public string DEACTTIMEOUT {
            get {
                return this.DEACTTIMEOUTField;
            }
            set {
                this.DEACTTIMEOUTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=48)]
        public string ADCQUOT {
            get {
                return this.ADCQUOTField;
            }
            set {
                this.ADCQUOTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=49)]
        public string LOYALTYREG {
            get {
                return this.LOYALTYREGField;
            }
            set {
                this.LOYALTYREGField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=50)]
        public string LOYALTYREC {
            get {
                return this.LOYALTYRECField;
            }
            set {
                this.LOYALTYRECField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=51)]
        public string LANBLOCKTIMEOUT {
            get {
                return this.LANBLOCKTIMEOUTField;
            }
            set {
                this.LANBLOCKTIMEOUTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=52)]
        public string LANTUNNELURL {
            get {
                return this.LANTUNNELURLField;
            }
            set {
                this.LANTUNNELURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=53)]
        public string WIFISSID {
            get {
                return this.WIFISSIDField;
            }
            set {
                this.WIFISSIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=54)]
        public string WIFIPASSWORD {
            get {
                return this.WIFIPASSWORDField;
            }
            set {
                this.WIFIPASSWORDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOTRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration" +
        ".DAL")]
    public partial class SOTRequest : object {
        
        private bool MergeRequestField;
        
        private bool OnlineField;
        
        private int IDField;
        
        private string IMEIField;
        
        private System.Guid UserIdField;
        
        private System.DateTime ArrangeDateField;
        
        private System.Nullable<System.DateTime> LastAttemptDateField;
        
        private int AttemptsField;
        
        private int StateField;
        
        private string EndpointURLsField;
        
        private string VERField;
        
        private string SOTHBField;
        
        private string INPUTSField;
        
        private string DEBOUNCEField;
        
        private string SOTPWRMODEField;
        
        private string SOTPWRTHRESHField;
        
        private string SOTPWRTHRESHINTERVALField;
        
        private string SOTBATTHRESHField;
        
        private string RFBATTHRESHField;
        
        private string SOTBATTHRESHINTERVALField;
        
        private string SOTBATCRITICALTHRESHField;
        
        private string SOTBATCRITICALDELAYField;
        
        private string AUTOSHUTDOWNField;
        
        private string COM1BAUDField;
        
        private string COM1EVENTSField;
        
        private string COM1TUNNELField;
        
        private string COM2BAUDField;
        
        private string COM2EVENTSField;
        
        private string COM2TUNNELField;
        
        private string COM3BAUDField;
        
        private string COM3EVENTSField;
        
        private string COM3TUNNELField;
        
        private string PARADOXEXTENDEDField;
        
        private string JAMMINGOUTPUTSField;
        
        private string INPUTSHIGHCLIPField;
        
        private string INPUTSLOWCLIPField;
        
        private string INPUTSCLIPPHONEField;
        
        private string INPUTSCLIPPHONE2Field;
        
        private string SMSMODETIMEOUTField;
        
        private string SMSEVENTSField;
        
        private string SMSPHONEField;
        
        private string SMSPHONE2Field;
        
        private string SMSCYCLEField;
        
        private string ALARMSTATEINField;
        
        private string ARMEDLEVELField;
        
        private string ALARMCTRLOUTField;
        
        private string ALARMCTRLINTLField;
        
        private string ALARMCTRLMODEField;
        
        private string ALARMCTRLTOLERANCEField;
        
        private string VEEDERField;
        
        private string DTMFCFGField;
        
        private string DNISENABLEDField;
        
        private string DTMFPHONELENField;
        
        private string DTMFIGNORECHECKSUMField;
        
        private string USERINJECTINTLField;
        
        private string M2MMODEMCFGField;
        
        private string LINEVOLTAGEField;
        
        private string LINEFAULTDELAYField;
        
        private string PARADOXFILTERField;
        
        private string ALLOWLONGACCTField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MergeRequest {
            get {
                return this.MergeRequestField;
            }
            set {
                this.MergeRequestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Online {
            get {
                return this.OnlineField;
            }
            set {
                this.OnlineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.Guid UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.DateTime ArrangeDate {
            get {
                return this.ArrangeDateField;
            }
            set {
                this.ArrangeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.Nullable<System.DateTime> LastAttemptDate {
            get {
                return this.LastAttemptDateField;
            }
            set {
                this.LastAttemptDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int Attempts {
            get {
                return this.AttemptsField;
            }
            set {
                this.AttemptsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string EndpointURLs {
            get {
                return this.EndpointURLsField;
            }
            set {
                this.EndpointURLsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string VER {
            get {
                return this.VERField;
            }
            set {
                this.VERField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string SOTHB {
            get {
                return this.SOTHBField;
            }
            set {
                this.SOTHBField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string INPUTS {
            get {
                return this.INPUTSField;
            }
            set {
                this.INPUTSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string DEBOUNCE {
            get {
                return this.DEBOUNCEField;
            }
            set {
                this.DEBOUNCEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string SOTPWRMODE {
            get {
                return this.SOTPWRMODEField;
            }
            set {
                this.SOTPWRMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string SOTPWRTHRESH {
            get {
                return this.SOTPWRTHRESHField;
            }
            set {
                this.SOTPWRTHRESHField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string SOTPWRTHRESHINTERVAL {
            get {
                return this.SOTPWRTHRESHINTERVALField;
            }
            set {
                this.SOTPWRTHRESHINTERVALField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string SOTBATTHRESH {
            get {
                return this.SOTBATTHRESHField;
            }
            set {
                this.SOTBATTHRESHField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string RFBATTHRESH {
            get {
                return this.RFBATTHRESHField;
            }
            set {
                this.RFBATTHRESHField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public string SOTBATTHRESHINTERVAL {
            get {
                return this.SOTBATTHRESHINTERVALField;
            }
            set {
                this.SOTBATTHRESHINTERVALField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string SOTBATCRITICALTHRESH {
            get {
                return this.SOTBATCRITICALTHRESHField;
            }
            set {
                this.SOTBATCRITICALTHRESHField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public string SOTBATCRITICALDELAY {
            get {
                return this.SOTBATCRITICALDELAYField;
            }
            set {
                this.SOTBATCRITICALDELAYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public string AUTOSHUTDOWN {
            get {
                return this.AUTOSHUTDOWNField;
            }
            set {
                this.AUTOSHUTDOWNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public string COM1BAUD {
            get {
                return this.COM1BAUDField;
            }
            set {
                this.COM1BAUDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public string COM1EVENTS {
            get {
                return this.COM1EVENTSField;
            }
            set {
                this.COM1EVENTSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public string COM1TUNNEL {
            get {
                return this.COM1TUNNELField;
            }
            set {
                this.COM1TUNNELField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public string COM2BAUD {
            get {
                return this.COM2BAUDField;
            }
            set {
                this.COM2BAUDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public string COM2EVENTS {
            get {
                return this.COM2EVENTSField;
            }
            set {
                this.COM2EVENTSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public string COM2TUNNEL {
            get {
                return this.COM2TUNNELField;
            }
            set {
                this.COM2TUNNELField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public string COM3BAUD {
            get {
                return this.COM3BAUDField;
            }
            set {
                this.COM3BAUDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=30)]
        public string COM3EVENTS {
            get {
                return this.COM3EVENTSField;
            }
            set {
                this.COM3EVENTSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=31)]
        public string COM3TUNNEL {
            get {
                return this.COM3TUNNELField;
            }
            set {
                this.COM3TUNNELField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=32)]
        public string PARADOXEXTENDED {
            get {
                return this.PARADOXEXTENDEDField;
            }
            set {
                this.PARADOXEXTENDEDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=33)]
        public string JAMMINGOUTPUTS {
            get {
                return this.JAMMINGOUTPUTSField;
            }
            set {
                this.JAMMINGOUTPUTSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=34)]
        public string INPUTSHIGHCLIP {
            get {
                return this.INPUTSHIGHCLIPField;
            }
            set {
                this.INPUTSHIGHCLIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=35)]
        public string INPUTSLOWCLIP {
            get {
                return this.INPUTSLOWCLIPField;
            }
            set {
                this.INPUTSLOWCLIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=36)]
        public string INPUTSCLIPPHONE {
            get {
                return this.INPUTSCLIPPHONEField;
            }
            set {
                this.INPUTSCLIPPHONEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=37)]
        public string INPUTSCLIPPHONE2 {
            get {
                return this.INPUTSCLIPPHONE2Field;
            }
            set {
                this.INPUTSCLIPPHONE2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=38)]
        public string SMSMODETIMEOUT {
            get {
                return this.SMSMODETIMEOUTField;
            }
            set {
                this.SMSMODETIMEOUTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=39)]
        public string SMSEVENTS {
            get {
                return this.SMSEVENTSField;
            }
            set {
                this.SMSEVENTSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=40)]
        public string SMSPHONE {
            get {
                return this.SMSPHONEField;
            }
            set {
                this.SMSPHONEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=41)]
        public string SMSPHONE2 {
            get {
                return this.SMSPHONE2Field;
            }
            set {
                this.SMSPHONE2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=42)]
        public string SMSCYCLE {
            get {
                return this.SMSCYCLEField;
            }
            set {
                this.SMSCYCLEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=43)]
        public string ALARMSTATEIN {
            get {
                return this.ALARMSTATEINField;
            }
            set {
                this.ALARMSTATEINField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=44)]
        public string ARMEDLEVEL {
            get {
                return this.ARMEDLEVELField;
            }
            set {
                this.ARMEDLEVELField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=45)]
        public string ALARMCTRLOUT {
            get {
                return this.ALARMCTRLOUTField;
            }
            set {
                this.ALARMCTRLOUTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=46)]
        public string ALARMCTRLINTL {
            get {
                return this.ALARMCTRLINTLField;
            }
            set {
                this.ALARMCTRLINTLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=47)]
        public string ALARMCTRLMODE {
            get {
                return this.ALARMCTRLMODEField;
            }
            set {
                this.ALARMCTRLMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=48)]
        public string ALARMCTRLTOLERANCE {
            get {
                return this.ALARMCTRLTOLERANCEField;
            }
            set {
                this.ALARMCTRLTOLERANCEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=49)]
        public string VEEDER {
            get {
                return this.VEEDERField;
            }
            set {
                this.VEEDERField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=50)]
        public string DTMFCFG {
            get {
                return this.DTMFCFGField;
            }
            set {
                this.DTMFCFGField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=51)]
        public string DNISENABLED {
            get {
                return this.DNISENABLEDField;
            }
            set {
                this.DNISENABLEDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=52)]
        public string DTMFPHONELEN {
            get {
                return this.DTMFPHONELENField;
            }
            set {
                this.DTMFPHONELENField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=53)]
        public string DTMFIGNORECHECKSUM {
            get {
                return this.DTMFIGNORECHECKSUMField;
            }
            set {
                this.DTMFIGNORECHECKSUMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=54)]
        public string USERINJECTINTL {
            get {
                return this.USERINJECTINTLField;
            }
            set {
                this.USERINJECTINTLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=55)]
        public string M2MMODEMCFG {
            get {
                return this.M2MMODEMCFGField;
            }
            set {
                this.M2MMODEMCFGField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=56)]
        public string LINEVOLTAGE {
            get {
                return this.LINEVOLTAGEField;
            }
            set {
                this.LINEVOLTAGEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=57)]
        public string LINEFAULTDELAY {
            get {
                return this.LINEFAULTDELAYField;
            }
            set {
                this.LINEFAULTDELAYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=58)]
        public string PARADOXFILTER {
            get {
                return this.PARADOXFILTERField;
            }
            set {
                this.PARADOXFILTERField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=59)]
        public string ALLOWLONGACCT {
            get {
                return this.ALLOWLONGACCTField;
            }
            set {
                this.ALLOWLONGACCTField = value;
            }
        }
    }
}
