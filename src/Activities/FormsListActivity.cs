/*
 * Fetches the signed-in customer's forms from a web API and shows them in a picker dialog. Once a
 * form is picked, it builds a scrolling questionnaire entirely in code and posts the answers
 * against a job. Each question's views get ids made from the question id plus a fixed offset: 100
 * checkbox, 200 spinner, 300 divider, 400 photo grid, 500 Image button and 600 notes text. Photo
 * and note handlers, and the Complete button, use these ids to find views again and write into
 * _tempList. SubmitAnswers then uploads any photos and sends the answers together with JobId.
 * Camera permission and activity results are handed on to CustomCameraManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Newtonsoft.Json;
using static Android.Widget.AdapterView;
using System.Threading.Tasks;
using CustomCamera.Android;
using static OBROVIO.Droid.Helpers.WebApiHelper;
using Felipecsl.GifImageViewLibrary;
using OBROVIO.Droid.Helpers;
using OBROVIO.Droid.Models;
using static OBROVIO.Droid.Helpers.GridViewAdapter;

namespace OBROVIO.Droid.Activities
{
    /// <summary>
    /// Portrait only and not a launcher entry; other screens start it with a "JobId" extra.
    /// </summary>
    [Activity(Label = "", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class FormsListActivity : Android.App.Activity
    {
        /// <summary>
        /// Forms from the last fetch; GetItems replaces it, and the picker's item position indexes
        /// into it.
        /// </summary>
        private List<Models.Forms> mItems = new List<Forms>();
        private ProgressDialog progressDialog;
        public ListView data;
        public AlertDialog _dialog;
        WebApiHelper api = new WebApiHelper();
        /// <summary>
        /// Created in OnCreate only after the forms have loaded, so the permission and
        /// activity-result overrides use ?. and do nothing before then.
        /// </summary>
        CustomCameraManager _manager;
        /// <summary>
        /// Last result returned by the camera manager; only its FilePath is used.
        /// </summary>
        CameraResult _currentResult;
        /// <summary>
        /// Read from the intent in OnCreate, converted to an int in SubmitAnswers, and handed on to
        /// JobSuccessActivity after a successful submit.
        /// </summary>
        string JobId = "";
        public AlertDialog _dialogProgress;
        /// <summary>
        /// A single TextView reused by every progress dialog the Complete button opens;
        /// SubmitAnswers writes the upload counter into it.
        /// </summary>
        TextView txtProgress;
        /// <summary>
        /// Read once when the activity is constructed. Its Customer supplies the id for the forms
        /// request and the flag that picks the screen after Cancel, and its camera size sets each
        /// capture's dimensions.
        /// </summary>
        AspNetUser user = LocalData.GetUser();
        /// <summary>
        /// Working state for the chosen form, one entry per question, holding answers, notes and
        /// photo paths until they are submitted.
        /// </summary>
        public List<TempList> _tempList = new List<TempList>();
        /// <summary>
        /// Request body: FormId is set when a form is picked; FormAnswers and JobId are filled in
        /// by SubmitAnswers.
        /// </summary>
        public FormAnswersViewModel AnswersToPost = new FormAnswersViewModel();
        /// <summary>
        /// Per-question state. Id is the form question id and the base for every view id in that
        /// question's block.
        /// </summary>
        public class TempList
        {
            public int Id { get; set; }
            public string Question { get; set; }
            public string Answer { get; set; }
            public string Guidance { get; set; }
            public int Order { get; set; }
            public string Email { get; set; }
            public bool isEmailSend { get; set; }
            public bool isActive { get; set; }
            public string AnswerBoxType { get; set; }
            public string Notes { get; set; }
            public string ImageUrl { get; set; }
        }

        /// <summary>
        /// Shows a spinner dialog, loads the forms off the UI thread, then shows them in a dialog
        /// that cannot be cancelled. Choosing an item leads to FormsListView_ItemClick, while
        /// Cancel goes to JobSuccessActivity without a JobId extra.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            // The title bar is removed before any content is set, as Android requires for window
            // features.
            RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);

            base.OnCreate(savedInstanceState);

            progressDialog = ProgressDialog.Show(this, "", "Please wait...", true);
            RunOnUiThread(() => { progressDialog.SetProgressStyle(ProgressDialogStyle.Horizontal); });

            // GetItems runs on the thread pool; the code below runs after the list has arrived.
            mItems = await Task.Run(() => GetItems());

            _manager = new CustomCameraManager(this);
            txtProgress = new TextView(this);

            // Missing extra becomes an empty string; SubmitAnswers converts it with
            // Convert.ToInt32, and any failure there is caught and its message shown.
            JobId = Intent.GetStringExtra("JobId") ?? "";

            // FormsAdapter renders mItems in a ListView that becomes the dialog's whole body, so a
            // row tap is the only way to pick a form.
            var adapter = new Helpers.FormsAdapter(this, mItems);
            var view = new ListView(this);

            view.Adapter = adapter;
            view.ItemClick += FormsListView_ItemClick;

            AlertDialog.Builder alert = new AlertDialog.Builder(this);

            alert.SetView(view);
            alert.SetNegativeButton("Cancel", (senderAlertSites, argsSites) =>
            {
                StartActivity(typeof(JobSuccessActivity));
                Finish();
            });
            // Together with the empty OnBackPressed, this leaves a form row or Cancel as the only
            // ways out of the picker.
            alert.SetCancelable(false);
            alert.SetTitle("Select Form");

            _dialog = alert.Show();

            // The loading dialog is closed only after the picker is on screen.
            RunOnUiThread(() =>
            {
                progressDialog.Dismiss();
            });
        }

        /// <summary>
        /// Sends a GET to api/forms/getforms with the customer's id, turns the JSON body into a
        /// list of Forms, and stores it in mItems as well as returning it.
        /// </summary>
        public async Task<List<Models.Forms>> GetItems()
        {
            var response = await api.Post("api/forms/getforms?customerId=" + user.Customer.customerId, null, HttpMethod.Get);
            mItems = JsonConvert.DeserializeObject<List<Forms>>(response.Content);
            return mItems;
        }

        /// <summary>
        /// Turns the chosen form into a full-screen questionnaire. It copies the questions into
        /// _tempList, builds one block of views per question, and adds Complete and Cancel buttons
        /// whose handlers collect the answers and submit them.
        /// </summary>
        private void FormsListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            int SelectedFormId = 0;
            CloseDialog();

            // The tapped position gives a FormsId, and the form is then looked up again by that
            // id. If two forms share an id, the first one in the list is used.
            SelectedFormId = mItems[e.Position].FormsId;
            var Form = mItems.Where(x => x.FormsId == SelectedFormId).FirstOrDefault();

            // The form id is recorded now; everything else in the payload is added when Complete
            // is pressed.
            AnswersToPost.FormId = Form.FormsId;

            // Only the question fields are copied; Answer, Notes and ImageUrl start null and are
            // filled in later.
            foreach (var d in Form.Questions)
            {
                _tempList.Add(new TempList
                {
                    AnswerBoxType = d.AnswerBoxType,
                    Email = d.Email,
                    Guidance = d.Guidance,
                    Id = d.FormsQuestionsId,
                    Order = d.Order,
                    Question = d.Question,
                    isEmailSend = d.isEmailSend
                });
            }

            // Root view holding the logo, the heading, a divider and then the scroll view. Later
            // FindViewById calls search from here, so every question view must end up inside it.
            LinearLayout layout = new LinearLayout(this);
            layout.Orientation = Android.Widget.Orientation.Vertical;

            ScrollView sv = new ScrollView(this);
            LinearLayout rl = new LinearLayout(this);
            rl.Orientation = Android.Widget.Orientation.Vertical;

            //logo
            ImageView image = new ImageView(this);
            image.SetImageResource(Resource.Drawable.icbca);
            image.SetAdjustViewBounds(true);
            image.SetPadding(-5, 0, -5, 0);
            layout.AddView(image);
            //--END of logo

            //start of heading
            LinearLayout.LayoutParams headingParam = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            headingParam.SetMargins(5, 30, 5, 1);
            headingParam.Gravity = GravityFlags.Center; // set to textview

            TextView heading = new TextView(this);
            heading.Text = Form.Name;

            heading.SetTextSize(Android.Util.ComplexUnitType.Dip, 22);
            heading.LayoutParameters = headingParam;

            layout.AddView(heading);

            //--end of heading

            var boolStr = new List<string>() { "N/A", "Yes", "No"};

            // A single adapter is shared by every spinner on the form.
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Resource.Layout.SpinnerList, boolStr);
            adapter.SetDropDownViewResource(Resource.Layout.SpinnerDropDownItem);

            //start of title txt
            LinearLayout.LayoutParams lineParam = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 2);
            // The same 2-pixel-high divider settings are used for the top line and for every line
            // between questions.
            lineParam.SetMargins(5, 50, 5, 50);

            View v = new View(Android.App.Application.Context);
            v.SetBackgroundColor(Color.DarkGray);
            v.LayoutParameters = lineParam;

            layout.AddView(v);

            // Shared by every question's TextView, while param2 below pins the answer control to
            // the right edge of its row.
            TableLayout.LayoutParams param = new TableLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            param.SetMargins(10, 1, 220, 1);
            param.Weight = 1.0f;
            RelativeLayout.LayoutParams param2 = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
            param2.SetMargins(1, 1, 1, 1);
            param2.AddRule(LayoutRules.AlignParentRight);

            //end of title txt

            var items = _tempList.OrderBy(x => x.Order);

            // Rows appear in Order; OrderBy is stable, so ties keep the form's question order.
            // _tempList itself is not reordered, so answers are posted in the form's original
            // order.
            foreach (var i in items)
            {
                // Each question gets a row (text plus answer control), a hidden photo grid, hidden
                // notes text, a bar of Image/Note/Info buttons, and a divider.
                RelativeLayout rl2 = new RelativeLayout(this);

                //txt
                TextView tv = new TextView(this);
                tv.Id = i.Id;
                // The shown text has the order prefix, e.g. "3. Is the site clear?", and the
                // Complete handler reads it back into Question with that prefix.
                tv.Text = i.Order + ". " + i.Question;
                tv.LayoutParameters = param;

                rl2.AddView(tv);

                // Type "0" answers with a checkbox that starts checked and ignores its own taps;
                // the row click below toggles it instead. Any other type gets the three-choice
                // spinner.
                CheckBox cb = new CheckBox(this);

                if (i.AnswerBoxType == "0")
                {
                    cb.Id = 100 + i.Id;
                    cb.Checked = true;
                    cb.LayoutParameters = param2;
                    rl2.AddView(cb);
                    cb.Clickable = false;
                }
                else
                {
                    Spinner spin = new Spinner(this);
                    spin.Id = 200 + i.Id;
                    spin.Adapter = adapter;
                    spin.LayoutParameters = param2;
                    rl2.AddView(spin);
                }

                rl2.Click += (delegate
                {
                    if (cb.Checked)
                    {
                        cb.Checked = false;
                    }
                    else
                    {
                        cb.Checked = true;
                    }
                });

                rl.AddView(rl2);

                // Stays hidden until a photo is taken; it is found again later by 400 + question
                // id.
                GridView gvExtras = new GridView(this);
                gvExtras.Id = 400 + i.Id;
                gvExtras.SetPadding(50, 50, 50, 5);
                gvExtras.Visibility = ViewStates.Gone;
                rl.AddView(gvExtras);

                LinearLayout.LayoutParams txtExtrasParam = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                txtExtrasParam.SetMargins(5, 30, 5, 1);
                txtExtrasParam.Gravity = GravityFlags.Center; // set to textview

                // Shows the saved note once one is entered; it is found again by 600 + question
                // id.
                TextView txtNotes = new TextView(this);
                txtNotes.Id = 600 + i.Id;
                txtNotes.SetTextSize(Android.Util.ComplexUnitType.Dip, 18);
                txtNotes.LayoutParameters = headingParam;
                txtNotes.SetPadding(50, 50, 50, 5);
                txtNotes.Visibility = ViewStates.Gone;
                rl.AddView(txtNotes);

                LinearLayout.LayoutParams buttonExtrasParam = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                buttonExtrasParam.SetMargins(5, 15, 5, 15);
                buttonExtrasParam.Gravity = GravityFlags.Center; // set to textview

                LinearLayout ll = new LinearLayout(this);
                ll.Orientation = Android.Widget.Orientation.Horizontal;
                ll.LayoutParameters = buttonExtrasParam;

                // Its id is 500 + question id, and the photo and note handlers subtract 500 to get
                // the question id back.
                Button imageExtras = new Button(this);
                imageExtras.SetBackgroundResource(Resource.Drawable.button_red);
                imageExtras.SetTextColor(Color.ParseColor("#ffffff"));
                imageExtras.Text = "Image";
                imageExtras.Id = 500 + i.Id;
                imageExtras.LayoutParameters = buttonExtrasParam;
                imageExtras.Gravity = GravityFlags.Center;
                // Opens the camera in landscape at quality 80, sized from the user's settings. A
                // null or empty path means Capture has already shown why, so nothing changes.
                imageExtras.Click += async delegate
                {
                    var filePath = await Capture(new CustomCamera.Android.CameraRequest
                    {
                        Orientation = SurfaceOrientation.Landscape,
                        UseFrontCamera = false,
                        CompressionQuality = 80,
                        ShootButtonResource = Resource.Drawable.take_icon,
                        LayoutMode = LayoutMode.Stretched,
                        ReqWidth = user.CameraWidth,
                        ReqHeight = user.CameraHeight
                    });

                    if (string.IsNullOrEmpty(filePath))
                    {
                        return;
                    }

                    // For example, a question with id 12 has button id 512, which gives back 12.
                    var Id = imageExtras.Id - 500;

                    //SaveData
                    _tempList.Where(x => x.Id == Id).Select(x => { x.ImageUrl = filePath; return x; }).ToList();

                    var gvA = (GridView)layout.FindViewById(400 + i.Id);

                    var _damageList = new List<Damage>();
                    _damageList.Add(new Damage
                    {
                        ConvertedImage = filePath
                    });

                    // The grid always gets a one-item list holding only the new photo.
                    gvA.Adapter = new Helpers.GridViewDamageAdapter(this, _damageList);
                    gvA.Visibility = ViewStates.Visible;

                    // Hiding the button limits each question to one photo at a time; deleting the
                    // photo brings the button back.
                    imageExtras.Visibility = ViewStates.Gone;
                    // A handler is added on every capture and removed when its photo is deleted,
                    // so the grid carries one handler for the photo it shows.
                    EventHandler<AdapterView.ItemClickEventArgs> onItemClick = null;
                    // Tapping the photo asks for confirmation before deleting it.
                    onItemClick = delegate (Object sendergv, AdapterView.ItemClickEventArgs args)
                    {

                        Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                        alert.SetMessage("Please confirm");

                        alert.SetPositiveButton("Yes", (senderAlert, argss) =>
                        {
                            RunOnUiThread(() =>
                            {
                                alert.Create().Hide();
                            });

                            // The list holds a single photo, so the tapped position is 0.
                            var s = _damageList[args.Position];

                            // The local photo file is removed before the list entry, so the path
                            // is still at hand; the question no longer has an image.
                            System.IO.File.Delete(s.ConvertedImage);
                            _tempList.Where(x => x.Id == Id).Select(x => { x.ImageUrl = null; return x; }).ToList();

                            _damageList.Remove(s);

                            gvA.Adapter = new Helpers.GridViewDamageAdapter(this, _damageList);

                            gvA.Visibility = ViewStates.Gone;
                            imageExtras.Visibility = ViewStates.Visible;
                            gvA.ItemClick -= onItemClick;

                        });

                        alert.SetNegativeButton("Cancel", (senderAlert, argss) =>
                        {
                            Toast.MakeText(this, "Cancelled!", ToastLength.Short).Show();
                        });

                        alert.SetTitle("Delete Image");

                        alert.Create().Show();
                    };
                    gvA.ItemClick += onItemClick;
                };

                ll.AddView(imageExtras);

                Button noteExtras = new Button(this);
                noteExtras.SetBackgroundResource(Resource.Drawable.button_red);
                noteExtras.SetTextColor(Color.ParseColor("#ffffff"));
                noteExtras.Text = "Note";
                noteExtras.LayoutParameters = buttonExtrasParam;
                noteExtras.Gravity = GravityFlags.Center;
                // Opens an upper-case text prompt. OK with text saves the note to _tempList and
                // shows it in place of the Note button. OK with no text leaves any earlier note as
                // it was.
                noteExtras.Click += delegate 
                {
                    Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);
                    EditText Notes = new EditText(this);
                    Notes.SetBackgroundResource(Resource.Drawable.input_round);
                    Notes.SetPadding(15, 15, 15, 15);
                    Notes.SetTextSize(Android.Util.ComplexUnitType.Dip, 38);
                    Notes.InputType = Android.Text.InputTypes.TextFlagCapCharacters;
                    Notes.Gravity = GravityFlags.Center;

                    var layout1 = new LinearLayout(this);
                    LinearLayout.LayoutParams notesLy = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                    notesLy.SetMargins(30, 20, 30, 20);
                    notesLy.Gravity = GravityFlags.Center; // set to textview

                    Notes.LayoutParameters = notesLy;
                    layout1.LayoutParameters = notesLy;
                    layout1.AddView(Notes);

                    alert.SetView(layout1);

                    alert.SetTitle("Enter note");

                    alert.SetPositiveButton("OK", (senderAlert, args) =>
                    {
                        if (Notes.Text.Length > 0)
                        {
                            // imageExtras belongs to the same question, so this gives that
                            // question's id in the same way as the photo handler.
                            var id = imageExtras.Id - 500;
                            _tempList.Where(x => x.Id == id).Select(x => { x.Notes = Notes.Text; return x; }).ToList();

                            TextView txtNotesA = (TextView)layout.FindViewById(600 + i.Id);
                            txtNotesA.Text = "Notes: " + Notes.Text;
                            noteExtras.Visibility = ViewStates.Gone;
                            txtNotesA.Visibility = ViewStates.Visible;

                            // Tapping the shown note brings back the Note button, but _tempList
                            // keeps the text until a new non-empty note replaces it.
                            txtNotesA.Click += delegate 
                            {
                                noteExtras.Visibility = ViewStates.Visible;
                                txtNotesA.Visibility = ViewStates.Gone;
                            };
                        }
                        else 
                        {
                            RunOnUiThread(() =>
                            {
                                alert.Create().Hide();
                            });
                        }
                    });

                    RunOnUiThread(() =>
                    {
                        alert.Create().Show();
                    });
                };
                ll.AddView(noteExtras);

                Button infoExtras = new Button(this);
                infoExtras.SetBackgroundResource(Resource.Drawable.button_red);
                infoExtras.SetTextColor(Color.ParseColor("#ffffff"));
                infoExtras.Text = "Info";
                infoExtras.LayoutParameters = buttonExtrasParam;
                infoExtras.Gravity = GravityFlags.Center;

                // Shows the question's Guidance text in a dialog.
                infoExtras.Click += delegate
                {

                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Information");
                    alert.SetMessage(i.Guidance);

                    alert.SetPositiveButton("Close", (senderAlert, argss) =>
                    {
                        RunOnUiThread(() =>
                        {
                            alert.Create().Hide();
                        });

                    });

                    RunOnUiThread(() =>
                    {
                        alert.Create().Show();
                    });
                };

                ll.AddView(infoExtras);
                rl.AddView(ll);

                View view1 = new View(Android.App.Application.Context);

                // The divider's id is 300 + question id, following the same scheme as the other
                // views.
                view1.Id = 300 + i.Id;

                view1.SetBackgroundColor(Color.DarkGray);

                view1.LayoutParameters = lineParam;

                rl.AddView(view1);
            }

            //buttons
            LinearLayout.LayoutParams buttonParam = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            buttonParam.SetMargins(5, 30, 5, 50);

            buttonParam.Gravity = GravityFlags.Center;

            LinearLayout.LayoutParams ll1Param = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            ll1Param.SetMargins(1, 30, 1, 50);
            ll1Param.Gravity = GravityFlags.Center;

            LinearLayout ll1 = new LinearLayout(this);
            ll1.Orientation = Android.Widget.Orientation.Horizontal;
            ll1.LayoutParameters = ll1Param;

            Button yesbtn = new Button(this);
            yesbtn.SetBackgroundResource(Resource.Drawable.button_green);
            yesbtn.SetTextColor(Color.ParseColor("#ffffff"));
            yesbtn.Text = "Complete";
            yesbtn.LayoutParameters = buttonParam;
            yesbtn.Gravity = GravityFlags.Center;

            ll1.AddView(yesbtn);

            Button nobtn = new Button(this);
            nobtn.SetBackgroundResource(Resource.Drawable.button_red);
            nobtn.SetTextColor(Color.ParseColor("#ffffff"));
            nobtn.Text = "Cancel";
            nobtn.LayoutParameters = buttonParam;
            nobtn.Gravity = GravityFlags.Center;

            ll1.AddView(nobtn);

            rl.AddView(ll1);

            //button end

            sv.AddView(rl);

            layout.AddView(sv);

            // Replaces the whole screen with the questionnaire; the picker dialog has already been
            // dismissed.
            SetContentView(layout);

            // Leaves without saving, going to the screen chosen by the customer's isOBROVIO flag.
            nobtn.Click += delegate
            {
                if (user.Customer.isOBROVIO)
                {
                    StartActivity(typeof(ObrovioStartActivity));
                }
                else
                {
                    StartActivity(typeof(NoAmsActivity));
                }
                Finish();
            };


            // Shows a progress dialog that cannot be cancelled, with an animated GIF and an upload
            // counter. It copies what is on screen into _tempList and runs SubmitAnswers off the
            // UI thread. On success it moves on to JobSuccessActivity; on failure it shows a toast
            // and stays, so Complete can be pressed again.
            yesbtn.Click += async delegate
            {

                var alert = new AlertDialog.Builder(this);
                alert.SetTitle("Please wait...");

                LinearLayout ll = new LinearLayout(this);
                ll.Orientation = Android.Widget.Orientation.Vertical;

                LinearLayout.LayoutParams param3 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                param3.SetMargins(5, 20, 5, 20);
                param3.Gravity = GravityFlags.Center;

                LinearLayout.LayoutParams param4 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                param4.SetMargins(30, 20, 30, 20);
                param4.Gravity = GravityFlags.Center;

                GifImageView imageView = new GifImageView(this);
                imageView.LayoutParameters = param3;

                imageView.SetScaleType(ImageView.ScaleType.FitCenter);

                // The GIF is copied from the raw resource into memory because GifImageView takes a
                // byte array.
                using (var stream = new MemoryStream())
                using (var raw = Resources.OpenRawResource(Resource.Drawable.loading))
                {
                    raw.CopyTo(stream);
                    imageView.SetBytes(stream.ToArray());
                }

                imageView.StartAnimation();
                ll.AddView(imageView);


                txtProgress.SetTextSize(Android.Util.ComplexUnitType.Dip, 22);
                txtProgress.LayoutParameters = param4;
                txtProgress.SetTextColor(Color.Gray);
                // txtProgress still sits in the dialog of a failed submit.
                (txtProgress.Parent as ViewGroup)?.RemoveView(txtProgress);
                ll.AddView(txtProgress);

                alert.SetCancelable(false);
                alert.SetView(ll);
                RunOnUiThread(() =>
                {
                    _dialogProgress = alert.Show();
                });

                // Each answer is rebuilt from the current views, so the last state on screen wins,
                // and the Question text taken from the TextView includes the order prefix.
                foreach (var d in _tempList)
                {
                    TextView l1 = (TextView)layout.FindViewById(d.Id);
                    d.Question = l1.Text;

                    // A checkbox becomes "Yes" or "No"; a spinner gives its selected string, one
                    // of "N/A", "Yes" or "No".
                    if (d.AnswerBoxType == "0")
                    {
                        CheckBox cb = (CheckBox)layout.FindViewById(100 + d.Id);

                        if (cb.Checked)
                        {
                            d.Answer = "Yes";
                        }
                        else 
                        {
                            d.Answer = "No";
                        }

                    }
                    else
                    {
                        Spinner spin = (Spinner)layout.FindViewById(200 + d.Id);
                        d.Answer = spin.SelectedItem.ToString(); 
                    }
                }

                // The progress dialog stays up until this returns, and SubmitAnswers updates
                // txtProgress while it runs.
                var status = await Task.Run(() => SubmitAnswers());

                RunOnUiThread(() =>
                {
                    CloseDialogProgress();
                });

                // SubmitAnswers catches exceptions and returns a fresh response, so any failure
                // during upload or posting lands here as not OK with the exception's message.
                if (status.isOK)
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, "Successful", ToastLength.Long).Show();
                    });

                    var intent = new Intent(this, typeof(JobSuccessActivity));
                    intent.PutExtra("JobId", this.JobId);
                    this.StartActivity(intent);
                    Finish();
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, "Error: " + status.Content, ToastLength.Long).Show();
                    });
                }
            };
        }

        /// <summary>
        /// Goes through _tempList in order. Each local photo is uploaded with
        /// FileUpload.UploadToBlob, its ImageUrl is replaced by the value returned, and the local
        /// file is deleted. Each question is then added as a FormsAnswers entry, after which the
        /// payload is sent to api/forms/submitforms. Any exception stops the work and puts its
        /// message in Content of the response returned.
        /// </summary>
        public async Task<HttpClientResponse> SubmitAnswers() 
        {
            var data = new HttpClientResponse();

            try
            {

                var count = 0;
                var total = _tempList.Count();
                // The counter starts at zero. With 5 questions it reads "Uploaded 0/5" and then
                // goes up after each question to "Uploaded 5/5".
                RunOnUiThread(() =>
                {
                    txtProgress.Text = ("Uploaded " + count + "/" + total);
                });

                // A new list on each call keeps a second press of Complete from adding answers
                // twice.
                AnswersToPost.FormAnswers = new List<FormsAnswers>();

                foreach (var i in _tempList)
                {
                    if (!string.IsNullOrEmpty(i.ImageUrl))
                    {
                        var toDel = i.ImageUrl;
                        // ImageUrl is overwritten in _tempList itself, so after this question is
                        // processed it holds the value returned by the upload rather than the
                        // local path.
                        i.ImageUrl = await FileUpload.UploadToBlob(i.ImageUrl);
                        System.IO.File.Delete(toDel);
                    }

                    AnswersToPost.FormAnswers.Add(new FormsAnswers
                    {
                        Answer = i.Answer,
                        Email = i.Email,
                        isEmailSend = i.isEmailSend,
                        Order = i.Order,
                        Question = i.Question,
                        ImageUrl = i.ImageUrl,
                        Notes = i.Notes
                    });

                    count++;

                    RunOnUiThread(() =>
                    {
                        txtProgress.Text = ("Uploaded " + count + "/" + total);
                    });
                }

                // Set only after every question has been handled. A JobId such as "42" becomes 42.
                AnswersToPost.JobId = Convert.ToInt32(JobId);

                data = await api.Post("api/forms/submitforms", AnswersToPost, HttpMethod.Post);
            }
            catch (Exception ex)
            {
                data.Content = ex.Message;
            }

            return data;
        }

        /// <summary>
        /// Empty, so the back button does nothing on either the picker or the questionnaire.
        /// </summary>
        public override void OnBackPressed() { }

        /// <summary>
        /// Asks the camera manager for a photo and returns its file path. Each known failure, and
        /// any other exception, shows its own toast and returns null.
        /// </summary>
        private async Task<string> Capture(CustomCamera.Android.CameraRequest request)
        {
            try
            {
                _currentResult = await _manager.GetPhoto(request);
                return _currentResult.FilePath;
            }
            catch (CameraNotAvailableException)
            {
                ShowMessage("Camera is not available");
                return null;
            }
            catch (PermissionNotGrantedException)
            {
                ShowMessage("Permissions not granted to access camera or storage");
                return null;
            }
            catch (CameraCancelledException)
            {
                ShowMessage("User has cancelled the operation");
                return null;
            }
            catch (CameraException e)
            {
                ShowMessage($"{e.ErrorType}: {e.Message}");
                return null;
            }
            catch (Exception e)
            {
                ShowMessage($"Something VERY wrong happened: {e.Message}");
                return null;
            }
        }

        private void ShowMessage(string message)
        {
            Toast.MakeText(this, message, ToastLength.Long).Show();
        }

        /// <summary>
        /// Passed on so the camera manager can go on with a capture that was waiting for
        /// permission.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            _manager?.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Passed on to the camera manager, which handles results from activities it started.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _manager?.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Safe to call before the progress dialog exists, since it is only dismissed when set.
        /// </summary>
        private void CloseDialogProgress() 
        {
            if (_dialogProgress != null)
            {
                _dialogProgress.Dismiss();
            }
        }

        /// <summary>
        /// Dismisses the form picker if it was ever shown.
        /// </summary>
        private void CloseDialog()
        {
            if (_dialog != null)
            {
                _dialog.Dismiss();
            }
        }
    }
}
