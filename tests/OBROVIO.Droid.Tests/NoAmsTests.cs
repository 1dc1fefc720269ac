/*
 * Drives NoAmsActivity through a booted phone session. The tests cover the billing button and
 * logout, checking an operator by typed number, QR image or NFC tag dump, the location, site and
 * photo steps, and the billing report chart. The static helpers chain phone commands: Step1 opens
 * the job dialog, Manual goes on to type a number, Pick chooses a row in a titled list dialog, and
 * Tag writes a card dump file for the tag command. Each test logs in afresh through LoggedIn and
 * queues camera images before the button that reads them. It then checks toasts, dialogs, the
 * activity stack and the job that Handed returns.
 */
using System.Text;
using System.Text.RegularExpressions;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using OBROVIO.Droid.Activities;
using OBROVIO.Droid.Models;
using OxyPlot.Xamarin.Android;
using Xunit;
using AlertDialog = Android.App.AlertDialog;

namespace OBROVIO.Droid.Tests
{
    public class NoAmsTests : FieldTests
    {
        public NoAmsTests(Field field) : base(field) { }

        /// <summary>
        /// Waits for the dialog with the given title, then taps a row of the list view whose number
        /// Num reports. Rows count from 0, so row 0 is the first location.
        /// </summary>
        static void Pick(PhoneSession s, string title, int row)
        {
            Dialog(s, title);
            s.Do($"item {Num(s, "ListView")} {row}");
        }

        /// <summary>A Mifare Classic dump: key A in sector 1's trailer (block 7), the number zero padded in block 4.</summary>
        static string Tag(string number, byte key = 0, int size = 1024)
        {
            // Every byte starts at zero. At the default size of 1024 the dump has 64 blocks of 16
            // bytes, and the NFC test uses size 4096 for a dump that it expects to end in a
            // tracked exception.
            var dump = new byte[size];
            // Writes six copies of key from byte 112 (7 * 16), the first six bytes of block 7.
            Array.Fill(dump, key, 7 * 16, 6);
            // The ASCII bytes start at byte 64 (4 * 16). For "2002" they fill bytes 64 to 67, and
            // the rest of block 4 stays zero.
            Encoding.ASCII.GetBytes(number).CopyTo(dump, 4 * 16);
            // The dump goes into a new temporary file, and its path is what the tag command is
            // given.
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, dump);
            return path;
        }

        /// <summary>
        /// Returns the Step 1 dialog so callers can read its button texts or press one.
        /// </summary>
        static AlertDialog Step1(PhoneSession s)
        {
            s.Do("click btnAMSJob");
            return Dialog(s, "Step 1");
        }

        /// <summary>
        /// A null number skips typing, so OK is pressed on an empty field, which the refusal test
        /// expects to answer with the Operator Number is null toast.
        /// </summary>
        static void Manual(PhoneSession s, string number)
        {
            Step1(s);
            s.Do("press Manual");
            Dialog(s, "Enter operator number");
            if (number != null) s.Do($"type {Num(s, "EditText")} {number}");
            s.Do("press OK");
        }

        /// <summary>
        /// The northgate2 session is opened and closed first only to check that its billing button
        /// is gone.
        /// </summary>
        [Fact]
        public void StartScreenShowsTheCustomerBillingForAmsUsersAndLogsOut()
        {
            using (var other = LoggedIn("northgate2", "Northgate#2", "NoAmsActivity"))
                Assert.Equal(ViewStates.Gone, other.View<Button>(Resource.Id.btnBilling).Visibility);
            using var s = LoggedIn("northgate", "Northgate#1", "NoAmsActivity");
            Assert.Equal("Northgate Car Rental", s.View<TextView>(Resource.Id.txtCustomerName).Text);
            Assert.Equal(ViewStates.Visible, s.View<Button>(Resource.Id.btnBilling).Visibility);
            s.Do("click btnBilling");
            s.WaitActivity("ReportActivity");
            s.Do("back");
            s.WaitActivity("NoAmsActivity");
            // Both flags are set to true before logout and read back below with a default of true.
            // The asserts therefore pass only if logout writes false, not merely if the keys are
            // absent.
            Prefs.Edit().PutBoolean("stayLoggedIn", true).PutBoolean("ObrovioUserData", true).Commit();
            s.Do("click btnLogout");
            s.WaitActivity("MainActivity");
            // After logout MainActivity must be the only activity on the stack.
            Assert.Single(s.Phone.Stack);
            Assert.False(Prefs.GetBoolean("stayLoggedIn", true));
            Assert.False(Prefs.GetBoolean("ObrovioUserData", true));
        }

