/*
 * Runs the start screen of a job: it shows the customer and the saved team, and offers logout,
 * team editing, reports, a car-registration lookup and the job-complete flow. Job-complete walks a
 * chain of dialogs. StartProcess picks a vendor location, LocationListView_ItemClick and
 * SiteListView_ItemClick confirm the choices, and LastProcessStep ends the flow. Each step writes
 * LocationID, AccountNumber and SiteID into fields that LastProcessStep or Capture later copy into
 * a JSON payload for JobCompleteActivity. When the user profile asks for a photo, the camera
 * manager takes one first, and this activity forwards its permission and activity results to that
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using OBROVIO.Droid.Helpers;
using OBROVIO.Droid.Models;
using CustomCamera.Android;
using Java.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestSharp;
using static OBROVIO.Droid.Helpers.WebApiHelper;

namespace OBROVIO.Droid.Activities
{
    /// <summary>
    /// Locked to portrait and not a launcher entry, so it opens only when started by another
    /// activity.
    /// </summary>
    [Activity(Label = "ObrovioStartActivity", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ObrovioStartActivity : CustomActivity
    {
        /// <summary>
        /// Filtered, name-sorted locations shown in the vendor picker; LocationListView_ItemClick
        /// indexes it by the clicked row, so its order must match the adapter's.
        /// </summary>
        private List<OBROVIO.Droid.Models.Location> mItems;
        /// <summary>
        /// Non-deleted sites of the chosen location; SiteListView_ItemClick indexes it by the
        /// clicked row, so its order must match the adapter's.
        /// </summary>
        private List<OBROVIO.Droid.Models.Site> mItemsSites;
        public string JobType;
        public string EmpName;
        public string OpsNumber;
        public string LocationID;
        public string SiteID;
        public string AccountNumber;
        /// <summary>
        /// Copied unchanged into the job payload by both LastProcessStep and Capture.
        /// </summary>
        public bool isUserScanned;
        /// <summary>
        /// Read once when the activity is built; supplies the customer name, locations, linked
        /// account, camera settings and the id sent with registration lookups.
        /// </summary>
        global::OBROVIO.Droid.Models.AspNetUser user = LocalData.GetUser();
        public RestClient client = API.GetClient();
        private CustomCameraManager _manager;
        private Java.IO.File _file = new Java.IO.File(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDcim),
                                                                                    string.Format("image_{0}.jpeg", System.Guid.NewGuid()));
        /// <summary>
        /// Last photo result; its FilePath becomes imgPath in the job payload.
        /// </summary>
        private CameraResult _currentResult;
        /// <summary>
        /// The registration dialog returned by Show, kept so the lookup and cancel handlers can
        /// dismiss it.
        /// </summary>
        private Android.App.AlertDialog _dialog;

      
        protected override void OnCreate(Bundle savedInstanceState)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Step1);

            // The "Variables" preferences file is the same one the logout handler clears.
            ISharedPreferences preferences = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);

            string obrovioTeamName = preferences.GetString("ObrovioTeamName", null);
            string obrovioTeamNumber = preferences.GetString("ObrovioTeamNumber", null);

            // Read once here and captured by the job-complete handler, so team changes saved later
            // take effect only after this activity is created again.
            int ObrovioTeamMembersCount = preferences.GetInt("ObrovioTeamMembersCount", 0);
            EmpName = obrovioTeamName;
            OpsNumber = obrovioTeamNumber;

            TextView txtName = FindViewById<TextView>(Resource.Id.txtLabelEmployeeName);
            // If no team is saved, name and number are null; C# concatenation treats them as
            // empty, so the second line holds just a space.
            txtName.Text = user.Customer.name + "\n" + obrovioTeamName + " " + obrovioTeamNumber;

            Button btnJobComplete = FindViewById<Button>(Resource.Id.btnCompleteJob);
            Button btnAddTeam = FindViewById<Button>(Resource.Id.btnAddTeam);
            Button btnReport = FindViewById<Button>(Resource.Id.btnReports);
            Button btnRegLookup = FindViewById<Button>(Resource.Id.btnRegLookup);
            Button btnLogout = FindViewById<Button>(Resource.Id.btnLogout);

            _manager = new CustomCameraManager(this);

            // Captured by the lookup dialog's handlers to force the keyboard open and to hide it
            // again.
            InputMethodManager inputMethodManager = GetSystemService(Context.InputMethodService) as InputMethodManager;
            // Logout clears both saved login flags before restarting MainActivity. NewTask
            // together with ClearTask wipes the back stack, so Back cannot return to this screen.
            btnLogout.Click += delegate
            {
                ISharedPreferences pref = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
                ISharedPreferencesEditor edit = pref.Edit();
                edit.PutBoolean("ObrovioUserData", false);
                edit.PutBoolean("stayLoggedIn", false);
                edit.Commit();

                var intent = new Intent(this, typeof(MainActivity));
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                StartActivityForResult(intent, 0);
                Finish();
            };

            btnAddTeam.Click += delegate
            {
                // Opening the team screen needs a connection; when offline, only a toast appears
                // and this activity stays open.
                if (OBROVIO.Droid.Helpers.NetworkCheck.isConnected())
                {
                    StartActivity(typeof(ObrovioTeamActivity));
                    Finish();
                }
                else
                {
                    this.RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, "Check your internet connection.", ToastLength.Long).Show();
                    });
                }
            };

            // Reports open on top without finishing, so Back returns here.
            btnReport.Click += delegate
            {
                StartActivity(typeof(ObrovioReportActivity));
            };

            btnJobComplete.Click += delegate
            {
                // The count comes from preferences; zero members blocks the flow with a warning.
                if (ObrovioTeamMembersCount > 0)
                {
                    StartProcess();
                }
                else
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Warning");
                    alert.SetMessage("You must add team members");
                    // The button already dismisses the shown dialog; this handler builds a second
                    // dialog from the builder and hides it.
                    alert.SetPositiveButton("OK", (senderAlert, args) =>
                    {
                        Dialog dialog = alert.Create();
                        dialog.Hide();
                    });
                    alert.Create().Show();
                }
            };

            // Builds the lookup dialog in code as a vertical stack: a registration box, a spinner
            // that starts hidden, and the Check and Cancel buttons.
            btnRegLookup.Click += delegate
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Enter Car Registration");

                LinearLayout layout = new LinearLayout(this);
                layout.Orientation = Android.Widget.Orientation.Vertical;
                LinearLayout.LayoutParams lp = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                lp.SetMargins(10, 30, 10, 30);
                lp.Gravity = GravityFlags.Center;
                layout.LayoutParameters = lp;

                LinearLayout.LayoutParams layLookup = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.FillParent);
                layLookup.Gravity = GravityFlags.Center;
                layLookup.SetMargins(20, 30, 20, 20);
                EditText txtReg = new EditText(this);
                txtReg.LayoutParameters = layLookup;
                txtReg.SetBackgroundResource(Resource.Drawable.edittext_with_border);
                txtReg.SetPadding(15, 30, 15, 15);
                txtReg.SetTextSize(Android.Util.ComplexUnitType.Dip, 38f);
                txtReg.Gravity = GravityFlags.Center;
                txtReg.SetAllCaps(true);
                // The raw input type asks the keyboard for capitals, and SetAllCaps only changes
                // how the text is drawn; the query uppercases the text itself.
                txtReg.SetRawInputType(global::Android.Text.InputTypes.ClassText | global::Android.Text.InputTypes.TextFlagCapCharacters);
                txtReg.SetTypeface(null, TypefaceStyle.Bold);
                layout.AddView(txtReg);

                LinearLayout.LayoutParams layProgress = new LinearLayout.LayoutParams(200, 200);
                layProgress.Gravity = GravityFlags.Center;
                ProgressBar bar = new ProgressBar(this);

                bar.Indeterminate = true;
                bar.Visibility = ViewStates.Visible;
                bar.SetPadding(0, 40, 0, 30);
                bar.LayoutParameters = layProgress;

                layout.AddView(bar);
                // The spinner is added and then hidden at once, so it takes no space until Check
                // is pressed.
                bar.Visibility = ViewStates.Gone;

                Button btnLookupReg = new Button(this);

                btnLookupReg.SetBackgroundResource(Resource.Drawable.button_style_green);
                btnLookupReg.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));
                btnLookupReg.Text = "Check";
                btnLookupReg.LayoutParameters = layLookup;
                btnLookupReg.Gravity = GravityFlags.Center;


                layout.AddView(btnLookupReg);

                // Cancel is created before Check's handler so that handler can hide and show it;
                // it is styled and added afterwards, so it sits below Check.
                Button btnCancelLookup = new Button(this);

                // While the request runs, the input, both buttons and the spinner swap visibility
                // so the lookup cannot be sent twice.
                btnLookupReg.Click += async (g, u) =>
                {
                    this.RunOnUiThread(() => { txtReg.Visibility = ViewStates.Gone; });
                    this.RunOnUiThread(() => { btnLookupReg.Visibility = ViewStates.Gone; });
                    this.RunOnUiThread(() => { bar.Visibility = ViewStates.Visible; });
                    this.RunOnUiThread(() => { btnCancelLookup.Visibility = ViewStates.Gone; });

                    WebApiHelper webApi = new WebApiHelper();
                    // The text is trimmed and uppercased before going into the query, so " ab12cde
                    // " is sent as reg=AB12CDE with the user id. The call is a GET with no body.
                    var response = await webApi.Post("api/vehicle/lookup?reg=" + txtReg.Text.Trim().ToUpper() + "&id=" + user.Id + "", null, WebApiHelper.HttpMethod.Get);
                    if (response.isOK)
                    {

                        // Dates in the lookup JSON are read day first, then month and year, with a
                        // 24-hour time.
                        const string dateFormat = "dd/MM/yyyy HH:mm:ss";
                        var dateConverter = new IsoDateTimeConverter
                        {
                            DateTimeFormat = dateFormat
                        };


                        var results = JsonConvert.DeserializeObject<List<OBROVIO.Droid.Models.VehicleLookup>>(response.Content, dateConverter);

                        // An empty result restores the input and buttons so another registration
                        // can be tried.
                        if (results.Count == 0)
                        {

                            this.RunOnUiThread(() => { txtReg.Visibility = ViewStates.Visible; });
                            this.RunOnUiThread(() => { btnLookupReg.Visibility = ViewStates.Visible; });
                            this.RunOnUiThread(() => { btnCancelLookup.Visibility = ViewStates.Visible; });
                            this.RunOnUiThread(() => { bar.Visibility = ViewStates.Gone; });
                            Toast.MakeText(this, "Nothing found !", ToastLength.Long).Show();
                        }
                        else
                        {

                            // On a match, the keyboard is hidden and the dialog dismissed before
                            // leaving. VehicleLookupActivity receives the raw response text, not
                            // the parsed list, and this activity finishes.
                            this.RunOnUiThread(() => { inputMethodManager.HideSoftInputFromWindow(txtReg.WindowToken, HideSoftInputFlags.None); });
                            this.RunOnUiThread(() => { _dialog.Dismiss(); });

                            Intent intent = new Intent(this, typeof(VehicleLookupActivity));
                            intent.PutExtra("VehicleLookupData", response.Content);
                            this.StartActivity(intent);
                            Finish();
                        }

                    }
                    else
                    {
                        // A failed response restores the controls, like an empty result, but shows
                        // a generic error instead.
                        this.RunOnUiThread(() => { txtReg.Visibility = ViewStates.Visible; });
                        this.RunOnUiThread(() => { btnLookupReg.Visibility = ViewStates.Visible; });
                        this.RunOnUiThread(() => { btnCancelLookup.Visibility = ViewStates.Visible; });
                        this.RunOnUiThread(() => { bar.Visibility = ViewStates.Gone; });
                        Toast.MakeText(this, "Something went wrong !", ToastLength.Long).Show();
                    }

                };

                btnCancelLookup.SetBackgroundResource(Resource.Drawable.button_style_grey);
                btnCancelLookup.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));
                btnCancelLookup.Text = "Cancel";
                btnCancelLookup.LayoutParameters = layLookup;
                btnCancelLookup.Gravity = GravityFlags.Center;

                layout.AddView(btnCancelLookup);

                // Cancel hides the keyboard first, because dismissing the dialog does not close
                // it.
                btnCancelLookup.Click += delegate
                {
                    inputMethodManager.HideSoftInputFromWindow(txtReg.WindowToken, HideSoftInputFlags.None);
                    this.RunOnUiThread(() => { _dialog.Dismiss(); });
                };

                alert.SetView(layout);

                _dialog = alert.Show();

                // Forces the keyboard open so the registration can be typed straight away.
                inputMethodManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
            };

        }

        private void Team()
        {
            StartActivity(typeof(ObrovioTeamActivity));
            Finish();
        }



        /// <summary>
        /// Keeps locations that are not deleted and whose account number matches the user's linked
        /// account, ignoring case, sorted by name. Example: three locations, one deleted and two
        /// matching, give a two-entry vendor picker. One match skips straight to sites, and none
        /// shows a toast.
        /// </summary>
        private void StartProcess()
        {
            mItems = user.Customer.locations.Where(x => !x.deleted).ToList();
            mItems = mItems.Where(x => x.accountNo.ToLower() == user.ObrovioLinkedAcc.ToLower()).OrderBy(x => x.name).ToList();

            if (mItems.Count > 1)
            {
                var adapter = new LocationAdapter(this, mItems);
                var listView = new ListView(this) { Adapter = adapter };
                listView.ItemClick += LocationListView_ItemClick;

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetView(listView);
                alert.SetTitle("Select Vendor");
                alert.Create().Show();
                // With a picker shown, the flow continues in LocationListView_ItemClick.
                return;
            }

            var location = mItems.FirstOrDefault();
            if (location == null)
            {
                Toast.MakeText(this, "No vendor found", ToastLength.Long).Show();
                return;
            }

            LocationID = location.locationId.ToString();
            AccountNumber = location.accountNo;
            // The count includes deleted sites while the picker lists only non-deleted ones, so
            // two sites with one deleted still show a one-entry picker.
            if (location.sites.Count > 1)
            {
                mItemsSites = location.sites.Where(x => !x.deleted).ToList();

                var adapter = new SiteAdapter(this, mItemsSites);
                var listView = new ListView(this) { Adapter = adapter };
                listView.ItemClick += SiteListView_ItemClick;

                AlertDialog.Builder alertSites = new AlertDialog.Builder(this);
                alertSites.SetView(listView);
                alertSites.SetNeutralButton("Cancel", (senderAlertSites, argsSites) =>
                {
                    Dialog dialogSites = alertSites.Create();
                    dialogSites.Hide();
                });
                alertSites.SetTitle("Select Site");
                alertSites.Create().Show();
            }
            else
            {
                // With one site or none, the first site id is taken without checking the deleted
                // flag; with no sites SiteID becomes null.
                SiteID = location.sites.Select(x => x.siteId.ToString()).FirstOrDefault();
                LastProcessStep();
            }

        }

        /// <summary>
        /// Confirms the vendor at the clicked row of mItems. On OK it finds that location again in
        /// the full customer list by locationId, then branches on sites the same way StartProcess
        /// does.
        /// </summary>
        private void LocationListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Confirm vendor ");
            alert.SetMessage(mItems[e.Position].name);
            alert.SetPositiveButton("OK", (senderAlert, args) =>
            {
                var location = user.Customer.locations.Where(x => x.locationId == mItems[e.Position].locationId).FirstOrDefault();
                LocationID = location.locationId.ToString();
                AccountNumber = location.accountNo;
                if (location.sites.Count > 1)
                {
                    mItemsSites = location.sites.Where(x => !x.deleted).ToList();
                    var adapter = new SiteAdapter(this, mItemsSites);
                    var listView = new ListView(this) { Adapter = adapter };
                    listView.ItemClick += SiteListView_ItemClick;

                    AlertDialog.Builder alertSites = new AlertDialog.Builder(this);
                    alertSites.SetView(listView);
                    alertSites.SetNeutralButton("Cancel", (senderAlertSites, argsSites) =>
                    {
                        Dialog dialogSites = alertSites.Create();
                        dialogSites.Hide();
                    });
                    alertSites.SetTitle("Select Site");
                    alertSites.Create().Show();
                }
                else
                {
                    SiteID = location.sites.Select(x => x.siteId.ToString()).FirstOrDefault();
                    LastProcessStep();
                }
            });
            // Cancel only shows a toast; the vendor list dialog is left open, so another vendor
            // can be picked.
            alert.SetNeutralButton("Cancel", (senderAlert, args) =>
            {
                Toast.MakeText(this, "Cancelled!", ToastLength.Short).Show();
            });


            Dialog dialog = alert.Create();
            dialog.Show();
        }

        /// <summary>
        /// Confirms the site at the clicked row of mItemsSites. On OK it stores that site id and
        /// moves to LastProcessStep; Cancel leaves the site list open.
        /// </summary>
        private void SiteListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetMessage(mItemsSites[e.Position].name);
            alert.SetPositiveButton("OK", (senderAlert, args) =>
            {
                this.RunOnUiThread(() =>
                {
                    // Builds a new dialog from the builder and hides it; the shown confirmation
                    // closes through the button's own dismissal.
                    Dialog dialog = alert.Create();
                    dialog.Hide();
                });

                SiteID = mItemsSites[e.Position].siteId.ToString();
                LastProcessStep();

            });
            alert.SetNegativeButton("Cancel", (senderAlert, args) =>
            {
                Toast.MakeText(this, "Cancelled!", ToastLength.Short).Show();
            });

            alert.SetTitle("Confirm site");
            alert.Create().Show();

        }

        /// <summary>
        /// Ends the flow. If the user profile requires a picture, a Step 2 dialog leads to the
        /// camera; otherwise the job payload is sent at once.
        /// </summary>
        private void LastProcessStep()
        {
            if (user.TakePicture)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                View view = null;
                view = LayoutInflater.Inflate(Resource.Layout.step2, null);

                // The async handler awaits Capture, which leaves this activity only when a photo
                // is returned.
                alert.SetPositiveButton("OK", async (senderAlert, args) =>
                {
                    this.RunOnUiThread(() =>
                    {
                        Dialog dialog = alert.Create();
                        dialog.Hide();
                    });

                    // Compression quality and requested size come from the user profile; the
                    // overlay and shoot button use app drawables.
                    await Capture(new CameraRequest()
                    {
                        Orientation = SurfaceOrientation.Portrait,
                        UseFrontCamera = false,
                        Overlay = new Overlay(Resource.Drawable.finalOne, 0),
                        CompressionQuality = user.CameraQuality,
                        ShootButtonResource = Resource.Drawable.camera,
                        LayoutMode = LayoutMode.Landscape,
                        ReqWidth = user.CameraWidth,
                        ReqHeight = user.CameraHeight,

                    });
                });
                alert.SetView(view);
                alert.SetTitle("Step 2");

                alert.Create().Show();
            }
            else
            {
                // Shows a progress dialog that cannot be cancelled, then starts
                // JobCompleteActivity at once and finishes this activity.
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Please wait...");

                ProgressBar bar = new ProgressBar(this);
                bar.Indeterminate = true;
                bar.Visibility = ViewStates.Visible;
                alert.SetCancelable(false);
                alert.SetView(bar);
                alert.Show();

                JobViewModel data = new JobViewModel();
                data.OperatorName = EmpName;
                data.OperatorNumber = OpsNumber;
                data.accountNumber = AccountNumber;
                data.locationId = LocationID;
                data.siteId = SiteID;
                data.isUserScanned = isUserScanned;
                // The payload is passed as a JSON string under the "JobData" extra.
                string JobData = JsonConvert.SerializeObject(data);
                var intent = new Intent(this, typeof(JobCompleteActivity));
                intent.PutExtra("JobData", JobData);
                this.StartActivity(intent);
                Finish();
            }
        }

        /// <summary>
        /// Waits for the camera manager's photo, then builds the same payload as LastProcessStep's
        /// other branch plus imgPath. Errors are caught from the specific camera types first, then
        /// CameraException, then any other. Each only shows a toast, so the user stays on this
        /// screen.
        /// </summary>
        private async Task Capture(CameraRequest request)
        {
            try
            {
                _currentResult = await _manager.GetPhoto(request);
                JobViewModel data = new JobViewModel();
                data.OperatorName = EmpName;
                data.OperatorNumber = OpsNumber;
                data.accountNumber = AccountNumber;
                data.locationId = LocationID;
                data.siteId = SiteID;
                data.imgPath = _currentResult.FilePath;
                data.isUserScanned = isUserScanned;
                string JobData = JsonConvert.SerializeObject(data);
                var intent = new Intent(this, typeof(JobCompleteActivity));
                intent.PutExtra("JobData", JobData);
                this.StartActivity(intent);
                Finish();
            }
            catch (CameraNotAvailableException)
            {
                ShowMessage("Camera is not available");
            }
            catch (PermissionNotGrantedException)
            {
                ShowMessage("Permissions not granted to access camera or storage");
            }
            catch (CameraCancelledException)
            {
                ShowMessage("User has cancelled the operation");
            }
            catch (CameraException ex)
            {
                ShowMessage(string.Format("{0}: {1}", ex.ErrorType, ex.Message));
            }
            catch (Exception ex)
            {
                ShowMessage("Something went wrong: " + ex.Message);
            }
        }
        /// <summary>
        /// Long toast used for every camera error message.
        /// </summary>
        private void ShowMessage(string message)
        {
            Android.Widget.Toast.MakeText(this, message, Android.Widget.ToastLength.Long).Show();
        }

        /// <summary>
        /// Forwards permission results so the camera manager can continue a pending request; the
        /// null check covers calls made before OnCreate sets the manager.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode,
          string[] permissions, global::Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            _manager?.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        /// <summary>
        /// Forwards activity results so the camera manager can finish a pending capture; the null
        /// check covers calls made before OnCreate sets the manager.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, global::Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _manager?.OnActivityResult(requestCode, resultCode, data);
        }

    }

}
