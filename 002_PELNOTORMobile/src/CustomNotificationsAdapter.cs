/*
 * Binds a list of CustomNotification rows to a list view and makes each row react to gestures. A
 * left or right event, or a scroll, removes the touched row, and a single tap on a Credits or
 * Vouchers notification opens the matching screen on the hosting activity. GetView tags each row
 * with its position and wires its touch event to ViewOnTouch. ViewOnTouch records that position in
 * _touchedPosition and then passes the event to the shared gesture detector, whose callbacks act
 * on the recorded position. The list given to the constructor is the one edited, so removals
 * change the caller's list as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Preferences;
using Android.Animation;
using PELNOTOR.Mobile.Library;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Data for one row; IsCritical switches the row to a red background with white text.
    /// </summary>
    public class CustomNotification
    {
        public string Text { get; set; }
        public CustomNotificationType Type { get; set; }
        public bool IsCritical { get; set; }
    }

    public class CustomNotificationsAdapter : BaseAdapter
    {
        private Activity _activity;
        private List<CustomNotification> _items;
        private GestureDetector _gestureDetector;
        private GestureListener _gestureListener;       
        /// <summary>
        /// Position of the row touched last, read from that row's tag; every gesture callback uses
        /// it.
        /// </summary>
        private int _touchedPosition;
        
        public CustomNotificationsAdapter(Activity activity, List<CustomNotification> items)
        {
            _activity = activity;
            _items = items;
        }

        public override int Count
        {
            get
            {
                if (_items != null)
                {
                    return _items.Count;
                }

                return 0;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Rows are drawn straight from _items, so no item object is exposed, and the id is
            // just the position.
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public void ClearItems()
        {
            // Empties the shared list and redraws; does nothing when the adapter was given no
            // list.
            if (_items != null)
            {
                _items.Clear();
                NotifyDataSetChanged();
            }
        }

        private void RemoveItem(int position)
        {
            // Skips empty lists and the -1 position. A successful removal shifts the later rows up
            // by one and redraws them.
            if (_items != null && _items.Any() && position > -1)
            {                
                _items.RemoveAt(position);
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Only the three activity types checked here can open these screens; for any other host,
        /// or any other notification type, a tap does nothing.
        /// </summary>
        private void OpenNewActivity(CustomNotification customNotification)
        {
            if (customNotification.Type == CustomNotificationType.Credits)
            {
                if (_activity is ClientAlarmControlActivity)
                {
                    (_activity as ClientAlarmControlActivity).OpenCreditsActivity();
                }
                else if (_activity is ClientAlarmsListViewActivity)
                {
                    (_activity as ClientAlarmsListViewActivity).OpenCreditsActivity();
                }
                else if (_activity is ClientSnapshotsListViewActivity)
                {
                    (_activity as ClientSnapshotsListViewActivity).OpenCreditsActivity();
                }
            }
            else if (customNotification.Type == CustomNotificationType.Vouchers)
            {
                if (_activity is ClientAlarmControlActivity)
                {
                    (_activity as ClientAlarmControlActivity).OpenVoucherFillActivity();
                }
                else if (_activity is ClientAlarmsListViewActivity)
                {
                    (_activity as ClientAlarmsListViewActivity).OpenVoucherFillActivity();
                }
                else if (_activity is ClientSnapshotsListViewActivity)
                {
                    (_activity as ClientSnapshotsListViewActivity).OpenVoucherFillActivity();
                }
            }
        }

        private void AttachGestureListenerToView(View view, int position)
        {
            // Removing before adding keeps a recycled row from getting the handler twice.
            view.Touch -= ViewOnTouch;
            view.Touch += ViewOnTouch;
            view.Tag = position;

            // The listener and detector are shared fields; each touch acts on the position
            // stored in the touched row's tag.
            _gestureListener = new GestureListener();
            _gestureListener.LeftEvent += () => RemoveItem(_touchedPosition);
            _gestureListener.RightEvent += () => RemoveItem(_touchedPosition);
            _gestureListener.SingleTapEvent += () => OpenNewActivity(_items[_touchedPosition]);
            _gestureListener.ScrollEvent += () =>
                {
                    RemoveItem(_touchedPosition);
                };
            // Rebuilt on every GetView call, so the detector uses the context of the view bound
            // most recently.
            _gestureDetector = new GestureDetector(view.Context, _gestureListener);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                // Empty lists and out-of-range positions give no view.
                if (_items == null || _items.Count == 0 || position >= _items.Count)
                    return null;

                // A recycled row is reused; otherwise a new one is inflated without a parent.
                View view = convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.CustomNotificationRow, null);
                if (view == null)
                    return null;

                AttachGestureListenerToView(view, position);

                TextView customNotificationTextView = view.FindViewById<TextView>(Resource.Id.customNotificationTextView);
                LinearLayout notificationBackgroundLayout = view.FindViewById<LinearLayout>(Resource.Id.notificationBackgroundLayout);

                customNotificationTextView.Text = _items[position].Text;

                if (_items[position].IsCritical && notificationBackgroundLayout != null)
                {
                    notificationBackgroundLayout.SetBackgroundColor(Color.Argb(255, 172, 39, 24));
                    customNotificationTextView.SetTextColor(Color.White);
                }

                return view;
            }
            catch (Exception)
            {
                // On any exception a bare row is returned, either reused or newly inflated, with
                // no text or colours set.
                View view = convertView;
                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.CustomNotificationRow, null);
                }
                return view;
            }
        }

        private void ViewOnTouch(object sender, View.TouchEventArgs touchEventArgs)
        {
            View touchedView = sender as View;
            // The tag holds the boxed position set in AttachGestureListenerToView, so parsing its
            // string gives the index back.
            if (touchedView != null && touchedView.Tag != null)
                _touchedPosition = int.Parse(touchedView.Tag.ToString());
            // Long-press detection is switched off before each event is handed to the detector.
            _gestureDetector.IsLongpressEnabled = false;
            _gestureDetector.OnTouchEvent(touchEventArgs.Event);
        }

    }
}
