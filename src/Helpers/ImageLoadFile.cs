/*
 * ImageView extension that awaits a full-size decode of an image file with no sampling, shows the
 * bitmap in the view, and returns it to the caller.
 */
using System;
using System.Threading.Tasks;
using Java.Lang;

using Android.Widget;
using Android.Graphics;

namespace OBROVIO.Droid.Helpers
{
    public static class ImageLoadFile
    {
        public static async Task<Bitmap> LoadFile(this ImageView imageView, string imagePath)
        {
            BitmapFactory.Options options = new BitmapFactory.Options();
            options.InJustDecodeBounds = false;
            var bitmap = await BitmapFactory.DecodeFileAsync(imagePath, options);

            imageView.SetImageBitmap(bitmap);
            return bitmap;
        }
    }
}
