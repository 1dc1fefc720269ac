/*
 * Lets the user mark damage on a photo that arrives as a file path in the intent. Once the layout
 * is measured, the photo is scaled to fill the area, and each tap can add a numbered red circle
 * that is drawn onto the scaled bitmap. Each point can have an extra camera photo attached, and
 * points can be deleted again. On save, the annotated image is written as a JPEG and a Damage is
 * appended to the incoming JSON list. Cancel and save both hand that list back to
 * DamageCameraActivity. The handlers share the two bitmaps, the canvas, DamagePoints and a running
 * id counter, and drawing needs the layout callback to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using CustomCamera.Android;
using Newtonsoft.Json;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "TestOverlayActivity",MainLauncher = false, Theme = "@style/Theme.AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape)]
    public class TestOverlayActivity : Activity
    {

        /// <summary>
        /// Draws onto bitmapCoverted; it is replaced with a new Canvas whenever that bitmap is
        /// rebuilt after a deletion.
        /// </summary>
        Canvas canvas;
        /// <summary>
        /// bitmap is the decoded photo and stays unmarked, so it can be rescaled again;
        /// bitmapCoverted is the scaled copy that is drawn on, shown and saved.
        /// </summary>
        Bitmap bitmap, bitmapCoverted;
        /// <summary>
        /// Points for the current photo only; assigned near the end of OnCreate, before any handler
        /// that reads it can run.
        /// </summary>
        private List<Points> DamagePoints; 
        ImageView imgView;
        LinearLayout llArea;
        LinearLayout llMain;
        /// <summary>
        /// Size of llArea captured in the layout callback; reused when the marked bitmap is rebuilt
        /// after a delete.
        /// </summary>
        int width, height;
        BitmapFactory.Options options ;
        LinearLayout btnCancelDamage; 
        LinearLayout btnSaveDamages;
        LinearLayout btnEditDamages;

        /// <summary>
        /// Camera manager used by Capture; _currentResult holds the last photo it returned.
        /// </summary>
        private CustomCameraManager _manager;
        private CameraResult _currentResult;

        Damage _damage;
        string imgPath;

        

        /// <summary>
        /// Damages from earlier photos, received as JSON; cancel forwards it unchanged and save
        /// appends one entry.
        /// </summary>
        public List<Damage> _damageList;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window features must be requested before SetContentView adds content, so this call
            // comes first.
            base.RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.test_layout);
            llArea = FindViewById<LinearLayout>(Resource.Id.llArea);
            llMain = FindViewById<LinearLayout>(Resource.Id.llMain);
            imgView = FindViewById<ImageView>(Resource.Id.imgview);
            btnCancelDamage = FindViewById<LinearLayout>(Resource.Id.llBtnCancel);
            btnSaveDamages = FindViewById<LinearLayout>(Resource.Id.llBtnSaveDamages);
            btnEditDamages = FindViewById<LinearLayout>(Resource.Id.llBackEditDamages);

            _manager = new CustomCameraManager(this);
            _damageList = new List<Damage>();
            // A missing extra becomes an empty string, which leaves the list empty instead of
            // deserializing.
            string json = Intent.GetStringExtra("DamageList") ?? "";
            if (!string.IsNullOrEmpty(json))
            {
                _damageList = JsonConvert.DeserializeObject<List<Damage>>(json);
            }

            // Cancel releases both bitmaps and deletes every extra photo taken for this image,
            // then returns the list without a new Damage. Finish removes this activity so it is
            // not returned to.
            btnCancelDamage.Click += delegate {

                imgView.SetImageBitmap(null);
                if (bitmap != null)
                {
                    bitmap.Recycle();
                }

                if (bitmapCoverted != null)
                {
                    bitmapCoverted.Recycle();
                }

                foreach (var dam in DamagePoints)
                {
                    if(!string.IsNullOrEmpty(dam.AdditionalImages?.Endpoint))
                        System.IO.File.Delete(dam.AdditionalImages.Endpoint);
                }
                Intent i = new Intent(this, typeof(DamageCameraActivity));
                i.PutExtra("DamageList", JsonConvert.SerializeObject(_damageList));
                StartActivity(i);
                Finish();
            };

            // Offers every current point id in a spinner and deletes the chosen point together
            // with its extra photo.
            btnEditDamages.Click += delegate {

                AlertDialog.Builder editAlert = new AlertDialog.Builder(this);
                editAlert.SetTitle("Select number to delete");
                LinearLayout ll = new LinearLayout(this);
                ll.Orientation = Orientation.Vertical;
                ll.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);

                LinearLayout.LayoutParams spinnerParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                spinnerParams.SetMargins(20, 50, 20, 30);
                spinnerParams.Gravity = GravityFlags.Center;

                // Ids are not renumbered after a delete, so deleting 2 from points 1, 2, 3 leaves
                // choices 1 and 3.
                int[] ids = DamagePoints.Select(x => x.id).ToArray();

                Spinner spn = new Spinner(this);
                ArrayAdapter adp = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, ids);

                spn.Adapter = adp;
                spn.LayoutParameters = spinnerParams;
                ll.AddView(spn);

                editAlert.SetCancelable(false);
                editAlert.SetView(ll);

                editAlert.SetNeutralButton("Cancel", (sender, args) => {
                    editAlert.Create().Hide();
                });

                editAlert.SetPositiveButton("Delete", (sender, args) => {

                    // With no points the spinner has no selection, so point is null: the file step
                    // is skipped and Remove does nothing.
                    var id = Convert.ToInt16(spn.SelectedItem);

                    var point = DamagePoints.Where(x => x.id == id).FirstOrDefault();

                    if(!string.IsNullOrEmpty(point?.AdditionalImages?.Endpoint))
                        System.IO.File.Delete(point.AdditionalImages.Endpoint);

                    DamagePoints.Remove(point);
                    // A canvas cannot erase a circle, so the marked bitmap is rebuilt from the
                    // untouched original and every remaining point is redrawn on it.
                    bitmapCoverted.Recycle();
                    bitmapCoverted = Bitmap.CreateScaledBitmap(bitmap, width, height, true);
                    canvas = null;
                    canvas = new Canvas(bitmapCoverted);

                    foreach (Points obj_pp in DamagePoints)
                    {


                        Paint paint = new Paint();
                        paint.Color = Color.Red;
                        paint.SetStyle(Paint.Style.Stroke);
                        paint.StrokeWidth = 10;

                        // Radius 80 with stroke 10; the label is shifted left 17 and down 20 to
                        // sit roughly centered, e.g. a point at (300,200) gets its text baseline
                        // at (283,220).
                        canvas.DrawCircle(obj_pp.x, obj_pp.y, 80f, paint);


                        paint.Color = Color.Red;
                        paint.TextSize = 60;
                        paint.SetStyle(Paint.Style.Fill);

                        canvas.DrawText(obj_pp.id + "", obj_pp.x - 17, obj_pp.y + 20, paint);

                    }

                    imgView.SetImageBitmap(bitmapCoverted);
                    editAlert.Create().Hide();
                });
                editAlert.Create().Show();
            };

            btnSaveDamages.Click += delegate {

                _damage = new Damage();
                // Stores the point list itself; each point carries its own extra photo, and
                // Damage.AdditionalImages is not filled here.
                _damage.Points = DamagePoints;
                _damage.MainImage = imgPath;

                var path = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
                // A new GUID name for each save, so earlier saved images are not overwritten.
                var save = System.IO.Path.Combine(path, Guid.NewGuid() + ".jpg");

                var outStream = new System.IO.FileStream(save, System.IO.FileMode.Create);
                // Compression happens before the recycle below, because it needs a live bitmap.
                bitmapCoverted.Compress(Bitmap.CompressFormat.Jpeg, 100, outStream);
                outStream.Close();
                _damage.ConvertedImage = save;

                imgView.SetImageBitmap(null);
                if (bitmap != null)
                {
                    bitmap.Recycle();
                }

                if (bitmapCoverted != null)
                {
                    bitmapCoverted.Recycle();
                }

                // Appended last, so the serialized list holds the earlier damages followed by this
                // one.
                _damageList.Add(_damage);

                Intent i = new Intent(this, typeof(DamageCameraActivity));
                i.PutExtra("DamageList", JsonConvert.SerializeObject(_damageList));
                StartActivity(i);
                Finish();

            };

            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.Fullscreen);

            // InScaled false decodes at the file's pixel size regardless of screen density;
            // InMutable gives a mutable bitmap.
            options = new BitmapFactory.Options();
            options.InScaled = false;
            options.InMutable = true;


            // llArea has no size until it is laid out, so decoding and scaling wait for the first
            // global layout, and the handler removes itself so it runs once.
            var vto = llArea.ViewTreeObserver;
            // Next point id, starting at 1 and shared by the tap handler's closures; it only
            // advances once the additional-image question is answered.
            int i = 1;
            vto.GlobalLayout += delg;
            void delg(object sender, EventArgs args)
            {
                width = llArea.Width;
                height = llArea.Height;

                imgPath = Intent.GetStringExtra("ImgPath") ?? "";
                bitmap = BitmapFactory.DecodeFile(imgPath, options);
                // Scaled to exactly the area size, so the aspect ratio is not kept; FitXy then
                // stretches it to the view, and taps are drawn at their raw view coordinates.
                bitmapCoverted = Bitmap.CreateScaledBitmap(bitmap, width, height, true);
               

                imgView.SetImageBitmap(bitmapCoverted);
                imgView.SetScaleType(ImageView.ScaleType.FitXy);

                canvas = new Canvas(bitmapCoverted);
                vto.GlobalLayout -= delg;
            }


            DamagePoints = new List<Points>();
            imgView.Touch += delegate (object s, View.TouchEventArgs e) {
                // Acts only on finger lift, so one tap opens one dialog.
                if (e.Event.Action == MotionEventActions.Up)
                {
                    int x = (int)e.Event.GetX();
                    int y = (int)e.Event.GetY();
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("New Damage");
                    LinearLayout ll = new LinearLayout(this);
                    ll.Orientation = Orientation.Vertical;
                    ll.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);

                    
                    LinearLayout.LayoutParams spinnerParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                    spinnerParams.SetMargins(20, 50, 20, 30);
                    spinnerParams.Gravity = GravityFlags.Center;


                    // The first entry is a prompt; if the selection is left unchanged, that text
                    // is what DamageType stores.
                    string[] items = { "Select Damage Type", "Major", "Minor", "Dent", "Scratch" };

                    Spinner spn = new Spinner(this);
                    ArrayAdapter adp = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, items);

                    spn.Adapter = adp;
                    spn.LayoutParameters = spinnerParams;
                    ll.AddView(spn);

                    LinearLayout.LayoutParams lp = new LinearLayout.LayoutParams(
                            LinearLayout.LayoutParams.MatchParent,
                            LinearLayout.LayoutParams.MatchParent);
                    lp.SetMargins(20, 10, 20, 10);
                    lp.Gravity = GravityFlags.Center; 
                    EditText userInput = new EditText(this);
                    userInput.LayoutParameters = lp;
                    userInput.SetBackgroundResource(Resource.Drawable.edittext);
                    userInput.Hint = "Enter Note";
                    userInput.InputType = Android.Text.InputTypes.TextFlagMultiLine;
                    ll.AddView(userInput);

                    alert.SetCancelable(false);
                    alert.SetView(ll);

                    alert.SetNeutralButton("Cancel", (sender, args) => {
                        alert.Create().Hide();
                    });

                    alert.SetPositiveButton("Add", (sender, args) => {

                        // The right side is integer arithmetic, so the percentage is truncated
                        // before becoming float: x=523 on a 1280-wide view gives 52300/1280 = 40,
                        // not 40.86.
                        float Xp = x * 100 / imgView.Width;
                        float Yp = y * 100 / imgView.Height;

                        // The point takes the current counter value as its id; the counter is not
                        // advanced until the next dialog is answered.
                        DamagePoints.Add(new Points { x = x, y = y, id =i, Xp=Xp,Yp=Yp, ScreenWidth = imgView.Width,ScreenHeight=imgView.Height,DamageType=spn.SelectedItem.ToString() , DamageNotes = userInput.Text});
                        
                        Console.WriteLine("X=" + x +" Y="+ y + " LayoutW="+imgView.Width  + " LayoutH="+imgView.Height + " X%="+ Xp + " Y%="+Yp);

                        // Every point in the list is drawn again onto the same canvas, not just
                        // the new one.
                        foreach (Points obj_pp in DamagePoints)
                        {
                            

                            Paint paint = new Paint();
                            paint.Color = Color.Red;
                            paint.SetStyle(Paint.Style.Stroke);
                            paint.StrokeWidth = 10;

                            canvas.DrawCircle(obj_pp.x, obj_pp.y, 80f, paint);


                            paint.Color = Color.Red;
                            paint.TextSize = 60;
                            paint.SetStyle(Paint.Style.Fill);

                            canvas.DrawText(obj_pp.id + "", obj_pp.x - 17, obj_pp.y + 20, paint);

                        }

                        AlertDialog.Builder additionalImages = new AlertDialog.Builder(this);
                        additionalImages.SetTitle("Add additional image ?");
                        additionalImages.SetCancelable(false);

                        // Declining only advances the id counter.
                        additionalImages.SetNeutralButton("No", (sen, ar) => {
                            
                                i++;
                            additionalImages.Create().Hide();
                        });

                        // The id passed is the counter value when Yes is tapped; the counter
                        // advances only after the capture completes or fails.
                        additionalImages.SetPositiveButton("Yes", async  (sen, ar) => {

                            await Capture(new CameraRequest
                            {
                                Orientation = SurfaceOrientation.LandscapeLeft,
                                UseFrontCamera = false,
                                MaxWidthOrHeight = 1080, 
		
		CompressionQuality = 92, 
                                LayoutMode = LayoutMode.Overlay
                            },i);
                            i++;
                        });
                        additionalImages.Create().Show();
                        // Re-sets the bitmap so the view shows the newly drawn circle.
                        imgView.SetImageBitmap(bitmapCoverted);
                    });
                    alert.Create().Show();
                }
            };
        }

        /// <summary>
        /// Empty body: the back button does nothing, so the screen is left only through cancel or
        /// save.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        /// <summary>
        /// Awaits a photo from the camera manager and stores its file path on the point whose id is
        /// i. Every failure is caught here and shown as a toast, so the async Yes handler never
        /// sees an exception.
        /// </summary>
        private async Task Capture(CameraRequest request, int i)
        {
            try
            {
                _currentResult = await _manager.GetPhoto(request);

                // Looks the point up by id again after the await, since the list can change while
                // the camera is open.
                var item = DamagePoints.Where(o => o.id == i).FirstOrDefault();
                item.AdditionalImages = new AdditionalImages { Endpoint = _currentResult.FilePath };

            }
            catch (CameraNotAvailableException ex)
            {
                ShowMessage("Camera is not available");
            }
            catch (PermissionNotGrantedException ex)
            {
                ShowMessage("Permissions not granted to access camera or storage");
            }
            catch (CameraCancelledException ex)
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
        /// Long toast used for every capture error.
        /// </summary>
        private void ShowMessage(string message)
        {
            Toast.MakeText(this, message, ToastLength.Long).Show();
        }

        /// <summary>
        /// The permission result is also forwarded to the camera manager, which was created in
        /// OnCreate.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            _manager?.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Activity results are forwarded to the camera manager as well.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _manager?.OnActivityResult(requestCode, resultCode, data);
        }


    }


    /// <summary>
    /// One annotated photo, carried between activities as JSON: the original path, the saved marked
    /// JPEG and its points.
    /// </summary>
    public class Damage
    {
        public List<Points> Points { get; set; }
        public string MainImage { get; set; }

        public string ConvertedImage { get; set; }

        public List<AdditionalImages> AdditionalImages { get; set; }
    }

    /// <summary>
    /// x and y are tap positions in view pixels, and Xp and Yp the truncated percentages of the
    /// view size recorded in ScreenWidth and ScreenHeight.
    /// </summary>
    public class Points
    {
        public float x { get; set; }
        public float y { get; set; }
        public int id { get; set; }

        public float Xp { get; set; }
        public float Yp { get; set; }

        public int ScreenWidth { get; set; }
        public int ScreenHeight { get; set; }
        public string DamageType { get; set; }
        public string DamageNotes { get; set; }

        public AdditionalImages AdditionalImages { get; set; }

        
    }

    /// <summary>
    /// Endpoint is the local file path of a captured photo; it is deleted on cancel or when its
    /// point is deleted.
    /// </summary>
    public class AdditionalImages
    {
        public string Endpoint { get; set; }
    }
}
