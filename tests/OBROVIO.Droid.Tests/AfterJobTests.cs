/*
 * These tests drive the app on the console phone after a job is submitted: the vehicle check, the
 * mileage form, job photos and the registration lookup. Job logs in (or reuses a session), submits
 * a job through its dialogs and waits for the activity the user's settings lead to. Fill types the
 * check's fields. Each test then acts through text commands and asserts on screen text, toasts,
 * dialogs, DCIM files and the job the backend stored. Some tests change the shared Store under a
 * lock, the jobs API environment variable or the saved token, and restore the last two before
 * going on.
 */
using System.Text.RegularExpressions;
using Android.App;
using Android.Views;
using Android.Widget;
using Backend;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using SkiaSharp;
using Xunit;

namespace OBROVIO.Droid.Tests
{
    public class AfterJobTests : FieldTests
    {
        public AfterJobTests(Field field) : base(field) { }

        /// <summary>
        /// Num picks the view whose screen text matches what. nth is passed along to choose among
        /// repeated matches, as with the Note and Image buttons that each form question has.
        /// </summary>
        static void Tap(PhoneSession s, string what, int nth = 0) => s.Do($"click {Num(s, what, nth)}");

        static string Text(PhoneSession s, int id) => s.View<TextView>(id).Text;

        /// <summary>
        /// Only Visible counts as shown, so Invisible and Gone both read as hidden.
        /// </summary>
        static bool Shown(PhoneSession s, int id) => s.View<View>(id).Visibility == ViewStates.Visible;

        /// <summary>A job as a user submits it: operator by number, first location and site, a photo if asked, the registration (scanned by a reg scanner), first code.</summary>
        static PhoneSession Job(string user, string password, string number, string reg, string next, PhoneSession s = null)
        {
            // When a session is passed in, user and password are unused. The job starts from the
            // session's current screen, which must offer btnAMSJob.
            s ??= LoggedIn(user, password, "NoAmsActivity");
            s.Do("click btnAMSJob");
            s.Do("press Manual");
            s.Do($"type {Num(s, "EditText")} {number}");
            s.Do("press OK");
            s.Do("press YES");
            // Answers dialogs until none is on top. "Select…" dialogs get their first list row.
            // "Step 2" first gets a photo queued for the camera that its OK uses. Every other
            // dialog just gets OK.
            for (AlertDialog d; (d = s.Phone.TopDialog as AlertDialog) != null;)
            {
                if (d.Title.StartsWith("Select")) s.Do($"item {Num(s, "ListView")} 0");
                else
                {
                    if (d.Title == "Step 2") s.Do("camera " + Images.Photo());
                    s.Do("press OK");
                }
            }
            s.WaitActivity("JobCompleteActivity");
            // The QR image is queued before the click because the scanner decodes the camera's
            // next queued image. Users without the scan button type the registration instead.
            if (Shown(s, Resource.Id.btnRegScan))
            {
                s.Do("camera " + Images.Qr(reg));
                s.Do("click btnRegScan");
            }
            else s.Do("type editTextCarReg " + reg);
            s.Do("select spinnerCode 1");
            s.Do("click btnSubmit");
            // next is the activity the user's settings lead to after submitting: vehicle check,
            // forms list or job photos.
            s.WaitActivity(next);
            return s;
        }

        /// <summary>The mileage, and the tyre fields with 21..30 but the last `empty` ones.</summary>
        static void Fill(PhoneSession s, string mileage, int empty = 0)
        {
            s.Do("type txtMileage " + mileage);
            // Leaving out the last `empty` names keeps the order fixed. For example, empty: 1
            // drops TdSpare, so the other nine get 21..29 and TdSpare stays blank.
            var tyres = "TpNsf TpNsr TpOsf TpOsr TpSpare TdNsf TdNsr TdOsf TdOsr TdSpare".Split(' ').SkipLast(empty).ToList();
            for (int i = 0; i < tyres.Count; i++) s.Do($"type txt{tyres[i]} {21 + i}");
        }

