/*
 * Feeds a list of credit offers to an Android list view, one row per offer. Count and GetItem
 * guard against a null or short list, and GetItem packs an offer's four values into an array.
 * GetView fills the row's price, title and purchase hint, and falls back to an unfilled row if
 * filling throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Views; // Required namespace to test devices orientaion.

using Debug = System.Diagnostics.Debug;

using HomeAutomation.DB.LINQ;
using NordaRex.Common.Administration;
using HomeAutomation.DB;


using PELNOTOR.Common.BLL;

using PELNOTOR.Mobile.Library;
using Android.App;

using Android.Util;
using Android.Views.InputMethods;
using Android.Text;
using Android.Text.Method;
using Android.Support.V7.App;

using Android.Support.V7.Widget;


namespace PELNOTOR.Mobile
{
    class CreditOffersAdapter : BaseAdapter
    {
         /// <summary>
         /// The host activity; this class uses it only to reach its layout inflater.
         /// </summary>
         Activity _activity;
         /// <summary>
         /// Held by reference, so later changes to the caller's list show up on the next Count or
         /// GetView.
         /// </summary>
         List<CreditOfferItems> offersItems;

        public CreditOffersAdapter(Activity activity, List<CreditOfferItems> items)
        {
            _activity = activity;
            offersItems = items;
        }

        /// <summary>
        /// Gets the number or elements in data source
        /// </summary>
        public override int Count
        {
            get
            {
                if (offersItems != null)
                {
                    return offersItems.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // A position past the end yields null rather than throwing.
            if (offersItems == null || offersItems.Count <= position)
            {
                return null;
            }
            else
            {
                // Values go in a fixed order, Price, Title, Credits, Currency, so whoever reads
                // the array must index it the same way.
                return new Java.Lang.Object[] //build array for passing between activities.
                {
                        offersItems[position].Price,
                        offersItems[position].Title,
                        offersItems[position].Credits,
                        offersItems[position].Currency,
                };
            }
        }

        public override long GetItemId(int position)
        {
            // Row ids are just positions, so they change when the list is reordered.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                // An empty list or an out-of-range position gives no row at all.
                if (offersItems == null || offersItems.Count == 0 || position >= offersItems.Count )
                {
                    return null;
                }

                var itemView = convertView;

                // A recycled row from the list view is reused, and only a missing one is inflated
                // from the offer-item layout.
                if (itemView == null)
                {
                    itemView = _activity.LayoutInflater.Inflate(Resource.Layout.CreditOfferItem, null);
                }

                if (itemView == null)
                {
                    return null;
                }

                TextView finalPrice = itemView.FindViewById<TextView>(Resource.Id.TextViewCreditOffersItem_FinalPrice);
                TextView creditsTitle = itemView.FindViewById<TextView>(Resource.Id.TextViewCreditOffersItem_CreditTitle);
                TextView clickToPurchase = itemView.FindViewById<TextView>(Resource.Id.TextViewCreditOffersItem_ClickToPurchase);

                // Joins amount and currency with a space, using default double formatting. For
                // example, Price 4.5 and Currency "USD" give "4.5 USD" under a culture that uses a
                // point.
                finalPrice.Text = offersItems[position].Price + " " + offersItems[position].Currency;
                creditsTitle.Text = offersItems[position].Title;

                // Only this view is null-checked, so the hint text is set only when the layout
                // provides it.
                if (clickToPurchase != null)
                {
                    clickToPurchase.Text = Translations.Language.text_click_to_purchase_via_paypal;
                }

                return itemView;
            }
            catch (Exception ex)
            {
                
                // Any exception while filling returns the recycled row or a freshly inflated one,
                // left as it is, so the list gets a view without this offer's text instead of an
                // error.
                var itemView = convertView;
                if (itemView == null)
                {
                    itemView = _activity.LayoutInflater.Inflate(Resource.Layout.CreditOfferItem, null);
                }
                return itemView;
            }
        }
    }
}
