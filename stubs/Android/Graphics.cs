// Stand-in for Android.Graphics and Android.Graphics.Drawables (Mono.Android): a Bitmap holds the encoded bytes it was decoded from; drawables remember their source.
using System;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        // The encoded image (PNG, JPEG...) this bitmap was decoded from.
        public byte[] Data { get; }
        public int Width { get; }
        public int Height { get; }

        internal Bitmap(byte[] data, int width, int height) { Data = data; Width = width; Height = height; }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            // Only the recorded size changes; the encoded bytes are shared with the source, where
            // Android would resample the pixels into a new bitmap.
            return new Bitmap(src.Data, dstWidth, dstHeight);
        }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            if (data == null || length <= 0) return null;
            var copy = new byte[length];
            Array.Copy(data, offset, copy, 0, length);
            // Data that is neither PNG nor JPEG still yields a 1x1 bitmap instead of null as on
            // Android, and the bytes are kept encoded rather than decoded into pixels.
            var size = ImageSize(copy);
            return new Bitmap(copy, size.Item1, size.Item2);
        }

        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            string file = Android.App.ActivityHost.ResourceFile(id);
            return file == null ? null : DecodeByteArray(System.IO.File.ReadAllBytes(file), 0, (int)new System.IO.FileInfo(file).Length);
        }

        // Width and height from a PNG or JPEG header; other data counts as a 1x1 image.
        static Tuple<int, int> ImageSize(byte[] d)
        {
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
                return Tuple.Create(d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19], d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23]);
            if (d.Length > 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length && d[i] == 0xFF)
                {
                    byte marker = d[i + 1];
                    int len = d[i + 2] << 8 | d[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return Tuple.Create(d[i + 7] << 8 | d[i + 8], d[i + 5] << 8 | d[i + 6]);
                    i += 2 + len;
                }
            }
            return Tuple.Create(1, 1);
        }
    }

    public struct Color
    {
        readonly int argb;

        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { argb = (a & 0xFF) << 24 | (r & 0xFF) << 16 | (g & 0xFF) << 8 | (b & 0xFF); }

        public int ToArgb() { return argb; }

        public static Color Black => new Color(0, 0, 0);
        public static Color Transparent => new Color(0);
        public static Color White => new Color(255, 255, 255);

        public static Color Argb(int alpha, int red, int green, int blue) { return new Color(red, green, blue, alpha); }

        public static Color ParseColor(string colorString)
        {
            string hex = colorString.TrimStart('#');
            int v = Convert.ToInt32(hex, 16);
            return new Color(hex.Length == 6 ? unchecked((int)0xFF000000) | v : v);
        }

        public override string ToString() { return "#" + argb.ToString("X8"); }
    }

    [Flags]
    public enum PaintFlags { UnderlineText = 8, FakeBoldText = 32 }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        // Stand-in: the drawable resource (Resource.Drawable.*) this came from, 0 when not from a resource.
        public int ResourceId { get; internal set; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; }
    }
}