        [Fact]
        public void VehicleCheckIsStoredOnTheJobAndOpensTheJobPhotos()
        {
            using var s = Job("regscan", "Regscan#1", "3001", "AB12CDE", "VehicleCheckActivity");
            var id = Extra(s, "JobId");
            Assert.Equal("AB12CDE", Text(s, Resource.Id.spnHpaReg));
            s.Do("seek FuellevelSlider 65");
            Assert.Equal("Fuel level is 65%", Text(s, Resource.Id.txtFuelText));
            s.Do("check swRequireService");
            // The switch is not simply toggled: checking it first raises this confirmation, and
            // only Confirm keeps it on.
            Dialog(s, "Confirm require service ?");
            s.Do("press Confirm");
            Fill(s, "40000");
            s.Do("type txtVCNotes Chip in windscreen");
            s.Do("click btVChkSave");
            s.WaitActivity("JobSuccessActivity");
            Assert.Equal(id, Extra(s, "JobId"));
            var c = StoredJob(id).VehicleCheck;
            // The expected values are: the job's station, mileage 40000 (not over the limit),
            // service required from the confirmed switch, fuel 65 from the slider, and the typed
            // notes.
            Assert.Equal(("Eastside Fleet", 40000, false, true, 65f, "Chip in windscreen"), (c.Station, c.CurrentMileage, c.MileageExceeded, c.ServiceRequired, c.FuelLevel, c.Notes));
            // The tyre values are stored as text, 21..30 in Fill's order: pressures NSF, NSR, OSF,
            // OSR, Spare, then depths in the same order.
            Assert.Equal(Enumerable.Range(21, 10).Select(n => n.ToString()), new[] { c.TyrePressureNSF, c.TyrePressureNSR, c.TyrePressureOSF, c.TyrePressureOSR, c.TyrePressureSpare, c.TyreDepthNSF, c.TyreDepthNSR, c.TyreDepthOSF, c.TyreDepthOSR, c.TyreDepthSpare });
        }

        [Fact]
        public void VehicleCheckValidatesConfirmsTheSwitchShowsARefusalAndCancels()
        {
            using var s = Job("regscan", "Regscan#1", "3001", "AB12CDE", "VehicleCheckActivity");
            s.Do("click btVChkSave");
            // The checks run in this order: empty mileage, then any empty tyre field (TdSpare
            // here), then a mileage the app cannot accept, then zero. Each save stops at the first
            // failure.
            s.WaitToast("Mileage is required.");
            Fill(s, "0", empty: 1);
            s.Do("click btVChkSave");
            s.WaitToast("Value is required.");
            Fill(s, "99999999999");
            s.Do("click btVChkSave");
            s.WaitToast("Mileage is not valid.");
            Fill(s, "0");
            s.Do("click btVChkSave");
            s.WaitToast("Mileage must be greater than 0");
            // The jobs API is pointed at a path the backend does not serve, so the save fails with
            // an empty toast and no dialog. It is restored at once so that later steps reach the
            // backend.
            Environment.SetEnvironmentVariable("OBROVIO_JOBS_API_URL", Server.Address(Backend) + "/none/");
            s.Do("click btVChkSave");
            s.WaitToast("");
            Assert.Null(s.Phone.TopDialog);
            Environment.SetEnvironmentVariable("OBROVIO_JOBS_API_URL", Server.Address(Backend));
            // The failed save left no vehicle check on the stored job.
            Assert.Null(StoredJob(Extra(s, "JobId")).VehicleCheck);
            s.Do("check swRequireService");
            Dialog(s, "Confirm require service ?");
            s.Do("press Cancel");
            // Cancelling the confirmation turns the switch back off.
            Assert.False(s.View<Switch>(Resource.Id.swRequireService).Checked);
            s.Do("click btVChkCancel");
            Assert.Equal("You will not be able to complete checks if you cancel it.", Dialog(s, "Confirm").Message);
            s.Do("press Want to complete");
            // "Want to complete" closes the dialog and stays on the check. Only "Want to cancel"
            // moves on to JobSuccessActivity.
            Assert.Equal("VehicleCheckActivity", s.Phone.Top.GetType().Name);
            s.Do("click btVChkCancel");
            Dialog(s, "Confirm");
            s.Do("press Want to cancel");
            s.WaitActivity("JobSuccessActivity");
        }