        [Fact]
        public void TypedOperatorLocationSiteAndPhotoOpenTheJob()
        {
            using var s = LoggedIn("northgate", "Northgate#1", "NoAmsActivity");
            // This user is offered Manual as well as QR and NFC, while the northgate2 user in the
            // next test sees only QR and NFC.
            Assert.Equal(new[] { "Manual", "QR", "NFC" }, Step1(s).ButtonTexts);
            s.Do("back");
            Manual(s, "2001");
            var who = Dialog(s, "Are you ?").View;
            Assert.Equal(("Ian Jones", "2001"), (who.FindViewById<TextView>(Resource.Id.textViewOpsName).Text, who.FindViewById<TextView>(Resource.Id.textViewOpsNumber).Text));
            s.Do("press YES");
            Dialog(s, "Select Location");
            var screen = s.Do("screen");
            // The list is checked as text from the screen command: row 1 is listed and the
            // location named as closed is not.
            Assert.Contains("row 1: \"Northgate City\"", screen);
            Assert.DoesNotContain("Northgate Closed", screen);
            Pick(s, "Select Location", 0);
            Assert.Equal("Northgate Airport", Dialog(s, "Confirm location ").Message);
            s.Do("press OK");
            Dialog(s, "Select Site");
            Assert.DoesNotContain("Airport Old Bay", s.Do("screen"));
            Pick(s, "Select Site", 1);
            Assert.Equal("Airport Bay B", Dialog(s, "Confirm site").Message);
            s.Do("press OK");
            Dialog(s, "Step 2");
            // The photo must be on the camera before OK is pressed on Step 2, because without a
            // queued photo this step ends in cancellation.
            s.Do("camera " + Images.Photo());
            s.Do("press OK");
            var job = Handed(s);
            // Ids arrive as strings. isUserScanned is false because the number was typed.
            Assert.Equal(("Ian Jones", "2001", "NG-01", "5", "7", false), (job.OperatorName, job.OperatorNumber, job.accountNumber, job.locationId, job.siteId, job.isUserScanned));
            // The photo is saved under this session's own sdcard DCIM folder and must exist on
            // disk.
            Assert.StartsWith(Path.Combine(s.Dir, "sdcard", "DCIM"), job.imgPath);
            Assert.True(File.Exists(job.imgPath));
            Assert.Equal("IAN JONES", s.View<TextView>(Resource.Id.txtJobOperator).Text);
            Assert.Equal("Northgate Airport", s.View<TextView>(Resource.Id.txtLocationName).Text);
        }

        /// <summary>
        /// After a QR scan and a location pick, OK opens the job with no site pick or photo step.
        /// The job still carries site 9, imgPath is null and isUserScanned is true.
        /// </summary>
        [Fact]
        public void ScannedOperatorWithoutPhotoGoesStraightToTheJob()
        {
            using var s = LoggedIn("northgate2", "Northgate#2", "NoAmsActivity");
            Assert.Equal(new[] { "QR", "NFC" }, Step1(s).ButtonTexts);
            s.Do("camera " + Images.Qr("2002"));
            s.Do("press QR");
            Assert.Equal("Kate Lowe", Dialog(s, "Are you ?").View.FindViewById<TextView>(Resource.Id.textViewOpsName).Text);
            s.Do("press YES");
            Pick(s, "Select Location", 1);
            s.Do("press OK");
            var job = Handed(s);
            Assert.Equal(("Kate Lowe", "2002", "NG-02", "6", "9", true, null), (job.OperatorName, job.OperatorNumber, job.accountNumber, job.locationId, job.siteId, job.isUserScanned, job.imgPath));
        }

