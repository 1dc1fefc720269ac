/*
 * Shows a static screen from the message layout. The activity keeps no state and does nothing
 * beyond inflating that layout when it is created.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using AlertDialog = Android.App.AlertDialog;
using OBROVIO.Droid.Helpers;
using ZXing.Mobile;
using RestSharp;
using Newtonsoft.Json;
using OBROVIO.Droid.Models;
using Android.Graphics;
using Android.Media;
using Newtonsoft.Json.Linq;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "SuccessActivity")]
    public class SuccessActivity : Activity
    {



        protected override void OnCreate(Bundle savedInstanceState)
        {
            
            base.OnCreate(savedInstanceState);


          
            // All content comes from the layout resource; nothing is wired up in code.
            SetContentView(Resource.Layout.message);
        }

      
    }
}
