namespace NordaRex.Infrastructure.Administration.DAL
{
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceRequestsConfirmed", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DeviceRequestsConfirmed
    {
        
        private int idField;
        
        private string iMEIField;
        
        private System.Guid userIdField;
        
        private System.DateTime arrangeDateField;
        
        private Nullable<System.DateTime> lastAttemptDateField;
        
        private int attemptsField;
        
        private int stateField;
        
        private string endpointURLsField;
        
        private string vERField;
        
        private string rURLField;
        
        private string rURL2Field;
        
        private string rURL2EXPIRField;
        
        private string gPRSAPNField;
        
        private string gPRSUSERField;
        
        private string gPRSPASSField;
        
        private string gPRSAPN2Field;
        
        private string gPRSUSER2Field;
        
        private string gPRSPASS2Field;
        
        private string lANURLField;
        
        private string lANURL2Field;
        
        private string lANMODEField;
        
        private string w5100GATEWAYField;
        
        private string w5100MASKField;
        
        private string w5100MACField;
        
        private string w5100SRCIPField;
        
        private string lANACKTIMEOUTField;
        
        private string sRVREFRField;
        
        private string dEVREFRField;
        
        private string tCPHBINTLField;
        
        private string dEBUGField;
        
        private string dEBUGMODEField;
        
        private string vERBOSEField;
        
        private string lOGEXCField;
        
        private string rESETMODEField;
        
        private string dEFAULTSIMField;
        
        private string cOPSMODEField;
        
        private string oP1Field;
        
        private string oP2Field;
        
        private string oP2HBQUOTField;
        
        private string sIM2COPSMODEField;
        
        private string sIM2OP1Field;
        
        private string sIM2OP2Field;
        
        private string sIM2OP2HBQUOTField;
        
        private string oP2EXPIRField;
        
        private string aCKTIMEOUTField;
        
        private string dEACTTIMEOUTField;
        
        private string aDCQUOTField;
        
        private string lOYALTYREGField;
        
        private string lOYALTYRECField;
        
        private string lANBLOCKTIMEOUTField;
        
        private string lANTUNNELURLField;
        
        private string wIFISSIDField;
        
        private string wIFIPASSWORDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI
        {
            get
            {
                return this.iMEIField;
            }
            set
            {
                this.iMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime ArrangeDate
        {
            get
            {
                return this.arrangeDateField;
            }
            set
            {
                this.arrangeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public Nullable<System.DateTime> LastAttemptDate
        {
            get
            {
                return this.lastAttemptDateField;
            }
            set
            {
                this.lastAttemptDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int Attempts
        {
            get
            {
                return this.attemptsField;
            }
            set
            {
                this.attemptsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string EndpointURLs
        {
            get
            {
                return this.endpointURLsField;
            }
            set
            {
                this.endpointURLsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string VER
        {
            get
            {
                return this.vERField;
            }
            set
            {
                this.vERField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string RURL
        {
            get
            {
                return this.rURLField;
            }
            set
            {
                this.rURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string RURL2
        {
            get
            {
                return this.rURL2Field;
            }
            set
            {
                this.rURL2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string RURL2EXPIR
        {
            get
            {
                return this.rURL2EXPIRField;
            }
            set
            {
                this.rURL2EXPIRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string GPRSAPN
        {
            get
            {
                return this.gPRSAPNField;
            }
            set
            {
                this.gPRSAPNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string GPRSUSER
        {
            get
            {
                return this.gPRSUSERField;
            }
            set
            {
                this.gPRSUSERField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string GPRSPASS
        {
            get
            {
                return this.gPRSPASSField;
            }
            set
            {
                this.gPRSPASSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string GPRSAPN2
        {
            get
            {
                return this.gPRSAPN2Field;
            }
            set
            {
                this.gPRSAPN2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string GPRSUSER2
        {
            get
            {
                return this.gPRSUSER2Field;
            }
            set
            {
                this.gPRSUSER2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string GPRSPASS2
        {
            get
            {
                return this.gPRSPASS2Field;
            }
            set
            {
                this.gPRSPASS2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string LANURL
        {
            get
            {
                return this.lANURLField;
            }
            set
            {
                this.lANURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public string LANURL2
        {
            get
            {
                return this.lANURL2Field;
            }
            set
            {
                this.lANURL2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string LANMODE
        {
            get
            {
                return this.lANMODEField;
            }
            set
            {
                this.lANMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public string W5100GATEWAY
        {
            get
            {
                return this.w5100GATEWAYField;
            }
            set
            {
                this.w5100GATEWAYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public string W5100MASK
        {
            get
            {
                return this.w5100MASKField;
            }
            set
            {
                this.w5100MASKField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public string W5100MAC
        {
            get
            {
                return this.w5100MACField;
            }
            set
            {
                this.w5100MACField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public string W5100SRCIP
        {
            get
            {
                return this.w5100SRCIPField;
            }
            set
            {
                this.w5100SRCIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public string LANACKTIMEOUT
        {
            get
            {
                return this.lANACKTIMEOUTField;
            }
            set
            {
                this.lANACKTIMEOUTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public string SRVREFR
        {
            get
            {
                return this.sRVREFRField;
            }
            set
            {
                this.sRVREFRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public string DEVREFR
        {
            get
            {
                return this.dEVREFRField;
            }
            set
            {
                this.dEVREFRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public string TCPHBINTL
        {
            get
            {
                return this.tCPHBINTLField;
            }
            set
            {
                this.tCPHBINTLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public string DEBUG
        {
            get
            {
                return this.dEBUGField;
            }
            set
            {
                this.dEBUGField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=30)]
        public string DEBUGMODE
        {
            get
            {
                return this.dEBUGMODEField;
            }
            set
            {
                this.dEBUGMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=31)]
        public string VERBOSE
        {
            get
            {
                return this.vERBOSEField;
            }
            set
            {
                this.vERBOSEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=32)]
        public string LOGEXC
        {
            get
            {
                return this.lOGEXCField;
            }
            set
            {
                this.lOGEXCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=33)]
        public string RESETMODE
        {
            get
            {
                return this.rESETMODEField;
            }
            set
            {
                this.rESETMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=34)]
        public string DEFAULTSIM
        {
            get
            {
                return this.dEFAULTSIMField;
            }
            set
            {
                this.dEFAULTSIMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=35)]
        public string COPSMODE
        {
            get
            {
                return this.cOPSMODEField;
            }
            set
            {
                this.cOPSMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=36)]
        public string OP1
        {
            get
            {
                return this.oP1Field;
            }
            set
            {
                this.oP1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=37)]
        public string OP2
        {
            get
            {
                return this.oP2Field;
            }
            set
            {
                this.oP2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=38)]
        public string OP2HBQUOT
        {
            get
            {
                return this.oP2HBQUOTField;
            }
            set
            {
                this.oP2HBQUOTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=39)]
        public string SIM2COPSMODE
        {
            get
            {
                return this.sIM2COPSMODEField;
            }
            set
            {
                this.sIM2COPSMODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=40)]
        public string SIM2OP1
        {
            get
            {
                return this.sIM2OP1Field;
            }
            set
            {
                this.sIM2OP1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=41)]
        public string SIM2OP2
        {
            get
            {
                return this.sIM2OP2Field;
            }
            set
            {
                this.sIM2OP2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=42)]
        public string SIM2OP2HBQUOT
        {
            get
            {
                return this.sIM2OP2HBQUOTField;
            }
            set
            {
                this.sIM2OP2HBQUOTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=43)]
        public string OP2EXPIR
        {
            get
            {
                return this.oP2EXPIRField;
            }
            set
            {
                this.oP2EXPIRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=44)]
        public string ACKTIMEOUT
        {
            get
            {
                return this.aCKTIMEOUTField;
            }
            set
            {
                this.aCKTIMEOUTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=45)]
        public string DEACTTIMEOUT
        {
            get
            {
                return this.dEACTTIMEOUTField;
            }
            set
            {
                this.dEACTTIMEOUTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=46)]
        public string ADCQUOT
        {
            get
            {
                return this.aDCQUOTField;
            }
            set
            {
                this.aDCQUOTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=47)]
        public string LOYALTYREG
        {
            get
            {
                return this.lOYALTYREGField;
            }
            set
            {
                this.lOYALTYREGField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=48)]
        public string LOYALTYREC
        {
            get
            {
                return this.lOYALTYRECField;
            }
            set
            {
                this.lOYALTYRECField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=49)]
        public string LANBLOCKTIMEOUT
        {
            get
            {
                return this.lANBLOCKTIMEOUTField;
            }
            set
            {
                this.lANBLOCKTIMEOUTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=50)]
        public string LANTUNNELURL
        {
            get
            {
                return this.lANTUNNELURLField;
            }
            set
            {
                this.lANTUNNELURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=51)]
        public string WIFISSID
        {
            get
            {
                return this.wIFISSIDField;
            }
            set
            {
                this.wIFISSIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=52)]
        public string WIFIPASSWORD
        {
            get
            {
                return this.wIFIPASSWORDField;
            }
            set
            {
                this.wIFIPASSWORDField = value;
            }
        }
    }
}
