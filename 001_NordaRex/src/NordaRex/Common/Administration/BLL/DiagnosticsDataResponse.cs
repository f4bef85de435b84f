/*
 * Carries an array of diagnostic data records back to a caller along with a response state. The
 * contract name and namespace on the attribute fix its wire identity.
 */
using BLL = NordaRex.Common.Administration.BLL;
using DAL = NordaRex.Common.Diagnostics.DAL;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.BLL
{
	[DataContract(Name = "DiagnosticsDataResponse", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
	public class DiagnosticsDataResponse
    {
        /// <summary>
        /// Nothing here ties this array to ResponseState, and it may be null.
        /// </summary>
        [DataMember]
        public DAL.DiagnosticData[] DiagnosticsData { get; set; }

        [DataMember]
        public ResponseStateEnum ResponseState { get; set; }
    }
}
