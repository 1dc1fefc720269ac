/*
 * Serves as the home screen after sign-in. It offers a registration lookup, a billing report
 * (shown only for amsUser), logout, and an operator job flow. In the job flow, an operator number
 * comes from manual entry, a QR scan or an NFCscanned intent extra. Process checks that number
 * against the server on a pool thread and asks the user to confirm the operator. StartProcess and
 * the two list click handlers then pick a location and site, skipping any choice with a single
 * option. LastProcessStep either photographs via the camera manager first or goes straight on,
 * serialising the collected fields into JobCompleteActivity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using ZXing.Mobile;
using System.Threading.Tasks;
using Newtonsoft.Json;
using OBROVIO.Droid.Models;
using OBROVIO.Droid.Helpers;
using System.Net.Http;
using RestSharp;
using CustomCamera.Android;
using Android.Text;

namespace OBROVIO.Droid.Activities
{
    /// <summary>
    /// Locked to portrait with an empty label; OnCreate replaces the title with the signed-in
    /// user's names.
    /// </summary>
    [Activity(Label = "",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,Theme ="@style/Theme.AppTheme")]
    public class NoAmsActivity : Android.Support.V7.App.AppCompatActivity
    {

        /// <summary>
        /// Points at a GUID-named JPEG under the public DCIM folder, so each activity instance gets
        /// a distinct path; building a Java.IO.File object does not create the file on disk.
        /// </summary>
        private Java.IO.File _file = new Java.IO.File
        (
            Android.OS.Environment.GetExternalStoragePublicDirectory
            (
                Android.OS.Environment.DirectoryDcim
            ),
            string.Format("image_{0}.jpeg", System.Guid.NewGuid()));
        /// <summary>
        /// Read once when the activity is constructed; every later flag check (amsUser,
        /// manualOperatorEntry, TakePicture, camera settings) uses this snapshot.
        /// </summary>
        private AspNetUser user = LocalData.GetUser();

        private ImageView imageview;
        /// <summary>
        /// Shared REST client for the operator check in CheckScannedCode; the registration lookup
        /// goes through WebApiHelper instead.
        /// </summary>
        public RestClient client = API.GetClient();
        /// <summary>
        /// Non-deleted locations shown in the location picker; LocationListView_ItemClick indexes
        /// this list by row position, so it must be the same list the adapter was given.
        /// </summary>
        List<Location> mItems;

        /// <summary>
        /// Sites shown in the current site picker, replaced each time a picker is built;
        /// SiteListView_ItemClick indexes it by row position.
        /// </summary>
        List<Site> mItemsSites;

        public string JobType;
        /// <summary>
        /// The job fields are filled in flow order: EmpName and OpsNumber by Process, LocationID
        /// and AccountNumber on location choice, SiteID on site choice. All of them are then copied
        /// into a JobViewModel.
        /// </summary>
        public string EmpName;
        public string OpsNumber;
        public string LocationID;
        public string SiteID;
        public string AccountNumber;
        /// <summary>
        /// True only when the operator number came from the NFCscanned extra or a QR scan; manual
        /// entry leaves it false.
        /// </summary>
        public bool isUserScanned = false;
        /// <summary>
        /// Result of CheckScannedCode. Name and EmpNumber are set only when status is true.
        /// </summary>
        public class ScannedUser
        {
            public string Name { get; set; }
            public string EmpNumber { get; set; }
            public bool status { get; set; }
        }
        public class sendAPI
        {
            public string image_bytes { get; set; }
        }

        /// <summary>
        /// Created in OnCreate and used by Capture; it also receives forwarded permission and
        /// activity results at the bottom of the class.
        /// </summary>
        private CustomCameraManager _manager;
        private CameraResult _currentResult;
        /// <summary>
        /// Shared by the registration dialog and the location picker, so dismissing it closes
        /// whichever of the two was shown last.
        /// </summary>
        private Android.App.AlertDialog _dialog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window features must be requested before content is added, hence ahead of
            // base.OnCreate and SetContentView.
            RequestWindowFeature(WindowFeatures.NoTitle);

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.no_ams_main);
            // Only the logout handler writes to these preferences.
            var prefsread = Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            Title = user.FirstName + " " + user.LastName + " "+ user.UserName;
            this._manager = new CustomCameraManager(this);
            Button ProcessAMSJob = FindViewById<Button>(Resource.Id.btnAMSJob);
            Button billing = FindViewById<Button>(Resource.Id.btnBilling);
            Button checkVehicle = FindViewById<Button>(Resource.Id.btnLookup);
            Button btnLogout = FindViewById<Button>(Resource.Id.btnLogout);
            imageview = FindViewById<ImageView>(Resource.Id.imageViewCam);
            TextView txtCustomerName = FindViewById<TextView>(Resource.Id.txtCustomerName);
            InputMethodManager inputMethodManager = GetSystemService(Context.InputMethodService) as InputMethodManager;
            txtCustomerName.Text = user.Customer.name;
            // Initialises the barcode library with the application, which QrScanHandler needs
            // before it can scan.
            MobileBarcodeScanner.Initialize(Application);
            // Billing starts hidden and is shown only for amsUser accounts.
            billing.Visibility = ViewStates.Gone;
            if (user.amsUser)
            {
                billing.Visibility = ViewStates.Visible;
            }
            // A missing extra becomes "" through ??, so only a non-empty code starts the operator
            // check straight away; it counts as scanned.
            string ScannedCode = this.Intent.GetStringExtra("NFCscanned") ?? "";
            if (!string.IsNullOrEmpty(ScannedCode))
            {
                isUserScanned = true;
                Process(ScannedCode);
            }
            // Builds the registration dialog in code on every click. The children in order are the
            // text field, a spinner that starts hidden, Check and Cancel.
            checkVehicle.Click += delegate
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle("Enter Car Registration");
                LinearLayout layout = new LinearLayout(this);
                layout.Orientation = Orientation.Vertical;
                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                layoutParams.SetMargins(10, 30, 10, 30);
                layoutParams.Gravity = GravityFlags.Center;
                layout.LayoutParameters = layoutParams;

                LinearLayout.LayoutParams lpBox = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                lpBox.Gravity = GravityFlags.Center;
                lpBox.SetMargins(20, 30, 20, 20);
                EditText txtReg = new EditText(this);
                txtReg.LayoutParameters = lpBox;
                txtReg.SetBackgroundResource(Resource.Drawable.rectangle_border);
                txtReg.SetPadding(15, 30, 15, 15);
                // Large bold centred text. SetAllCaps only changes display and the cap-characters
                // flag only asks the keyboard for capitals, so the query is uppercased again
                // before sending.
                txtReg.SetTextSize(Android.Util.ComplexUnitType.Dip, 38);
                txtReg.Gravity = GravityFlags.Center;
                txtReg.SetAllCaps(true);
                txtReg.SetRawInputType(InputTypes.ClassText | InputTypes.TextFlagCapCharacters);
                txtReg.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
                layout.AddView(txtReg);

                LinearLayout.LayoutParams lpCircle = new LinearLayout.LayoutParams(200, 200);
                lpCircle.Gravity = GravityFlags.Center;

                ProgressBar pB = new ProgressBar(this);
                pB.Indeterminate = true;
                pB.Visibility = ViewStates.Visible;
                pB.SetPadding(0, 40, 0, 30);
                pB.LayoutParameters = lpCircle;
                layout.AddView(pB);
                // Added to the layout but hidden until a lookup starts.
                pB.Visibility = ViewStates.Gone;

                Button btnLookupReg = new Button(this);
                btnLookupReg.SetBackgroundResource(Resource.Drawable.rounded_button);
                btnLookupReg.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));
                btnLookupReg.Text = "Check";
                btnLookupReg.LayoutParameters = lpBox;
                btnLookupReg.Gravity = GravityFlags.Center;
                layout.AddView(btnLookupReg);


                // Declared here because the Check handler hides and restores it; it is styled and
                // added to the layout after that handler.
                Button btnCancelLookup = new Button(this);
                // Swaps the form for the spinner, then awaits the lookup; each failure branch
                // restores the form so the user can retry in the same dialog.
                btnLookupReg.Click += async delegate
                {
                    RunOnUiThread(() =>
                    {
                        txtReg.Visibility = ViewStates.Gone;
                    });
                    RunOnUiThread(() =>
                    {
                        btnLookupReg.Visibility = ViewStates.Gone;
                    });
                    RunOnUiThread(() =>
                    {
                        pB.Visibility = ViewStates.Visible;
                    });
                    RunOnUiThread(() =>
                    {
                        btnCancelLookup.Visibility = ViewStates.Gone;
                    });
                    WebApiHelper webApi = new WebApiHelper();
                    // Sends a GET with no body. The registration is trimmed and uppercased, e.g. "
                    // ab12 cde " becomes "AB12 CDE", and the user id is added to the query.
                    var response = await webApi.Post($"api/vehicle/lookup?reg={txtReg.Text.Trim().ToUpper()}&id={user.Id}", null, WebApiHelper.HttpMethod.Get);
                    if (response.isOK)
                    {
                        var dateFormat = "dd/MM/yyyy HH:mm:ss";

                        // Response dates are parsed as day/month/year with a 24-hour time rather
                        // than the converter's default ISO layout.
                        var isoDateTimeConverter = new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeFormat = dateFormat };

                        var VehicleInfos = JsonConvert.DeserializeObject<List<VehicleLookup>>(response.Content, isoDateTimeConverter);

                        // An empty list restores the form and shows a toast, leaving the dialog
                        // open.
                        if (VehicleInfos.Count == 0)
                        {
                            RunOnUiThread(() =>
                            {
                                txtReg.Visibility = ViewStates.Visible;
                            });
                            RunOnUiThread(() =>
                            {
                                btnLookupReg.Visibility = ViewStates.Visible;
                            });
                            RunOnUiThread(() =>
                            {
                                btnCancelLookup.Visibility = ViewStates.Visible;
                            });
                            RunOnUiThread(() =>
                            {
                                pB.Visibility = ViewStates.Gone;
                            });
                            Toast.MakeText(this, "Nothing found !", ToastLength.Long).Show();
                        }
                        else
                        {
                            // Hides the keyboard before dismissing, so it does not stay up over
                            // the next screen.
                            RunOnUiThread(() =>
                            {
                                inputMethodManager.HideSoftInputFromWindow(txtReg.WindowToken, HideSoftInputFlags.None);
                            });
                            RunOnUiThread(() =>
                            {
                                _dialog.Dismiss();
                            });
                            Intent intent = new Intent(this, typeof(VehicleLookupActivity));
                            // Passes on the raw JSON text, not the parsed list; the list is only
                            // used to test for emptiness.
                            intent.PutExtra("VehicleLookupData", response.Content);
                            StartActivity(intent);
                            // Finishing removes this screen from the back stack once the lookup
                            // screen opens.
                            Finish();
                        }
                    }
                    else
                    {
                        // A non-OK response gets the same restore as an empty result, with a
                        // different toast.
                        RunOnUiThread(() =>
                        {
                            txtReg.Visibility = ViewStates.Visible;
                        });
                        RunOnUiThread(() =>
                        {
                            btnLookupReg.Visibility = ViewStates.Visible;
                        });
                        RunOnUiThread(() =>
                        {
                            btnCancelLookup.Visibility = ViewStates.Visible;
                        });
                        RunOnUiThread(() =>
                        {
                            pB.Visibility = ViewStates.Gone;
                        });
                        Toast.MakeText(this, "Something went wrong !", ToastLength.Long).Show();
                    }
                };

                btnCancelLookup.SetBackgroundResource(Resource.Drawable.rounded_button_red);
                btnCancelLookup.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));
                btnCancelLookup.Text = "Cancel";
                btnCancelLookup.LayoutParameters = lpBox;
                btnCancelLookup.Gravity = GravityFlags.Center;
                layout.AddView(btnCancelLookup);
                btnCancelLookup.Click += delegate
                {
                    // Hides the keyboard first, since the dialog was opened with the keyboard
                    // forced up.
                    inputMethodManager.HideSoftInputFromWindow(txtReg.WindowToken, HideSoftInputFlags.None);
                    RunOnUiThread(() =>
                    {
                        _dialog.Dismiss();
                    });

                };
                alert.SetView(layout);

                // Stored so the Check and Cancel handlers can dismiss this dialog.
                _dialog = alert.Show();
                // Forces the keyboard open so the registration can be typed at once.
                inputMethodManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);

            };
            // Clears both login flags with a synchronous Commit. It then starts the login screen
            // in a new, cleared task, so no earlier screen stays reachable.
            btnLogout.Click += delegate
            {
                ISharedPreferencesEditor Peditor = prefsread.Edit();
                Peditor.PutBoolean("ObrovioUserData", false);
                Peditor.PutBoolean("stayLoggedIn", false);
                Peditor.Commit();
                Intent intent = new Intent(this, typeof(MainActivity));
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                StartActivityForResult(intent, 0);
                // Close the current Activity -- to avoid login then back button to return to the app
                Finish();
            };
            // Shows the Step 1 choice of how to identify the operator. With manualOperatorEntry
            // the buttons are Manual (neutral), QR (positive) and NFC (negative). Without it they
            // are QR (positive) and NFC (neutral).
            ProcessAMSJob.Click += delegate
            {
                Android.Support.V7.App.AlertDialog.Builder builderOperatorEntry = new Android.Support.V7.App.AlertDialog.Builder(this);

                View view = null;
                if (user.manualOperatorEntry)
                {
                    view = LayoutInflater.Inflate(Resource.Layout.layout_alert_and_ams_qr_nfc, null);

                    builderOperatorEntry.SetNeutralButton("Manual", ManualEntryHandler);
                    builderOperatorEntry.SetPositiveButton("QR", QrScanHandler);
                    builderOperatorEntry.SetNegativeButton("NFC", NfcHandler);
                }
                if (!user.manualOperatorEntry)
                {
                    view = LayoutInflater.Inflate(Resource.Layout.layout_alert_and_ams_qr_nfc, null);

                    builderOperatorEntry.SetPositiveButton("QR", QrScanHandler);
                    builderOperatorEntry.SetNeutralButton("NFC", NfcHandler);
                }

                builderOperatorEntry.SetView(view);
                builderOperatorEntry.SetTitle("Step 1");

                builderOperatorEntry.Create().Show();
            };

            // Opens the report screen on top of this one without finishing it.
            billing.Click += delegate
            {
                StartActivity(typeof(ReportActivity));
            };
        }

        /// <summary>
        /// Picks the location. Entries flagged deleted are dropped first. With more than one
        /// location, a non-cancelable list is shown and LocationListView_ItemClick continues the
        /// flow. With exactly one, it is used directly. With none, a toast ends the flow.
        /// </summary>
        private void StartProcess()
        {
            mItems = user.Customer.locations.Where(x => x.deleted != true).ToList();
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
            Android.Support.V7.App.AlertDialog.Builder alertSites = new Android.Support.V7.App.AlertDialog.Builder(this);
            if (mItems.Count > 1)
            {
                LocationAdapter adapter = new LocationAdapter(this, mItems);
                var listView = new ListView(this);
                listView.Adapter = adapter;
                listView.ItemClick += LocationListView_ItemClick;
                alert.SetView(listView);
                alert.SetCancelable(false);
                alert.SetTitle("Select Location");
                // A dialog that will be closed when the user swipes outside of it, so setting Cancleable false.
                _dialog = alert.Show();
            }
            else
            {
                Location location = mItems.FirstOrDefault();
                if (location == null)
                {
                    Toast.MakeText(this, "No location found", ToastLength.Long).Show();
                    return;
                }
                LocationID = location.locationId.ToString();
                AccountNumber = location.accountNo;
                // The site picker appears only when the location has more than one site; otherwise
                // the single site, if any, is taken directly.
                if (location.sites.Count > 1)
                {
                    mItemsSites = location.sites.Where(x => x.deleted != true).ToList();
                    var adapterSite = new SiteAdapter(this, mItemsSites);
                    var listViewSite = new ListView(this);
                    listViewSite.Adapter = adapterSite;
                    listViewSite.ItemClick += SiteListView_ItemClick;
                    alertSites.SetView(listViewSite);
                    alertSites.SetNegativeButton("Cancel", (senderAlertSites, argsSites) =>
                    {
                        alertSites.Create().Hide();
                    });
                    alertSites.SetTitle("Select Site");
                    alertSites.SetCancelable(false);
                    alertSites.Create().Show();
                }
                else
                {
                    // FirstOrDefault leaves SiteID null when the location has no sites, and that
                    // null is carried into the job.
                    SiteID = location.sites.Select(x => x.siteId.ToString()).FirstOrDefault();
                    RunOnUiThread(() =>
                    {
                        alert.Create().Hide();
                    });
                    RunOnUiThread(() =>
                    {
                        alertSites.Create().Hide();
                    });
                    LastProcessStep();
                }
            }
        }

        /// <summary>
        /// Final step. With TakePicture, a Step 2 dialog's OK opens the camera using the user's
        /// quality and size settings, and Capture carries the job on. Without it, a wait dialog
        /// shows while the job is handed over with no image path.
        /// </summary>
        private void LastProcessStep()
        {
            if (user.TakePicture)
            {
                var alert = new Android.Support.V7.App.AlertDialog.Builder(this);

                View view = null;
                view = LayoutInflater.Inflate(Resource.Layout.layout_alert_takepicture, null);

                alert.SetPositiveButton("OK", async (senderAlert, args) =>
                  {
                      RunOnUiThread(() =>
                      {
                          alert.Create().Hide();
                      });
                      await Capture(new CameraRequest()
                      {
                          Orientation = CustomCamera.Android.SurfaceOrientation.Portrait,
                          UseFrontCamera = false,
                          Overlay = new Overlay(Resource.Drawable.overlay1),
                          CompressionQuality = user.CameraQuality,
                          ShootButtonResource = Resource.Drawable.shootbutton,
                          LayoutMode = LayoutMode.Fullscreen,
                          ReqWidth = user.CameraWidth,
                          ReqHeight = user.CameraHeight
                      });
                  });

                alert.SetView(view);
                alert.SetTitle("Step 2");
                alert.Create().Show();
            }
            else
            {
                var alert = new Android.Support.V7.App.AlertDialog.Builder(this);
                alert.SetTitle("Please wait...");
                ProgressBar PBar = new ProgressBar(this);
                PBar.Indeterminate = true;
                PBar.Visibility = ViewStates.Visible;
                alert.SetCancelable(false);
                alert.SetView(PBar);
                alert.Create().Show();
                JobViewModel jvm = new JobViewModel();
                jvm.OperatorName = EmpName;
                jvm.OperatorNumber = OpsNumber;
                jvm.accountNumber = AccountNumber;
                jvm.locationId = LocationID;
                jvm.siteId = SiteID;
                jvm.isUserScanned = isUserScanned;
                // The job travels as a JSON string extra named JobData; Capture builds the same
                // payload plus imgPath.
                var serializeJSON = JsonConvert.SerializeObject(jvm);
                Intent intent = new Intent(this, typeof(JobCompleteActivity));
                intent.PutExtra("JobData", serializeJSON);
                StartActivity(intent);
                // Finishing here means back from the job screen does not return to this flow.
                Finish();
            }
        }

        /// <summary>
        /// Opens the NFC screen on top of this one; this activity is not finished.
        /// </summary>
        private void NfcHandler(object sender, DialogClickEventArgs e)
        {
            StartActivity(typeof(NfcActivity));
        }
        /// <summary>
        /// Asks for an operator number typed by hand. Any non-empty text goes to Process, and
        /// isUserScanned keeps whatever value it already had.
        /// </summary>
        private void ManualEntryHandler(object sender, DialogClickEventArgs e)
        {
            var alert = new Android.Support.V7.App.AlertDialog.Builder(this);
            EditText OperatorNumber = new EditText(this);
            OperatorNumber.SetBackgroundResource(Resource.Drawable.rectangle_border);
            OperatorNumber.SetPadding(15, 15, 15, 15);
            OperatorNumber.SetTextSize(Android.Util.ComplexUnitType.Dip, 38);
            OperatorNumber.InputType = Android.Text.InputTypes.TextFlagCapCharacters;
            OperatorNumber.Gravity = GravityFlags.Center;
            LinearLayout layout = new LinearLayout(this);
            LinearLayout.LayoutParams lp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            lp.SetMargins(30, 20, 30, 20);
            lp.Gravity = GravityFlags.Center;
            OperatorNumber.LayoutParameters = lp;
            layout.LayoutParameters = lp;
            layout.AddView(OperatorNumber);

            alert.SetView(layout);
            alert.SetTitle("Enter operator number");


            alert.SetPositiveButton("OK", (senderAlert, args) =>
            {
                if (OperatorNumber.Text.Length > 0)
                {
                    Process(OperatorNumber.Text);
                }
                else
                {
                    Toast.MakeText(this, "Operator Number is null", ToastLength.Long).Show();
                }
            });
            var dialog = alert.Create();

            dialog.Show();
        }
        /// <summary>
        /// Async void because it is a dialog click handler. It scans for QR codes only, with
        /// TryHarder on and auto-rotation off. A null result, such as when the scan is cancelled,
        /// shows a toast.
        /// </summary>
        private async void QrScanHandler(object sender, DialogClickEventArgs e)
        {
            MobileBarcodeScanner scanner;
            
            var options = new MobileBarcodeScanningOptions
            {
                PossibleFormats = new List<ZXing.BarcodeFormat>()
                   {
                       ZXing.BarcodeFormat.QR_CODE
                   },
                AutoRotate = false,
                TryHarder = true
            };
            scanner = new MobileBarcodeScanner();
            scanner.UseCustomOverlay = false;
            scanner.TopText = "Hold the camera up to the QR code on your ID card\nAbout 5 inches away";
            scanner.BottomText = "Wait for the barcode to automatically scan!";

            //Start scanning
            var result = await scanner.Scan(options);
            if (result != null)
            {
                // Set before Process so a scanned code is reported as scanned in the job payload.
                isUserScanned = true;
                Process(result.Text);
            }
            else
            {
                Toast.MakeText(this, "Employee not found", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Shows a progress dialog and runs CheckScannedCode on a pool thread via Task.Run.
        /// Task.Run unwraps the returned task, so the await yields the ScannedUser itself. The
        /// continuation resumes on the UI thread, which is why the dialog below is built without
        /// RunOnUiThread.
        /// </summary>
        private async void Process(string EmpNumber)
        {
            ProgressDialog progressDialog = ProgressDialog.Show(this, "", "Checking Operator...", true);
            RunOnUiThread(() =>
            {
                progressDialog.SetProgressStyle(ProgressDialogStyle.Horizontal);
            });

            ScannedUser scannedUser = await Task.Run(() => { return CheckScannedCode(EmpNumber); });
            // On success, the operator's name and number are stored before the confirm dialog, so
            // StartProcess can rely on them. YES continues; NO starts a fresh copy of this
            // activity and finishes this one, discarding all collected fields.
            if (scannedUser.status)
            {
                RunOnUiThread(() =>
                {
                    progressDialog.Dismiss();
                });
                EmpName = scannedUser.Name;
                OpsNumber = scannedUser.EmpNumber;
                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);
                var textView = new TextView(this);
                View view = null;
                view = LayoutInflater.Inflate(Resource.Layout.name_view, null);

                TextView txtOpsName = view.FindViewById<TextView>(Resource.Id.textViewOpsName);
                TextView textViewOpsNumber = view.FindViewById<TextView>(Resource.Id.textViewOpsNumber);
                txtOpsName.Text = scannedUser.Name;
                textViewOpsNumber.Text = scannedUser.EmpNumber;
                alert.SetView(view);
                alert.SetTitle("Are you ?");
                alert.SetPositiveButton("YES", (senderAlert, args) =>
                {
                    StartProcess();
                });
                alert.SetNeutralButton("NO", (senderAlert, args) =>
                {
                    StartActivity(typeof(NoAmsActivity));
                    Finish();
                });
                alert.Create().Show();
            }
            else
            {
                RunOnUiThread(() =>
                {
                    progressDialog.Dismiss();
                });
            }
        }

        /// <summary>
        /// Marked async but contains no await, so its whole body runs on the calling thread; in
        /// Process that is a pool thread, which keeps the blocking Execute calls off the UI thread.
        /// The endpoint depends on isUserCheckAMS.
        /// </summary>
        public async Task<ScannedUser> CheckScannedCode(string EmpCode)
        {
            var emp = new ScannedUser { status = false };
            try
            {
                ResponseOpsCheck responseEmployee = new ResponseOpsCheck();
                if (user.isUserCheckAMS)
                {
                    // The AMS path re-reads the stored user to get its token and version.
                    AspNetUser aspNetUser = LocalData.GetUser();
                    var request1 = new RestRequest($"api/user/checkOperator?token={aspNetUser.amsToken}&operatorNumber={EmpCode}&amsVersion={aspNetUser.amsVersion}", Method.GET);

                    // Format with a single argument just yields "Bearer " followed by the stored
                    // token.
                    request1.AddParameter("Authorization", string.Format("Bearer " + LocalData.GetToken()), ParameterType.HttpHeader);

                    var response1 = client.Execute(request1);

                    responseEmployee = JsonConvert.DeserializeObject<ResponseOpsCheck>(response1.Content);
                }
                else
                {
                    var request1 = new RestRequest($"api/user/checkOperatorNoAMS?operatorNumber={EmpCode}", Method.GET);

                    request1.AddParameter("Authorization", string.Format("Bearer " + LocalData.GetToken()), ParameterType.HttpHeader);

                    var response1 = client.Execute(request1);

                    responseEmployee = JsonConvert.DeserializeObject<ResponseOpsCheck>(response1.Content);
                }

                // Success is the string "1" in Status; any other value leaves status false.
                if (responseEmployee.Status == "1")
                {
                    emp.Name = responseEmployee.OperatorName;
                    emp.EmpNumber = EmpCode;
                    emp.status = true;
                }
                else
                {
                    // Posted to the UI thread because this method runs on a pool thread.
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, "Scanned code not recognised or operator not active.", ToastLength.Long).Show();
                    });
                }
            }
            catch (Exception ex)
            {
                var props = new Dictionary<string, string> { { "Activity", "checkOperator" }, { "User", user.UserName }, { "Error", ex.ToString() } };
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex, props);
            }

            return emp;
        }

        /// <summary>
        /// Asks the user to confirm the chosen site. OK stores its id by row position and moves to
        /// the last step; Cancel only toasts and leaves the site list open.
        /// </summary>
        private void SiteListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);
            alert.SetMessage(mItemsSites[e.Position].name);
            alert.SetPositiveButton("OK", (senderAlert, args) =>
            {
                RunOnUiThread(() =>
                {
                    alert.Create().Hide();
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
        /// Asks the user to confirm the chosen location. OK closes the location list through
        /// _dialog, then sets LocationID and AccountNumber and branches on the site count as
        /// StartProcess does. Cancel only toasts.
        /// </summary>
        private void LocationListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);
            alert.SetTitle("Confirm location ");
            alert.SetMessage(mItems[e.Position].name);
            alert.SetPositiveButton("OK", (senderAlert, args) =>
            {
                _dialog.Dismiss();
                // mItems was built from this same collection, so a match for the id is found.
                Location location = user.Customer.locations.Where(x => x.locationId == mItems[e.Position].locationId).FirstOrDefault();
                LocationID = location.locationId.ToString();
                AccountNumber = location.accountNo;
                if (location.sites.Count > 1)
                {

                    mItemsSites = location.sites.Where(x => x.deleted != true).ToList();
                    var adapterSite = new SiteAdapter(this, mItemsSites);
                    var listViewSite = new ListView(this);
                    listViewSite.Adapter = adapterSite;
                    listViewSite.ItemClick += SiteListView_ItemClick;
                    // Unlike the picker in StartProcess, this site picker is cancelable.
                    Android.Support.V7.App.AlertDialog.Builder alertSites = new Android.Support.V7.App.AlertDialog.Builder(this);
                    alertSites.SetView(listViewSite);

                    alertSites.SetNeutralButton("Cancel", (senderAlertSites, argsSites) =>
                    {
                        alertSites.Create().Hide();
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
            alert.SetNeutralButton("Cancel", (senderAlert, args) =>
            {

                Toast.MakeText(this, "Cancelled!", ToastLength.Short).Show();
            });
            Android.App.Dialog diag = alert.Create();
            diag.Show();
        }

        // For capturing photo
        private async Task Capture(CameraRequest request)
        {
            try
            {
                _currentResult = await _manager.GetPhoto(request);
                JobViewModel jvm = new JobViewModel();
                jvm.OperatorName = EmpName;
                jvm.OperatorNumber = OpsNumber;
                jvm.accountNumber = AccountNumber;
                jvm.locationId = LocationID;
                jvm.siteId = SiteID;
                jvm.imgPath = _currentResult.FilePath;
                jvm.isUserScanned = isUserScanned;
                var serializeJSON = JsonConvert.SerializeObject(jvm);
                Intent intent = new Intent(this, typeof(JobCompleteActivity));
                intent.PutExtra("JobData", serializeJSON);
                StartActivity(intent);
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
                ShowMessage($"{ex.ErrorType}: {ex.Message}");
            }
            catch (Exception ex)
            {
                ShowMessage($"Something went wrong: {ex.Message}");
            }
        }

        private void ShowMessage(string message)
        {
            Toast.MakeText(this, message, ToastLength.Long).Show();
        }

        /// <summary>
        /// Forwarded so the camera manager can continue once a permission request it made is
        /// answered; ?. skips this when the manager is absent.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            _manager?.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Forwarded so the camera manager receives results of activities it started.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _manager?.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
