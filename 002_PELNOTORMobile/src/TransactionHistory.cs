using System;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// A single credit transaction with the balance after it.
    /// </summary>
    public class TransactionHistory
    {
        /// <summary>
        /// Set from the server's SetTime and used to order rows newest first.
        /// </summary>
        public DateTime PurchaseDate { get; set; }

        public decimal Credits { get; set; }

        public PurchaseActions PurchaseAction { get; set; }

        public string PurchasedItem { get; set; }

        /// <summary>
        /// Balance after this transaction, filled in by the history activity.
        /// </summary>
        public decimal Balance { get; set; }
    }
}
