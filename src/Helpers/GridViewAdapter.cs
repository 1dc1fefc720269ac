/*
 * Binds ImageItem entries to a grid, showing each item's ImageOriginal file as a reduced
 * thumbnail. GetView reuses recycled cells and calls decodeSampledBitmapFromResource, which
 * decodes in two passes: first only the image bounds, then, after calculateInSampleSize picks a
 * power-of-two divisor, the reduced pixels. GetImageBitmapFromUrl separately downloads and decodes
 * an image from a URL.
 */
using System.Collections.Generic;
using System.Net;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace OBROVIO.Droid.Helpers
{
    public class GridViewAdapter : BaseAdapter<ImageItem>
    {
        Activity context;
        List<ImageItem> items;
        public GridViewAdapter(Activity context, List<ImageItem> gridViewtems) : base()
        {
            this.context = context;
            this.items = gridViewtems;
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override ImageItem this[int position]
        {
            get { return items[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Images are decoded from disk on every call with no caching; only the cell view itself is
        /// recycled.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            ImageItem col = items[position];
            var bitmap = BitmapFactory.DecodeFile(col.ImageOriginal);

            if (view == null) 
                view = context.LayoutInflater.Inflate(Resource.Layout.gridview_item_image, null);

            var imageView = view.FindViewById<ImageView>(Resource.Id.itemImageView);
            // Sampling only divides by powers of two, so the thumbnail can stay somewhat larger
            // than 100x100.
            imageView.SetImageBitmap(decodeSampledBitmapFromResource((col.ImageOriginal), 100, 100));
            
            return view;
        }
        public static Bitmap decodeSampledBitmapFromResource(string filePath, int reqWidth, int reqHeight)
        {
            // The first decode fills only OutWidth and OutHeight; the second, with InSampleSize
            // set and bounds mode off, loads the shrunken pixels.
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            options.InJustDecodeBounds = true;
            BitmapFactory.DecodeFile(filePath, options);
            options.InSampleSize = calculateInSampleSize(options, reqWidth, reqHeight);
            options.InJustDecodeBounds = false;
            return BitmapFactory.DecodeFile(filePath, options);
        }
        /// <summary>
        /// Returns roughly the largest power of two that still leaves both sides at least the
        /// requested size, or 1 when neither side exceeds the request.
        /// </summary>
        public static int calculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image
            var height = options.OutHeight;
            var width = options.OutWidth;
            var inSampleSize = 1;
            if (height > reqHeight || width > reqWidth)
            {
                var halfHeight = height / 2;
                var halfWidth = width / 2;


                // Example: an 800-wide, 1000-tall image with a 100x100 request has halves 400 and
                // 500; the divisor goes 1, 2, 4, 8, then stops because 500/8 = 62 is below 100,
                // giving 8 and a 100x125 bitmap.
                while ((halfHeight / inSampleSize) >= reqHeight && (halfWidth / inSampleSize) >= reqWidth)
                {
                    inSampleSize *= 2;
                }
            }
            return inSampleSize;
        }
        /// <summary>
        /// DownloadData blocks the calling thread until the download ends; an empty body leaves the
        /// result null.
        /// </summary>
        public Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (var webClient = new System.Net.WebClient())
            {
                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            return imageBitmap;
        }
    }
}
