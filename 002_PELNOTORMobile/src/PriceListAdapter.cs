using Android.App;
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using System;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Price list adapter.
    /// </summary>
    class PriceListAdapter : BaseAdapter
    {
        Activity _activity;
        List<string> _items;

        public PriceListAdapter(Activity activity, List<string> items)
        {
            _activity = activity;
            _items = items;
        }

        /// <summary>
        /// A null list counts as empty, so the list shows no rows instead of failing.
        /// </summary>
        public override int Count
        {
            get
            {
                if (_items != null)
                    return _items.Count;
                return 0;
            }
        }

        /// <summary>
        /// Always null; rows are read by position from the list, never through GetItem.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        /// <summary>
        /// The position serves as the ID, so IDs are only stable while the list is unchanged.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                // A missing list or a position past its end yields no row view.
                if (_items == null || _items.Count == 0 || position >= _items.Count)
                    return null;

                //Try to reuse convertView if it's not  null, otherwise inflate it from our item layout
                // This gives us some performance gains by not always inflating a new view
                // This will sound familiar to MonoTouch developers with UITableViewCell.DequeueReusableCell()
                var view = convertView; // re-use an existing view, if one is available

                if (view == null)
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.pricelist_row, null);

                if (view == null)
                    return null;

                // Find references to each subview in the list item's view
                var textViewPricelistItem = view.FindViewById<TextView>(Resource.Id.PricelistCellText);

                // Assign item's values to the various subviews
                textViewPricelistItem.Text = _items[position];

                return view;
            }
            catch (Exception)
            {
                // Any failure while filling the row still returns a row view, reused or freshly
                // inflated, whose text may be stale or empty.
                View view = convertView;
                if (view == null)
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.pricelist_row, null);
                return view;
            }
        }
    }
}
