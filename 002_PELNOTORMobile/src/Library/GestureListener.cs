/*
 * Turns Android gesture callbacks into plain C# events. Horizontal flings raise LeftEvent or
 * RightEvent, scrolls raise ScrollEvent, and single taps raise SingleTapEvent. Long press and show
 * press do nothing.
 */
using Android.Views;
using System;

namespace PELNOTOR.Mobile.Library
{
    public class GestureListener : Java.Lang.Object, GestureDetector.IOnGestureListener
    {
        public event Action LeftEvent;
        public event Action RightEvent;
        public event Action SingleTapEvent;
        public event Action ScrollEvent;

        /// <summary>
        /// Returning true here lets the gesture detector keep reporting the rest of the gesture to
        /// the other callbacks.
        /// </summary>
        public bool OnDown(MotionEvent e)
        {
            return true;
        }

        /// <summary>
        /// These thresholds are compared with raw event coordinates and velocities. Flings with
        /// more vertical drift than the maximum off-path value are ignored.
        /// </summary>
        private static int SWIPE_MAX_OFF_PATH = 250;
        private static int SWIPE_MIN_DISTANCE = 50;
        private static int SWIPE_THRESHOLD_VELOCITY = 100;

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            try
            {
                // For example, a fling from x 300 to x 200 with 40 of vertical drift and velocityX
                // -800 passes every check: 100 > 50 and 800 > 100, so LeftEvent is raised.
                if (Math.Abs(e1.GetY() - e2.GetY()) > SWIPE_MAX_OFF_PATH)
                {
                    return false;
                }

                // right to left swipe
                if(e1.GetX() - e2.GetX() > SWIPE_MIN_DISTANCE && Math.Abs(velocityX) > SWIPE_THRESHOLD_VELOCITY)
                {
                    if(LeftEvent != null)
                    {
                        LeftEvent.Invoke();
                    }
                }
                else if (e2.GetX() - e1.GetX() > SWIPE_MIN_DISTANCE && Math.Abs(velocityX) > SWIPE_THRESHOLD_VELOCITY)
                {
                    if (RightEvent != null)
                    {
                        RightEvent.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // Always returns false, so a fling is never reported as consumed. Exceptions thrown
            // during the checks, such as from a null start event, are swallowed.
            return false;
        }

        public void OnLongPress(MotionEvent e)
        {

        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            if (ScrollEvent != null)
            {
                ScrollEvent.Invoke();
            }

            // Returning true marks every scroll as consumed, whether or not a handler is attached.
            return true;
        }

        public void OnShowPress(MotionEvent e)
        {

        }

        public bool OnSingleTapUp(MotionEvent e)
        {
            if (SingleTapEvent != null)
            {
                SingleTapEvent.Invoke();
            }
            return true;
        }
    }
}
