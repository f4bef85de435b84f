/*
 * Data contract for one purchase record of a user: amount, currency and payment method, credits,
 * balance, and the payment and set times.
 */
using System;
using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [DataContract(Name = "PurchaseHistory", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class PurchaseHistory
    {

        [DataMember]
        public int ID { get; set; }
        
        [DataMember]
        public Guid UserID { get; set; }
        
        /// <summary>
        /// Order starts at 2 and none is set to 1, but only relative order matters. ID and UserID,
        /// which have no Order, come first alphabetically, then Balance through SetTime.
        /// </summary>
        [DataMember(Order = 2)]
        public decimal Balance { get; set; }
        
        [DataMember(Order = 3)]
        public decimal Credits { get; set; }
        
        [DataMember(Order = 4)]
        public string PaymentMethod { get; set; }
        
        [DataMember(Order = 5)]
        public string Currency { get; set; }
        
        [DataMember(Order = 6)]
        public decimal Amount { get; set; }
        
        [DataMember(Order = 7)]
        public System.DateTime PaymentTime { get; set; }
        
        [DataMember(Order = 8)]
        public System.DateTime SetTime { get; set; }
    }
}
