// Stand-in for Android.Util (Mono.Android): Log writes to the console; a fixed 1080x1920 xxhdpi screen.
using System;

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg) { return Write("D", tag, msg); }
        public static int Error(string tag, string msg) { return Write("E", tag, msg); }
        public static int Info(string tag, string msg) { return Write("I", tag, msg); }
        public static int Verbose(string tag, string msg) { return Write("V", tag, msg); }
        public static int Warn(string tag, string msg) { return Write("W", tag, msg); }

        static int Write(string level, string tag, string msg)
        {
            // Returns 0, unlike Android's Log, which returns the number of bytes written.
            Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            return 0;
        }
    }

    public enum DisplayMetricsDensity { Hdpi = 240, Xhdpi = 320, Xxhdpi = 480 }

    public class DisplayMetrics : Java.Lang.Object
    {
        internal static readonly DisplayMetrics Screen = SetTo(new DisplayMetrics());

        internal static DisplayMetrics SetTo(DisplayMetrics m)
        {
            m.Density = 3f;
            m.DensityDpi = DisplayMetricsDensity.Xxhdpi;
            m.WidthPixels = 1080;
            m.HeightPixels = 1920;
            return m;
        }

        public float Density { get; set; }
        public DisplayMetricsDensity DensityDpi { get; set; }
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
    }

    // The XML attributes of one layout element, handed to view constructors as Android does.
    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
        string GetAttributeValue(string namespaceUri, string name);
    }
}
