/*
 * Lists Location items in the items_ams_locations row layout, one row per location with its name
 * and locationId. The adapter keeps the caller's list reference, so changes to that list change
 * Count and the rows.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Models;

namespace OBROVIO.Droid.Helpers
{
    class LocationAdapter : BaseAdapter<Location>
    {
        List<Location> mItems;
        Context mContext;
        public LocationAdapter(Context context, List<Location> items)
        {
            mItems = items;
            mContext = context;
        }
        /// <summary>
        /// Ids are positions, so they shift when the list is reordered or changed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override Location this[int position]
        {
            get { return mItems[position]; }
        }
        public override int Count
        {
            get { return mItems.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;

            // Rows are reused when convertView is given; only the two text fields are rewritten.
            if (row == null)
            {
                row = LayoutInflater.From(mContext).Inflate(Resource.Layout.items_ams_locations, null, false);
            }

            TextView name = row.FindViewById<TextView>(Resource.Id.txtAmsLocationName);
            name.Text = mItems[position].name;
            TextView id = row.FindViewById<TextView>(Resource.Id.txtAmsLocationId);
            id.Text = mItems[position].locationId.ToString();

            return row;
        }
    }
}
