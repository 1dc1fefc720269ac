/*
 * Lists Site items as site_card_items rows, showing each site's name and siteId. The caller's list
 * is kept by reference, so changes to it affect Count and the rows.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Models;

namespace OBROVIO.Droid.Helpers
{
    class SiteAdapter : BaseAdapter<Site>
    {
        List<Site> mItems;
        Context mContext;
        public SiteAdapter(Context context, List<Site> items)
        {
            mItems = items;
            mContext = context;
        }
        /// <summary>
        /// Ids are positions, not siteId, so they change when items move.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override Site this[int position]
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

            // Rows are inflated only when there is no recycled view; reused rows get their two
            // texts overwritten.
            if (row == null)
            {
                row = LayoutInflater.From(mContext).Inflate(Resource.Layout.site_card_items, null, false);
            }

            TextView name = row.FindViewById<TextView>(Resource.Id.name);
            name.Text = mItems[position].name;
            TextView id = row.FindViewById<TextView>(Resource.Id.siteIdViewN);
            id.Text = mItems[position].siteId.ToString();

            return row;
        }
    }
}
