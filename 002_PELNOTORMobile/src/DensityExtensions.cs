/*
 * Converts density-independent pixels to physical pixels for the context's default display. Each
 * call fetches the window manager, refills one shared static DisplayMetrics instance with the
 * current display metrics, and scales by its density factor.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace PELNOTOR.Mobile
{
    static class DensityExtensions
    {
        static readonly DisplayMetrics displayMetrics = new DisplayMetrics();

        public static int ToPixels(this Context ctx, int dp)
        {
            var windowManager = ctx.GetSystemService(Context.WindowService).JavaCast<Android.Views.IWindowManager>();

            windowManager.DefaultDisplay.GetMetrics(displayMetrics);

            float scale = displayMetrics.Density;
            // Adding 0.5 before truncation rounds to the nearest pixel: 3 dp at density 1.5 gives
            // 4.5 + 0.5 = 5.0, which becomes 5.
            return (int)((dp * scale) + 0.5f);
        }

    }
}
