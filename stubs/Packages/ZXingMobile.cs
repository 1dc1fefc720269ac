// Stand-in for the ZXing.Net.Mobile package: the scanner decodes the camera's next queued image
// with ZXing.Net.
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using SkiaSharp;
using ZXing.Common;
using Handset;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; }
        public bool? TryHarder { get; set; }
        public bool? AutoRotate { get; set; }
    }

    public class MobileBarcodeScanner
    {
        public static void Initialize(Application application) { }

        public bool UseCustomOverlay { get; set; }
        /// <summary>
        /// This stub stores TopText, BottomText and UseCustomOverlay but never reads them, because
        /// Scan opens no scanning view. It only decodes the next queued image.
        /// </summary>
        public string TopText { get; set; }
        public string BottomText { get; set; }

        /// <summary>Null when nothing is queued or no code is found.</summary>
        public Task<Result> Scan(MobileBarcodeScanningOptions options) => Task.Run(() =>
        {
            var file = Phone.Current.TakePicture();
            using var bitmap = file == null ? null : SKBitmap.Decode(file);
            if (bitmap == null) return null;
            using var pixels = bitmap.Copy(SKColorType.Bgra8888);
            var source = new RGBLuminanceSource(pixels.Bytes, pixels.Width, pixels.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
            var reader = new BarcodeReaderGeneric
            {
                AutoRotate = options?.AutoRotate ?? false,
                Options = new DecodingOptions { TryHarder = options?.TryHarder ?? false, PossibleFormats = options?.PossibleFormats },
            };
            return reader.Decode(source);
        });
    }

    public partial class Resource
    {
        public partial class Id
        {
            public static int contentFrame;
        }

        public partial class Layout
        {
            public static int zxingscanneractivitylayout;
            public static int zxingscannerfragmentlayout;
        }
    }
}
