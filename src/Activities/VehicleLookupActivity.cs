/*
 * Shows the results of a vehicle lookup that the launching activity passes in as JSON. OnCreate
 * deserializes the list and builds the whole screen in code: a banner image, a Back button, the
 * first entry's registration in large bold text and a list bound to VehicleLookupAdapter. That
 * tree becomes the content view. The Back button returns to one of two start screens, chosen by
 * the signed-in customer's type.
 */
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Helpers;
using OBROVIO.Droid.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Android.Content;
using Android.Graphics;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "VehicleLookupActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class VehicleLookupActivity : Activity
    {
        /// <summary>
        /// Read when the activity is constructed; only its Customer.isOBROVIO flag is used, by the
        /// Back handler.
        /// </summary>
        Models.AspNetUser user = LocalData.GetUser();

        public ListView lvVehicleLookup;
        public TextView statusText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(savedInstanceState);

            // This XML layout is replaced by parentLayout at the end of OnCreate, so only the
            // views built in code are shown.
            SetContentView(Resource.Layout.a_VehicleLookup);

            // The extra is expected to hold a JSON array of VehicleLookup objects, with any dates
            // in the format set below.
            string vehicleLookupData = Intent.GetStringExtra("VehicleLookupData") ?? "na";
            string CustomFormat = "dd/MM/yyyy HH:mm:ss";
            // Day first, then month, then a 24-hour time with seconds; dates written in another
            // layout do not match this format.
            var iso = new IsoDateTimeConverter { DateTimeFormat = CustomFormat };
            List<Models.VehicleLookup> lookups = JsonConvert.DeserializeObject<List<Models.VehicleLookup>>(vehicleLookupData, iso);

            LinearLayout parentLayout = new LinearLayout(this);
            parentLayout.Orientation = Orientation.Vertical;
            ImageView img_logo = new ImageView(this);
            img_logo.SetImageResource(Resource.Drawable.aPurpleRoundRectangle);
            img_logo.SetAdjustViewBounds(true);
            img_logo.SetPadding(-5, 0, -5, 0);
            parentLayout.AddView(img_logo);
            parentLayout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            // The three parameter sets differ only in their margins: 3 above and below the Back
            // button, 8 below the registration text and 15 above and below the header holder.
            LinearLayout.LayoutParams llpBackButton = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            llpBackButton.SetMargins(5, 3, 5, 3);
            llpBackButton.Gravity = GravityFlags.Center;

            LinearLayout.LayoutParams llpCarholder = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            llpCarholder.SetMargins(5, 3, 5, 8);
            llpCarholder.Gravity = GravityFlags.Center;

            LinearLayout.LayoutParams llpHeaderHolder = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            llpHeaderHolder.SetMargins(1, 15, 1, 15);
            llpHeaderHolder.Gravity = GravityFlags.Center;

            LinearLayout llHeaderholder = new LinearLayout(this);
            llHeaderholder.Orientation = Orientation.Vertical;
            llHeaderholder.LayoutParameters = llpHeaderHolder;

            var btnHeaderBack = new Button(this);
            btnHeaderBack.SetBackgroundResource(Resource.Drawable.aButtonWelcome231);
            btnHeaderBack.SetTextColor(Color.ParseColor("#ffffff"));
            btnHeaderBack.Text = "Back";
            btnHeaderBack.LayoutParameters = llpBackButton;
            btnHeaderBack.Gravity = GravityFlags.Center;

            llHeaderholder.AddView(btnHeaderBack);
            parentLayout.AddView(llHeaderholder);

            statusText = new TextView(this) { LayoutParameters = llpCarholder };
            statusText.SetTextSize(ComplexUnitType.Sp, 26);
            statusText.SetTypeface(null, TypefaceStyle.Bold);
            statusText.Visibility = ViewStates.Visible;
            // The header shows only the first entry's registration; the adapter lists every entry
            // beneath it.
            statusText.Text = lookups.FirstOrDefault().carReg;
            // add here the text view
            parentLayout.AddView(statusText);

            lvVehicleLookup = new ListView(this);
            parentLayout.AddView(lvVehicleLookup);

            // The adapter receives the same deserialized list, so the header and the rows come
            // from one source.
            var adapter = new VehicleLookupAdapter(this, lookups);
            lvVehicleLookup.Adapter = adapter;

            btnHeaderBack.Click += (b, e) =>
            {
                // The back target depends on the customer type: one start screen for isOBROVIO
                // customers, another for everyone else.
                if (user.Customer.isOBROVIO)
                {
                    Intent intent = new Intent(this, typeof(ObrovioStartActivity));
                    // ClearTask with NewTask starts the chosen screen as the root of a fresh task
                    // and removes earlier activities, so Back from it does not return here; Finish
                    // also closes this one.
                    intent.AddFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                    this.StartActivityForResult(intent, 0);
                    this.Finish();
                }
                else
                {
                    Intent intent = new Intent(this, typeof(NoAmsActivity));
                    intent.AddFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                    this.StartActivityForResult(intent, 0);
                    this.Finish();
                }
            };

            SetContentView(parentLayout);
        }

    }
}
