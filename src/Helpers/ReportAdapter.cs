/*
 * Lists Report entries in the items_report row layout, showing each entry's Code and count. It
 * holds the caller's list reference, so edits to that list change Count and the rows.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Models;

namespace OBROVIO.Droid.Helpers
{
    class ReportAdapter : BaseAdapter<Report>
    {
        List<Report> mItems;
        Context mContext;
        public ReportAdapter(Context context, List<Report> items)
        {
            mItems = items;
            mContext = context;
        }
        /// <summary>
        /// Positions double as ids, so an entry's id moves with its place in the list.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override Report this[int position]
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

            // A recycled row is reused when given, and only its two texts are replaced.
            if (row == null)
            {
                row = LayoutInflater.From(mContext).Inflate(Resource.Layout.items_report, null, false);
            }

            TextView name = row.FindViewById<TextView>(Resource.Id.nameItem);
            name.Text = mItems[position].Code;
            TextView count = row.FindViewById<TextView>(Resource.Id.countItem);
            count.Text = mItems[position].count.ToString();

            return row;
        }
    }
}
