/*
 * Shows a grid of damages that arrive as JSON and lets the user photograph the damaged side. The
 * camera button asks CustomCameraManager for a landscape photo. On success, the image path and the
 * same damage list, serialized again, go to TestOverlayActivity and this screen finishes. The
 * manager is created in OnCreate and is also handed the permission and activity results this
 * activity receives. Every failure becomes a toast and leaves the screen open.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Helpers;
using CustomCamera.Android;
using Newtonsoft.Json;
using Application = Android.App.Application;
using Result = Android.App.Result;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "",ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppTheme", MainLauncher = false)]
    public class DamageCameraActivity : Activity
    {
        private CustomCameraManager _manager;
        private CameraResult _currentResult;

        public List<Damage> _damageList;
        private GridView gv;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window features must be requested before any content is set, so this call comes
            // ahead of SetContentView.
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.takepicture);

            var json = Intent.GetStringExtra("DamageList") ?? "";
            _damageList = new List<Damage>();
            // With no extra, the list stays empty and the grid gets no adapter; Capture then
            // forwards "[]" as the damage list.
            if (!string.IsNullOrEmpty(json))
            {
                 _damageList = JsonConvert.DeserializeObject<List<Damage>>(json);
                 gv = (GridView)FindViewById(Resource.Id.gridView1);
                 gv.Adapter = new GridViewDamageAdapter(this, _damageList);
            }


            Button btcamera =(Button)FindViewById(Resource.Id.gotocamera);
            LinearLayout mapButton = FindViewById<LinearLayout>(Resource.Id.gotomap);
           
            // Created once per OnCreate and shared by Capture and the two result callbacks below.
            _manager = new CustomCameraManager(this);


            btcamera.Click += async (b, e) =>
            {
                await Capture(new CameraRequest
                {
                    Orientation = SurfaceOrientation.Landscape,
                    UseFrontCamera = false,
                    LayoutMode = LayoutMode.FullScreenCentered,
                    InitialMessage = "Take a picture of the damaged side",
                });
            };

            // The map button is disabled and its handler does nothing.
            mapButton.Enabled = false;
            mapButton.Click += (b, e) => { };
        }


        /// <summary>
        /// Only a successful photo moves on: the overlay activity is started and this one finished.
        /// Catch clauses are tried top to bottom, so the three named camera exceptions get their
        /// own text before the general CameraException, and anything else falls to the last clause.
        /// </summary>
        private async Task Capture(CameraRequest request)
        {
            try
            {
                _currentResult = await _manager.GetPhoto(request);
                Intent intent = new Intent(this, typeof(TestOverlayActivity));
                intent.PutExtra("ImgPath", _currentResult.FilePath);
                intent.PutExtra("DamageList", JsonConvert.SerializeObject(_damageList));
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
            catch (CustomCamera.Android.CameraException ce)
            {
                ShowMessage($"{ce.ErrorType}: {ce.Message}");
            }
            catch (System.Exception e)
            {
                ShowMessage("Something VERY wrong happened: " + e.Message);
            }
        }

        private void ShowMessage(string message)
        {
            Toast.MakeText(this, message, ToastLength.Long).Show();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
           [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            // The null-conditional skips forwarding when the manager has not been created.
            _manager?.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _manager?.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
