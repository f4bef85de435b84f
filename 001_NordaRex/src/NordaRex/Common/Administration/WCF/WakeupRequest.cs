/*
 * Data contract for a wakeup request carrying an array of IMEIs. Nothing here rejects a null,
 * empty or duplicate-filled array.
 */
using BLL = NordaRex.Common.Administration.BLL;
using DAL = NordaRex.Common.Diagnostics.DAL;
using System.Runtime.Serialization;

namespace NordaRex.Common.Administration.WCF
{
    [DataContract(Name = "WakeupRequest", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.WCF")]
    public class WakeupRequest
	{
		[DataMember]
		public string[] IMEIs { get; set; }
	}
}
