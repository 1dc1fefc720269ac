/*
 * Drives the login screen: a user signs in either by typing a username and password or by scanning
 * a QR code, and both paths end in Login. Login runs on a worker task and makes up to three REST
 * calls in order: it requests a token, fetches the user record with that token, and fetches team
 * data if the customer flag is set. Results are saved to the "Variables" shared preferences and
 * through LocalData, and then the next activity is started. CheckInternetConnection refreshes
 * three status icons before and after login attempts, and failures are reported to App Center
 * Crashes.
 */
using System;
using System.Net;
using Android.App;
using Android.Content;
using Android.OS;
using RestSharp;
using Android.Widget;
using Newtonsoft.Json;
using System.Collections.Generic;
using ZXing;
using ZXing.Mobile;
using System.Threading.Tasks;
using Android.Views;
using OBROVIO.Droid.Models;
using OBROVIO.Droid.Helpers;
using Android.Media;
using OBROVIO.Droid.Activities;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;

namespace OBROVIO.Droid
{
    [Activity(Label = "OBROVIO.Droid", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : CustomActivity
    {
        /// <summary>
        /// Read once from the package info when the class is first used; shown on screen and added
        /// to crash metadata.
        /// </summary>
        public static string APP_VERSION = Android.App.Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName.ToString();
        /// <summary>
        /// Shared client for the token, user and team requests; the QR lookup gets its own client
        /// from API.GetClient.
        /// </summary>
        public RestClient client = API.GetClient();
        /// <summary>
        /// Set only after the user record downloads successfully, so crash metadata reads it with
        /// ?. and may record a null user name.
        /// </summary>
        AspNetUser user;
        /// <summary>
        /// Created on the UI thread before the login task starts and dismissed in that task's
        /// continuation.
        /// </summary>
        Android.App.AlertDialog _dialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            AppCenter.Start("APP_CENTER_SECRET_PLACEHOLDER", typeof(Analytics), typeof(Crashes));
            AppCenter.Start("APP_CENTER_SECRET_PLACEHOLDER", typeof(Analytics), typeof(Crashes));

            // Must run before SetContentView, because Android rejects window feature requests once
            // content has been added.
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(savedInstanceState);
            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);
            var pref = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            var userdata = pref.GetBoolean("ObrovioUserData", false);
            var stayLoggedIn = pref.GetBoolean("stayLoggedIn", false);
            Button btnLogin = FindViewById<Button>(Resource.Id.btnLogin);
            EditText txtuser = FindViewById<EditText>(Resource.Id.txtUsername);
            EditText txtpass = FindViewById<EditText>(Resource.Id.txtPass);
            TextView version = FindViewById<TextView>(Resource.Id.tvVersion);
            ImageButton login = FindViewById<ImageButton>(Resource.Id.ibtnLogin);

            // Prefills the username saved by the last successful login.
            if (!string.IsNullOrEmpty(LocalData.GetData("LoginName")))
            {
                txtuser.Text = LocalData.GetData("LoginName");
            }
            version.Text = "v" + APP_VERSION;
            // Prepares the barcode scanner with the Application before ScanQRLogin uses it.
            MobileBarcodeScanner.Initialize(Application);

            // Sets the status icons at startup; the login button refreshes them again on each
            // press.
            CheckInternetConnection();
            btnLogin.Click += (b, e) =>
            {
                CheckInternetConnection();
                if (!NetworkCheck.isConnected())
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, "No internet connection", ToastLength.Short).Show();
                    });

                }
                else
                {
                    // Checked before trimming, so a whitespace-only entry passes here but reaches
                    // the server as an empty string after Login trims it.
                    if (string.IsNullOrEmpty(txtuser.Text) || string.IsNullOrEmpty(txtpass.Text))
                    {
                        RunOnUiThread(() =>
                        {
                            Toast.MakeText(this, "Username and password can not be blank.", ToastLength.Short).Show();
                        });
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            _dialog = ShowProgress("", "");
                        });
                        // An empty string selects the typed-credentials path in Login, and the
                        // network calls stay off the UI thread. ContinueWith runs whether or not
                        // the task faulted, so the dialog is dismissed either way.
                        Task.Run(() =>
                        {
                            Login("");
                        }).ContinueWith(result =>
                        {
                            RunOnUiThread(() =>
                            {
                                _dialog.Dismiss();
                            });
                        });

                    }
                }
            };
            login.Click += async (b, e) =>
            {
                var progressDialog = ProgressDialog.Show(this, "", "Loading...", true);
                RunOnUiThread(() =>
                {
                    progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                });
                // Task.Run unwraps the Task returned by ScanQRLogin, so the spinner stays up until
                // the scan and any login it starts have both finished.
                await Task.Run(() =>
                {
                    return ScanQRLogin();
                }).ContinueWith(result =>
                {
                    RunOnUiThread(() =>
                    {
                        progressDialog.Dismiss();
                    });
                });
            };
        }

        private void Login(string scannedQR)
        {
            try
            {
                var txtUsername = FindViewById<EditText>(Resource.Id.txtUsername);
                var txtPass = FindViewById<EditText>(Resource.Id.txtPass);
                // Both values are trimmed; on the QR path they are replaced only if the QR lookup
                // succeeds.
                var username = txtUsername.Text.Trim();
                var password = txtPass.Text.Trim();
                if (!string.IsNullOrEmpty(scannedQR))
                {
                    // The raw scanned text is sent as the JSON body, and the reply is expected to
                    // hold a username and passwordHash. If the lookup fails, the text-box values
                    // are sent to the token endpoint instead.
                    var qrRequest = new RestRequest("api/user/qr", Method.POST);
                    qrRequest.AddJsonBody(scannedQR);
                    var qrClient = API.GetClient();
                    var QrResponse = qrClient.Execute(qrRequest);
                    QRLogin qrResult = null;
                    if (QrResponse.IsSuccessful)
                    {
                        qrResult = JsonConvert.DeserializeObject<QRLogin>(QrResponse.Content);
                        username = qrResult.username;
                        password = qrResult.passwordHash;
                    }
                }
                // Form-encoded OAuth2 password grant. Any unsuccessful response, including a
                // transport failure, ends in the "Invalid username or password" branch.
                var request = new RestRequest("token", Method.POST);
                request.AddParameter("UserName", username);
                request.AddParameter("Password", password);
                request.AddParameter("grant_type", "password");
                var response = this.client.Execute(request);
                LoginResponseModel loginResult = null;
                if (response.IsSuccessful)
                {
                    string content = response.Content;
                    loginResult = JsonConvert.DeserializeObject<LoginResponseModel>(content);
                    // Only accounts whose roles include "AppUser" go on. A null roles list throws,
                    // and the catch below reports it.
                    if (loginResult.roles.Contains("AppUser"))
                    {
                        // If the token cannot be stored, the method stops here without showing any
                        // message.
                        bool addToken = LocalData.AddData("token", loginResult.access_token);
                        if (addToken)
                        {
                            // The token response, now carrying the username, is posted back with a
                            // bearer header, and the reply body is the user record that is saved
                            // below.
                            loginResult.UserName = username;
                            request = new RestRequest("api/user/username", Method.POST);
                            request.AddParameter("Authorization", string.Format("Bearer " + loginResult.access_token), ParameterType.HttpHeader); ;
                            request.AddJsonBody(loginResult);
                            response = this.client.Execute(request);
                            content = response.Content;
                            if (response.IsSuccessful)
                            {
                                ISharedPreferences userDataPrefs = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
                                ISharedPreferencesEditor editor = userDataPrefs.Edit();
                                editor.PutString("userData", content);
                                // Saves the text-box value, so on a QR login this is whatever the
                                // field held, not the username returned by the QR lookup.
                                LocalData.AddData("LoginName", txtUsername.Text);
                                user = JsonConvert.DeserializeObject<AspNetUser>(content);
                                // stayLoggedIn simply copies the user's CheckInOut flag.
                                if (user.CheckInOut)
                                {
                                    editor.PutBoolean("stayLoggedIn", true);
                                }
                                else
                                {
                                    editor.PutBoolean("stayLoggedIn", false);
                                }
                                // Committed before the customer check, so userData and
                                // stayLoggedIn persist even if the team request or its parsing
                                // later throws.
                                editor.Commit();
                                if (user.Customer.isOBROVIO)
                                {
                                    // This is the same "Variables" file as above, so userData is
                                    // written a second time and ObrovioUserData is added.
                                    ISharedPreferences userDataObrovioPrefs = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
                                    ISharedPreferencesEditor editor2 = userDataObrovioPrefs.Edit();
                                    editor2.PutString("userData", content);
                                    editor2.PutBoolean("ObrovioUserData", true);
                                    // The team is looked up by user Id. A failed response skips
                                    // the three team keys but still commits and navigates.
                                    var request2 = new RestRequest("api/team/getTeam?UserId=" + user.Id, Method.GET);
                                    request2.AddParameter("Authorization", string.Format("Bearer " + loginResult.access_token), ParameterType.HttpHeader);
                                    var ObrovioResponse = client.Execute(request2);

                                    if (ObrovioResponse.IsSuccessful)
                                    {
                                        var ObrovioTeam = JsonConvert.DeserializeObject<ObrovioTeam>(ObrovioResponse.Content);
                                        editor2.PutString("ObrovioTeamName", ObrovioTeam.Name);
                                        editor2.PutString("ObrovioTeamNumber", ObrovioTeam.Number);
                                        // MembersCount arrives as a string: "12" is stored as 12,
                                        // null becomes 0, and text that is not a number, or a
                                        // value above 32767, throws. In that case the catch runs,
                                        // editor2 is never committed and no navigation happens.
                                        editor2.PutInt("ObrovioTeamMembersCount", Convert.ToInt16(ObrovioTeam.MembersCount));
                                    }
                                    editor2.Commit();
                                    StartActivity(typeof(ObrovioStartActivity));
                                    // Finishing removes the login screen, so Back from the next
                                    // screen does not return here.
                                    Finish();
                                }
                                else
                                {
                                    // Clears the flag that a previous login may have set, then
                                    // moves to NoAmsActivity with a fade.
                                    userDataPrefs.Edit().PutBoolean("ObrovioUserData", false).Commit();
                                    StartActivity(typeof(NoAmsActivity));
                                    Finish();
                                    OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);
                                }


                            }
                            else
                            {
                                RunOnUiThread(() =>
                                {
                                    Toast.MakeText(this, "Can not download user data. Please try again.", ToastLength.Long).Show();
                                });
                            }
                        }
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            Android.Widget.Toast.MakeText(this, "User is not an app user", ToastLength.Long).Show();
                        });
                    }
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        Android.Widget.Toast.MakeText(this, "Invalid username or password", ToastLength.Long).Show();
                    });
                    // After a failed token request the status icons are refreshed, so a connection
                    // drop shows up as a red mark.
                    RunOnUiThread(() =>
                    {
                        CheckInternetConnection();
                    });
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step above end here: no toast is shown, and the error goes
                // to App Center with the activity name, user name and app version.
                var metadata = new Dictionary<string, string>
                {
                    { "Activity", "Login" },
                    { "User",  user?.UserName },
                    { "Error", ex.ToString() },
                    { "App_version", APP_VERSION }
                };
                Crashes.TrackError(ex, metadata);
            }
        }

        /// <summary>
        /// Each of the three icons is set on its own from its own NetworkCheck result, green check
        /// or red x. More than one can be green at a time, for example connected and on Wi-Fi.
        /// </summary>
        public void CheckInternetConnection()
        {
            ImageView noInternetImage = FindViewById<ImageView>(Resource.Id.noInternetImage);
            ImageView badWifiImage = FindViewById<ImageView>(Resource.Id.badWifiImage);
            ImageView badLTEImage = FindViewById<ImageView>(Resource.Id.badLTEImage);
            if (NetworkCheck.isConnected())
            {
                noInternetImage.SetImageResource(Resource.Drawable.greenCheck);
            }
            else
            {
                noInternetImage.SetImageResource(Resource.Drawable.redx);
            }

            if (NetworkCheck.isWiFi())
            {
                badWifiImage.SetImageResource(Resource.Drawable.greenCheck);
            }
            else
            {
                badWifiImage.SetImageResource(Resource.Drawable.redx);
            }

            if (NetworkCheck.isLTE())
            {
                badLTEImage.SetImageResource(Resource.Drawable.greenCheck);
            }
            else
            {
                badLTEImage.SetImageResource(Resource.Drawable.redx);
            }
        }

        public async System.Threading.Tasks.Task ScanQRLogin()
        {
            try
            {
                // Limited to QR codes. TryHarder trades decode speed for accuracy, and AutoRotate
                // is off to match the activity's fixed portrait orientation.
                var options = new MobileBarcodeScanningOptions();
                options.PossibleFormats = (new List<ZXing.BarcodeFormat>() { ZXing.BarcodeFormat.QR_CODE });
                options.AutoRotate = false;
                options.TryHarder = true;
                var scanner = new MobileBarcodeScanner();
                scanner.UseCustomOverlay = false;
                scanner.TopText = "Hold the camera up to the QR code on your ID card\n" +
                                    "About 5 inches away"; ;
                scanner.BottomText = "Wait for the barcode to automatically scan!";

                // Waits until the scanner screen returns. A null result, for example when the scan
                // is cancelled, leads to the "Code unreadable" toast.
                var resultScan = await scanner.Scan(options);
                if (resultScan != null)
                {
                    // This runs on a worker thread, so the dialog is made on the UI thread.
                    ProgressDialog progressDialog = null;
                    RunOnUiThread(() =>
                    {
                        progressDialog = ProgressDialog.Show(this, "", "Logging in...", true);
                        progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                    });
                    await Task.Run(() =>
                    {
                        // The scanned text is passed unchanged to Login, which exchanges it for
                        // credentials through api/user/qr.
                        Login(resultScan.Text);
                    }).ContinueWith(result =>
                    {
                        RunOnUiThread(() =>
                        {
                            progressDialog.Dismiss();
                        });
                    });
                }
                else
                {
                    RunOnUiThread(() => Toast.MakeText(this, "Code unreadable", ToastLength.Long).Show());
                }
            }
            catch (Exception ex)
            {
                // Same reporting as Login, but tagged "LoginQR" so scanner failures can be told
                // apart from login failures.
                var metadata = new Dictionary<string, string>
                {
                    { "Activity", "LoginQR" },
                    { "User",  user?.UserName },
                    { "Error", ex.ToString() },
                    { "App_version", APP_VERSION }
                };
                Crashes.TrackError(ex, metadata);
            }
        }

        /// <summary>
        /// Shape of the getTeam response. MembersCount is a string and is converted to a number
        /// only when it is saved to preferences.
        /// </summary>
        public class ObrovioTeam
        {
            public string Name { get; set; }
            public string Number { get; set; }

            public string MembersCount { get; set; }
        }
    }

}
