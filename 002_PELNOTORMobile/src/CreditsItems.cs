/*
 * One list row: an offer when creditOfferItems is set, else price-list text.
 */
namespace PELNOTOR.Mobile
{
    class CreditsItems
    {
        public CreditOfferItems creditOfferItems { get; set; }
        public string PriceListItem { get; set; }
    }
}
