/*
 * Holds one credit offer's price, title, credit count and currency.
 */
namespace PELNOTOR.Mobile
{
    class CreditOfferItems
    {
        public double Price { get; set; }
        public string Title { get; set; }
        public int Credits { get; set; }

        public string Currency { get; set; }
    }
}
