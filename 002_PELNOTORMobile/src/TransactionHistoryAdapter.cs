/*
 * Feeds a list of TransactionHistory records into a list widget, one TransactionHistoryRow layout
 * per record. GetView reuses a recycled row when given one, fills in its date, description and
 * balance, and colours the background green for purchases and red for spending. GetItemDescription
 * turns the spent item's code into a translated label for that description. A null list counts as
 * empty, and any error while binding yields an unfilled row rather than an exception.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace PELNOTOR.Mobile
{
    class TransactionHistoryAdapter : BaseAdapter
    {
        Activity _activity;
        List<TransactionHistory> _items;

        public TransactionHistoryAdapter(Activity activity, List<TransactionHistory> items)
        {
            _activity = activity;
            _items = items;
        }

        /// <summary>
        /// Reports zero rows when the list is null, so the widget asks GetView for no positions.
        /// </summary>
        public override int Count
        {
            get
            {
                if(_items != null)
                {
                    return _items.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns no object for any position. Rows are read from _items directly in GetView, so a
        /// caller using GetItem gets null.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        /// <summary>
        /// The position doubles as the row id, so ids follow list order rather than the record.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                // Guards against a list that changed size after Count was read. Such positions get
                // no view.
                if(_items == null || _items.Count == 0 || position >= _items.Count)
                {
                    return null;
                }

                View view = convertView;
                // Inflates a new row only when the widget hands over no recycled row to reuse.
                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.TransactionHistoryRow, null);
                }

                if (view == null)
                {
                    return null;
                }

                TextView itemDescription = view.FindViewById<TextView>(Resource.Id.itemDescription);
                TextView date = view.FindViewById<TextView>(Resource.Id.date);
                View background = view.FindViewById<View>(Resource.Id.background);
                
                date.Text = _items[position].PurchaseDate.ToString();

                // Both sides are compared as ints, so PurchaseAction and PurchaseActions must
                // share the same numeric values.
                if ((int)_items[position].PurchaseAction == (int)PurchaseActions.Buy)
                {
                    // The credit amount fills {0} in both format strings, and the spent string
                    // also gets the item label as {1}.
                    itemDescription.Text = string.Format(Translations.Language.text_purchased_credits, _items[position].Credits);
                    background.SetBackgroundColor(new Color(0, 178, 51));
                }
                else
                {
                    itemDescription.Text = string.Format(Translations.Language.text_spent_credits, _items[position].Credits, GetItemDescription(_items[position].PurchasedItem));
                    background.SetBackgroundColor(new Color(178, 0, 0));
                }

                TextView balance = view.FindViewById<TextView>(Resource.Id.balance);
                balance.Text = _items[position].Balance.ToString();

                return view;
            }
            catch (System.Exception)
            {
                // Any binding failure still returns a row, either the recycled one as it was or a
                // fresh unfilled one, so the list keeps drawing.
                View view = convertView;
                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.TransactionHistoryRow, null);
                }
                return view;
            }
        }

        /// <summary>
        /// Both picture codes share the image label, and both SMS codes share the sms label. Any
        /// other code is shown as is. A null code also reaches the default branch and stays null,
        /// which string.Format renders as empty text.
        /// </summary>
        private string GetItemDescription(string itemCode)
        {
            string description = string.Empty;

            switch(itemCode)
            {
                case "DemandPicture":
                case "AutoPicture":
                    description = Translations.Language.text_image;
                    break;
                case "NotifySMS":
                case "BackupSMS":
                    description = Translations.Language.text_sms;
                    break;
                case "Subscription":
                    description = Translations.Language.text_subscription;
                    break;
                default:
                    description = itemCode;
                    break;
            }

            return description;
        }
    }
}
