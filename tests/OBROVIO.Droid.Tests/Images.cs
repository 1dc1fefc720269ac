/*
 * Writes camera images for the tests as PNG files in a temp folder and returns their paths. Qr
 * draws each text as a 300x300 QR code centred in its own 400-pixel-wide cell on white. Photo is a
 * flat sky-blue image with no code in it. Noisy fills every pixel from a seeded random source, so
 * the same image comes out on every run.
 */
using SkiaSharp;
using ZXing;
using ZXing.Common;

namespace OBROVIO.Droid.Tests
{
    /// <summary>Images for the phone's camera: QR codes, and a plain photo with none.</summary>
    public static class Images
    {
        static readonly string Dir = Directory.CreateTempSubdirectory("images").FullName;

        public static string Qr(params string[] texts)
        {
            // Each text gets one 400x400 cell, so three texts give a 1200x400 image, and each code
            // starts 50 px inside its cell.
            using var bitmap = new SKBitmap(400 * texts.Length, 400);
            using var canvas = new SKCanvas(bitmap);
            canvas.Clear(SKColors.White);
            for (int i = 0; i < texts.Length; i++)
            {
                // A margin of 4 puts a quiet zone inside the 300x300 matrix.
                var matrix = new MultiFormatWriter().encode(texts[i], BarcodeFormat.QR_CODE, 300, 300, new Dictionary<EncodeHintType, object> { [EncodeHintType.MARGIN] = 4 });
                for (int y = 0; y < matrix.Height; y++)
                    for (int x = 0; x < matrix.Width; x++)
                        if (matrix[x, y]) bitmap.SetPixel(400 * i + 50 + x, 50 + y, SKColors.Black);
            }
            return Save(bitmap);
        }

        public static string Photo(int width = 640, int height = 480)
        {
            using var bitmap = new SKBitmap(width, height);
            using var canvas = new SKCanvas(bitmap);
            canvas.Clear(SKColors.SkyBlue);
            return Save(bitmap);
        }

        /// <summary>A photo of noise: its JPEG spans several upload blocks.</summary>
        public static string Noisy()
        {
            var random = new Random(7);
            // The fixed seed 7 makes the noise repeatable, and the OR with 0xff000000 makes every
            // pixel opaque.
            using var bitmap = new SKBitmap(320, 240) { Pixels = Enumerable.Range(0, 320 * 240).Select(_ => new SKColor((uint)random.Next() | 0xff000000)).ToArray() };
            return Save(bitmap);
        }

        static string Save(SKBitmap bitmap)
        {
            // A new GUID gives every call its own file name.
            var path = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".png");
            using var file = File.Create(path);
            bitmap.Encode(file, SKEncodedImageFormat.Png, 100);
            return path;
        }
    }
}