        [Fact]
        public void NfcCardStartsTheOperatorCheck()
        {
            using var s = LoggedIn("northgate2", "Northgate#2", "NoAmsActivity");
            Step1(s);
            s.Do("press NFC");
            s.WaitActivity("NfcActivity");
            // A 4096-byte dump is answered with a tracked NullReferenceException from NFCactivity
            // and leaves NfcActivity on top. The 1024-byte dump after it is read and returns to
            // NoAmsActivity with the number in the NFCscanned extra.
            s.Do("tag " + Tag("2002", size: 4096));
            Assert.Contains(s.Phone.Tracked, e => e.Contains("NullReferenceException") && e.Contains("Activity=NFCactivity"));
            Assert.Equal("NfcActivity", s.Phone.Top.GetType().Name);
            s.Do("tag " + Tag("2002"));
            s.WaitActivity("NoAmsActivity");
            Assert.Equal("2002", s.Phone.Top.Intent.GetStringExtra("NFCscanned"));
            Assert.Equal("Kate Lowe", Dialog(s, "Are you ?").View.FindViewById<TextView>(Resource.Id.textViewOpsName).Text);
            s.Do("press YES");
            Pick(s, "Select Location", 1);
            s.Do("press OK");
            // A card read counts as scanned, as a QR read does.
            Assert.True(Handed(s).isUserScanned);
        }

