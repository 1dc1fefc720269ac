/*
 * Collects a vehicle check for one job, validates it, posts it to the server and then moves on to
 * the next screen. OnCreate reads the job id and registration from the launching intent and wires
 * up the fuel slider, the service switch and the two buttons. The Save handler builds a
 * VehicleChecks record inside the shared vc view model. SaveData then posts vc off the UI thread
 * and reports success only when the server replies with 1. The mileage entered is compared with
 * the signed-in customer's limit, and that flag decides whether the user goes to the forms list or
 * straight to the success screen.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using OBROVIO.Droid.Models;
using Newtonsoft.Json;
using OBROVIO.Droid.Helpers;
using Android.Content;
using System.Threading.Tasks;
using Android.Views;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Net.Http;
using Android.Media;
using Android.Graphics;
using static Android.Views.View;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class VehicleCheckActivity : CustomActivity
    {
        /// <summary>
        /// Read once when the activity object is constructed; its Customer supplies both the
        /// mileage limit and the Station name written into each check.
        /// </summary>
        Models.AspNetUser user = LocalData.GetUser();
        JobViewModel JobData;
        string JobId;
        string CarReg;
        /// <summary>
        /// Shared between the Save handler, which fills it, and SaveData, which posts it, so the
        /// handler finishes filling it before SaveData is started.
        /// </summary>
        VehicleCheckViewModel vc;
        Android.App.AlertDialog _dialog;

        /// <summary>
        /// Written only by the slider's ProgressChanged handler, so it stays 0 if the slider is
        /// never moved.
        /// </summary>
        int FuelLevel;

        protected override void OnCreate(Bundle savedInstanceState)
        {
           
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(savedInstanceState);
           
            Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            
            SetContentView(Resource.Layout.VehicleCheck);
            vc = new VehicleCheckViewModel();
            // Missing extras become empty strings rather than null; CarReg is only displayed,
            // while JobId is sent with the check and handed to the next screen.
            JobId = Intent.GetStringExtra("JobId") ?? "";
            CarReg = Intent.GetStringExtra("CarReg") ?? "";

            Switch swRequireService = FindViewById<Switch>(Resource.Id.swRequireService);

            LinearLayout btVChkSave = FindViewById<LinearLayout>(Resource.Id.btVChkSave);
            LinearLayout btVChkCancel = FindViewById<LinearLayout>(Resource.Id.btVChkCancel);

            EditText txtMileage = FindViewById<EditText>(Resource.Id.txtMileage);

            EditText txtTpNsf = FindViewById<EditText>(Resource.Id.txtTpNsf);
            EditText txtTpNsr = FindViewById<EditText>(Resource.Id.txtTpNsr);
            EditText txtTpOsf = FindViewById<EditText>(Resource.Id.txtTpOsf);
            EditText txtTpOsr = FindViewById<EditText>(Resource.Id.txtTpOsr);
            EditText txtTpSpare = FindViewById<EditText>(Resource.Id.txtTpSpare);

            EditText txtTdNsf = FindViewById<EditText>(Resource.Id.txtTdNsf);
            EditText txtTdNsr = FindViewById<EditText>(Resource.Id.txtTdNsr);
            EditText txtTdOsf = FindViewById<EditText>(Resource.Id.txtTdOsf);
            EditText txtTdOsr = FindViewById<EditText>(Resource.Id.txtTdOsr);
            EditText txtTdSpare = FindViewById<EditText>(Resource.Id.txtTdSpare);

            EditText txtVCNotes = FindViewById<EditText>(Resource.Id.txtVCNotes);

            TextView spnHpaReg = FindViewById<TextView>(Resource.Id.spnHpaReg);
            TextView txtFuelText = FindViewById<TextView>(Resource.Id.txtFuelText);

            SeekBar seekbar = FindViewById<SeekBar>(Resource.Id.FuellevelSlider);

            // Each move updates the label and the stored level together, e.g. progress 40 shows
            // "Fuel level is 40%" and stores 40.
            seekbar.ProgressChanged += (s, e) =>
            {
                txtFuelText.Text = string.Format("Fuel level is {0}%", e.Progress);
                FuelLevel = e.Progress;
            };

            spnHpaReg.Text = CarReg;

            btVChkSave.Click += async (b, e) =>
            {
                // Checks run in a fixed order and stop at the first failure: mileage present, then
                // all ten tyre pressure and depth boxes present, then mileage numeric. Text such
                // as "12a" therefore passes the first check and is caught by TryParse.
                if (string.IsNullOrEmpty(txtMileage.Text))
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, "Mileage is required.", ToastLength.Short).Show();
                    });
                    txtMileage.RequestFocus();
                }
                else if (string.IsNullOrEmpty(txtTpNsf.Text) || string.IsNullOrEmpty(txtTpNsr.Text) || string.IsNullOrEmpty(txtTpOsf.Text) || string.IsNullOrEmpty(txtTpOsr.Text) || string.IsNullOrEmpty(txtTpSpare.Text) ||
                    string.IsNullOrEmpty(txtTdNsf.Text) || string.IsNullOrEmpty(txtTdNsr.Text) || string.IsNullOrEmpty(txtTdOsf.Text) || string.IsNullOrEmpty(txtTdOsr.Text) || string.IsNullOrEmpty(txtTdSpare.Text))
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, "Value is required.", ToastLength.Short).Show();
                    });
                }
                else if (!int.TryParse(txtMileage.Text, out _))
                {
                    Toast.MakeText(this, "Mileage is not valid.", ToastLength.Short).Show();
                    txtMileage.RequestFocus();
                }
                else
                {
                    // Convert.ToInt32 on the limit throws on non-numeric text; a null limit
                    // converts to 0, so any positive mileage counts as exceeded.
                    int customerMileageLimit = Convert.ToInt32(this.user.Customer.MileageLimit);
                    // TryParse has already accepted this text as an int, so this conversion and
                    // the one for CurrentMileage do not fail on it.
                    int enteredMileage = Convert.ToInt32(txtMileage.Text);
                    // Tyre readings are stored as the raw text typed, with no numeric check, while
                    // mileage is stored as an int.
                    vc.VehicleCheck = new VehicleChecks
                    {
                        CurrentMileage = Convert.ToInt32(txtMileage.Text),
                        ServiceRequired = swRequireService.Checked,
                        Station = this.user.Customer.name,
                        TyrePressureNSF = txtTpNsf.Text,
                        TyrePressureNSR = txtTpNsr.Text,
                        TyrePressureOSF = txtTpOsf.Text,
                        TyrePressureOSR = txtTpOsr.Text,
                        TyrePressureSpare = txtTpSpare.Text,
                        TyreDepthNSF = txtTdNsf.Text,
                        TyreDepthNSR = txtTdNsr.Text,
                        TyreDepthOSF = txtTdOsf.Text,
                        TyreDepthOSR = txtTdOsr.Text,
                        TyreDepthSpare = txtTdSpare.Text,
                        Notes = txtVCNotes.Text,
                        FuelLevel = FuelLevel
                    };

                    vc.JobId = JobId;

                    // The comparison is strict: with a limit of 10000, an entry of 10001 sets the
                    // flag and 10000 clears it.
                    if (enteredMileage > customerMileageLimit)
                    {
                        vc.VehicleCheck.MileageExceeded = true;
                    }
                    else
                    {
                        vc.VehicleCheck.MileageExceeded = false;
                    }

                    // SaveData runs on a pool thread and reaches the UI only through
                    // RunOnUiThread, for the progress dialog and the toast.
                    bool success = await Task.Run(() => this.SaveData());

                    // On failure nothing navigates and the form keeps its values, since SaveData
                    // has already shown the server's reply as a toast.
                    if (success)
                    {
                        string JsonData = JsonConvert.SerializeObject(vc);
                        Intent intent = new Intent(this, typeof(JobSuccessActivity));
                        // An exceeded mileage sends the user to the forms list instead of the
                        // success screen; either target receives the same JobId extra.
                        if (vc.VehicleCheck.MileageExceeded)
                        {
                            intent = new Intent(this, typeof(FormsListActivity));
                        }
                        intent.PutExtra("JobId", JobId);
                        StartActivity(intent);
                    }
                }

            };

            // Cancelling asks for confirmation; choosing to cancel leaves without saving, opens
            // the success screen with no JobId and closes this activity.
            btVChkCancel.Click += (b, e) =>
            {

                var alert = new Android.Support.V7.App.AlertDialog.Builder(this);
                alert.SetPositiveButton("Want to complete", (senderAlert, args) =>
                {
                    RunOnUiThread(() =>
                    {
                        alert.Create().Hide();
                    });
                });

                alert.SetNeutralButton("Want to cancel", (senderAlert, args) =>
                {
                    StartActivity(typeof(JobSuccessActivity));
                    Finish();
                });

                alert.SetTitle("Confirm");
                alert.SetMessage("You will not be able to complete checks if you cancel it.");//just the message.
                alert.Create().Show();
            };

            // Only switching on asks for confirmation. Pressing Cancel sets Checked back to false,
            // which raises this event again with IsChecked false, so no second dialog appears.
            swRequireService.CheckedChange += (sender, e) => {
                if (e.IsChecked)
                {

                    var alert = new Android.Support.V7.App.AlertDialog.Builder(this);
                    alert.SetTitle("Confirm require service ?");
                    // Not cancelable, so back or a tap outside cannot close the dialog without one
                    // of the two choices.
                    alert.SetCancelable(false);
                    alert.SetNeutralButton("Cancel", (sen, ar) =>
                    {
                        swRequireService.Checked = false;
                        alert.Create().Hide();

                    });

                    alert.SetPositiveButton("Confirm", (sen, ar) =>
                    {
                        alert.Create().Hide();
                    });

                    alert.Create().Show();


                }

            };
        }


        /// <summary>
        /// Shows a progress dialog, posts vc to the vehicle-check endpoint and returns true only
        /// when the trimmed reply is exactly "1"; any other reply, including an empty one, is shown
        /// as a toast and yields false.
        /// </summary>
        public async Task<bool> SaveData()
        {
            RunOnUiThread(() =>
            {
                _dialog = ShowProgress(null, null);
            });

            var api = new WebApiHelper();
            // A post that throws comes back as a reply with no content.
            var response = await api.Post("api/forms/SaveVehicleCheck", vc, WebApiHelper.HttpMethod.Post)
                .ContinueWith(t => t.IsFaulted ? new WebApiHelper.HttpClientResponse() : t.Result);
            bool success = false;

            string reply = response.Content ?? "";
            // The reply arrives wrapped in one character at each end, e.g. "1" with quotes, so
            // both are cut before comparing; a body shorter than two characters is left as it is.
            if (reply.Length >= 2)
            {
                reply = reply.Remove(0,1);
                reply = reply.Remove(reply.Length - 1);
            }
            if (reply == "1"){ 
                success = true;
            }
            else
            {
                RunOnUiThread(() =>
                {
                    Toast.MakeText(this, reply, ToastLength.Short).Show();
                });
            }
            // Both this dismissal and the dialog creation go through the UI thread in that order,
            // so _dialog has been set by the time this runs.
            this.RunOnUiThread(() =>
            {
                _dialog.Dismiss();
            });

            return success;

        }
    }
    /// <summary>
    /// Process-wide static holders for a file, a directory and a bitmap; being static, they are
    /// shared by every activity and outlive any one of them.
    /// </summary>
    public static class App
    {
        public static Java.IO.File _file;
        public static Java.IO.File _dir;
        public static Bitmap bitmap;
    }
}
