/*
 * Builds a portrait screen in code with a logo, a date-range spinner, a Generate button and an
 * OxyPlot chart. Pressing the button maps the chosen range to a numeric filter, scans an employee
 * QR code, then fetches that employee's jobs from the reports API on a background thread. The jobs
 * are counted per code and drawn as a column chart, and UI updates made from the worker go through
 * RunOnUiThread. A progress dialog covers the fetch and is dismissed after the result is assigned,
 * whether or not a chart was built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Helpers;
using OBROVIO.Droid.Models;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Xamarin.Android;
using RestSharp;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "ReportActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ReportActivity : Activity
    {


        protected override void OnCreate(Bundle savedInstanceState)
        {
           RequestWindowFeature(WindowFeatures.NoTitle);

           base.OnCreate(savedInstanceState);


            var mainView = new LinearLayout(this);
            mainView.Orientation = Orientation.Vertical;

            var imageView = new ImageView(this);
            imageView.SetImageResource(Resource.Drawable.logo);
            imageView.SetAdjustViewBounds(true);
            mainView.AddView(imageView);
            mainView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent);



            // The spinner shows these labels in this order, so the first entry is the default
            // selection; the click handler matches these exact strings, so renaming one here means
            // renaming its case as well.
            ArrayList spinnerArray = new ArrayList();
            spinnerArray.Add("Please select");
            spinnerArray.Add("Today");
            spinnerArray.Add("Last 7 days");
            spinnerArray.Add("Last 30 days");
            spinnerArray.Add("Current week");
            spinnerArray.Add("Current month");

            var    dateSelect = new Spinner(this);
            ArrayAdapter adapter = new ArrayAdapter(this, Resource.Layout.support_simple_spinner_dropdown_item, spinnerArray);
            adapter.SetDropDownViewResource(Resource.Layout.spinner_dropdown_item);
            dateSelect.Adapter = adapter;

            LinearLayout.LayoutParams btnLinearLayoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            // Margins are given in pixels, so their on-screen size varies with screen density.
            btnLinearLayoutParams.SetMargins(40, 30, 40, 30);
            btnLinearLayoutParams.Gravity = GravityFlags.Center;
            mainView.AddView(dateSelect);

            Button button = new Button(this);
            button.SetBackgroundResource(Resource.Drawable.round_button_checkout);
            button.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));
            button.Text = "Generate";
            button.LayoutParameters = btnLinearLayoutParams;
            button.Gravity = GravityFlags.Center;
            mainView.AddView(button);

            var    plotView = new PlotView(this);
            mainView.AddView(plotView);

           

            button.Click += async (sender, e) => {


                // A selection matching no case, such as "Please select", leaves the filter at 0
                // and still sends it to the API.
                int filter = 0;
                string item = dateSelect.SelectedItem.ToString();
                switch (item)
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

                // The scan runs only after the filter is read; a null or empty scan result ends
                // the handler without showing a dialog or touching the chart.
                var empNumber = await ScanID();

                if (!string.IsNullOrEmpty(empNumber))
                {

                    var progressDialog = ProgressDialog.Show(this, "", "Loading data...", true);

                    RunOnUiThread(() => {

                        progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                    });


                    // The network call and JSON parsing run off the UI thread so the dialog can
                    // keep animating; the result is null only if CreatePlotModel threw.
                    var model = await Task.Run(() => CreatePlotModel(empNumber,filter));
                    RunOnUiThread(() => {

                        plotView.Model = model;
                    });


                    // If CreatePlotModel failed it returned null, and there is no plot to redraw.
                    RunOnUiThread(() => plotView.Model?.InvalidatePlot(true));

                    // Dismissal comes after the model assignment and redraw, which are queued
                    // first on the UI thread, so the dialog stays up until the chart is set.
                    RunOnUiThread(() => {
                           progressDialog.Dismiss();
                        });
                }



            };

            SetContentView(mainView);

         

        }
      

      




            

        /// <summary>
        /// Fetches the employee's jobs for the given filter code and turns them into a column chart
        /// of job counts per code. A failed HTTP response yields a chart with no columns, not null;
        /// only an exception yields null.
        /// </summary>
        private PlotModel CreatePlotModel(string empNumber,int filter) {


            try
            {

                // Uses the address from the environment variable when it is set, otherwise the
                // fixed one.
                var client = new RestClient(System.Environment.GetEnvironmentVariable("OBROVIO_REPORTS_API_URL") ?? "https://reports-api.example");


                var request = new RestRequest("api/job/report?empNumber=" + empNumber + "&dateFilter=" + filter, Method.POST);


                // The stored token is sent as a bearer Authorization header on this request.
                var token = LocalData.GetToken();
                request.AddParameter("Authorization", String.Format("Bearer " + token), ParameterType.HttpHeader);

                var response = client.Execute(request);

                var cleans = new List<Report>();

                // When the response is not successful, cleans stays empty and the method goes on
                // to build an empty chart.
                if (response.IsSuccessful)
                {
                    var json = response.Content;
                    var data = JsonConvert.DeserializeObject<List<JobViewModel>>(json);

                    // Groups jobs by Code and counts each group; for example, jobs with codes A,
                    // A, B become A with 2 and B with 1, in order of first appearance.
                    var group = from h in data
                                group h by new { h.Code }
                                into g
                                select new
                                {
                                    Code = g.Key.Code,
                                    Count = g.Select(a => a.Code).Count()
                                };

                    foreach (var item in group)
                    {

                        cleans.Add(new Report { Code = item.Code, count = item.Count });
                    }

                    // This method runs on a worker thread, so the toast with the total job count
                    // has to be posted to the UI thread.
                    RunOnUiThread(() => Toast.MakeText(this, "Total: " + data.Count(), ToastLength.Long).Show());
                }


                var model = new PlotModel
                {
                    Title = "Cleans per code",
                    LegendPlacement = LegendPlacement.Outside,
                    LegendPosition = LegendPosition.BottomCenter,
                    LegendOrientation = LegendOrientation.Horizontal,
                    LegendBorderThickness = 0
                };

                var barSeries = new ColumnSeries { Title = "Cleans", StrokeColor = OxyColors.Black, StrokeThickness = 1 };
                var categoryAxis = new CategoryAxis() { Position = AxisPosition.Bottom };


                // Columns and category labels are added in the same loop, so column i always sits
                // above label i.
                foreach (var clean in cleans)
                {
                    barSeries.Items.Add(new ColumnItem { Value = clean.count });


                    categoryAxis.Labels.Add(clean.Code);
                }
                barSeries.LabelFormatString = "{0:F0}";

                // AbsoluteMinimum keeps the value axis from showing negative counts, and
                // MaximumPadding adds headroom above the tallest column.
                var valueAxis = new LinearAxis { Position = AxisPosition.Left, MinimumPadding = 0, MaximumPadding = 1, AbsoluteMinimum = 0 };

                model.Series.Add(barSeries);
                model.Axes.Add(categoryAxis);
                model.Axes.Add(valueAxis);
                return model;
            }
            catch (Exception ex)
            {

                // The error is reported with a tag naming this activity and step, and execution
                // falls through to return null.
                Dictionary<string, string> diagnosticData = new Dictionary<string, string>
                {
                    { "ActivityReport", "CreatePlot" }
                };


                Crashes.TrackError(ex, diagnosticData);
            }


            return null;

        }

        /// <summary>
        /// Opens the camera scanner restricted to QR codes and returns the decoded text. When no
        /// result comes back, it shows a toast and returns null, which the caller treats as "no
        /// employee".
        /// </summary>
        public async Task<string> ScanID() // We can now await in this method because of the keyword "async"
        {
            //Create our mobile barcode scanning object.
            //We call it's method Scan() and it will handle the rest for us.
            var scanner = new ZXing.Mobile.MobileBarcodeScanner();

            var options = new ZXing.Mobile.MobileBarcodeScanningOptions
            {
                PossibleFormats = new List<ZXing.BarcodeFormat>
            {
            ZXing.BarcodeFormat.QR_CODE
            }


            };

            //Use the default overlay...
            scanner.UseCustomOverlay = false;
            //..and tell our scanner what it's toolbar text should be.
            scanner.TopText = "Hold the camera up to the QR code on your ID card\nAbout 5 inches away";
            scanner.BottomText = "Wait for the barcode to automatically scan!";

            var result = await scanner.Scan(options);



            if (!(result is null))
                return (result.Text);

            Toast.MakeText(this, "Employee not found", ToastLength.Long).Show();
            return null;

        }
    }
}
