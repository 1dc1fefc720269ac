/*
 * Two list adapters bind in-memory lists to rows inflated from layout resources, and reuse
 * convertView when the list view supplies one. Item ids are simply the row positions.
 * TeamMembersAdapter shows each member's name and numeric id. VehicleLookupAdapter keeps its input
 * sorted newest first by createdAt and shows the date, site, code, who completed it and two
 * tick-or-cross icons.
 */
using System.Linq;
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using Android.Content;
using OBROVIO.Droid.Models;
using Android.Graphics;
using Android.OS;

namespace OBROVIO.Droid.Helpers
{
    internal class TeamMembersAdapter : BaseAdapter<TeamMembers>
    {
        /// <summary>
        /// Keeps the caller's list reference rather than a copy; Count and every row read it
        /// directly.
        /// </summary>
        List<TeamMembers> mItems;
        Context mContext;

        public TeamMembersAdapter(Context context, List<TeamMembers> items)
        {
            mItems = items;
            mContext = context;
        }

        public override int Count
        {
            get { return mItems.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override TeamMembers this[int position]
        {
            get { return mItems[position]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var mainView = convertView;
            // Inflate only when no recycled row is given; with a null root and attachToRoot false
            // the row comes back unattached for the list view to add.
            if (mainView == null)
            {
                mainView = LayoutInflater.From(mContext)
                    .Inflate(Resource.Layout.teammemberslayout, null, false);
            }

            TextView teammembername = mainView.FindViewById<TextView>(Resource.Id.teammembername);
            teammembername.Text = mItems[position].OperatorName;

            TextView teammembernumber = mainView.FindViewById<TextView>(Resource.Id.teammembernumber);
            teammembernumber.Text = mItems[position].TeamMembersId.ToString();

            return mainView;
        }
    }

    internal class VehicleLookupAdapter : BaseAdapter<VehicleLookup>
    {
        List<VehicleLookup> mItems;
        Context mContext;

        public VehicleLookupAdapter(Context context, List<VehicleLookup> items)
        {
            // Stores a sorted copy, so positions follow newest-first order and later changes to
            // the caller's list are not seen.
            mItems = items.OrderByDescending(x => x.createdAt).ToList();
            mContext = context;
        }

        public override int Count
        {
            get { return mItems.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override VehicleLookup this[int position]
        {
            get { return mItems[position]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var mainView = convertView;
            if (mainView == null)
            {
                mainView = LayoutInflater.From(mContext)
                    .Inflate(Resource.Layout.vehiclelookuplayout, null, false);
            }

            TextView lookupdate = mainView.FindViewById<TextView>(Resource.Id.lookupdate);
            // Day first, 24-hour clock, with seconds.
            lookupdate.Text = mItems[position].createdAt.ToString("dd/MM/yyyy HH:mm:ss");

            TextView store = mainView.FindViewById<TextView>(Resource.Id.store);
            store.Text = mItems[position].site;

            TextView code = mainView.FindViewById<TextView>(Resource.Id.code);
            code.Text = mItems[position].code;

            TextView completedby = mainView.FindViewById<TextView>(Resource.Id.completedby);
            completedby.Text = mItems[position].completedBy;

            ImageView exCheck = mainView.FindViewById<ImageView>(Resource.Id.excheck);
            ImageView reCheck = mainView.FindViewById<ImageView>(Resource.Id.recheck);
            // Both icons are reset to the cross first because a recycled row may still show ticks
            // from an earlier item; each flag then switches only its own icon to a tick.
            exCheck.SetImageResource(Resource.Drawable.cancel);
            reCheck.SetImageResource(Resource.Drawable.cancel);
            if (mItems[position].isVehicleCheck)
            {
                exCheck.SetImageResource(Resource.Drawable.ic_check);
            }
            if (mItems[position].isFormCompleted)
            {
                reCheck.SetImageResource(Resource.Drawable.ic_check);
            }

            store.Text = mItems[position].site;

            return mainView;
        }
    }
}
