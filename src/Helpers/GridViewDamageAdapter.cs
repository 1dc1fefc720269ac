/*
 * Binds Damage entries to a grid, showing each entry's ConvertedImage file as a sampled bitmap in
 * the gridview_item_image cell. It carries the same two-pass decode, power-of-two sampling and URL
 * download helpers as GridViewAdapter, but asks for a 500x200 target.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Activities;

namespace OBROVIO.Droid.Helpers
{
    public class GridViewDamageAdapter : BaseAdapter<Damage>
    {
        Activity context;
        List<Damage> items;
        public GridViewDamageAdapter(Activity context, List<Damage> gridViewtems) : base()
        {
            this.context = context;
            this.items = gridViewtems;
        }

        public override int Count
        {
            get { return items.Count; }
        }
        public override Damage this[int position]
        {
            get { return items[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Cell views are recycled through convertView, but the image file is decoded again on
        /// every call.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            Damage dam = items[position];
            if (view == null) 
                view = context.LayoutInflater.Inflate(Resource.Layout.gridview_item_image, null);

            var imageView = view.FindViewById<ImageView>(Resource.Id.itemImageView);
            // Because the divisor is a power of two, the decoded bitmap usually stays at or above
            // 500 wide and 200 tall, not exactly that size.
            imageView.SetImageBitmap(decodeSampledBitmapFromResource(dam.ConvertedImage, 500, 200));
            return view;
        }
        public static Bitmap decodeSampledBitmapFromResource(string filePath, int reqWidth, int reqHeight)
        {
            // The bounds-only decode fills OutWidth and OutHeight without loading pixels; the
            // second decode uses the computed InSampleSize.
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            options.InJustDecodeBounds = true;
            BitmapFactory.DecodeFile(filePath, options);
            options.InSampleSize = calculateInSampleSize(options, reqWidth, reqHeight);
            options.InJustDecodeBounds = false;
            return BitmapFactory.DecodeFile(filePath, options);
        }
        /// <summary>
        /// Returns roughly the largest power of two that keeps both sides at least the requested
        /// size; 1 when the image does not exceed the request on either side.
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


                // Example: a 4000-wide, 3000-tall image with 500x200 has halves 2000 and 1500; the
                // divisor doubles to 2, 4, 8 and stops when 1500/8 = 187 falls under 200, so the
                // bitmap decodes at 500x375.
                while ((halfHeight / inSampleSize) >= reqHeight && (halfWidth / inSampleSize) >= reqWidth)
                {
                    inSampleSize *= 2;
                }
            }
            return inSampleSize;
        }
        /// <summary>
        /// Synchronous download that blocks the caller; returns null when no bytes come back.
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
