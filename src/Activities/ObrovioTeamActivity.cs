/*
 * Manages a user's team of operators against a REST API. Each time the screen resumes, a
 * background task fetches the team and binds it to the list. Tapping a member offers removal. The
 * home button asks for an operator number, checks it against the server and, once the user
 * confirms, adds the operator. Every request sends the stored token as a Bearer header. After a
 * successful add or delete, the team is fetched again and a counter in the "Variables" shared
 * preferences moves by one. mItems is shared by loading, removal and the row click handler, and
 * each successful fetch replaces it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Helpers;
using OBROVIO.Droid.Models;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using RestSharp;
using AlertDialog = Android.App.AlertDialog;
using Resource = OBROVIO.Droid.Resource;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "ObrovioTeamActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ObrovioTeamActivity : CustomActivity
    {
        /// <summary>
        /// Both fields are set once when the activity instance is built and reused for every
        /// request, so the user Id stays fixed for the activity's life.
        /// </summary>
        public RestClient client = API.GetClient();
        private AspNetUser user = LocalData.GetUser();
        /// <summary>
        /// Holds the members in the order the adapter shows them, so a clicked row position indexes
        /// straight into it.
        /// </summary>
        private List<TeamMembers> mItems;

        /// <summary>
        /// EmpName is set after a successful check in Process and read by its YES handler. Nothing
        /// in this class assigns the field EmpNumber, because Process's parameter of the same name
        /// shadows it.
        /// </summary>
        public string EmpName;
        public string EmpNumber;

        /// <summary>
        /// Set by LoadUsers on the UI thread and dismissed at the end of that same load.
        /// </summary>
        AlertDialog _dialog;

        ListView lvMembers;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.team_activity);

            lvMembers = (ListView) FindViewById(Resource.Id.lvTeam);

            LinearLayout homeButton = FindViewById<LinearLayout>(Resource.Id.homeButton);
            LinearLayout addButton = FindViewById<LinearLayout>(Resource.Id.addButton);

            // Moves to ObrovioStartActivity and removes this screen from the back stack.
            addButton.Click += (b, e) => {
                StartActivity(typeof(ObrovioStartActivity));
                Finish();
            };
            // Prompts for an operator number. An empty entry only shows a toast; any other text
            // goes to Process.
            homeButton.Click += (b, e) => {

                AlertDialog.Builder builder = new AlertDialog.Builder(this);

                EditText OperatorNumber = new EditText(this);
                OperatorNumber.SetBackgroundResource(Resource.Drawable.input_design);
                OperatorNumber.SetPadding(15, 15, 15, 15);
                OperatorNumber.SetTextSize(Android.Util.ComplexUnitType.Dip, 38f);
                OperatorNumber.InputType = Android.Text.InputTypes.TextFlagCapCharacters;

                OperatorNumber.Gravity = GravityFlags.Center;

                LinearLayout layout = new LinearLayout(this);
                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                layoutParams.SetMargins(30, 20, 30, 20);
                layoutParams.Gravity = GravityFlags.Center;
                OperatorNumber.LayoutParameters = layoutParams;
                layout.LayoutParameters = layoutParams;
                layout.AddView(OperatorNumber);

                builder.SetView(layout);

                builder.SetTitle("Enter operator number");
                builder.SetPositiveButton("OK", (senderAlert, args) => {
                    if (OperatorNumber.Text.Length > 0)
                    {
                        Process(OperatorNumber.Text);
                    } else
                    {
                        Toast.MakeText(this, "Operator Number is null", ToastLength.Long).Show();
                    }
                   
                });

                builder.Create().Show();
            };
            
        }

        protected override void OnResume()
        {
            base.OnResume();
            // LoadUsers uses the blocking Execute, so it runs on a thread-pool task to keep the
            // request off the UI thread. Its view work is posted back with RunOnUiThread.
            Task task = new Task(() => {
                LoadUsers();
            });
            task.Start();
        }

        /// <summary>
        /// Declared async but contains no await, so it runs start to finish on the task's thread.
        /// The progress dialog is dismissed whether or not the fetch succeeds; on failure the empty
        /// list stays bound.
        /// </summary>
        private async void LoadUsers()
        {
            // Reset before the request, and shown, so a failed load leaves an empty list rather
            // than the previous one for the click handler to index.
            mItems = new List<TeamMembers>();

            RunOnUiThread(() => {
                lvMembers.Adapter = new TeamMembersAdapter(this, mItems);
                _dialog = ShowProgress("Loading operators...", null);
            });

            string token = LocalData.GetToken();
            // The user id goes into the query string unencoded.
            var request = new RestRequest("api/team/get?UserId="+user.Id, Method.GET);
            // string.Format receives text that is already joined, so the header value is "Bearer "
            // followed by the token.
            request.AddParameter("Authorization", string.Format("Bearer " + token), ParameterType.HttpHeader);
            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                mItems = JsonConvert.DeserializeObject<List<TeamMembers>>(response.Content);

                TeamMembersAdapter adapter = new TeamMembersAdapter(this, mItems);

                RunOnUiThread(() => {
                    lvMembers.Adapter = adapter;
                });


                RunOnUiThread(() =>
                {
                    // This runs on every successful load, and OnResume loads each time the screen
                    // returns, so the handler is detached first to stay attached once.
                    lvMembers.ItemClick -= lvMembers_ItemClick;
                    lvMembers.ItemClick += lvMembers_ItemClick;
                });

            }
            RunOnUiThread(() => {
                _dialog.Dismiss();
            });
        }

        /// <summary>
        /// Runs on the UI thread for a tapped row and asks for confirmation before anything is
        /// sent. e.Position indexes mItems when the row is tapped and again when Remove is pressed.
        /// </summary>
        private void lvMembers_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);

            builder.SetTitle("Please confirm");
            builder.SetMessage("Do you want to remove " + mItems[e.Position].OperatorName + " from the team ?");
            builder.SetPositiveButton("Remove", async (senderAlert, args) =>
            {

                string token = LocalData.GetToken();
                // The member's TeamMembersId, not the operator number, identifies the row to
                // delete.
                var request = new RestRequest("api/team/delete?id=" + mItems[e.Position].TeamMembersId, Method.DELETE);
                request.AddParameter("Authorization", string.Format("Bearer " + token), ParameterType.HttpHeader);
                // The delete and the reload are awaited, so the UI thread is not blocked while
                // they run.
                IRestResponse response = await client.ExecuteAsync(request);

                if (response.IsSuccessful)
                {
                    // After a successful delete, the whole team is fetched again instead of
                    // removing the row locally, so the list matches the server.
                    var request2 = new RestRequest("api/team/get?UserId=" + user.Id, Method.GET);
                    request2.AddParameter("Authorization", string.Format("Bearer " + token), ParameterType.HttpHeader);
                    IRestResponse response2 = await client.ExecuteAsync(request2);

                    if (response2.IsSuccessful)
                    {
                        mItems = JsonConvert.DeserializeObject<List<TeamMembers>>(response2.Content);

                        TeamMembersAdapter adapter = new TeamMembersAdapter(this, mItems);

                        // The await resumes on the UI thread, where the click handler started, so
                        // the list view is looked up and rebound here directly. This local
                        // lvMembers finds the same view as the field.
                        ListView lvMembers = (ListView)FindViewById(Resource.Id.lvTeam);
                        lvMembers.Adapter = adapter;

                        ISharedPreferences prefs = global::Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
                        ISharedPreferencesEditor editor = prefs.Edit();
                        // The stored count is adjusted rather than recounted from mItems: 3
                        // becomes 2, and a missing key reads as 0 and is saved as -1.
                        // Convert.ToInt16 throws OverflowException for values outside -32768 to
                        // 32767.
                        int obrovioTeamMembersCount = prefs.GetInt("ObrovioTeamMembersCount", 0);
                        obrovioTeamMembersCount = obrovioTeamMembersCount - 1;
                        editor.PutInt("ObrovioTeamMembersCount", (int)Convert.ToInt16(obrovioTeamMembersCount));
                        editor.Commit();
                    }

                    // Shown whenever the delete succeeded, even if the reload failed and the old
                    // list is still bound.
                    RunOnUiThread(() => {
                        Toast.MakeText(this, "Operator Deleted", ToastLength.Long).Show();
                    });
                }
                else
                {
                    RunOnUiThread(() => {
                        Toast.MakeText(this, "Operator Not Deleted", ToastLength.Long).Show();
                    });
                }
            });

            builder.SetNegativeButton("Cancel", (senderAlert, args) =>
            {
                Toast.MakeText(this, "Cancelled!", ToastLength.Short).Show();
            });

            Dialog dialog = builder.Create();
            dialog.Show();
        }

        /// <summary>
        /// Checks the number on a thread-pool task. On success, it asks the user to confirm the
        /// operator's name and number; YES adds the operator and reloads, NO leaves this screen. It
        /// is async void, so callers do not await it and receive no errors from it.
        /// </summary>
        private async void Process(string EmpNumber)
        {
            // Shown before the check starts; each branch below dismisses it.
            Android.App.ProgressDialog progressDialog = Android.App.ProgressDialog.Show(this, "", "Checking Operator...", true);
            RunOnUiThread(() =>
            {
                progressDialog.SetProgressStyle(Android.App.ProgressDialogStyle.Spinner);
            });
            // CheckScannedCode blocks on Execute, so it is run with Task.Run. The await brings
            // execution back to the UI thread, so the dialog below is built there.
            var UserCheck = await Task.Run(() => CheckScannedCode(EmpNumber));

            if (UserCheck.status)
            {
                RunOnUiThread(() => {
                    progressDialog.Dismiss();
                });

                EmpName = UserCheck.Name;
                // This assigns the parameter, not the field, and the YES handler captures that
                // parameter for the add request.
                EmpNumber = UserCheck.EmpNumber;

                AlertDialog.Builder builder = new AlertDialog.Builder(this);

                TextView message = new TextView(this);

                View view = LayoutInflater.Inflate(Resource.Layout.operator_message_dialog, null);

                TextView opname = view.FindViewById<TextView>(Resource.Id.dialog_opname);
                TextView opnumber = view.FindViewById<TextView>(Resource.Id.dialog_opnumber);

                opname.Text = UserCheck.Name;
                opnumber.Text = UserCheck.EmpNumber;

                builder.SetView(view);

                builder.SetTitle("Are you ?");
                // The add is a POST whose data travels in the query string. On success, the team
                // is fetched again and the counter goes up by one, for example from 2 to 3.
                builder.SetPositiveButton("YES", async (senderAlert, args)=> {

                    Android.App.ProgressDialog progressDialogAdd = Android.App.ProgressDialog.Show(this, "", "Adding Operator...", true);
                    RunOnUiThread(() =>
                    {
                        progressDialogAdd.SetProgressStyle(Android.App.ProgressDialogStyle.Spinner);
                    });

                    string token2 = LocalData.GetToken();
                    // Name and number are URL-encoded, so spaces, '&' or '=' in an operator name
                    // reach the server as they are.
                    var request = new RestRequest("api/team/add?UserId=" + user.Id + "&OperatorName=" + System.Net.WebUtility.UrlEncode(EmpName) + "&OperatorNumber=" + System.Net.WebUtility.UrlEncode(EmpNumber), Method.POST);
                    request.AddParameter("Authorization", string.Format("Bearer " + token2), ParameterType.HttpHeader);
                    IRestResponse response = await client.ExecuteAsync(request);

                    if (response.IsSuccessful)
                    {
                        RunOnUiThread(() => {
                            progressDialogAdd.Dismiss();
                        });

                        // A second dialog covers the reload once the add dialog is dismissed.
                        Android.App.ProgressDialog progressDialogReload = Android.App.ProgressDialog.Show(this, "", "Loading Operators...", true);
                        RunOnUiThread(() =>
                        {
                            progressDialogReload.SetProgressStyle(Android.App.ProgressDialogStyle.Spinner);
                        });

                        var request2 = new RestRequest("api/team/get?UserId=" + user.Id, Method.GET);
                        request2.AddParameter("Authorization", string.Format("Bearer " + token2), ParameterType.HttpHeader);
                        IRestResponse response2 = await client.ExecuteAsync(request2);

                        if (response2.IsSuccessful)
                        {
                            mItems = JsonConvert.DeserializeObject<List<TeamMembers>>(response2.Content);

                            TeamMembersAdapter adapter = new TeamMembersAdapter(this, mItems);

                            ListView lvMembers = (ListView)FindViewById(Resource.Id.lvTeam);
                            lvMembers.Adapter = adapter;

                            ISharedPreferences prefs = global::Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
                            ISharedPreferencesEditor editor = prefs.Edit();
                            int obrovioTeamMembersCount = prefs.GetInt("ObrovioTeamMembersCount", 0);
                            obrovioTeamMembersCount = obrovioTeamMembersCount + 1;
                            editor.PutInt("ObrovioTeamMembersCount", (int)Convert.ToInt16(obrovioTeamMembersCount));
                            editor.Commit();

                            RunOnUiThread(() => {
                                progressDialogReload.Dismiss();
                            });

                            RunOnUiThread(() => {
                                Toast.MakeText(this, "Operator added", ToastLength.Long).Show();
                            });
                        }
                        else
                        {
                            // If the reload fails, the old list stays bound and no toast is shown,
                            // although the add went through.
                            RunOnUiThread(() => {
                                progressDialogReload.Dismiss();
                            });
                        }
                    } else
                    {
                        RunOnUiThread(() => {
                            progressDialogAdd.Dismiss();
                        });

                        RunOnUiThread(() => {
                            Toast.MakeText(this, "Operator not added", ToastLength.Long).Show();
                        });
                    }

                   

                });

                builder.SetNegativeButton("NO",(senderAlert, args) => {

                    Intent intent2 = new Intent();

                    // Customers flagged isOBROVIO go to ObrovioStartActivity and others go to
                    // NoAmsActivity. ClearTop and ClearTask empty the task first, so the target
                    // starts fresh.
                    if (user.Customer.isOBROVIO)
                    {
                        intent2 = new Intent(this, typeof(ObrovioStartActivity));
                    }
                    else
                    {
                        intent2 = new Intent(this, typeof(NoAmsActivity));
                    }

                    intent2.AddFlags(ActivityFlags.ClearTop | ActivityFlags.ClearTask);
                    StartActivityForResult(intent2, 0);
                    Finish();
                });


                builder.Create().Show();

            }
            else
            {
                RunOnUiThread(() => {
                    progressDialog.Dismiss();
                });

                RunOnUiThread(() => {
                    Toast.MakeText(this, "Scanned code not recognised or user not active.", ToastLength.Long).Show();
                });
            }
        }

        /// <summary>
        /// Returns a ScannedUser whose status is true only when the server reports Status "1";
        /// timeouts, exceptions and any other status leave it false. Although it is marked async,
        /// it has no await and blocks on Execute, which is why Process runs it with Task.Run.
        /// </summary>
        public async Task<NoAmsActivity.ScannedUser> CheckScannedCode(string EmpCode)
        {
            var UserCheck = new NoAmsActivity.ScannedUser();
            UserCheck.status = false;

            try
            {
                ResponseOpsCheck InfoOps = new ResponseOpsCheck();
                // isUserCheckAMS picks the endpoint. The AMS check also sends the stored user's
                // amsToken and amsVersion, while the other check sends only the number. Neither
                // endpoint URL-encodes EmpCode.
                if (user.isUserCheckAMS == true)
                {
                    AspNetUser storedUser = LocalData.GetUser();
                    var request = new RestRequest("api/user/checkOperator?token=" + storedUser.amsToken + "&operatorNumber=" + EmpCode + "&amsVersion="+storedUser.amsVersion ?? "", Method.GET);
                    request.AddParameter("Authorization", string.Format("Bearer " + LocalData.GetToken()), ParameterType.HttpHeader);
                    var response = client.Execute(request);

                    // On timeout this starts MainActivity, finishes and stops here.
                    if (response.ResponseStatus == ResponseStatus.TimedOut)
                    {
                        Intent intent = new Intent(this, typeof(MainActivity));
                        intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.ClearTask);
                        StartActivityForResult(intent, 0);
                        Finish();
                        return UserCheck;
                    }

                    InfoOps = JsonConvert.DeserializeObject<ResponseOpsCheck>(response.Content);
                }
                else
                {
                    var request = new RestRequest("api/user/checkOperatorNoAMS?operatorNumber=" + EmpCode ?? "", Method.GET);
                    request.AddParameter("Authorization", string.Format("Bearer " + LocalData.GetToken()), ParameterType.HttpHeader);
                    var response = client.Execute(request);

                    if (response.ResponseStatus == ResponseStatus.TimedOut)
                    {
                        Intent intent = new Intent(this, typeof(MainActivity));
                        intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.ClearTask);
                        StartActivityForResult(intent, 0);
                        Finish();
                        return UserCheck;
                    }

                    InfoOps = JsonConvert.DeserializeObject<ResponseOpsCheck>(response.Content);
                }
               

                // Any value other than "1" counts as not recognised and shows a toast from here.
                // Process then shows its own failure toast after it.
                if (InfoOps.Status == "1")
                {
                    UserCheck.Name = InfoOps.OperatorName;
                    UserCheck.EmpNumber = EmpCode;
                    UserCheck.status = true;
                }
                else
                {
                    // This method runs off the UI thread, so the toast is posted with
                    // RunOnUiThread.
                    RunOnUiThread(() => {
                        Toast.MakeText(this, "Scanned code not recognised or operator not active.", ToastLength.Long).Show();
                    });
                }
            }
            catch (Exception ex)
            {
                // The property key names another activity, so reports from this screen are tagged
                // as coming from ObrovioStartActivity.
                Dictionary<string, string> properties = new Dictionary<string, string>(){
                          { "ObrovioStartActivity", "CheckOperator" }
                };
                // Exceptions are reported to App Center and go no further; the caller just sees
                // status false.
                Crashes.TrackError(ex, properties);
            }

            return UserCheck;

        }
    }
}
