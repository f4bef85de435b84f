/*
 * Two DataContract types that carry data in serializable form. The first is a small state record
 * that pairs an IMEI string with a state value and a date. The second is a GPS request that holds
 * bookkeeping values (id, user, dates, attempt count, state) followed by a long run of string
 * settings. Every public property just reads or writes its private backing field, with no
 * validation, defaulting or conversion, so exactly what a caller sets is what
 * DataContractSerializer writes. The wire shape is fixed by the explicit contract namespace and
 * the DataMember attributes, and in GPSRequest also by the Order values, so renaming, retyping or
 * renumbering a member changes what the other side must send or expect.
 */
namespace NordaRex.Infrastructure.Administration.DAL
{
    using System;
    using System.Net.Http;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Carries both [Serializable] and [DataContract]. DataContractSerializer follows the
    /// DataContract: it serializes only the three [DataMember] properties under the explicit
    /// namespace, which stays fixed even if the CLR namespace is moved. Field-based serializers
    /// such as BinaryFormatter would instead go through the private fields, so their names become
    /// part of that format.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public class ConfigRequestState
    {

        /// <summary>
        /// Stores whatever value is assigned; since a C# enum field can hold any value of its
        /// underlying type, values without a name in the enum are kept as they are.
        /// </summary>
        private ConfigRequestStateEnum ConfigRequestStateEnumField;

        private string IMEIField;

        private System.DateTime StateDateField;

        /// <summary>
        /// None of the three members sets Order, so DataContractSerializer writes them in
        /// alphabetical order: ConfigRequestStateEnum, IMEI, StateDate.
        /// </summary>
        [DataMember()]
        public ConfigRequestStateEnum ConfigRequestStateEnum
        {
            get
            {
                return this.ConfigRequestStateEnumField;
            }
            set
            {
                this.ConfigRequestStateEnumField = value;
            }
        }

        /// <summary>
        /// Plain string with no length or format check; null is accepted and serialized as a nil
        /// element because EmitDefaultValue is left at its default of true.
        /// </summary>
        [DataMember()]
        public string IMEI
        {
            get
            {
                return this.IMEIField;
            }
            set
            {
                this.IMEIField = value;
            }
        }

        /// <summary>
        /// A DateTime that was never set holds DateTime.MinValue and is serialized as that value
        /// rather than omitted, so a receiver cannot tell an unset date from a real one.
        /// </summary>
        [DataMember()]
        public System.DateTime StateDate
        {
            get
            {
                return this.StateDateField;
            }
            set
            {
                this.StateDateField = value;
            }
        }
    }

