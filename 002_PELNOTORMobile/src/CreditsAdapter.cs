/*
 * Feeds a list view with rows built from CreditsItems, choosing per row between a purchasable
 * credit offer and a plain price-list line. Count and GetView treat a null list as empty. GetItem
 * packs an offer's four fields into an array. GetView falls back to an unfilled credits row when
 * building a row throws, so the list still receives a view.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;

namespace PELNOTOR.Mobile
{
    class CreditsAdapter : BaseAdapter
    {
        /// <summary>
        /// Rows in display order. This may be null, and each member that reads it treats null as an
        /// empty list.
        /// </summary>
        private List<CreditsItems> offersItems;
        /// <summary>
        /// Supplies the LayoutInflater used to build each row.
        /// </summary>
        Activity _activity;

        public CreditsAdapter(Activity activity, List<CreditsItems> items)
        {
            _activity = activity;
            offersItems = items;
        }

        public override int Count
        {
            get
            {
                if (offersItems != null)
                    return offersItems.Count;
                else
                    return 0;  
            }  
        }

        /// <summary>
        /// Returns the offer's Price, Title, Credits and Currency in that order. It returns null
        /// when the list is missing, when the position is past the end, or when the row is a
        /// price-list line with no offer.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            if (offersItems == null || offersItems.Count <= position || offersItems[position].creditOfferItems == null)
                return null;
        
            return new Java.Lang.Object[] {  
                offersItems[position].creditOfferItems.Price,  
                offersItems[position].creditOfferItems.Title,  
                offersItems[position].creditOfferItems.Credits,
                offersItems[position].creditOfferItems.Currency
            }; 
        }

        /// <summary>
        /// The row's position doubles as its id, so an id stays tied to a row only while the list
        /// order is unchanged.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                // A missing or empty list, or a position at or past the end, yields no view at
                // all.
                if (offersItems == null || offersItems.Count == 0)
                    return null;
                if (position >= offersItems.Count)
                    return null;

                View view = convertView;

                // Rows carrying an offer use the credits layout. All other rows use the price-list
                // layout and show only the PriceListItem text.
                if (offersItems[position].creditOfferItems != null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.CreditsItemLayout, null);

                    // Joins price and currency with a space, so Price 10 and Currency EUR give "10
                    // EUR".
                    view.FindViewById<TextView>(Resource.Id.text_offer_credits).Text = offersItems[position].creditOfferItems.Price.ToString() + " " + offersItems[position].creditOfferItems.Currency;
                    view.FindViewById<TextView>(Resource.Id.text_offer_value).Text = offersItems[position].creditOfferItems.Title;

                    TextView purchasePaypal = view.FindViewById<TextView>(Resource.Id.text_offer_informative_text);
                    // The informative text is optional in the layout, so it is filled only when
                    // the view is found.
                    if (purchasePaypal != null)
                    {
                        purchasePaypal.Text = PELNOTOR.Mobile.Translations.Language.text_click_to_purchase_via_paypal;
                    }
                }
                else
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.PriceListElementLayout, null);
                    view.FindViewById<TextView>(Resource.Id.textview_subscription_cost).Text = offersItems[position].PriceListItem;
                }

                return view;
            }
            catch (System.Exception)
            {
                // On any failure the recycled view is returned if one was given; otherwise a
                // freshly inflated, unfilled credits row is returned.
                View view = convertView;

                if (view == null)
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.CreditsItemLayout, null);

                return view;
            }
        }
    }
}
