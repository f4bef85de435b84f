/*
 * Wraps a diagnostic-events filter in a data contract so that a service request can carry it, and
 * the filter is its only serialized member.
 */
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using DAL = NordaRex.Common.Diagnostics.DAL;

namespace NordaRex.Common.Administration.BLL
{
    #region Request/Response assemblers
    [DataContract(Name = "DiagnosticEventsDataRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DiagnosticEventsDataRequest 
    { 

        /// <summary>
        /// The serialized element name follows the property name, so renaming it breaks the wire
        /// format.
        /// </summary>
        [DataMember]
        public DAL.DiagnosticEventsDataFilter DiagnosticEventsDataFilter { get; set; }

    }
    #endregion
}
