/*
 * These tests exercise JobCompleteActivity against a real back end and the blob emulator supplied
 * by FieldTests. Open logs in, enters operator 3001 by hand and, if given, queues a photo for step
 * 2; the login user decides whether the registration is typed, scanned from a QR code, or read
 * from the photo by the plate service. After submitting, tests check the Job in the Store, the
 * uploaded blob and its block sizes, the progress text, and which local photos remain. Some tests
 * change the Store under its lock, or redirect OBROVIO_STORAGE or OPENALPR_API_URL, so that the
 * back end or storage refuses requests.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using Android.Views;
using Android.Widget;
using Backend;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Newtonsoft.Json;
using OBROVIO.Droid.Activities;
using OBROVIO.Droid.Models;
using SkiaSharp;
using Xunit;
using AlertDialog = Android.App.AlertDialog;

namespace OBROVIO.Droid.Tests
{
    public class JobCompleteTests : FieldTests
    {
        public JobCompleteTests(Field field) : base(field) { }

        /// <summary>
        /// Looked up anew on every call, so each read reflects the field's current text and state.
        /// </summary>
        static EditText Reg(PhoneSession s) => s.View<EditText>(Resource.Id.editTextCarReg);

        /// <summary>Eastside's start screen to the job screen: operator 3001 typed, the photo when the user takes one.</summary>
        static PhoneSession Open(string user, string password, string photo = null)
        {
            // Each of the users passed to Open lands on NoAmsActivity after login.
            var s = LoggedIn(user, password, "NoAmsActivity");
            s.Do("click btnAMSJob");
            s.Do("press Manual");
            // #6 is the screen number of the operator field in the manual dialog.
            s.Do("type #6 3001");
            s.Do("press OK");
            s.Do("press YES");
            // When a photo is given, the Step 2 dialog asks for it, and the photo is queued before
            // OK opens the camera.
            if (photo != null)
            {
                Dialog(s, "Step 2");
                s.Do("camera " + photo);
                s.Do("press OK");
            }
            s.WaitActivity("JobCompleteActivity");
            return s;
        }


        [Fact]
        public async Task TypedJobUploadsThePhotoInBlocksAndOpensJobSuccess()
        {
            // The three-code image gives both dark and light pixels along the preview's diagonal
            // for the comparison below.
            using var s = Open("typist", "Typist#1", Images.Qr("a1", "b2", "c3"));
            Assert.Equal("PAUL QUINN", s.View<TextView>(Resource.Id.txtJobOperator).Text);
            Assert.Equal("Eastside Depot", s.View<TextView>(Resource.Id.txtLocationName).Text);
            Assert.Contains("spinnerCode Spinner [\"Please select\", \"PRM\", \"STD\"] chosen 0", s.Do("screen"));
            Assert.Equal(ViewStates.Gone, s.View<Button>(Resource.Id.btnRegScan).Visibility);

            s.Do("click buttonCapture");
            Dialog(s, "Preview");
            var shown = Path.Combine(s.Dir, "preview.png");
            // The preview is saved from its ImageView and shows a 400x600 bitmap.
            Assert.Contains("ImageView bitmap 400x600", s.Do("save " + Num(s, "ImageView") + " " + shown));
            var photo = Handed(s).imgPath;
            var bytes = File.ReadAllBytes(photo);
            using (var preview = SKBitmap.Decode(shown))
            using (var expected = SKBitmap.Decode(bytes).Resize(new SKImageInfo(400, 600), SKFilterQuality.Medium))
            {
                // Samples the diagonal (y*2/3, y) for y from 0 to 599 (y = 300 gives x = 200) and
                // pairs each preview pixel with the same pixel of the expected resize.
                var pixels = Enumerable.Range(0, 600).Select(y => (preview.GetPixel(y * 2 / 3, y), expected.GetPixel(y * 2 / 3, y))).ToList();
                Assert.All(pixels, p => Assert.InRange(p.Item1.Red - p.Item2.Red, -8, 8));
                // Requiring both dark and light samples keeps the comparison from passing on a
                // flat image.
                Assert.Contains(pixels, p => p.Item1.Red < 60);
                Assert.Contains(pixels, p => p.Item1.Red > 200);
            }
            s.Do("press Hide");

            s.Do("select spinnerCode 2");
            s.Do("type editTextCarReg ab12cde");
            var progress = new List<string>();
            // Reads the private txtProgress field by reflection and subscribes before the submit,
            // so every progress value is recorded.
            var text = (TextView)typeof(JobCompleteActivity).GetField("txtProgress", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s.Phone.Top);
            text.TextChanged += (_, e) => progress.Add(e.Text);
            s.Do("click btnSubmit");
            s.WaitActivity("JobSuccessActivity");

            var job = StoredJob(Extra(s, "JobId"));
            Assert.Equal(("STD", "ES-01", "AB12CDE", true, "3001", "usr-typist"),
                (job.Code, job.accountNumber, job.identyfier, job.isManualPlateEntry, job.OperatorNumber, job.userId));
            // The local photo is deleted once it has been uploaded.
            Assert.False(File.Exists(photo));
            var blob = Blob(job.imgPath);
            Assert.StartsWith(CloudStorageAccount.Parse(Field.Storage).BlobEndpoint + "/obrovio/", job.imgPath);
            var blocks = (await blob.DownloadBlockListAsync()).Select(b => b.Length).ToList();
            Assert.True(blocks.Count > 1);
            // Every block except the last is 17000 bytes, and all blocks together equal the
            // photo's size.
            Assert.All(blocks.SkipLast(1), b => Assert.Equal(17000, b));
            Assert.Equal(bytes.Length, blocks.Sum());
            using var stored = new MemoryStream();
            await blob.DownloadToStreamAsync(stored);
            Assert.Equal(bytes, stored.ToArray());
            long sent = 0;
            // The progress text starts at "0", then shows the running total after each block as a
            // "P" percentage of the file; blocks of 17000 and 3000 in a 20000-byte file give 85%
            // and then 100%, in the current culture's format.
            Assert.Equal(new[] { "0" }.Concat(blocks.Select(b => ((double)(sent += b) / bytes.Length).ToString("P"))), progress);
            Assert.Equal(1.0.ToString("P"), progress.Last());
        }

        [Fact]
        public void RefusedPhotoJobsCloseTheirDialogAndKeepThePhotoForTheNextSubmit()
        {
            // Moves location 8 and site 11, including the site's codes, to ids 40008 and 40011, so
            // the stored job shows which ids came through.
            lock (Store)
            {
                Store.Locations.Single(l => l.locationId == 8).locationId = 40008;
                foreach (var c in Store.Codes.Where(c => c.siteId == 11)) c.siteId = 40011;
                var site = Store.Sites.Single(x => x.siteId == 11);
                (site.siteId, site.locationId) = (40011, 40008);
            }
            // The noisy photo spans several upload blocks.
            using var s = Open("typist", "Typist#1", Images.Noisy());
            var photo = Handed(s).imgPath;
            var bytes = File.ReadAllBytes(photo);
            s.Do("type editTextCarReg ab12cde");
            s.Do("select spinnerCode 1");
            // With PRM inactive, the back end refuses the job.
            lock (Store) Store.Codes.Single(c => c.code == "PRM").isActive = false;
            // Storage now points at the back end, so the upload fails; the error toast shows, the
            // dialog closes, and the photo is kept.
            WithoutStorage(() =>
            {
                s.Do("click btnSubmit");
                s.WaitToast("An error has occured");
            });
            Assert.Null(s.Phone.TopDialog);
            Assert.True(File.Exists(photo));
            // With storage restored, the upload succeeds but the job is still refused; the local
            // photo is deleted anyway.
            s.Do("click btnSubmit");
            s.WaitFor(() => s.Phone.Toasts.Count(t => t == "An error has occured") == 2, "the second error");
            Assert.False(File.Exists(photo));
            lock (Store) Store.Codes.Single(c => c.code == "PRM").isActive = true;
            s.Do("click btnSubmit");
            s.WaitActivity("JobSuccessActivity");
            var job = StoredJob(Extra(s, "JobId"));
            Assert.Equal(("40008", "40011"), (job.locationId, job.siteId));
            // The blob still holds the photo's bytes, even though the local file was gone before
            // this third submit.
            Assert.Equal(bytes, Content(job.imgPath));
        }

        [Fact]
        public void ScannedRegistrationIsLockedInCapitalsAndLeadsToTheVehicleCheck()
        {
            using var s = Open("regscan", "Regscan#1");
            // The regscan user gets a locked field, a visible scan button and a hidden capture
            // button.
            Assert.False(Reg(s).Enabled);
            Assert.Equal(ViewStates.Visible, s.View<Button>(Resource.Id.btnRegScan).Visibility);
            Assert.Equal(ViewStates.Gone, s.View<ImageButton>(Resource.Id.buttonCapture).Visibility);
            Assert.Contains("editTextCarReg is disabled", s.Do("type editTextCarReg zz"));
            s.Do("camera " + Images.Photo());
            // A plain photo holds no code to read.
            Assert.Contains("toast: Code unreadable", s.Do("click btnRegScan"));
            s.Do("camera " + Images.Qr("xy51abc"));
            s.Do("click btnRegScan");
            // The scanned text is stored in capitals and the field stays locked.
            Assert.Equal(("XY51ABC", false), (Reg(s).Text, Reg(s).Enabled));
            s.Do("select spinnerCode 1");
            s.Do("click btnSubmit");
            s.WaitActivity("VehicleCheckActivity");
            Assert.Equal("XY51ABC", Extra(s, "CarReg"));
            var job = StoredJob(Extra(s, "JobId"));
            // A scanned job has no photo, so imgPath is null or empty.
            Assert.Equal(("PRM", "XY51ABC", false, ""), (job.Code, job.identyfier, job.isManualPlateEntry, job.imgPath ?? ""));
        }

        [Fact]
        public void OnePlateReadFromThePhotoIsConfirmedAndLeadsToTheForms()
        {
            using var s = Open("plate", "Plate#1", Images.Qr("pl47ate"));
            // A single code read from the photo opens the match dialog with the text as read.
            var match = Dialog(s, "Does it match ?");
            Assert.Equal(new[] { "Manual", "Retake Photo", "Yes" }, match.ButtonTexts);
            Assert.Equal("pl47ate", ((TextView)match.View).Text);
            s.Do("press Yes");
            Assert.Equal(("pl47ate", false), (Reg(s).Text, Reg(s).Enabled));
            s.Do("select spinnerCode 1");
            s.Do("click btnSubmit");
            s.WaitActivity("FormsListActivity");
            var job = StoredJob(Extra(s, "JobId"));
            // The job stores the registration in capitals even though the field shows it as read.
            Assert.Equal(("PRM", "PL47ATE", false), (job.Code, job.identyfier, job.isManualPlateEntry));
            Assert.StartsWith(CloudStorageAccount.Parse(Field.Storage).BlobEndpoint + "/obrovio/", job.imgPath);
        }

        [Fact]
        public void BlankOfflineAndRefusedJobsStayAndTheUnlockCodeOpensTheField()
        {
            using var s = Open("regscan", "Regscan#1");
            s.Do("select spinnerCode 1");
            Assert.Contains("toast: Car reg is blank or code not selected", s.Do("click btnSubmit"));
            s.Do("type editTextCarReg zz");
            // This code clears the field and enables typing instead of filling in a registration.
            s.Do("camera " + Images.Qr("0005891zI"));
            s.Do("click btnRegScan");
            Assert.Equal(("", true), (Reg(s).Text, Reg(s).Enabled));
            s.Do("type editTextCarReg ab12cde");
            // Index 0 is the "Please select" entry, which counts as no code selected.
            s.Do("select spinnerCode 0");
            Assert.Contains("toast: Car reg is blank or code not selected", s.Do("click btnSubmit"));
            s.Do("select spinnerCode 1");
            s.Do("network off");
            // With the network off, the connection toast shows and the activity stays put.
            Assert.Contains("toast: Please check internet connection", s.Do("click btnSubmit"));
            s.Do("network wifi");
            int jobs;
            lock (Store)
            {
                jobs = Store.Jobs.Count;
                Store.Codes.Single(c => c.code == "PRM").isActive = false;
            }
            // A refused job leaves the screen open with no dialog and adds no job to the Store.
            Assert.Contains("toast: An error has occured", s.Do("click btnSubmit"));
            Assert.Equal("JobCompleteActivity", s.Phone.Top.GetType().Name);
            Assert.Null(s.Phone.TopDialog);
            lock (Store) Assert.Equal(jobs, Store.Jobs.Count);
        }

        [Fact]
        public void BackReturnsToTheStartScreenOfTheUsersCustomer()
        {
            using (var s = Open("regscan", "Regscan#1"))
            {
                s.Do("click btnBack");
                s.WaitActivity("NoAmsActivity");
                // Back removes the job screen, so only the start screen is left on the stack.
                Assert.Single(s.Phone.Stack);
            }
            // The obrovio2 user starts at ObrovioStartActivity, and Back returns there.
            using var o = LoggedIn("obrovio2", "Obrovio#2", "ObrovioStartActivity");
            o.Do("click btnCompleteJob");
            o.WaitActivity("JobCompleteActivity");
            o.Do("click btnBack");
            o.WaitActivity("ObrovioStartActivity");
            Assert.Single(o.Phone.Stack);
        }

        [Fact]
        public void SeveralPlatesNoneAndRetakesWithManualEntry()
        {
            using var s = Open("plate", "Plate#1", Images.Qr("AA11AAA", "BB22BBB"));
            // Two codes open the selection dialog, whose spinner lists both registrations after
            // "Please select".
            var several = Dialog(s, "2 registrations found");
            Assert.Equal(new[] { "Manual", "Select" }, several.ButtonTexts);
            Assert.Contains("Spinner [\"Please select\", \"AA11AAA\", \"BB22BBB\"]", s.Do("screen"));
            // Index 2 selects "BB22BBB".
            s.Do($"select {Num(s, "Spinner")} 2");
            s.Do("press Select");
            Assert.Equal(("BB22BBB", false), (Reg(s).Text, Reg(s).Enabled));

            s.Do("camera " + Images.Qr("cc33ccc"));
            // btnRetake reads the newly queued photo and opens the match dialog for it.
            s.Do("click btnRetake");
            Assert.Equal("cc33ccc", ((TextView)Dialog(s, "Does it match ?").View).Text);
            s.Do("camera " + Images.Qr("dd44ddd"));
            // Retaking from the dialog reads the newly queued dd44ddd photo.
            s.Do("press Retake Photo");
            s.WaitFor(() => (s.Phone.TopDialog as AlertDialog)?.View is TextView { Text: "dd44ddd" }, "the retaken plate");
            s.Do("press Manual");
            // Manual keeps the registration chosen earlier and unlocks the field.
            Assert.Equal(("BB22BBB", true), (Reg(s).Text, Reg(s).Enabled));

            s.Do("camera " + Images.Photo());
            s.Do("click btnRetake");
            // A photo with no code opens "Nothing found".
            Assert.Equal(new[] { "Enter manually", "Retake photo" }, Dialog(s, "Nothing found").ButtonTexts);
            s.Do("camera " + Images.Qr("ee55eee"));
            s.Do("press Retake photo");
            Dialog(s, "Does it match ?");
            s.Do("press Yes");
            Assert.Equal(("ee55eee", false), (Reg(s).Text, Reg(s).Enabled));
            s.Do("camera " + Images.Photo());
            s.Do("click btnRetake");
            Dialog(s, "Nothing found");
            s.Do("press Enter manually");
            Assert.True(Reg(s).Enabled);
            // Only the job's photo is left: each retaken photo is deleted once read.
            Assert.Single(Directory.GetFiles(Path.Combine(s.Dir, "sdcard", "DCIM")));
        }

        [Fact]
        public void WithoutManualEntryOnlyRetakeSelectAndYesAreOffered()
        {
            // The platefix user never gets a manual option in any dialog.
            using var s = Open("platefix", "Platefix#1", Images.Photo());
            Assert.Equal(new[] { "Retake photo" }, Dialog(s, "Nothing found").ButtonTexts);
            s.Do("camera " + Images.Qr("EE55EEE", "FF66FFF"));
            s.Do("press Retake photo");
            Assert.Equal(new[] { "Select" }, Dialog(s, "2 registrations found").ButtonTexts);
            s.Do("press Select");
            // Pressing Select with nothing chosen leaves the field empty.
            Assert.Equal("", Reg(s).Text);
            s.Do("camera " + Images.Qr("gg77ggg"));
            s.Do("click btnRetake");
            Assert.Equal(new[] { "Retake Photo", "Yes" }, Dialog(s, "Does it match ?").ButtonTexts);
            // With no photo queued, the retake is cancelled and no dialog remains.
            s.Do("press Retake Photo");
            s.WaitToast("User has cancelled the operation");
            s.Phone.WaitIdle();
            Assert.Null(s.Phone.TopDialog);
            // Pointing the plate service at "/none/" makes the next read come back as "Nothing
            // found".
            Environment.SetEnvironmentVariable("OPENALPR_API_URL", Server.Address(Backend) + "/none/");
            s.Do("camera " + Images.Qr("hh88hhh"));
            s.Do("click btnRetake");
            Dialog(s, "Nothing found");
        }

        [Fact]
        public void APlateReadSlowerThanTheTaskTimeoutIsDropped()
        {
            // For the plateslow user the read takes longer than the task timeout, so a toast
            // shows, no dialog opens, and the field stays empty.
            using var s = Open("plateslow", "Plateslow#1", Images.Qr("hh88hhh"));
            s.WaitToast("Operation takes too long due to slow internet connection. Please try again.");
            s.Phone.WaitIdle();
            Assert.Null(s.Phone.TopDialog);
            Assert.Equal("", Reg(s).Text);
        }
    }
}
