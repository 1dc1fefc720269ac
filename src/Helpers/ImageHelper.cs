/*
 * Image utilities for decoding, orienting and shrinking photos. DecodeSmallFile reads a file's
 * bounds first, lets CalculateInSampleSize pick a power-of-two divisor, decodes the reduced
 * bitmap, then rotates it by its EXIF orientation tag. ResizeImage works on bytes instead: it
 * scales one side to a requested size, keeps the aspect ratio and returns PNG bytes.
 */
using Android.Graphics;
using Android.Media;
using Java.IO;
using System;
using System.Threading.Tasks;
using Android.Widget;
using System.IO;

namespace OBROVIO.Droid.Helpers
{
    public class ImageHelper
    {
        public static async Task<Bitmap> DecodeSmallFile(string filename, int width, int height)
        {
            BitmapFactory.Options options = new BitmapFactory.Options();
            // With InJustDecodeBounds set, DecodeFile fills only OutWidth and OutHeight, so the
            // full image is not loaded just to measure it.
            options.InJustDecodeBounds = true;
            BitmapFactory.DecodeFile(filename, options);
            options.InSampleSize = CalculateInSampleSize(options, width, height);
            options.InJustDecodeBounds = false;

            // The same options object, now with InSampleSize set and bounds mode off, decodes the
            // real pixels.
            Bitmap bitmap = await BitmapFactory.DecodeFileAsync(filename, options);
            Bitmap rotatedBitmap = bitmap;
            var bmMatrix = new Matrix();

            // Orientation is read from the file's EXIF data, because the decoded bitmap carries
            // none.
            var exif = new ExifInterface(filename);
            var orientation = exif.GetAttribute(ExifInterface.TagOrientation);

            // "6" rotates the image 90 degrees, "3" 180 and "8" 270; any other value, or no tag at
            // all, leaves it as it is.
            switch (orientation)
            {
                case "6":
                    bmMatrix.PreRotate(90);
                    // A 90 degree turn swaps the width and height of the resulting bitmap; the
                    // same holds for 270 below.
                    rotatedBitmap = Bitmap.CreateBitmap(rotatedBitmap, 0, 0, rotatedBitmap.Width, rotatedBitmap.Height,
                            bmMatrix, false);
                    bmMatrix.Dispose();
                    bmMatrix = null;
                    break;
                case "1":
                    break;
                case "3":
                case "8":
                    bmMatrix.PreRotate(orientation == "3" ? 180 : 270);
                    rotatedBitmap = Bitmap.CreateBitmap(rotatedBitmap, 0, 0, rotatedBitmap.Width, rotatedBitmap.Height,
                            bmMatrix, false);
                    bmMatrix.Dispose();
                    bmMatrix = null;
                    break;
            }
            // When no rotation applies, this is the decoded bitmap itself.
            return rotatedBitmap;
        }


        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            float height = options.OutHeight;
            float width = options.OutWidth;
            double inSampleSize = 1D;

            // An image no larger than the request on either side keeps a divisor of 1.
            if (height > reqHeight || width > reqWidth)
            {
                int halfHeight = (int)(height / 2);
                int halfWidth = (int)(width / 2);

                // Unlike the adapters' versions this loop uses strict comparisons: an 800-wide,
                // 1000-tall image with 100x100 has halves 400 and 500, the divisor goes 1, 2, 4,
                // and stops because 400/4 = 100 is not above 100, giving 4 where the >= loop gives
                // 8.
                while ((halfHeight / inSampleSize) > reqHeight
                        && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return (int)inSampleSize;
        }

        /// <summary>
        /// width is the target for landscape or square images and height for portrait ones; the
        /// other side follows the original aspect ratio.
        /// </summary>
        public static byte[] ResizeImage(byte[] imageData, float width, float height, int compression)
        {
            Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
            options.InPurgeable = true;
            Bitmap bp = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length, options);

            float scaleHeight = 0;
            float scaleWidth = 0;

            int orgHeight = bp.Height;
            int orgWidth = bp.Width;
            // Example: a 3000-wide, 4000-tall image with width 800 and height 600 is portrait, so
            // hPercentage is 4000/600 ≈ 6.67 and the result is 450x600. A square image takes the
            // else branch and comes out width by width.
            if (orgHeight > orgWidth)
            {
                scaleHeight = height;
                float hPercentage = orgHeight / height;
                scaleWidth = orgWidth / hPercentage;
            }
            else
            {
                scaleWidth = width;
                float wPercentage = orgWidth / width;
                scaleHeight = orgHeight / wPercentage;
            }

            Bitmap scaledBp = Bitmap.CreateScaledBitmap(bp, (int)scaleWidth, (int)scaleHeight, true);
            // An image that already has the size comes back as the same bitmap.
            if (scaledBp != bp)
                bp.Recycle();

            using (MemoryStream ms = new MemoryStream())
            {
                scaledBp.Compress(Bitmap.CompressFormat.Png, compression, ms);
                // Both bitmaps are recycled before returning, so the caller gets only the PNG
                // bytes and no live bitmap.
                scaledBp.Recycle();
                return ms.ToArray();
            }
        }
    }
}