        [Fact]
        public void MileageOverTheLimitLeadsToTheFormWhoseAnswersArePosted()
        {
            using var s = Job("northgate", "Northgate#1", "2001", "NG18FRM", "VehicleCheckActivity");
            var id = Extra(s, "JobId");
            // 30001 is past this user's mileage limit, so saving goes to FormsListActivity instead
            // of JobSuccessActivity and stores MileageExceeded as true.
            Fill(s, "30001");
            s.Do("click btVChkSave");
            s.WaitActivity("FormsListActivity");
            Assert.Equal(id, Extra(s, "JobId"));
            Assert.True(StoredJob(id).VehicleCheck.MileageExceeded);
            Dialog(s, "Select Form");
            var list = s.Do("screen");
            // Each row shows a form's name and number. Row 0, picked next, is form 2, which is
            // also the FormId checked at the end.
            Assert.Contains("row 0: \"Vehicle Inspection\" | \"2\"\n   row 1: \"Damage Follow-up\" | \"3\"\n   buttons: [Cancel]", list);
            s.Do($"item {Num(s, "ListView")} 0");
            var form = s.Do("screen");
            // Each match keeps only the group that succeeded. Question 1 is a checkbox ticked by
            // default, and questions 2 and 3 are spinners at item 0, N/A.
            Assert.Equal(new[] { "1. Keys handed over", "CheckBox [x]", "2. Interior clean", "Spinner", "3. Bodywork damage", "Spinner" },
                Regex.Matches(form, "TextView \"(\\d\\. [^\"]+)\"|(CheckBox \\[.\\])|(Spinner) \\[\"N/A\", \"Yes\", \"No\"\\] chosen 0").Select(m => m.Groups.Values.Skip(1).First(g => g.Success).Value));
            // Tapping the question text unticks its checkbox, which is later posted as "No".
            Tap(s, "TextView \"1. Keys");
            Assert.Contains("CheckBox [ ]", s.Do("screen"));
            // The first spinner belongs to question 2, and item 1 is "Yes".
            s.Do($"select {Num(s, "Spinner")} 1");
            Tap(s, "Button \"Info\"");
            Assert.Equal("Tick when both keys are returned.", Dialog(s, "Information").Message);
            s.Do("press Close");
            // Index 1 is the second Note button, which ties the note to question 2. Index 2 below
            // is the third Image button, for question 3.
            Tap(s, "Button \"Note\"", 1);
            Dialog(s, "Enter note");
            s.Do($"type {Num(s, "EditText")} Mats missing");
            s.Do("press OK");
            // DCIM is listed before the shot so that the new photo is the set difference.
            var before = s.Dcim;
            s.Do("camera " + Images.Photo());
            Tap(s, "Button \"Image\"", 2);
            var photo = s.Dcim.Except(before).Single();
            var bytes = File.ReadAllBytes(photo);
            Assert.Matches("\"Notes: Mats missing\"(.*\n)+.*\"3. Bodywork damage\"\n.*Spinner.*\n.*GridView\n   row 0: bitmap", s.Do("screen"));
            // After question 3 has its photo, only two Image buttons are left, so the photographed
            // question no longer offers one.
            Assert.Equal(2, Regex.Matches(s.Do("screen"), "Button \"Image\"").Count);
            Tap(s, "Button \"Complete\"");
            s.WaitActivity("JobSuccessActivity");
            s.WaitToast("Successful");
            Assert.Equal(id, Extra(s, "JobId"));
            var job = StoredJob(id);
            Assert.Equal(2, job.FormId);
            Assert.Equal(new[] { ("1. Keys handed over", "No", null), ("2. Interior clean", "Yes", "Mats missing"), ("3. Bodywork damage", "N/A", (string)null) },
                job.FormAnswers.Select(a => (a.Question, a.Answer, a.Notes)));
            // Only question 3 has an ImageUrl. Its blob holds exactly the photo's bytes, and the
            // local file has been removed.
            Assert.Equal(new[] { null, null, job.FormAnswers[2].ImageUrl }, job.FormAnswers.Select(a => a.ImageUrl));
            Assert.Equal(bytes, Content(job.FormAnswers[2].ImageUrl));
            Assert.False(File.Exists(photo));
        }

