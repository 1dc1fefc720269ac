// Stand-in for Mono.Android's Android.Graphics and Android.Media.ExifInterface, drawn with
// SkiaSharp, which is what Android draws with; plus the small Android.Text/Util enums the app names.
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a = 255) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public static Color Red => new Color(255, 0, 0);
        public static Color Gray => new Color(136, 136, 136);
        public static Color DarkGray => new Color(68, 68, 68);

        public static Color ParseColor(string colorString)
        {
            var c = SKColor.Parse(colorString);
            return new Color(c.Red, c.Green, c.Blue, c.Alpha);
        }

        internal SKColor Sk => new SKColor(R, G, B, A);
    }

    public enum TypefaceStyle { Normal = 0, Bold = 1 }

    public class Typeface : Java.Lang.Object { }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(SKBitmap sk) { Sk = sk; }

        internal SKBitmap Sk { get; private set; }
        internal bool Mutable { get; set; }
        public int Width => Sk.Width;
        public int Height => Sk.Height;

        // As on Android, an immutable bitmap that already has the size is returned itself.
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) =>
            !src.Mutable && src.Width == dstWidth && src.Height == dstHeight ? src
                : new Bitmap(src.Sk.Resize(new SKImageInfo(dstWidth, dstHeight), filter ? SKFilterQuality.Medium : SKFilterQuality.None));

        /// <summary>
        /// Always draws into a new bitmap, where Android returns the source itself when it is
        /// immutable, the whole source is asked for, and the matrix is null or identity.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var matrix = m?.Sk ?? SKMatrix.Identity;
            var bounds = matrix.MapRect(new SKRect(0, 0, width, height));
            var result = new SKBitmap((int)Math.Round(bounds.Width), (int)Math.Round(bounds.Height));
            using (var canvas = new SKCanvas(result))
            {
                canvas.Translate(-bounds.Left, -bounds.Top);
                canvas.Concat(ref matrix);
                using var paint = new SKPaint { FilterQuality = filter ? SKFilterQuality.Medium : SKFilterQuality.None };
                canvas.DrawBitmap(source.Sk, new SKRect(x, y, x + width, y + height), new SKRect(0, 0, width, height), paint);
            }
            return new Bitmap(result);
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using var data = Sk.Encode(format == CompressFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality);
            data.SaveTo(stream);
            return true;
        }

        public void Recycle()
        {
            Sk?.Dispose();
            Sk = null;
        }

        public enum CompressFormat { Jpeg = 0, Png = 1 }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public bool InPurgeable { get; set; }
            public bool InScaled { get; set; }
            public bool InMutable { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        static Bitmap Decode(Func<SKCodec> open, Options options)
        {
            using var codec = open();
            if (codec == null) return null;
            if (options != null)
            {
                options.OutWidth = codec.Info.Width;
                options.OutHeight = codec.Info.Height;
                if (options.InJustDecodeBounds) return null;
            }
            var bitmap = SKBitmap.Decode(codec);
            // The sample size divides the sides exactly, so 3 turns 300 pixels into 100, where
            // Android rounds the size down to a power of two and gives 150.
            var sample = Math.Max(1, options?.InSampleSize ?? 1);
            if (bitmap != null && sample > 1)
            {
                var scaled = bitmap.Resize(new SKImageInfo(Math.Max(1, bitmap.Width / sample), Math.Max(1, bitmap.Height / sample)), SKFilterQuality.Medium);
                bitmap.Dispose();
                bitmap = scaled;
            }
            if (options != null && bitmap != null)
            {
                options.OutWidth = bitmap.Width;
                options.OutHeight = bitmap.Height;
            }
            return bitmap == null ? null : new Bitmap(bitmap) { Mutable = options?.InMutable ?? false };
        }

        public static Bitmap DecodeFile(string pathName, Options opts = null) =>
            File.Exists(pathName) ? Decode(() => SKCodec.Create(pathName), opts) : null;

        public static Task<Bitmap> DecodeFileAsync(string pathName, Options opts = null) => Task.Run(() => DecodeFile(pathName, opts));

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts = null) =>
            Decode(() => SKCodec.Create(new MemoryStream(data, offset, length)), opts);
    }

    public class Matrix : Java.Lang.Object
    {
        internal SKMatrix Sk = SKMatrix.Identity;

        public bool PreRotate(float degrees) { Sk = Sk.PreConcat(SKMatrix.CreateRotationDegrees(degrees)); return true; }
    }

    public class Paint : Java.Lang.Object
    {
        internal readonly SKPaint Sk = new SKPaint { IsAntialias = true };

        public Color Color
        {
            get => new Color(Sk.Color.Red, Sk.Color.Green, Sk.Color.Blue, Sk.Color.Alpha);
            set => Sk.Color = value.Sk;
        }

        public float StrokeWidth { get => Sk.StrokeWidth; set => Sk.StrokeWidth = value; }
        public float TextSize { get => Sk.TextSize; set => Sk.TextSize = value; }

        public void SetStyle(Style style) => Sk.Style = style == Style.Stroke ? SKPaintStyle.Stroke : SKPaintStyle.Fill;

        public enum Style { Fill = 0, Stroke = 1 }
    }

    public class Canvas : Java.Lang.Object
    {
        readonly SKCanvas sk;

        public Canvas(Bitmap bitmap) { sk = new SKCanvas(bitmap.Sk); }

        public void DrawCircle(float cx, float cy, float radius, Paint paint) { sk.DrawCircle(cx, cy, radius, paint.Sk); sk.Flush(); }
        public void DrawText(string text, float x, float y, Paint paint) { sk.DrawText(text, x, y, paint.Sk); sk.Flush(); }
    }
}

namespace Android.Media
{
    /// <summary>Reads the EXIF orientation of a JPEG file.</summary>
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        readonly string file;

        public ExifInterface(string filename) { file = filename; }

        public string GetAttribute(string tag)
        {
            if (tag != TagOrientation || !System.IO.File.Exists(file)) return null;
            using var codec = SKCodec.Create(file);
            // A file with no orientation tag gives "1" here, since the codec reports the top-left
            // origin, where Android gives null; no other tag is read, and a missing file gives
            // null instead of the IOException Android's constructor throws.
            return codec == null ? null : ((int)codec.EncodedOrigin).ToString();
        }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes { ClassText = 1, TextFlagCapCharacters = 4096, TextFlagMultiLine = 131072 }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text) { Text = text; }
        public string Text { get; }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Dip = 1, Sp = 2 }
}
