/*
 * Lets a user photograph a job with a custom camera, review and delete the shots in a grid, then
 * upload each photo to a blob container and register each blob URL with the job server. OnCreate
 * reads the job id and the user's settings, derives the required and minimum photo counts, and
 * wires the add, delete, finish and complete handlers. Capture appends each new photo to the
 * shared imageItem list and recomputes which buttons show, and the grid delete handler does the
 * same in reverse. The complete button shows a blocking progress dialog and runs UploadFiles on a
 * worker task, which updates txtProgress and, once every photo is accepted, shows a success dialog
 * that leads to a start screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Models;
using OBROVIO.Droid.Helpers;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CustomCamera.Android;
using System.Net;
using RestSharp.Extensions;
using Felipecsl.GifImageViewLibrary;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "JobSuccessActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class JobSuccessActivity : Activity
    {
        GridView gv;
        /// <summary>
        /// The photos taken so far, in capture order. The grid adapter, the delete handler, Capture
        /// and UploadFiles all read this list, and a fresh adapter is built over it after each
        /// change.
        /// </summary>
        List<ImageItem> imageItem = new List<ImageItem>();
        /// <summary>
        /// Minimum photo count before the complete button appears; it is 3 when the user's count is
        /// null or empty.
        /// </summary>
        int ImagesNo;
        /// <summary>
        /// The label shows ReqImages minus the photos taken so far.
        /// </summary>
        int ReqImages;
        private Java.IO.File _file = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDcim), String.Format("image_{0}.jpeg", Guid.NewGuid()));
        private CustomCameraManager _manager;
        private CameraResult _currentResult;
        public RestClient client = API.GetClient();
        private AspNetUser user = LocalData.GetUser();
        /// <summary>
        /// Sent as a bearer header with each blob URL registration in UploadFiles.
        /// </summary>
        private string tokenAuth = LocalData.GetToken();
        private VehicleCheckViewModel vc;
        /// <summary>
        /// Created once in OnCreate and reused by every progress dialog, so it keeps the last
        /// upload's text until UploadFiles resets it to 0.
        /// </summary>
        private TextView txtProgress;
        /// <summary>
        /// The latest progress dialog. CloseDialog dismisses it after a failed upload or after the
        /// last photo is accepted.
        /// </summary>
        public AlertDialog _dialog;
        private ProgressDialog progressDialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            //remove title bars
            RequestWindowFeature(WindowFeatures.NoTitle);

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_cameraImages);
            _manager = new CustomCameraManager(this);

            // With an empty JobId the add button gets no click handler below, so tapping it does
            // nothing.
            var JobId = Intent.GetStringExtra("JobId") ?? "";

            txtProgress = new TextView(this);
            // Only vehicle-check users have vcData deserialized here; for anyone else vc stays
            // null.
            if (user.isVehicleCheck)
            {
                var vcData = Intent.GetStringExtra("vcData") ?? "";

                vc = new VehicleCheckViewModel();
                vc = JsonConvert.DeserializeObject<VehicleCheckViewModel>(vcData);
            }

            var btnAddImages = FindViewById<Button>(Resource.Id.btnAddCameraImages);
            var btnIssuesComplete = FindViewById<Button>(Resource.Id.btnIssuesComplete);
            var txtImages = FindViewById<TextView>(Resource.Id.txtImages);
            btnIssuesComplete.Visibility = ViewStates.Gone;

            // A count of exactly "0" means no photos are needed. The add button and label are
            // hidden, and only the finish button, which leaves without uploading, is shown.
            if(user.TakeImagesCount == "0")
            {
                btnAddImages.Visibility = ViewStates.Gone;
                btnIssuesComplete.Visibility = ViewStates.Visible;
                txtImages.Visibility = ViewStates.Gone;
            }else if (!string.IsNullOrEmpty(JobId))
            {
                // Each tap opens the camera with the user's quality and size settings; Capture
                // then stores the photo and refreshes the layout.
                btnAddImages.Click += async delegate
                {
                    var request = new CameraRequest
                    {
                        Orientation = CustomCamera.Android.SurfaceOrientation.Portrait,
                        UseFrontCamera = false,
                        CompressionQuality = user.CameraQuality,
                        ShootButtonResource = Resource.Drawable.ic_camera,
                        LayoutMode = CustomCamera.Android.LayoutMode.CameraPreview,
                        ReqWidth = user.CameraWidth,
                        ReqHeight = user.CameraHeight
                    };

                    await Capture(request);
                }; 
            }

            // Leaves the job without uploading, choosing the start screen by the customer flag, as
            // the upload success dialog also does.
            btnIssuesComplete.Click += delegate
            {
                Intent i = new Intent();

                if (user.Customer.isOBROVIO)
                {
                    i = new Intent(this, typeof(ObrovioStartActivity));
                }
                else
                {
                    i = new Intent(this, typeof(NoAmsActivity));
                }

                //clear activity stack
                i.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);

                // Finish ends this screen once the new task is started, so it is gone along with
                // everything the flags cleared.
                StartActivityForResult(i, 0);
                Finish();
            };

            // This layout acts as the upload button and stays hidden until enough photos exist.
            var btnCpl = FindViewById<LinearLayout>(Resource.Id.completed);

            // Convert.ToInt32 turns a null count into 0 and throws FormatException on non-numeric
            // text. An empty count shows 0 required here too, while ImagesNo below falls back to 3.
            ReqImages = user.TakeImagesCount == "" ? 0 : Convert.ToInt32(user.TakeImagesCount);

            // Example: a count of "4" shows "Required images:4" before any photo is taken.
            txtImages.Text = "Required images:" + ReqImages;

            // ImagesNo, not ReqImages, gates the complete button. With "4" the upload can start
            // only after 4 photos.
            if (String.IsNullOrEmpty(user.TakeImagesCount))
            {
                ImagesNo = 3;
            }
            else
            {
                ImagesNo = Convert.ToInt32(user.TakeImagesCount);
            }

            gv = FindViewById<GridView>(Resource.Id.gridView);
            gv.Adapter = new GridViewAdapter(this, imageItem);
            // Tapping a photo asks for confirmation before its file and list entry are deleted.
            gv.ItemClick += (object sender, AdapterView.ItemClickEventArgs args) =>
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetMessage("Please confirm");
                alert.SetPositiveButton("Yes", (senderAlert, argss) => {
                    RunOnUiThread(() =>
                    {
                        alert.Create().Hide();
                    });

                    // args.Position indexes imageItem directly; this holds because the adapter is
                    // built over the same list in the same order.
                    ImageItem im = imageItem[args.Position];
                    // The photo file is removed from storage before its entry leaves the list.
                    System.IO.File.Delete(im.ImageOriginal);

                    imageItem.Remove(im);
                    // A new adapter is set instead of notifying the old one, so the grid redraws
                    // from the updated list.
                    gv.Adapter = new GridViewAdapter(this, imageItem);


                    int cnt = imageItem.Count();
                    // Example: ReqImages 3 with 1 photo left gives 2, so the label shows. With 3
                    // or more photos left the value is 0 or negative and the label hides, although
                    // its text still holds that number.
                    var RecImg = ReqImages - cnt;
                    if (RecImg <= 0)
                    {
                        txtImages.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        txtImages.Visibility = ViewStates.Visible;
                    }
                    
                    txtImages.Text = "Required images:" + RecImg;


                    // After a delete, a count at or above ImagesNo keeps the complete button and
                    // hides adding. Capture differs: it keeps the add button visible until 10
                    // photos.
                    if (imageItem.Count() >= ImagesNo)
                    {
                        btnCpl.Visibility = ViewStates.Visible;
                        btnAddImages.Visibility = ViewStates.Gone;
                    }
                    else 
                    {
                        btnCpl.Visibility = ViewStates.Gone;
                        btnAddImages.Visibility = ViewStates.Visible;
                    }
                });
                alert.SetNegativeButton("Cancel", (senderAlert, argss) =>
                {
                    Toast.MakeText(this, "Cancelled!", ToastLength.Short).Show();
                });

                alert.SetTitle("Delete Image");
                alert.Create().Show();
                
                
            };
            // Hidden at start; Capture or a delete shows it once imageItem reaches ImagesNo.
            btnCpl.Visibility = ViewStates.Gone;

            // Builds a non-cancelable dialog with an animated banner and the progress text, then
            // uploads on a worker task so the UI thread stays free to redraw progress.
            btnCpl.Click += async delegate
            {
                var builder = new AlertDialog.Builder(this);
                builder.SetTitle("Please wait...");

                var root = new LinearLayout(this);
                root.Orientation = Orientation.Vertical;

                LinearLayout.LayoutParams _txtParams = new LinearLayout.LayoutParams(
                    LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                _txtParams.SetMargins(30, 20, 30, 20);
                _txtParams.Gravity = GravityFlags.Center;

                LinearLayout.LayoutParams _imgParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                _imgParams.SetMargins(5, 20, 5, 20);
                _imgParams.Gravity = GravityFlags.Center;

                GifImageView gifimage = new GifImageView(this);
                gifimage.LayoutParameters = _imgParams;
                gifimage.SetScaleType(ImageView.ScaleType.FitCenter);

                

                // The GIF view takes raw bytes, so the whole banner resource is copied into memory
                // first.
                using (var ms = new MemoryStream())
                using (var raw = this.Resources.OpenRawResource(Resource.Drawable.banner))
                {
                    raw.CopyTo(ms);
                    gifimage.SetBytes(ms.ToArray());
                }

                gifimage.StartAnimation();

                root.AddView(gifimage);

                txtProgress.SetTextSize(Android.Util.ComplexUnitType.Dip, 22);
                txtProgress.LayoutParameters = _txtParams;
                // txtProgress still sits in the dialog of a failed upload.
                (txtProgress.Parent as ViewGroup)?.RemoveView(txtProgress);
                root.AddView(txtProgress);

                // The dialog is not cancelable and OnBackPressed is empty, so the user waits until
                // the dialog is dismissed.
                builder.SetCancelable(false);
                builder.SetView(root);

                _dialog = builder.Show();

                // Task.Run with an async lambda unwraps to the inner Task<bool>, so status is the
                // value UploadFiles returns.
                var status = await Task.Run(() => UploadFiles(JobId));
                // On success UploadFiles closes the dialog itself; only failure is handled here.
                if (!status)
                {
                    RunOnUiThread(() =>
                    {
                        CloseDialog();
                        Toast.MakeText(this, "An error has occured", ToastLength.Long).Show();
                    });
                }
            };
        }

        /// <summary>
        /// Does nothing before the first upload dialog exists.
        /// </summary>
        private void CloseDialog()
        {
            if (_dialog != null)
                _dialog.Dismiss();
        }

        /// <summary>
        /// Uploads each photo in order as fixed-size blocks to a newly named blob, commits the
        /// block list, then asks the job server to record the blob URL for JobId. Returns true only
        /// when every photo was accepted. Any exception ends the loop and returns false.
        /// </summary>
        public async Task<bool> UploadFiles(string JobId)
        {
            bool success = false;
            try
            {

                // UI widgets are touched only through RunOnUiThread, because this method runs on a
                // worker thread.
                RunOnUiThread(() => {
                    txtProgress.Text = "0";
                });

                // total is fixed before the loop. uploaded counts only photos the job server accepted,
                // so the success dialog appears only when every PUT succeeds.
                int total = imageItem.Count();
                int uploaded = 0;

                foreach (ImageItem item in imageItem)
                {
                    // The storage account is parsed from an environment variable for every photo.
                    // A value that does not parse throws and ends the upload with false.
                    CloudStorageAccount _account = CloudStorageAccount.Parse(System.Environment.GetEnvironmentVariable("OBROVIO_STORAGE"));
                    var _serviceClient = _account.CreateCloudBlobClient();

                    //Sets SAS policy
                    var _accountPolicy = new SharedAccessAccountPolicy()
                    {
                        Services = SharedAccessAccountServices.Blob,
                        SharedAccessExpiryTime = DateTime.UtcNow.AddHours(8),
                        Permissions = SharedAccessAccountPermissions.Write,
                        ResourceTypes = SharedAccessAccountResourceTypes.Container
                    };

                    CloudBlobContainer _container = _serviceClient.GetContainerReference("obrovio");

                    //Gets extension
                    string ext = Path.GetExtension(item.ImageOriginal);
                    // Each blob is named with a lower-cased GUID that keeps the photo's extension,
                    // so photos from different uploads get distinct names.
                    string filename = Guid.NewGuid().ToString() + ext;
                    filename = filename.ToLower();
                    CloudBlockBlob blob = _container.GetBlockBlobReference(filename);

                    // Set the BlobHttpHeaders.ContentType properties  
                    blob.Properties.ContentType = "image/jpeg";

                    // Example with 17000-byte blocks: a 40000-byte photo is sent as blocks of
                    // 17000, 17000 and 6000 bytes.
                    int blockSize = 17000;
                    blob.StreamWriteSizeInBytes = blockSize;

                    long bytesToUpload = new System.IO.FileInfo(item.ImageOriginal).Length;
                    long fileSize = bytesToUpload;
                    List<string> blockIds = new List<string>();

                    // Block ids start at 1 and are zero-padded to six digits before Base64
                    // ("000001"), so every id has the same encoded length, as the blob service
                    // requires within one blob.
                    int index = 1;
                    long startPosition = 0;
                    long bytesUploaded = 0;


                    do
                    {
                        long bytesToRead = Math.Min(blockSize, bytesToUpload);
                        var blobContents = new byte[bytesToRead];
                        // The file is reopened for every block and read from startPosition, which
                        // the continuation advances.
                        using (var fs = new FileStream(item.ImageOriginal, System.IO.FileMode.Open))
                        {
                            fs.Position = startPosition;
                            fs.Read(blobContents, 0, (int)bytesToRead);
                        }

                        // The continuation signals mre after its bookkeeping, and WaitOne holds
                        // this worker until then, so the counters have advanced before the next
                        // block is read.
                        ManualResetEvent mre = new ManualResetEvent(false);
                        var blockId = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(index.ToString("d6")));
                        blockIds.Add(blockId);
                        await blob.PutBlockAsync(blockId, new MemoryStream(blobContents), null).ContinueWith(t =>
                        {
                            // GetResult rethrows a failed PutBlock. The counters are then skipped,
                            // and the awaited continuation carries the error to the outer catch
                            // before WaitOne is reached.
                            t.GetAwaiter().GetResult();
                            bytesUploaded += bytesToRead;
                            bytesToUpload -= bytesToRead;
                            startPosition += bytesToRead;
                            index++;
                            // Example: after the second block of a 40000-byte photo, 34000/40000
                            // shows about 85 %. The label's count is the photos already accepted,
                            // not this one.
                            double percentComplete = (double)bytesUploaded / (double)fileSize;

                            RunOnUiThread(() => {
                                txtProgress.Text = "Uploaded (" + uploaded + " / " + total + ") " + percentComplete.ToString("P");
                            });


                            mre.Set();
                        });
                        mre.WaitOne();
                        mre.Dispose();
                    } while (bytesToUpload > 0);

                    // Committing the ids in list order assembles the blob from the uploaded
                    // blocks.
                    await blob.PutBlockListAsync(blockIds).ContinueWith(t => {
                        t.GetAwaiter().GetResult();
                    });

                    // Only a successful response from the job server counts this photo.
                    var request = new RestRequest("api/team/upload?jobID=" + JobId + "&endpoint=" + blob.Uri.ToString(), Method.PUT);
                    request.AddParameter("Authorization", string.Format("Bearer " + tokenAuth), ParameterType.HttpHeader); // used on every request
                    var response = client.Execute(request);
                    if (response.IsSuccessful)
                    {
                        uploaded++;
                        // On the last accepted photo the progress dialog closes, and a
                        // non-cancelable success dialog offers OK, which goes to the start screen
                        // as the finish button does.
                        if (uploaded == total)
                        {
                            CloseDialog();

                            var alertConf = new AlertDialog.Builder(this);
                            alertConf.SetMessage("All images uploaded");
                            alertConf.SetPositiveButton("OK", (senderAlert, argss) => {

                                RunOnUiThread(() => {
                                    alertConf.Create().Hide();
                                });

                                Intent i = new Intent();

                                if (user.Customer.isOBROVIO)
                                {
                                    i = new Intent(this, typeof(ObrovioStartActivity));
                                }
                                else
                                {
                                    i = new Intent(this, typeof(NoAmsActivity));
                                }

                                //clear activity stack
                                i.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);

                                StartActivityForResult(i, 0);
                                Finish();
                            });

                            alertConf.SetTitle("Upload success");
                            alertConf.SetCancelable(false);
                            // Shown through the UI thread because this code runs on the upload
                            // worker.
                            RunOnUiThread(() =>
                            {
                                alertConf.Create().Show();
                            });
                        }

                        //delete after uploaded
                        if (!string.IsNullOrEmpty(item.ImageOriginal))
                        {
                            // A failed delete is rethrown to the outer catch, so the method
                            // returns false even though the server accepted the photo.
                            try
                            {
                                System.IO.File.Delete(item.ImageOriginal);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                    }
                }

                // A refused server response does not throw, so the loop goes on to the next photo,
                // and success is false when any photo was refused.
                success = uploaded == total;
                return success;
            }
            catch (Exception ex)
            {
                // Only the message is logged; the caller shows a generic toast.
                System.Console.WriteLine("Error " + ex.Message);
                return success;
            }
        }

        /// <summary>
        /// With Back ignored, this screen is left only through the finish button or the success
        /// dialog.
        /// </summary>
        public override void OnBackPressed()
        {
            //disable back button
        }

        /// <summary>
        /// Takes one photo through the camera manager, appends its file path, rebuilds the grid and
        /// recomputes the label and buttons. Every camera failure ends in a toast, and nothing is
        /// added then.
        /// </summary>
        private async Task Capture(CameraRequest request)
        {
            try
            {
                _currentResult = await _manager.GetPhoto(request);
                

                imageItem.Add(new ImageItem
                {
                    ImageOriginal = _currentResult.FilePath
                });

                // The views are looked up again because OnCreate keeps them only in locals.
                gv = FindViewById<GridView>(Resource.Id.gridView);
                gv.Adapter = new GridViewAdapter(this, imageItem);


                TextView txtImages = FindViewById<TextView>(Resource.Id.txtImages);
                LinearLayout btnCpl = FindViewById<LinearLayout>(Resource.Id.completed);
                Button btnAddImages = FindViewById<Button>(Resource.Id.btnAddCameraImages);

                int cnt = imageItem.Count();
                var RecImg = ReqImages - cnt;

                
                if (RecImg <= 0)
                {
                    txtImages.Visibility = ViewStates.Gone;
                }
                else
                {
                    txtImages.Visibility = ViewStates.Visible;
                }

                txtImages.Text = "Required images:" + RecImg;

                int total = imageItem.Count();
                if (total >= ImagesNo)
                {
                    // Adding stays possible past the minimum, up to 10 photos. With ImagesNo 3,
                    // both buttons show at 3 to 9 photos, and the add button hides at 10.
                    if(total >= 10)
                    {
                        btnAddImages.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        btnAddImages.Visibility = ViewStates.Visible;
                    }
                    
                    btnCpl.Visibility = ViewStates.Visible;

                    // A 60 top margin while the complete button shows, and 5 otherwise.
                    LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                    param.SetMargins(0, 60, 0, 0);
                    gv.LayoutParameters = param;

                }
                else
                {
                    btnAddImages.Visibility = ViewStates.Visible;
                    btnCpl.Visibility = ViewStates.Gone;

                    LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                    param.SetMargins(0, 5, 0, 0);
                    gv.LayoutParameters = param;

                }

                
            }
            catch (CameraNotAvailableException e)
            {
                ShowMessage("Camera is not available");
            }
            catch (PermissionNotGrantedException e)
            {
                ShowMessage("Permissions not granted to access camera or storage");
            }
            catch (CameraCancelledException e)
            {
                ShowMessage("User has cancelled the operation");
            }
            catch (CameraException e)
            {
                ShowMessage(string.Format("{0}: {1}", e.ErrorType, e.Message));
            }
            catch (Exception e)
            {
                ShowMessage("Something VERY wrong happened: " + e.Message);
            }
        }

        private void ShowMessage(string message)
        {
            Toast.MakeText(this, message, ToastLength.Long).Show();
        }

        /// <summary>
        /// Passes permission results on to the camera manager after the base handling.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            _manager?.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Activity results are passed on to the camera manager in the same way.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _manager?.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