        [Fact]
        public void FormPhotoIsDeletedAFailedPostStaysAndCancelLeaves()
        {
            // Store is shared state, so it is changed only under its lock. Turning on isForms
            // sends typist's jobs to the forms list.
            lock (Store) Store.UserByName("typist").isForms = true;
            using var s = Job("typist", "Typist#1", "3001", "ES21FRM", "FormsListActivity");
            Dialog(s, "Select Form");
            s.Do($"item {Num(s, "ListView")} 0");
            s.Do("camera " + Images.Photo());
            Tap(s, "Button \"Image\"");
            // Single works because this job's DCIM held no photo before the shot.
            var photo = s.Dcim.Single();
            s.Do($"item {Num(s, "GridView")} 0");
            Dialog(s, "Delete Image");
            s.Do("press Yes");
            Assert.False(File.Exists(photo));
            // Deleting the photo brings back its question's Image button.
            Assert.Equal(2, Regex.Matches(s.Do("screen"), "Button \"Image\"").Count);
            s.Do("camera " + Images.Photo());
            Tap(s, "Button \"Image\"");
            photo = s.Dcim.Single();
            s.Do($"item {Num(s, "GridView")} 0");
            Dialog(s, "Delete Image");
            s.Do("press Yes");
            Assert.Null(s.Phone.TopDialog);
            Assert.False(File.Exists(photo));
            // Turning off form 5 makes each Complete fail with "Form not found". The loop waits
            // until the toast count reaches i, so every attempt shows the error again and stays on
            // FormsListActivity.
            lock (Store) Store.Forms.Single(f => f.FormsId == 5).isActive = false;
            for (int i = 1; i <= 2; i++)
            {
                Tap(s, "Button \"Complete\"");
                s.WaitFor(() => s.Phone.Toasts.Count(t => t == "Error: \"Form not found\"") == i, "the error toast");
            }
            Assert.Equal("FormsListActivity", s.Phone.Top.GetType().Name);
            Tap(s, "Button \"Cancel\"");
            s.WaitActivity("NoAmsActivity");
            // The form is turned back on before the next job. That job reuses the session, which
            // Cancel returned to NoAmsActivity.
            lock (Store) Store.Forms.Single(f => f.FormsId == 5).isActive = true;
            Job(null, null, "3001", "ES21FRN", "FormsListActivity", s);
            Dialog(s, "Select Form");
            // Cancel in the Select Form dialog skips the form and goes straight to
            // JobSuccessActivity.
            s.Do("press Cancel");
            s.WaitActivity("JobSuccessActivity");
        }

        [Fact]
        public void JobPhotosAreUploadedInBlocksAndToldToTheJob()
        {
            using var s = Job("typist", "Typist#1", "3001", "ES21PHO", "JobSuccessActivity");
            var id = Extra(s, "JobId");
            Assert.Equal("Required images:2", Text(s, Resource.Id.txtImages));
            s.Do("camera " + Images.Noisy());
            s.Do("click btnAddCameraImages");
            Assert.Equal("Required images:1", Text(s, Resource.Id.txtImages));
            // The completed button stays hidden until the required count of photos has been taken.
            Assert.False(Shown(s, Resource.Id.completed));
            s.Do("camera " + Images.Noisy());
            s.Do("click btnAddCameraImages");
            var photos = s.Dcim.Select(File.ReadAllBytes).ToList();
            Assert.Equal(2, photos.Count);
            Assert.False(Shown(s, Resource.Id.txtImages));
            Assert.True(Shown(s, Resource.Id.completed));
            // Inside WithoutStorage the upload fails with this toast. Nothing is added to the job,
            // and both photos stay in DCIM.
            WithoutStorage(() =>
            {
                s.Do("click completed");
                s.WaitToast("An error has occured");
            });
            Assert.Null(s.Phone.TopDialog);
            Assert.Empty(StoredJob(id).Images);
            Assert.Equal(2, s.Dcim.Length);
            s.Do("click completed");
            Assert.Equal("All images uploaded", Dialog(s, "Upload success").Message);
            var urls = StoredJob(id).Images;
            // Upload order is not fixed, so both sides are sorted by length before the contents
            // are compared.
            Assert.Equal(photos.OrderBy(p => p.Length), urls.Select(Content).OrderBy(p => p.Length));
            // Every blob has more than one block, so each photo went up in several blocks.
            Assert.All(urls, u => Assert.True(Blob(u).DownloadBlockListAsync().Result.Count() > 1));
            // Photos are deleted from DCIM once they are uploaded.
            Assert.Empty(s.Dcim);
            s.Do("press OK");
            s.WaitActivity("NoAmsActivity");
            // After OK, only one activity in the stack is not finishing, so the photo and job
            // screens have closed.
            Assert.Single(s.Phone.Stack, a => !a.IsFinishing);
        }