    /// <summary>
    /// Unlike ConfigRequestState it has no [Serializable], so only the DataContract path applies.
    /// Members that have an Order are written after those without one, sorted by Order and then by
    /// name.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    public class GPSRequest
    {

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

        /// <summary>
        /// MergeRequest and Online have no Order, so DataContractSerializer emits them first,
        /// alphabetically, ahead of ID. On the wire the sequence is MergeRequest, Online, ID, IMEI,
        /// UserId and so on. A new member added without Order would also land in this leading
        /// group.
        /// </summary>
        [DataMember()]
        public bool MergeRequest
        {
            get
            {
                return this.MergeRequestField;
            }
            set
            {
                this.MergeRequestField = value;
            }
        }

        /// <summary>
        /// A bool defaults to false, so an Online that was never set looks the same on the wire as
        /// an explicit false.
        /// </summary>
        [DataMember()]
        public bool Online
        {
            get
            {
                return this.OnlineField;
            }
            set
            {
                this.OnlineField = value;
            }
        }

        /// <summary>
        /// Order numbering starts at 2 and need not be contiguous; only the relative values matter.
        /// Reading is order-sensitive, so changing a number moves the element, and a peer that
        /// still uses the old sequence may fail to read it.
        /// </summary>
        [DataMember(Order = 2)]
        public int ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                this.IDField = value;
            }
        }

        [DataMember(Order = 3)]
        public string IMEI
        {
            get
            {
                return this.IMEIField;
            }
            set
            {
                this.IMEIField = value;
            }
        }

        /// <summary>
        /// A Guid left unset stays Guid.Empty and is serialized like any other value; nothing in
        /// this class requires it to be set.
        /// </summary>
        [DataMember(Order = 4)]
        public System.Guid UserId
        {
            get
            {
                return this.UserIdField;
            }
            set
            {
                this.UserIdField = value;
            }
        }

        /// <summary>
        /// Non-nullable, so an unset date goes out as DateTime.MinValue, in contrast to
        /// LastAttemptDate below, which can be null.
        /// </summary>
        [DataMember(Order = 5)]
        public System.DateTime ArrangeDate
        {
            get
            {
                return this.ArrangeDateField;
            }
            set
            {
                this.ArrangeDateField = value;
            }
        }

        /// <summary>
        /// Nullable, so null is a state distinct from any date: left null, it is written as a nil
        /// element rather than as a default date.
        /// </summary>
        [DataMember(Order = 6)]
        public System.Nullable<System.DateTime> LastAttemptDate
        {
            get
            {
                return this.LastAttemptDateField;
            }
            set
            {
                this.LastAttemptDateField = value;
            }
        }

        /// <summary>
        /// Nothing in this class ties Attempts to LastAttemptDate or increments it; the caller sets
        /// each one independently.
        /// </summary>
        [DataMember(Order = 7)]
        public int Attempts
        {
            get
            {
                return this.AttemptsField;
            }
            set
            {
                this.AttemptsField = value;
            }
        }

        /// <summary>
        /// State is a raw int, not the ConfigRequestStateEnum used by ConfigRequestState, so any
        /// int value round-trips unchecked.
        /// </summary>
        [DataMember(Order = 8)]
        public int State
        {
            get
            {
                return this.StateField;
            }
            set
            {
                this.StateField = value;
            }
        }

        /// <summary>
        /// Held as one string; this class neither splits it into parts nor checks its format.
        /// </summary>
        [DataMember(Order = 9)]
        public string EndpointURLs
        {
            get
            {
                return this.EndpointURLsField;
            }
            set
            {
                this.EndpointURLsField = value;
            }
        }

        /// <summary>
        /// From VER through FUELMINDELTA (Order 10 to 37) every setting is a string, so numeric or
        /// flag-like values travel as text and are never parsed or range-checked here. A setting
        /// left unset stays null and is written as a nil element.
        /// </summary>
        [DataMember(Order = 10)]
        public string VER
        {
            get
            {
                return this.VERField;
            }
            set
            {
                this.VERField = value;
            }
        }

        [DataMember(Order = 11)]
        public string GPSMODE
        {
            get
            {
                return this.GPSMODEField;
            }
            set
            {
                this.GPSMODEField = value;
            }
        }

        [DataMember(Order = 12)]
        public string GPSONLINE
        {
            get
            {
                return this.GPSONLINEField;
            }
            set
            {
                this.GPSONLINEField = value;
            }
        }

        [DataMember(Order = 13)]
        public string GPSONLINEINTL
        {
            get
            {
                return this.GPSONLINEINTLField;
            }
            set
            {
                this.GPSONLINEINTLField = value;
            }
        }

        [DataMember(Order = 14)]
        public string GPSONLINEEXPIR
        {
            get
            {
                return this.GPSONLINEEXPIRField;
            }
            set
            {
                this.GPSONLINEEXPIRField = value;
            }
        }

        [DataMember(Order = 15)]
        public string TOWSTARTRADIUS
        {
            get
            {
                return this.TOWSTARTRADIUSField;
            }
            set
            {
                this.TOWSTARTRADIUSField = value;
            }
        }

        [DataMember(Order = 16)]
        public string TOWSTOPRADIUS
        {
            get
            {
                return this.TOWSTOPRADIUSField;
            }
            set
            {
                this.TOWSTOPRADIUSField = value;
            }
        }

        [DataMember(Order = 17)]
        public string GPSSTOPINTL
        {
            get
            {
                return this.GPSSTOPINTLField;
            }
            set
            {
                this.GPSSTOPINTLField = value;
            }
        }

        [DataMember(Order = 18)]
        public string NOGPSDEBOUNCE
        {
            get
            {
                return this.NOGPSDEBOUNCEField;
            }
            set
            {
                this.NOGPSDEBOUNCEField = value;
            }
        }

        [DataMember(Order = 19)]
        public string ENGINEMODE
        {
            get
            {
                return this.ENGINEMODEField;
            }
            set
            {
                this.ENGINEMODEField = value;
            }
        }

        [DataMember(Order = 20)]
        public string ENGINEFILTERMODE
        {
            get
            {
                return this.ENGINEFILTERMODEField;
            }
            set
            {
                this.ENGINEFILTERMODEField = value;
            }
        }

        [DataMember(Order = 21)]
        public string ENGINEON
        {
            get
            {
                return this.ENGINEONField;
            }
            set
            {
                this.ENGINEONField = value;
            }
        }

        [DataMember(Order = 22)]
        public string ENGINEONDEBOUNCE
        {
            get
            {
                return this.ENGINEONDEBOUNCEField;
            }
            set
            {
                this.ENGINEONDEBOUNCEField = value;
            }
        }

        [DataMember(Order = 23)]
        public string ENGINEOFF
        {
            get
            {
                return this.ENGINEOFFField;
            }
            set
            {
                this.ENGINEOFFField = value;
            }
        }

        [DataMember(Order = 24)]
        public string ENGINEOFFDEBOUNCE
        {
            get
            {
                return this.ENGINEOFFDEBOUNCEField;
            }
            set
            {
                this.ENGINEOFFDEBOUNCEField = value;
            }
        }

        [DataMember(Order = 25)]
        public string ENGINEGPIO
        {
            get
            {
                return this.ENGINEGPIOField;
            }
            set
            {
                this.ENGINEGPIOField = value;
            }
        }

        [DataMember(Order = 26)]
        public string MAXINTL
        {
            get
            {
                return this.MAXINTLField;
            }
            set
            {
                this.MAXINTLField = value;
            }
        }

        [DataMember(Order = 27)]
        public string MAXDIST
        {
            get
            {
                return this.MAXDISTField;
            }
            set
            {
                this.MAXDISTField = value;
            }
        }

        [DataMember(Order = 28)]
        public string MAXANGLE
        {
            get
            {
                return this.MAXANGLEField;
            }
            set
            {
                this.MAXANGLEField = value;
            }
        }

        [DataMember(Order = 29)]
        public string GPSSTOPSPEED
        {
            get
            {
                return this.GPSSTOPSPEEDField;
            }
            set
            {
                this.GPSSTOPSPEEDField = value;
            }
        }

        [DataMember(Order = 30)]
        public string GPSSTARTSPEED
        {
            get
            {
                return this.GPSSTARTSPEEDField;
            }
            set
            {
                this.GPSSTARTSPEEDField = value;
            }
        }

        [DataMember(Order = 31)]
        public string RAISEVALIDITYCHANGE
        {
            get
            {
                return this.RAISEVALIDITYCHANGEField;
            }
            set
            {
                this.RAISEVALIDITYCHANGEField = value;
            }
        }

        [DataMember(Order = 32)]
        public string GPSUPLOADINTL
        {
            get
            {
                return this.GPSUPLOADINTLField;
            }
            set
            {
                this.GPSUPLOADINTLField = value;
            }
        }

        [DataMember(Order = 33)]
        public string GPSREDIR
        {
            get
            {
                return this.GPSREDIRField;
            }
            set
            {
                this.GPSREDIRField = value;
            }
        }

        [DataMember(Order = 34)]
        public string FUELENABLED
        {
            get
            {
                return this.FUELENABLEDField;
            }
            set
            {
                this.FUELENABLEDField = value;
            }
        }

        [DataMember(Order = 35)]
        public string FUELMINVALUE
        {
            get
            {
                return this.FUELMINVALUEField;
            }
            set
            {
                this.FUELMINVALUEField = value;
            }
        }

        [DataMember(Order = 36)]
        public string FUELSAMPLECOUNT
        {
            get
            {
                return this.FUELSAMPLECOUNTField;
            }
            set
            {
                this.FUELSAMPLECOUNTField = value;
            }
        }

        /// <summary>
        /// FUELMINDELTA holds the highest Order, 37, so a member appended with Order 38 or above is
        /// written after it without shifting any existing element.
        /// </summary>
        [DataMember(Order = 37)]
        public string FUELMINDELTA
        {
            get
            {
                return this.FUELMINDELTAField;
            }
            set
            {
                this.FUELMINDELTAField = value;
            }
        }
    }
}
