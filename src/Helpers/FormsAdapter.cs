/*
 * Shows a list of Forms in an Android list view, one row per form with its Name and FormsId. The
 * adapter stores the caller's list reference, not a copy, so later changes to that list change
 * Count and the rows it returns.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Models;

namespace OBROVIO.Droid.Helpers
{
    class FormsAdapter : BaseAdapter<Forms>
    {
        List<Forms> mItems;
        Context mContext;
        public FormsAdapter(Context context, List<Forms> items)
        {
            mItems = items;
            mContext = context;
        }
        /// <summary>
        /// Row ids are just positions, so an item's id changes when items before it are inserted or
        /// removed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override Forms this[int position]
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

            // A null convertView means there is no recycled row to reuse; otherwise the old row is
            // kept and only its two texts are overwritten.
            if (row == null)
            {
                row = LayoutInflater.From(mContext).Inflate(Resource.Layout.items_referal, null, false);
            }

            TextView name = row.FindViewById<TextView>(Resource.Id.txtFormName);
            name.Text = mItems[position].Name;
            TextView id = row.FindViewById<TextView>(Resource.Id.txtFormId);
            id.Text = mItems[position].FormsId.ToString();

            return row;
        }
    }
}
