/*
 * List adapter that shows one row per purchase string, each formatted through the
 * text_credits_purchased translation. Rows are backed only by the string list; items are not
 * exposed as objects, and the position serves as the id.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace PELNOTOR.Mobile
{
    class PurchaseHistoryAdapter : BaseAdapter
    {
        private Activity _activity;
        private List<string> purchaseHistoryItems;

        public PurchaseHistoryAdapter(Activity activity, List<string> items)
        {
            this._activity = activity;
            this.purchaseHistoryItems = items;
        }

        public override int Count
        {
            get
            {
                if (this.purchaseHistoryItems != null)
                {
                    return this.purchaseHistoryItems.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// No item objects are exposed, so callers work with the position and the string list
        /// alone.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                // Guards against a missing list and against a position past the end of the list.
                if (this.purchaseHistoryItems == null || this.purchaseHistoryItems.Count == 0 || position >= this.purchaseHistoryItems.Count)
                {
                    return null; // Never should be
                }

                View view = convertView; // re-use an existing view, if one is available
                if (view == null) // otherwise create a new one
                {
                    view = this._activity.LayoutInflater.Inflate(Resource.Layout.PurchaseHistoryItem, null);
                }

                if (view == null)
                    return null;

                TextView textViewResult = view.FindViewById<TextView>(Resource.Id.textViewResult);
                // The purchase string is placed into the translated format; for example, the item
                // "50" fills the format's placeholder with 50.
                textViewResult.Text = string.Format(Translations.Language.text_credits_purchased, this.purchaseHistoryItems[position]);

                return view;
            }
            catch
            {
                // If filling the row fails, a row view is still returned, either recycled or newly
                // inflated, with whatever text it already held, so the list keeps drawing.
                View view = convertView; // re-use an existing view, if one is availabl
                if (view == null) // otherwise create a new one
                {
                    view = this._activity.LayoutInflater.Inflate(Resource.Layout.PurchaseHistoryItem, null);
                }
                return view;
            }
        }
    }
}