        /// <summary>
        /// Spinner index 3 picks the report period, and the QR of operator 2002 is queued before
        /// Generate. The toast total of 2 is the sum of the chart's two values, 1 + 1.
        /// </summary>
        [Fact]
        public void BillingReportChartsTheScannedOperatorsJobsPerCode()
        {
            using var s = LoggedIn("northgate", "Northgate#1", "NoAmsActivity");
            s.Do("click btnBilling");
            s.WaitActivity("ReportActivity");
            s.Do($"select {Num(s, "Spinner")} 3");
            s.Do("camera " + Images.Qr("2002"));
            s.Do($"click {Num(s, "Button \"Generate\"")}");
            s.WaitToast("Total: 2");
            // The PlotView is found once and kept, so the later waits watch the same view's Model.
            var plot = s.Phone.Run(() => s.Phone.Top.ContentView.Descendants().OfType<PlotView>().Single());
            s.WaitFor(() => plot.Model != null, "the chart");
            Assert.Equal("\"Cleans per code\" labels [VAL, INT] values [1, 1]", plot.Describe());
            // A report that cannot be asked for leaves no chart and closes its wait.
            Environment.SetEnvironmentVariable("OBROVIO_REPORTS_API_URL", "no address");
            s.Do("camera " + Images.Qr("2002"));
            s.Do($"click {Num(s, "Button \"Generate\"")}");
            // Both conditions are awaited together, since the chart from the first report stays in
            // place until the failed request clears it.
            s.WaitFor(() => plot.Model == null && s.Phone.TopDialog == null, "the empty chart");
        }

        [Fact]
        public void EmptyUnreadAndRefusedOperatorsGoNoFurther()
        {
            // Under the store lock, every location of customer 2 is marked deleted. |= keeps
            // already-deleted locations deleted. This is what later ends the 2001 run with No
            // location found.
            lock (Store) Store.Locations.ForEach(l => l.deleted |= l.customerId == 2);
            using var s = LoggedIn("northgate", "Northgate#1", "NoAmsActivity");
            Manual(s, null);
            s.WaitToast("Operator Number is null");
            Manual(s, "2003");
            s.WaitToast("Scanned code not recognised or operator not active.");
            Assert.Null(s.Phone.TopDialog);
            // Without a location left the job goes no further either.
            Manual(s, "2001");
            Dialog(s, "Are you ?");
            s.Do("press YES");
            s.WaitToast("No location found");
            Assert.Null(s.Phone.TopDialog);
            // An active number with an AMS token that is no longer the user's.
            Store.UserByName("northgate").amsToken = "AMS-OTHER";
            Manual(s, "2001");
            // The first refusal toast is still in the toast list, so WaitToast would pass at once.
            // Counting to two waits for the new toast.
            s.WaitFor(() => s.Phone.Toasts.Count(t => t.StartsWith("Scanned code not recognised")) == 2, "the second refusal");
            Assert.Null(s.Phone.TopDialog);
            Step1(s);
            // A plain photo holds no QR code, so the QR button answers Employee not found.
            s.Do("camera " + Images.Photo());
            s.Do("press QR");
            s.WaitToast("Employee not found");
            Assert.Null(s.Phone.TopDialog);
        }

        /// <summary>
        /// Pressing NO replaces the start screen with a new NoAmsActivity instance, which is the
        /// only activity on the stack, with no dialog left open.
        /// </summary>
        [Fact]
        public void NoRestartsTheStartScreen()
        {
            using var s = LoggedIn("northgate2", "Northgate#2", "NoAmsActivity");
            var first = s.Phone.Top;
            Step1(s);
            s.Do("camera " + Images.Qr("2004"));
            s.Do("press QR");
            Dialog(s, "Are you ?");
            s.Do("press NO");
            s.WaitFor(() => s.Phone.Top is NoAmsActivity && s.Phone.Top != first, "a new start screen");
            Assert.Null(s.Phone.TopDialog);
            Assert.Single(s.Phone.Stack);
        }

        /// <summary>
        /// With "none", an NFC Unavailable dialog comes first and back reveals the Warning. With
        /// "off", Warning comes directly. In both cases OK returns to NoAmsActivity. A dump whose
        /// key bytes are 0xFF then reads nothing: NfcActivity stays, with no dialog and nothing
        /// tracked.
        /// </summary>
        [Fact]
        public void NoNfcNfcOffAndAWrongKeyReadNothing()
        {
            using var s = LoggedIn("northgate2", "Northgate#2", "NoAmsActivity");
            foreach (var nfc in new[] { "none", "off" })
            {
                s.Do("nfc " + nfc);
                Step1(s);
                s.Do("press NFC");
                s.WaitActivity("NfcActivity");
                if (nfc == "none")
                {
                    Assert.Equal("NFC is not supported on this device.", Dialog(s, "NFC Unavailable").Message);
                    s.Do("back");
                }
                Assert.Equal(nfc == "none" ? "NFC is not available" : "NFC is disabled.", Dialog(s, "Warning").Message);
                s.Do("press OK");
                s.WaitActivity("NoAmsActivity");
            }
            s.Do("nfc on");
            Step1(s);
            s.Do("press NFC");
            s.WaitActivity("NfcActivity");
            s.Do("tag " + Tag("2002", key: 0xFF));
            Assert.Equal("NfcActivity", s.Phone.Top.GetType().Name);
            Assert.Null(s.Phone.TopDialog);
            Assert.Empty(s.Phone.Tracked);
        }

        /// <summary>
        /// A photo without a QR code stops the report at Employee not found, with no total toast
        /// and no chart model.
        /// </summary>
        [Fact]
        public void ReportWithoutAQrCodeAsksNothing()
        {
            using var s = LoggedIn("northgate", "Northgate#1", "NoAmsActivity");
            s.Do("click btnBilling");
            s.WaitActivity("ReportActivity");
            s.Do("camera " + Images.Photo());
            s.Do($"click {Num(s, "Button \"Generate\"")}");
            s.WaitToast("Employee not found");
            Assert.Null(s.Phone.TopDialog);
            Assert.DoesNotContain(s.Phone.Toasts, t => t.StartsWith("Total"));
            Assert.Null(s.Phone.Run(() => s.Phone.Top.ContentView.Descendants().OfType<PlotView>().Single().Model));
        }
    }
}
