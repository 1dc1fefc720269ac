/*
 * Builds a portrait screen in code with a banner, a date-range spinner, a Generate button and an
 * OxyPlot chart, and fills the chart from the server when asked. Clicking Generate turns the
 * chosen spinner text into a numeric filter, shows a loading dialog and runs CreatePlotModel on a
 * worker thread with the stored user's Id. CreatePlotModel posts to the job report endpoint with
 * the saved bearer token. It counts the returned jobs per Code and turns the counts into one
 * column per code. The finished model is set on the plot before the dialog is dismissed.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using RestSharp;
using OBROVIO.Droid.Helpers;
using System.Collections.Generic;
using OBROVIO.Droid.Models;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Newtonsoft.Json;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Xamarin.Android;
using OxyPlot.Axes;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "ObrovioReportActivity", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ObrovioReportActivity : Activity
    {
        /// <summary>
        /// Read once when the activity is constructed; its Id is sent as empNumber and its UserName
        /// goes into crash reports.
        /// </summary>
        AspNetUser user = LocalData.GetUser();
        public RestClient client = API.GetClient();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window features must be requested before content is added, so this comes ahead of
            // base.OnCreate and SetContentView.
            RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);
            base.OnCreate(savedInstanceState);
            LinearLayout ll = new LinearLayout(this);
            ll.Orientation = Android.Widget.Orientation.Vertical;

            Android.Widget.ImageView logoimage = new Android.Widget.ImageView(this);
            logoimage.SetImageResource(Resource.Drawable.newappbanner);
            logoimage.SetAdjustViewBounds(true);
            ll.AddView(logoimage);

            ll.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent,
            ViewGroup.LayoutParams.MatchParent);

            // Index 0 is a prompt whose text matches no case in the click handler, so leaving it
            // selected sends filter 0. These strings must stay identical to the switch cases, or
            // an option falls back to 0.
            ArrayList dateFilters = new ArrayList();
            dateFilters.Add("Please select");
            dateFilters.Add("Today");
            dateFilters.Add("Last 7 days");
            dateFilters.Add("Last 30 days");
            dateFilters.Add("Current week");
            dateFilters.Add("Current month");

            Spinner dateSelect = new Spinner(this);
            ArrayAdapter dateSelectAdapter = new ArrayAdapter(this,
              Resource.Layout.preferencelayout, dateFilters);
            dateSelectAdapter.SetDropDownViewResource(Resource.Layout.preferencelayout);
            dateSelect.Adapter = dateSelectAdapter;
            // These parameters go only to the Generate button; the spinner is added with default
            // layout parameters.
            LinearLayout.LayoutParams buttonParams = new LinearLayout.LayoutParams(
               ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            buttonParams.SetMargins(40, 30, 40, 30);
            buttonParams.Gravity = Android.Views.GravityFlags.Center;
            ll.AddView(dateSelect);

            Button generateButton = new Button(this);
            generateButton.SetBackgroundResource(Resource.Drawable.button_green);
            generateButton.SetTextColor(Color.ParseColor("#ffffff"));
            generateButton.Text = "Generate";
            generateButton.LayoutParameters = buttonParams;
            generateButton.Gravity = Android.Views.GravityFlags.Center;
            ll.AddView(generateButton);

            var plotView = new PlotView(this);
            ll.AddView(plotView);

            generateButton.Click += async (sender, e) =>
            {
                int filter = 0;
                // Maps the visible label to the server's dateFilter code, e.g. "Last 30 days"
                // gives 3; any unmatched text leaves 0.
                switch (dateSelect.SelectedItem.ToString())
                {
                    case "Today":
                        filter = 1;
                        break;
                    case "Last 7 days":
                        filter = 2;
                        break;
                    case "Last 30 days":
                        filter = 3;
                        break;
                    case "Current week":
                        filter = 4;
                        break;
                    case "Current month":
                        filter = 5;
                        break;
                }
                ProgressDialog progressDialog = ProgressDialog.Show(this, "", "Loading data...", true);
                RunOnUiThread(() => { progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner); });
                // The HTTP call inside CreatePlotModel is synchronous, so it runs on the thread
                // pool to keep the UI responsive while the dialog spins.
                var model = await Task.Run(() => CreatePlotModel(user.Id, filter));
                // A null model, returned when CreatePlotModel throws, leaves the plot empty; the
                // null-conditional InvalidatePlot then does nothing.
                RunOnUiThread(() => { plotView.Model = model; });
                RunOnUiThread(() => { plotView.Model?.InvalidatePlot(true); });
                // The dialog is dismissed only after the model is set and redrawn.
                RunOnUiThread(() => { progressDialog.Dismiss(); });
            };

            SetContentView(ll);
        }

        /// <summary>
        /// Runs off the UI thread. A failed HTTP status still returns a model with no columns. Null
        /// comes back only when an exception is thrown, after it is reported to App Center Crashes
        /// with the activity name, user name and exception text.
        /// </summary>
        private PlotModel CreatePlotModel(string empNumber, int filter)
        {
            try
            {
                // Both values travel in the query string; the POST carries no body.
                var request = new RestRequest($"api/job/bcareport?empNumber={empNumber}&dateFilter={filter}", Method.POST);
                string token = LocalData.GetToken();
                request.AddParameter("Authorization", string.Format("Bearer " + token), ParameterType.HttpHeader);
                IRestResponse response = client.Execute(request);

                List<Report> reportsList = new List<Report>();
                // On a failed status reportsList stays empty, giving an empty chart and no toast.
                if (response.IsSuccessful)
                {
                    string values = response.Content;
                    List<JobViewModel> data = JsonConvert.DeserializeObject<List<JobViewModel>>(values);
                    // Groups jobs by Code, e.g. codes A, B, A give A with 2 and B with 1; groups
                    // keep the order in which each code first appears.
                    var counter = data.GroupBy(x => x.Code).Select(g => new { Code = g.Key, Count = g.Count() }).ToList();

                    foreach (var items in counter)
                    {
                        reportsList.Add(new Report() { Code = items.Code, count = items.Count });
                    }

                    // The toast must be posted to the UI thread because this method runs on a
                    // worker; the total counts jobs, not distinct codes.
                    RunOnUiThread(() => { Toast.MakeText(this, "Total: " + data.Count(), ToastLength.Long).Show(); });
                }

                var model = new PlotModel
                {
                    Title = "Cleans per code",
                    LegendPlacement = LegendPlacement.Outside,
                    LegendPosition = LegendPosition.BottomCenter,
                    LegendOrientation = LegendOrientation.Horizontal,
                    LegendBorderThickness = 0
                };

                var columnSeries = new ColumnSeries { Title = "Cleans", StrokeColor = OxyColors.Black, StrokeThickness = 1 };

                var categoryAxis = new CategoryAxis { Position = AxisPosition.Bottom };

                // Columns and labels are added in the same loop so the i-th column lines up with
                // the i-th category label.
                foreach (var item in reportsList)
                {
                    columnSeries.Items.Add(new ColumnItem { Value = item.count });
                    categoryAxis.Labels.Add(item.Code);
                }

                // Shows each count above its bar with no decimals.
                columnSeries.LabelFormatString = "{0:F0}";
                // MinimumPadding 0 and AbsoluteMinimum 0 keep bars starting at zero;
                // MaximumPadding 1 adds headroom equal to the data range above the tallest bar,
                // leaving room for the value labels.
                var valueAxis = new LinearAxis
                {
                    Position = AxisPosition.Left,
                    MinimumPadding = 0,
                    MaximumPadding = 1,
                    AbsoluteMinimum = 0
                };

                model.Series.Add(columnSeries);
                model.Axes.Add(categoryAxis);
                model.Axes.Add(valueAxis);

                return model;
            }
            catch (Exception ex)
            {
                Dictionary<string, string> errorProperties = new Dictionary<string, string>();
                errorProperties.Add("Activity", "Report");
                errorProperties.Add("User", user.UserName);
                errorProperties.Add("Error", ex.ToString());
                Crashes.TrackError(ex, errorProperties);
            }
            return null;
        }
    }
}
