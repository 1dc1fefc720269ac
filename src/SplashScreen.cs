/*
 * Runs the launcher splash screen and decides where the app goes next from the saved login state.
 * OnResume starts SimulateStartup on a background task; it reads the stayLoggedIn and
 * ObrovioUserData flags from the "Variables" preferences, checks the network, and tests the stored
 * token against api/user/idurl. Success opens ObrovioStartActivity or NoAmsActivity, failure
 * clears both flags and opens MainActivity, and in these cases the splash then finishes itself.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Content;
using System.Threading.Tasks;
using OBROVIO.Droid.Helpers;
using OBROVIO.Droid.Activities;
using Android.Content.Res;
using System;
using Android.Util;

namespace OBROVIO.Droid
{
    /// <summary>
    /// NoHistory keeps the splash off the back stack, so pressing Back on the next screen does not
    /// return here.
    /// </summary>
    [Activity(Label = "Contoso Services", MainLauncher = true, NoHistory = true, Theme = "@style/Theme.Splash", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation|ConfigChanges.ScreenSize)]
    public class SplashScreen : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.SplashScreen);
        }

        // Launches the startup task
        protected override void OnResume()
        {
            base.OnResume();
            // The task runs on a thread-pool thread, so the blocking network call below stays off
            // the UI thread; a new task starts on every resume.
            Task startupWork = new Task(() => { SimulateStartup(); });
            startupWork.Start();
        }

        // Checks the saved login behind the splash screen
        async void SimulateStartup()
        {
            bool hasLogin = true;

            var prefs = Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            // Both flags default to false when missing, so a fresh install goes straight to
            // MainActivity.
            var hasUserData = prefs.GetBoolean("ObrovioUserData", false);
            var stayLoggedIn = prefs.GetBoolean("stayLoggedIn", false);

            if (stayLoggedIn)
            {
                if (!NetworkCheck.isConnected())
                {
                        var alert = new Android.App.AlertDialog.Builder(this);
                        alert.SetTitle("Warning");
                        alert.SetMessage("No internet connection. Please try again.");
                        alert.SetCancelable(false);

                        alert.SetPositiveButton("OK", (sen, ar) =>
                        {
                            // FinishAffinity closes this activity together with the ones below it
                            // in the task, leaving the app.
                            this.FinishAffinity();
                        });

                        // Dialogs must be shown on the UI thread, and this code runs on the
                        // background task.
                        RunOnUiThread(() => alert.Create().Show());
                }
                else
                {
                    var client = API.GetClient();
                    // GetUser deserializes the stored userData JSON; its Id goes into the query
                    // string and the stored token into a Bearer Authorization header.
                    var user = LocalData.GetUser();
                    var token = LocalData.GetToken();

                    var req = new RestSharp.RestRequest($"api/user/idurl?u=" + user.Id, RestSharp.Method.GET);
                    req.AddParameter("Authorization", String.Format($"Bearer " + token), RestSharp.ParameterType.HttpHeader);

                    // Execute is synchronous and blocks the background thread until the server
                    // answers; any non-success response counts as an invalid login.
                    var response = client.Execute(req);

                    if (response.IsSuccessful)
                    {
                        if (hasUserData)
                        {
                            if (hasUserData == hasLogin)
                            {
                                StartActivity(typeof(ObrovioStartActivity));
                            }
                        }
                        else
                        {
                            // A valid login without the ObrovioUserData flag goes to
                            // NoAmsActivity.
                            StartActivity(typeof(NoAmsActivity));
                        }

                        Finish();
                    }
                    else
                    {
                        ISharedPreferences prefsEdit = Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
                        ISharedPreferencesEditor editor = prefsEdit.Edit();

                        // Clearing both flags makes the next launch skip the token check and open
                        // MainActivity directly.
                        editor.PutBoolean("ObrovioUserData", false);
                        editor.PutBoolean("stayLoggedIn", false);
                        editor.Commit();

                        StartActivity(typeof(MainActivity));
                        Finish();
                    }
                }


            }
            else
            {
                StartActivity(typeof(MainActivity));
                Finish();
            }
        }
    }
}
