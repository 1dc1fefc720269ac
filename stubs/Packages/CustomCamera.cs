// Stand-in for the CustomCamera.Android package: the phone's camera takes its next queued image,
// scaled to the request and written as JPEG to DCIM.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Handset;

namespace CustomCamera.Android
{
    /// <summary>
    /// In this stub GetPhoto never reads Orientation, UseFrontCamera, Overlay, LayoutMode,
    /// ShootButtonResource or InitialMessage. Only ReqWidth/ReqHeight, MaxWidthOrHeight and
    /// CompressionQuality change the file it writes.
    /// </summary>
    public enum SurfaceOrientation { Portrait, Landscape, LandscapeLeft }

    public enum LayoutMode { CameraPreview, Landscape, Portrait, FullScreenCentered, Stretched, CameraOnly, Fullscreen, Overlay }

    public class Overlay
    {
        public Overlay(int drawable, int margin = 0) { Drawable = drawable; Margin = margin; }
        public int Drawable { get; }
        public int Margin { get; }
    }

    public class CameraRequest
    {
        public SurfaceOrientation Orientation { get; set; }
        public bool UseFrontCamera { get; set; }
        public Overlay Overlay { get; set; }
        public int CompressionQuality { get; set; } = 100;
        public int ShootButtonResource { get; set; }
        public LayoutMode LayoutMode { get; set; }
        public int ReqWidth { get; set; }
        public int ReqHeight { get; set; }
        public int MaxWidthOrHeight { get; set; }
        public string InitialMessage { get; set; }
    }

    public class CameraResult
    {
        public string FilePath { get; set; }
    }

    public class CameraException : Exception
    {
        public CameraException(string errorType, string message) : base(message) { ErrorType = errorType; }
        public string ErrorType { get; }
    }

    public class CameraNotAvailableException : CameraException
    {
        public CameraNotAvailableException() : base("NotAvailable", "Camera is not available") { }
    }

    public class PermissionNotGrantedException : CameraException
    {
        public PermissionNotGrantedException() : base("PermissionNotGranted", "Permissions not granted") { }
    }

    public class CameraCancelledException : CameraException
    {
        public CameraCancelledException() : base("Cancelled", "User has cancelled the operation") { }
    }

    public class CustomCameraManager
    {
        public CustomCameraManager(Activity activity) { }

        /// <summary>
        /// Both handlers are empty in this stub, because GetPhoto here takes its image straight
        /// from the phone's queue and waits for no permission or activity result.
        /// </summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults) { }

        public void OnActivityResult(int requestCode, Result resultCode, global::Android.Content.Intent data) { }

        public Task<CameraResult> GetPhoto(CameraRequest request) => Task.Run(() =>
        {
            var source = Phone.Current.TakePicture() ?? throw new CameraCancelledException();
            var bitmap = BitmapFactory.DecodeFile(source) ?? throw new CameraException("Failed", "Cannot read " + source);
            int width = bitmap.Width, height = bitmap.Height;
            double scale = 1;
            if (request.ReqWidth > 0 && request.ReqHeight > 0)
                scale = Math.Min((double)request.ReqWidth / width, (double)request.ReqHeight / height);
            else if (request.MaxWidthOrHeight > 0)
                scale = (double)request.MaxWidthOrHeight / Math.Max(width, height);
            if (scale < 1)
            {
                var scaled = Bitmap.CreateScaledBitmap(bitmap, Math.Max(1, (int)(width * scale)), Math.Max(1, (int)(height * scale)), true);
                bitmap.Recycle();
                bitmap = scaled;
            }
            var dir = global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDcim).Path;
            var path = System.IO.Path.Combine(dir, $"IMG_{DateTime.Now:yyyyMMdd_HHmmss}_{Guid.NewGuid():N}.jpg");
            using (var file = File.Create(path))
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, request.CompressionQuality > 0 ? request.CompressionQuality : 100, file);
            bitmap.Recycle();
            return new CameraResult { FilePath = path };
        });
    }
}
