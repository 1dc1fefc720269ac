/*
 * Finishes a job: the operator picks an active code for the job's site, supplies a vehicle
 * registration, and submits the job to the API. OnCreate reads the job from the intent and sets up
 * input by user flags. Reg scanners fill the registration by barcode scan; plate readers get an
 * automatic plate read of the job photo, with retakes through the custom camera. On submit,
 * JobData goes to SubmitJob on a background task. SubmitJob may first upload the photo to blob
 * storage in blocks, writing the percentage into txtProgress, then PUTs the job and fills
 * JobResponse. The activity-wide fields JobData, isManualPlateEntry, toUpload and _currentResult
 * carry state between the click handlers, the plate read and the upload.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using OBROVIO.Droid.Helpers;
using System.Linq;
using OBROVIO.Droid.Models;
using System.Collections;
using RestSharp;
using Microsoft.WindowsAzure.Storage;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;
using System.IO;
using System.Collections.Generic;
using System.Net;
using ZXing.Mobile;
using System.Threading;
using CustomCamera.Android;
using Felipecsl.GifImageViewLibrary;
using Android.Content.PM;
using Microsoft.AppCenter.Crashes;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Runtime;
using System.Text;

namespace OBROVIO.Droid.Activities
{

    [Activity(Label = "JobCompleteActivity",MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]


    public class JobCompleteActivity : Activity
    {
        /// <summary>
        /// Shared REST client used by SubmitJob for the api/job request; ReadPlate builds its own
        /// client for the recognition service.
        /// </summary>
        public RestClient client = API.GetClient();
        /// <summary>
        /// Starts true and flips to false only when a registration is accepted from a plate read or
        /// a barcode scan; it is copied into JobData at submit time.
        /// </summary>
        public bool isManualPlateEntry = true;
        public string imgPath;
        public bool toUpload;
        /// <summary>
        /// Assigned only on the submit path for users without TakePicture, so it can be null when
        /// the failure branch dismisses it.
        /// </summary>
        public ProgressDialog progressDialog;
        public string checkRead;
        private Java.IO.File _file = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDcim), string.Format("image_{0}.jpeg", System.Guid.NewGuid()));
        /// <summary>
        /// One instance per activity, filled in by either path of SubmitJob and returned to the
        /// submit handler.
        /// </summary>
        public SubmitJobResponse JobResponse = new SubmitJobResponse();
        JobViewModel JobData;
        TextView txtProgress;
        /// <summary>
        /// Read once when the activity is constructed; its flags decide every branch below
        /// (scanner, plate read, picture, vehicle check, forms).
        /// </summary>
        AspNetUser user = LocalData.GetUser();
        private CustomCameraManager _manager;
        /// <summary>
        /// Set by Capture after a successful camera shot and read by RunRead when a retaken photo
        /// is processed.
        /// </summary>
        private CameraResult _currentResult;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.jobcomplete);

            _manager = new CustomCameraManager(this);



            // The calling screen passes the job as JSON; userId is then overwritten with the
            // locally stored user's id.
            string receiveJobData = Intent.GetStringExtra("JobData") ?? "na";
            JobData = JsonConvert.DeserializeObject<JobViewModel>(receiveJobData);
            txtProgress = new TextView(this);
            JobData.userId = user.Id;
            // Kept apart from JobData.imgPath because SubmitJob replaces the model's path with the
            // blob URI but still reads and deletes the local file through this field.
            imgPath = JobData.imgPath;



            ImageButton btnCapture = FindViewById<ImageButton>(Resource.Id.buttonCapture);
            EditText txtCarReg = FindViewById<EditText>(Resource.Id.editTextCarReg);
            Button btnRegScan = FindViewById<Button>(Resource.Id.btnRegScan);
            Button btnRetake = FindViewById<Button>(Resource.Id.btnRetake);



            // Both optional buttons start hidden and the user flags below reveal at most the ones
            // that apply.
            btnRegScan.Visibility = Android.Views.ViewStates.Gone;
            btnRetake.Visibility = Android.Views.ViewStates.Gone;

            #region PreviewImage



            // Reg scanners get the barcode button and a locked registration field, so the value
            // normally comes only from ScanBarCode; the scanner library is initialised before its
            // first Scan call.
            if (user.isRegScanner)
            {
                btnRegScan.Visibility = Android.Views.ViewStates.Visible;
                btnRegScan.Click += btnRegScan_CLick;
                btnCapture.Visibility = Android.Views.ViewStates.Gone;
                txtCarReg.Enabled = false;
                MobileBarcodeScanner.Initialize(Application);
            }
            else
            {

                btnCapture.Visibility = Android.Views.ViewStates.Gone;

                // Plate readers may retake the photo, which runs a new capture followed by a new
                // plate read.
                if (user.isPlateRead)
                {
                    btnRetake.Visibility = Android.Views.ViewStates.Visible;

                    btnRetake.Click += (b, e) =>
                    {
                        RetakePhoto();
                    };
                }




                // The preview button and the upload are both enabled only when the job carries a
                // photo path; toUpload is what tells SubmitJob to upload.
                if (!string.IsNullOrEmpty(JobData.imgPath))
                {
                    btnCapture.Visibility = Android.Views.ViewStates.Visible;
                    toUpload = true;

                    btnCapture.Click += (b, e) =>
                    {


                        Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);

                        ImageView imageView = new ImageView(this);
                        // The image is fetched synchronously inside the click handler, so the
                        // dialog appears only after the download and decoding finish.
                        var imageBitmap = GetImageBitmapFromUrl(JobData.imgPath);
                        var shareParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                        shareParams.SetMargins(20, 30, 20, 40);
                        shareParams.Gravity = Android.Views.GravityFlags.Center;

                        imageView.LayoutParameters = shareParams;
                        imageView.SetPadding(20, 30, 20, 30);
                        imageView.SetImageBitmap(imageBitmap);





                        alert.SetView(imageView);
                        alert.SetNegativeButton("Hide", (senderAlertSites, argsSites) =>
                        {
                            var diag = alert.Create();
                            diag.Hide();

                        });
                        alert.SetTitle("Preview");
                        alert.Show();
                    };
                }

            }



            TextView txtJobOperator = FindViewById<TextView>(Resource.Id.txtJobOperator);
            TextView txtLocationName = FindViewById<TextView>(Resource.Id.txtLocationName);

            txtJobOperator.Text = JobData.OperatorName.ToUpper();
            // The job's location and site ids are looked up in the stored user's customer data;
            // both are expected to exist, as loc and selectedSite are dereferenced right after.
            int locationId = Convert.ToInt32(JobData.locationId);
            int siteId = Convert.ToInt32(JobData.siteId);

            ArrayList arrayListCodes = new ArrayList();

            var loc = user.Customer.locations.Where(x => x.locationId == locationId).FirstOrDefault();
            var selectedSite = loc.sites.Where(x => x.siteId == siteId).FirstOrDefault();

            txtLocationName.Text = loc.name;
            // The placeholder sits at index 0, and the submit handler rejects this exact text.
            // Active codes follow in code order, e.g. active B and C with inactive A give "Please
            // select", "B", "C".
            arrayListCodes.Add("Please select");

            foreach (var item in selectedSite.codes.Where(x => x.isActive == true).OrderBy(x => x.code))
            {
                arrayListCodes.Add(item.code);
            }

            var codesList = FindViewById<Spinner>(Resource.Id.spinnerCode);

            ArrayAdapter arrayAdapterCodes = new ArrayAdapter(this, Resource.Drawable.spinner_layout, arrayListCodes);
            arrayAdapterCodes.SetDropDownViewResource(Resource.Drawable.spinner_dropdown_layout);
            codesList.Adapter = arrayAdapterCodes;



            LinearLayout btnSubmit = FindViewById<LinearLayout>(Resource.Id.btnSubmit);
            LinearLayout btnBack = FindViewById<LinearLayout>(Resource.Id.btnBack);

            // Plate readers get a read of the job photo as soon as the screen opens; false makes
            // RunRead use JobData.imgPath instead of a retaken file.
            if(user.isPlateRead)
            {
                StartPlateProcess(false);
            }



            btnSubmit.Click += async (b, e) =>
            {
                // Both a registration and a real code are required before anything is sent.
                if (string.IsNullOrEmpty(txtCarReg.Text) || codesList.SelectedItem.ToString() == "Please select")
                {
                    Toast.MakeText(this, "Car reg is blank or code not selected", ToastLength.Long).Show();
                }
                else
                {
                    // Connectivity is checked only once, before the dialogs and the submit start.
                    if (NetworkCheck.isConnected())
                    {
                        # region Blob Upload

                        Android.Support.V7.App.AlertDialog loadingShown = null;
                        // Users with TakePicture get an animated dialog with a live percentage;
                        // everyone else gets a plain progress dialog. Whether an upload happens
                        // depends on toUpload, not on this flag.
                        if (user.TakePicture)
                        {

                            Android.Support.V7.App.AlertDialog.Builder loadingDialog = new Android.Support.V7.App.AlertDialog.Builder(this);
                            loadingDialog.SetTitle("Please wait...");

                            LinearLayout loadingDialogLayout = new LinearLayout(this);
                            loadingDialogLayout.Orientation = Orientation.Vertical;

                            var loadingParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                            loadingParams.SetMargins(30, 20, 30, 20);
                            loadingParams.Gravity = Android.Views.GravityFlags.Center;

                            var loadingParamsImg = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                            loadingParamsImg.SetMargins(5, 20, 5, 20);
                            loadingParamsImg.Gravity = Android.Views.GravityFlags.Center;

                            GifImageView gifImageView = new GifImageView(this);
                            gifImageView.LayoutParameters = loadingParamsImg;
                            gifImageView.SetScaleType(ImageView.ScaleType.FitCenter);

                            // set gif from stream
                            using (var stream = new MemoryStream())
                            using (var raw = Resources.OpenRawResource(Resource.Drawable.costar))
                            {
                                // GifImageView takes raw bytes, so the GIF resource is copied into
                                // memory first.
                                raw.CopyTo(stream);
                                gifImageView.SetBytes(stream.ToArray());

                            }

                            gifImageView.StartAnimation();

                            loadingDialogLayout.AddView(gifImageView);



                            // txtProgress is created once in OnCreate. The upload loop writes its
                            // percentage into it, so it must be part of this dialog, and leave the
                            // dialog of a failed submit.
                            txtProgress.SetTextSize(ComplexUnitType.Sp, 28);
                            txtProgress.LayoutParameters = loadingParams;
                            (txtProgress.Parent as Android.Views.ViewGroup)?.RemoveView(txtProgress);

                            loadingDialogLayout.AddView(txtProgress);

                            // Not cancellable, so the operator cannot leave the dialog while the
                            // upload and submit are running.
                            loadingDialog.SetCancelable(false);
                            loadingDialog.SetView(loadingDialogLayout);
                            loadingShown = loadingDialog.Show();


                            RunOnUiThread(() =>
                            {
                                // Shows 0 until the first block finishes and the upload loop
                                // writes a real percentage.
                                txtProgress.Text = "0";
                            });
                        }
                        else
                        {
                            progressDialog = ProgressDialog.Show(this, "", "Submitting job...", true);



                            RunOnUiThread(() =>
                            {
                                progressDialog.SetProgressStyle(ProgressDialogStyle.Horizontal);

                            });


                        }

                        // The form values are copied into the model just before submitting; the
                        // registration is sent upper-cased.
                        JobData.Code = codesList.SelectedItem.ToString();
                        JobData.accountNumber = loc.accountNo;
                        JobData.identyfier = txtCarReg.Text.ToUpper();
                        JobData.isManualPlateEntry = isManualPlateEntry;



                        // SubmitJob runs on the thread pool, so its synchronous HTTP calls do not
                        // block the UI; the await resumes on the UI thread before any navigation.
                        var response = await Task.Run(() => SubmitJob(JobData));

                        #endregion
                        // Navigation order is vehicle check, then forms, then the success screen.
                        // Each passes the job id returned by the API and finishes this activity,
                        // and the vehicle check also gets the registration.
                        if (response.Output)
                        {
                            if (user.isVehicleCheck)
                            {
                                var intent = new Intent(this, typeof(VehicleCheckActivity));
                                intent.PutExtra("JobId", response.JobId);
                                intent.PutExtra("CarReg", JobData.identyfier);
                                StartActivity(intent);
                                Finish();
                            }
                            else if (user.isForms)
                            {
                                var intent = new Intent(this, typeof(FormsListActivity));
                                intent.PutExtra("JobId", response.JobId);
                                StartActivity(intent);
                                Finish();
                            }
                            else
                            {
                                var intent = new Intent(this, typeof(JobSuccessActivity));
                                intent.PutExtra("JobId", response.JobId);
                                StartActivity(intent);
                                Finish();
                            }
                        }
                        else
                        {



                            // JobData keeps the entered values, so the operator can press Submit
                            // again once the dialogs are dismissed.
                            Toast.MakeText(this, "An error has occured", ToastLength.Long).Show();
                            RunOnUiThread(() =>
                            {
                                progressDialog?.Dismiss();
                                loadingShown?.Dismiss();
                            });



                        }
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            Toast.MakeText(this, "Please check internet connection", ToastLength.Long).Show();
                        });
                    }


                }

            };

            // Back returns to one of two start screens by the customer flag, and the NewTask and
            // ClearTask flags drop the current back stack.
            btnBack.Click += (b, e) =>
            {
                Intent intent = new Intent();
                if (user.Customer.isOBROVIO)
                {
                    intent = new Intent(this, typeof(ObrovioStartActivity));
                }
                else
                {
                    intent = new Intent(this, typeof(NoAmsActivity));
                }
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                StartActivityForResult(intent, 0);
                Finish();


            };

            #endregion

        }

        /// <summary>
        /// Uploads the job photo when toUpload is set, then PUTs the model to api/job. Any
        /// exception from either stage lands in the outer catch, which reports it and sends the
        /// same request again with an empty image path, so the job can still be recorded without a
        /// photo. Output becomes true only on a successful HTTP response, and JobId then holds the
        /// raw response body.
        /// </summary>
        public async Task<SubmitJobResponse> SubmitJob(JobViewModel model)
        {
            try
            {
                #region upload blobb

                // toUpload is set only in OnCreate, only when the user is not a reg scanner and
                // JobData.imgPath is not empty, and cleared once the photo is uploaded. In every
                // other case the job is sent with no upload.
                if (toUpload)
                {
                    // The upload runs in its own task, and SubmitJob awaits it, so the API request
                    // only starts after the blocks are committed or the upload has thrown.
                    await Task.Run(async () =>
                 {


                     try
                     {


                         // The storage connection string comes from the OBROVIO_STORAGE
                         // environment variable; a value Parse rejects throws and ends in the
                         // fallback submit.
                         CloudStorageAccount storageAccount = CloudStorageAccount.Parse(System.Environment.GetEnvironmentVariable("OBROVIO_STORAGE"));
                         // Create the blob client.
                         CloudBlobClient blobClient = storageAccount.CreateCloudBlobClient();

                         var sasConstraints = new SharedAccessAccountPolicy
                         {
                             Services = SharedAccessAccountServices.Blob,
                             SharedAccessExpiryTime = DateTime.UtcNow.AddHours(8),
                             Permissions = SharedAccessAccountPermissions.Write,
                             ResourceTypes = SharedAccessAccountResourceTypes.Container
                         };



                         // Retrieve a reference to a container.
                         var container = blobClient.GetContainerReference("obrovio");

                         // Blob names are a fresh GUID plus the local file's extension,
                         // lower-cased, e.g. photo.JPG becomes "<guid>.jpg"; the content type is
                         // set to JPEG whatever the extension.
                         var fileExt = System.IO.Path.GetExtension(imgPath);
                         string blobName = Guid.NewGuid() + fileExt;
                         blobName = blobName.ToLower();

                         // Get a reference to a blob within the container.
                         CloudBlockBlob blob = container.GetBlockBlobReference(blobName);
                         blob.Properties.ContentType = "image/jpeg";
                         // The file is sent in 17000-byte blocks. A 40000-byte photo becomes
                         // blocks of 17000, 17000 and 6000 bytes, showing about 42.5%, 85% and
                         // 100%.
                         var blockSize = 17000;
                         blob.StreamWriteSizeInBytes = blockSize;
                         var bytesToUpload = (new FileInfo(imgPath)).Length;
                         var fileSize = bytesToUpload;
                         List<string> blockIds = new List<string>();
                         // Block ids are built from index, starting at 1. Formatting with "d6"
                         // keeps every id the same length ("000001", "000002", ...), which the
                         // blob service requires within one blob, for up to 999999 blocks.
                         int index = 1;
                         long startPosition = 0;
                         long bytesUploaded = 0;
                         do
                         {
                             var bytesToRead = Math.Min(blockSize, bytesToUpload);
                             var blockData = new byte[bytesToRead];
                             // The file is reopened for each block and positioned at the running
                             // offset, so only the current block is held in memory.
                             using (var fs = new FileStream(imgPath, FileMode.Open))
                             {
                                 fs.Position = startPosition;
                                 fs.Read(blockData, 0, (int)bytesToRead);
                             }
                             // The continuation sets this event as its last step, after the
                             // counters and the progress text are updated for the block.
                             ManualResetEvent mre = new ManualResetEvent(false);
                             var blockId = Convert.ToBase64String(Encoding.UTF8.GetBytes(index.ToString("d6")));
                             blockIds.Add(blockId);
                             var stream = new MemoryStream(blockData);



                             await blob.PutBlockAsync(blockId, stream, null).ContinueWith(t =>
                             {
                                 // Rethrows a failed PutBlock, so a failed block faults the
                                 // awaited task and leaves the loop before the counters advance.
                                 t.GetAwaiter().GetResult();
                                 bytesUploaded += bytesToRead;
                                 bytesToUpload -= bytesToRead;
                                 startPosition += bytesToRead;
                                 index++;

                                 // A fraction from 0 to 1, shown with the "P" percent format.
                                 var percentComplete = (double)bytesUploaded / (double)fileSize;

                                 // The continuation runs off the UI thread, so the text view is
                                 // updated through RunOnUiThread.
                                 RunOnUiThread(() =>
                                 {
                                     txtProgress.Text = percentComplete.ToString("P");

                                 });

                                 mre.Set();
                             });

                             mre.WaitOne();
                             mre.Dispose();
                         }
                         while (bytesToUpload > 0);

                         // The uploaded blocks become the blob's content only when this list is
                         // committed, in the order the ids were added; GetResult again rethrows a
                         // failure.
                         await blob.PutBlockListAsync(blockIds).ContinueWith(t =>
                         {
                             t.GetAwaiter().GetResult();
                         });

                         // From here the job carries the blob's URI instead of the local file
                         // path.
                         model.imgPath = blob.Uri.ToString();

                         // The local photo is deleted only after its blocks are committed; a
                         // resubmit then sends the blob URI without uploading again.
                         if (!string.IsNullOrEmpty(imgPath))
                         {
                             try
                             {
                                 System.IO.File.Delete(imgPath);
                                 toUpload = false;
                             }
                             catch (Exception e)
                             {
                                 // Rethrows, so a failed delete ends in the outer fallback and the
                                 // job is sent without an image.
                                 throw e;
                             }

                         }




                     }
                     catch (Exception e)
                     {
                         Console.WriteLine("Error " + e.Message);
                         // Logs the message and rethrows, sending control to the outer catch of
                         // SubmitJob.
                         throw e;
                     }

                 });
                }

                #endregion

                var user = LocalData.GetUser();
                // The AMS version always comes from the stored user; the token replaces the
                // model's value only when the stored one is non-empty.
                model.amsVersion = user.amsVersion;
                if (!string.IsNullOrEmpty(user.amsToken))
                {
                    model.amsToken = user.amsToken;
                }


                var token = LocalData.GetToken();


                // PUT with a bearer token from local storage and the model as the JSON body; the
                // call is synchronous, which is why SubmitJob is run on a background task.
                var request = new RestRequest("api/job", Method.PUT);
                request.AddParameter("Authorization", $"Bearer {token}", ParameterType.HttpHeader);
                request.AddJsonBody(model);
                IRestResponse response = client.Execute(request);

                if (response.IsSuccessful)
                {
                    JobResponse.JobId = response.Content;
                    JobResponse.Output = true;
                }

                return JobResponse;
            }
            catch (Exception ex)
            {

                // Reports the failure tagged as a blob upload problem, then repeats the same API
                // request.
                var properties = new Dictionary<string, string> { { "ActivityJobComplete", "BlobUpload" } };
                Crashes.TrackError(ex, properties);

                #region upload api

                var user = LocalData.GetUser();
                model.amsVersion = user.amsVersion;

                if (!string.IsNullOrEmpty(user.amsToken))
                {
                    model.amsToken = user.amsToken;
                }
                // Clears the image path so the fallback submit never sends a local path or an
                // uncommitted blob URI.
                model.imgPath = "";

                var token = LocalData.GetToken();


                var request = new RestRequest("api/job", Method.PUT);
                request.AddParameter("Authorization", $"Bearer {token}", ParameterType.HttpHeader);
                request.AddJsonBody(model);
                IRestResponse response = client.Execute(request);

                if (response.IsSuccessful)
                {
                    JobResponse.JobId = response.Content;
                    JobResponse.Output = true;
                }

                return JobResponse;


                #endregion
            }



        }

        /// <summary>
        /// Downloads the image, decodes it and scales it to a fixed 400x600, ignoring the aspect
        /// ratio. It returns null when nothing was downloaded or the bytes do not decode.
        /// </summary>
        Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (var webClient = new WebClient())
            {
                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            if (imageBitmap == null)
                return null;
            Bitmap resized = Bitmap.CreateScaledBitmap(imageBitmap, 400, 600, true);
            // CreateScaledBitmap can return the source bitmap itself when no scaling is needed;
            // the original is recycled only when a new bitmap was made.
            if (resized != imageBitmap)
                imageBitmap.Recycle();

            return resized;
        }

        /// <summary>
        /// Result handed back to the submit handler, with Output as the success flag.
        /// </summary>
        public class SubmitJobResponse
        {
            public string JobId { get; set; }
            public bool Output { get; set; }
        }

        #region ReadPlate


        /// <summary>
        /// Shape of the recognition response; Newtonsoft maps the JSON "results" array and each
        /// entry's "plate" and "confidence" onto these members by name.
        /// </summary>
        public class PlateData
        {
            public List<results> results { get; set; }
        }

        public class results
        {
            public string plate { get; set; }
            public string confidence { get; set; }
        }


        /// <summary>
        /// Reads the plate from the job photo, or from the retaken photo when Retake is true. The
        /// retaken file is deleted once the read returns, while the job photo is left in place.
        /// </summary>
        public async Task<PlateData> RunRead(bool manualEntry, string country, bool Retake)
        {
            string imgPath = JobData.imgPath;

            if (Retake)
            {
                imgPath = _currentResult.FilePath;
            }

            var output = await Task.Run(() => ReadPlate(imgPath, country));

            if (Retake)
            {
                //Delete Retake Image after verfication
                File.Delete(_currentResult.FilePath);
            }

            return output;
        }

        private async void RetakePhoto()
        {
            // The capture is awaited first so that _currentResult holds the new photo before the
            // plate process reads its path; a failed or cancelled capture leaves it null.
            _currentResult = null;
            // The request takes quality and size from the user settings and lays the plate_lines
            // drawable over the preview.
            await Capture(new CameraRequest
            {
                Orientation = SurfaceOrientation.Portrait,
                UseFrontCamera = false,
                Overlay = new Overlay(Resource.Drawable.plate_lines, 0),
                CompressionQuality = user.CameraQuality,
                ShootButtonResource = Resource.Drawable.newshutter,
                LayoutMode = LayoutMode.CameraOnly,
                ReqWidth = user.CameraWidth,
                ReqHeight = user.CameraHeight
            });

            if (_currentResult != null)
                StartPlateProcess(true);
        }

        /// <summary>
        /// Races the plate read against a delay of user.TaskTimeout milliseconds. If the read wins,
        /// the number of plates found picks the dialog: one plate asks for confirmation, several
        /// offer a list, and none offers a retake. If the delay wins, the dialog closes with a
        /// toast and the read's result is ignored.
        /// </summary>
        public async void StartPlateProcess(bool retake)
        {

            var progressDialog = ProgressDialog.Show(this, "", "Processing...", true);
            RunOnUiThread(() =>
            {
                progressDialog.SetProgressStyle(ProgressDialogStyle.Horizontal);

            });


            var cts = new CancellationTokenSource();
            var token = cts.Token;




            int timeoutMilliseconds = user.TaskTimeout;

            var output = new PlateData();


            Task<PlateData> plateReadTask = RunRead(user.isPlateManualEntry, user.isPlateCountry, retake);
            Task timeoutTask = Task.Delay(timeoutMilliseconds);
            // WhenAny returns whichever task finishes first; the loser keeps running.
            Task completedTask = await Task.WhenAny(plateReadTask, timeoutTask);
            if (completedTask == plateReadTask)
            {

                // The task has already completed, so reading Result here does not block. A failed
                // read finds nothing.
                output = plateReadTask.Result ?? new PlateData { results = new List<results>() };
                
                RunOnUiThread(() =>
                {
                    progressDialog.Dismiss();
                });


                var txtCarReg = FindViewById<EditText>(Resource.Id.editTextCarReg);

                #region First In List
                if (output.results.Count == 1)
                {
                    // With exactly one result, that plate is the value the dialog asks the
                    // operator to confirm.
                    var readData = output.results.Select(x => x.plate).FirstOrDefault();

                    var alert = new Android.App.AlertDialog.Builder(this);

                    ImageView img = new ImageView(this);
                    TextView editReg = new TextView(this);

                    editReg.SetPadding(0, 40, 0, 40);
                    editReg.Text = readData;
                    editReg.SetTextSize(ComplexUnitType.Sp, 42);
                    editReg.Gravity = Android.Views.GravityFlags.Center;

                    editReg.SetTextColor(Android.Graphics.Color.ParseColor("#023668"));

                    alert.SetView(editReg);


                    // The Manual button appears only for users allowed to type plates; it unlocks
                    // the field and marks the entry as manual.
                    if (user.isPlateManualEntry)
                    {
                        alert.SetNegativeButton("Manual", (senderAlertSites, argsSites) =>
                        {
                            RunOnUiThread(() =>
                            {
                                var diag = alert.Create();
                                diag.Hide();
                            });



                            txtCarReg.Enabled = true;
                            txtCarReg.RequestFocus();

                            isManualPlateEntry = true;

                        });
                    }



                    // Starts a new capture; a successful one runs this whole process again with
                    // retake set to true.
                    alert.SetNeutralButton("Retake Photo", (senderAlertSites, argsSites) =>
                    {
                        RunOnUiThread(() =>
                        {
                            var diag = alert.Create();
                            diag.Hide();
                        });

                        RetakePhoto();


                    });
                    alert.SetPositiveButton("Yes", (senderAlertSites, argsSites) =>
                    {
                        RunOnUiThread(() =>
                        {
                            var diag = alert.Create();
                            diag.Hide();
                        });


                        // Accepting the read locks the field so the submitted registration is the
                        // recognised one, and marks the entry as not manual.
                        txtCarReg.Enabled = false;
                        isManualPlateEntry = false;

                        txtCarReg.Text = readData;
                    });
                    alert.SetTitle("Does it match ?");
                    RunOnUiThread(() =>
                    {
                        alert.Show();
                    });

                }
                #endregion

                #region Select From List
                if (output.results.Count > 1)
                {
                    // Several candidates are offered in a spinner, in the order the service
                    // returned them.
                    ArrayList arrayListReg = new ArrayList();
                    // The placeholder sits at index 0 here too; pressing "Select" without choosing
                    // a plate leaves the field as it was.
                    arrayListReg.Add("Please select");

                    foreach (var item in output.results)
                    {
                        arrayListReg.Add(item.plate);
                    }



                    Spinner registrations = new Spinner(this);
                    ArrayAdapter arrayAdapterRegs = new ArrayAdapter(this, Resource.Drawable.spinner_layout, arrayListReg);
                    arrayAdapterRegs.SetDropDownViewResource(Resource.Drawable.spinner_dropdown_layout);
                    registrations.Adapter = arrayAdapterRegs;
                    registrations.SetPadding(10, 40, 10, 40);


                    var alert = new Android.App.AlertDialog.Builder(this);

                    ImageView img = new ImageView(this);

                    alert.SetView(registrations);


                    if (user.isPlateManualEntry)
                    {
                        alert.SetNeutralButton("Manual", (senderAlertSites, argsSites) =>
                        {
                            RunOnUiThread(() =>
                            {
                                var diag = alert.Create();
                                diag.Hide();
                            });


                            txtCarReg.Enabled = true;
                            txtCarReg.RequestFocus();

                            isManualPlateEntry = true;

                        });

                    }



                    alert.SetPositiveButton("Select", (senderAlertSites, argsSites) =>
                    {
                        RunOnUiThread(() =>
                        {
                            var diag = alert.Create();
                            diag.Hide();
                        });

                        if (registrations.SelectedItemPosition == 0)
                            return;


                        // A chosen candidate is written into the locked field, the same way as
                        // accepting a single read.
                        txtCarReg.Enabled = false;
                        isManualPlateEntry = false;

                        txtCarReg.Text = registrations.SelectedItem.ToString();
                    });
                    // The title shows how many candidates came back, e.g. "3 registrations found".
                    alert.SetTitle(output.results.Count() + " registrations found");
                    RunOnUiThread(() =>
                    {
                        alert.Show();
                    });
                }
                #endregion

                #region Nothing Found
                // Also reached when ReadPlate failed or got an unsuccessful response, because a
                // null result was replaced by an empty list above.
                if (output.results.Count == 0)
                {
                    var alert = new Android.App.AlertDialog.Builder(this);

                    ImageView img = new ImageView(this);

                    var linearParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                    linearParams.SetMargins(30, 20, 30, 20);
                    linearParams.Gravity = Android.Views.GravityFlags.Center;



                    if (user.isPlateManualEntry)
                    {
                        alert.SetNeutralButton("Enter manually", (senderAlertSites, argsSites) =>
                        {
                            RunOnUiThread(() =>
                            {
                                var diag = alert.Create();
                                diag.Hide();
                            });


                            txtCarReg.Enabled = true;
                            txtCarReg.RequestFocus();

                            isManualPlateEntry = true;
                        });
                    }


                    // The only way forward here, apart from manual entry, is a new photo through
                    // RetakePhoto.
                    alert.SetPositiveButton("Retake photo", async (senderAlertSites, argsSites) =>
                    {



                        RunOnUiThread(() =>
                        {
                            var diag = alert.Create();
                            diag.Hide();
                        });

                        RetakePhoto();
                    });
                    alert.SetTitle("Nothing found");
                    RunOnUiThread(() =>
                    {
                        alert.Show();
                    });
                }
                #endregion



            }
            else
            {

                RunOnUiThread(() =>
                {
                    // Dismissed inside the same UI callback that shows the timeout toast.
                    progressDialog.Dismiss();


                    Toast.MakeText(this, "Operation takes too long due to slow internet connection. Please try again.", ToastLength.Long).Show();
                });

            }


        }


        #region API Call
        /// <summary>
        /// Loads the photo and passes it to ImageHelper.ResizeImage with 800x600 and a quality 20
        /// below the user's camera quality (90 becomes 70). The result is posted as a base64 JSON
        /// string to the recognition service. A non-success response or any exception gives null.
        /// </summary>
        public async Task<PlateData> ReadPlate(string imagePath, string country)
        {
            try
            {

                byte[] imageArray = System.IO.File.ReadAllBytes(imagePath);
                imageArray = ImageHelper.ResizeImage(imageArray, 800, 600, user.CameraQuality - 20);
                string imageBase64 = Convert.ToBase64String(imageArray);

                // The service base URL comes from OPENALPR_API_URL, falling back to the default
                // host when the variable is unset.
                var client = new RestClient(System.Environment.GetEnvironmentVariable("OPENALPR_API_URL") ?? "https://api.openalpr.com");
                // Only the country varies per call; the other query options are fixed.
                var restRequest = new RestRequest("v2/recognize_bytes?secret_key=OPENALPR_SECRET_KEY&recognize_vehicle=0&country=" + country + "&return_image=0&topn=10", Method.POST);
                restRequest.AddHeader("Content-Type", "application/json");
                restRequest.AddJsonBody(imageBase64);

                var response = client.Execute(restRequest);


                PlateData output = null;
                if (response.IsSuccessful)
                {
                    output = JsonConvert.DeserializeObject<PlateData>(response.Content);
                }

                return output;
            }
            catch (Exception ex)
            {

                // Failures are reported with a ReadPlate tag and end in the null return below.
                var properties = new Dictionary<string, string> { { "ActivityJobComplete", "ReadPlate" } };
                Crashes.TrackError(ex, properties);
            }

            return null;



        }
        #endregion

        #endregion

        #region RegScan
        /// <summary>
        /// Event handler wrapper: async void so the click event can await the scan.
        /// </summary>
        private async void btnRegScan_CLick(object sender, EventArgs e)
        {
            await ScanBarCode();
        }
        /// <summary>
        /// Opens the barcode scanner and writes the scanned text into the registration field. A
        /// null result, meaning nothing was read, gives a toast, and any exception is reported
        /// rather than shown.
        /// </summary>
        public async Task ScanBarCode()
        {
            try
            {



                var scanner = new MobileBarcodeScanner();
                var options = new MobileBarcodeScanningOptions();

                options.AutoRotate = false;


                scanner.UseCustomOverlay = false;

                scanner.TopText = "Hold the camera up to the barcode\n About 5 inches away";
                scanner.BottomText = "Wait for the barcode to automatically scan !";

                var scanResult = await scanner.Scan(options);
                if (scanResult != null)
                {
                    var editCarReg = FindViewById<TextView>(Resource.Id.editTextCarReg);


                    // One fixed scan text is treated as a request to type the plate: it clears and
                    // unlocks the field instead of filling it.
                    if (scanResult.Text == "0005891zI")
                    {
                        editCarReg.Enabled = true;
                        editCarReg.Text = "";
                        editCarReg.RequestFocus();
                        isManualPlateEntry = true;
                    }
                    else
                    {
                        // Other scans fill the field upper-cased and lock it, marking the entry as
                        // not manual.
                        editCarReg.Text = scanResult.Text.ToUpper();
                        isManualPlateEntry = false;
                        editCarReg.Enabled = false;
                    }
                }
                else
                {
                    Toast.MakeText(this, "Code unreadable", ToastLength.Long).Show();
                }




            }
            catch (Exception ex)
            {
                var properties = new Dictionary<string, string> { { "Activity", "RegScanActivity" } };
                Crashes.TrackError(ex, properties);
            }
        }

        #endregion

        #region Camera2

        /// <summary>
        /// Every capture failure ends as a toast, and _currentResult keeps its previous value.
        /// </summary>
        private async Task Capture(CameraRequest request)
        {
            try
            {
                _currentResult = await _manager.GetPhoto(request);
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
                ShowMessage("Something VERY wrong happened: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the message as a long toast.
        /// </summary>
        private void ShowMessage(string message)
        {
            var alert = Toast.MakeText(this, message, ToastLength.Long);
            alert.Show();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Permission results are forwarded so the camera manager receives the answer to its
            // own permission request.
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            _manager?.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Android.Content.Intent data)
        {
            // Activity results are forwarded to the camera manager in the same way.
            base.OnActivityResult(requestCode, resultCode, data);
            _manager?.OnActivityResult(requestCode, resultCode, data);
        }

        #endregion
    }
}