        [Fact]
        public void JobPhotosCanBeDeletedAreAtMostTenAndNoneAreAskedWithCountZero()
        {
            using (var s = Job("typist", "Typist#1", "3001", "ES21DEL", "JobSuccessActivity"))
            {
                s.Do("camera " + Images.Photo());
                s.Do("click btnAddCameraImages");
                var photo = s.Dcim.Single();
                // Tapping a photo asks before deleting. Cancel keeps the photo and shows a toast,
                // while Yes deletes the file and the required count goes back to 2.
                s.Do("item gridView 0");
                Dialog(s, "Delete Image");
                s.Do("press Cancel");
                s.WaitToast("Cancelled!");
                s.Do("item gridView 0");
                Dialog(s, "Delete Image");
                s.Do("press Yes");
                Assert.False(File.Exists(photo));
                Assert.Equal("Required images:2", Text(s, Resource.Id.txtImages));
                for (int i = 1; i <= 10; i++)
                {
                    s.Do("camera " + Images.Photo());
                    s.Do("click btnAddCameraImages");
                    // Complete appears from the second photo on. The add button disappears at the
                    // tenth, which caps a job at ten photos.
                    Assert.Equal(i >= 2, Shown(s, Resource.Id.completed));
                    Assert.Equal(i < 10, Shown(s, Resource.Id.btnAddCameraImages));
                }
            }
            // An empty TakeImagesCount gives a required count of 0.
            lock (Store) Store.UserByName("typist").TakeImagesCount = "";
            using (var s = Job("typist", "Typist#1", "3001", "ES21EMP", "JobSuccessActivity"))
                Assert.Equal("Required images:0", Text(s, Resource.Id.txtImages));
            using var none = LoggedIn("obrovio2", "Obrovio#2", "ObrovioStartActivity");
            none.Do("click btnCompleteJob");
            none.WaitActivity("JobCompleteActivity");
            none.Do("type editTextCarReg ob12zer");
            none.Do("select spinnerCode 1");
            none.Do("click btnSubmit");
            none.WaitActivity("JobSuccessActivity");
            // Only the grid and btnIssuesComplete are numbered, so this user's screen has no count
            // text and no add button.
            Assert.Equal(new[] { "#1 gridView", "#2 btnIssuesComplete" }, Regex.Matches(none.Do("screen"), "#\\d+ \\w+").Select(m => m.Value));
            none.Do("click btnIssuesComplete");
            none.WaitActivity("ObrovioStartActivity");
        }

        [Fact]
        public void RegistrationLookupListsTheJobsNewestFirst()
        {
            using var s = LoggedIn("obrovio", "Obrovio#1", "ObrovioStartActivity");
            s.Do("click btnRegLookup");
            Dialog(s, "Enter Car Registration");
            s.Do($"type {Num(s, "EditText")} ab12cde");
            Tap(s, "Button \"Check\"");
            s.WaitActivity("VehicleLookupActivity");
            // A row's check and form cells name the image shown: ic_check when that step was done,
            // cancel when it was not. The date is the stored job's CreatedAt.
            string Row(int job, string site, string code, string check, string form) =>
                $"\"{StoredJob(job.ToString()).CreatedAt:dd/MM/yyyy HH:mm:ss}\" | \"{site}\" | \"{code}\" | \"Red Team\" | \"Vehicle check\" | @{check} | \"Form\" | @{form}\n";
            // The typed lowercase registration is shown in capitals. The rows are expected in the
            // order of jobs 1, 3 and 5.
            Assert.Contains("#3 - TextView \"AB12CDE\"\n#4 - ListView\n   row 0: " + Row(1, "Alpha North", "FV", "cancel", "cancel")
                + "   row 1: " + Row(3, "Alpha South", "FV", "ic_check", "cancel") + "   row 2: " + Row(5, "Beta Yard", "WX", "cancel", "ic_check"), s.Do("screen"));
            Tap(s, "Button \"Back\"");
            s.WaitActivity("ObrovioStartActivity");
            Assert.Single(s.Phone.Stack, a => !a.IsFinishing);
        }

        [Fact]
        public void LookupOfNothingOrAFailedCallStaysInTheDialog()
        {
            using var s = LoggedIn("northgate", "Northgate#1", "NoAmsActivity");
            s.Do("click btnLookup");
            Dialog(s, "Enter Car Registration");
            s.Do($"type {Num(s, "EditText")} zz99zzz");
            Tap(s, "Button \"Check\"");
            s.WaitToast("Nothing found !");
            // The saved token is swapped for a stale value so that the call fails. It is put back
            // afterwards so that the next lookup authenticates.
            var token = Prefs.GetString("token", null);
            Prefs.Edit().PutString("token", "expired").Commit();
            Tap(s, "Button \"Check\"");
            s.WaitToast("Something went wrong !");
            // After a failed call the registration dialog stays open for another try.
            Assert.Equal("Enter Car Registration", Dialog(s, "Enter Car Registration").Title);
            Prefs.Edit().PutString("token", token).Commit();
            s.Do($"type {Num(s, "EditText")} ng18aaa");
            Tap(s, "Button \"Check\"");
            s.WaitActivity("VehicleLookupActivity");
            Assert.Contains("TextView \"NG18AAA\"", s.Do("screen"));
            Tap(s, "Button \"Back\"");
            s.WaitActivity("NoAmsActivity");
        }
    }
}
