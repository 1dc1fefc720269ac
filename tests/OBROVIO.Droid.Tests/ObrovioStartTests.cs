/*
 * Drives ObrovioStartActivity and the team, vendor and report screens it opens, through phone
 * sessions logged in as the obrovio users. Team logs in and opens the team screen. Enter types an
 * operator number into the home-button dialog. Dialog reads the top dialog as an AlertDialog, and
 * Members counts the user's team in the backend Store. Tests compare what the screen shows with
 * Store and the saved preferences. Some tests change Store data before acting, to reach the
 * refusal paths.
 */
using Android.App;
using Android.Widget;
using Newtonsoft.Json;
using OBROVIO.Droid.Models;
using Xunit;

namespace OBROVIO.Droid.Tests
{
    public class ObrovioStartTests : FieldTests
    {
        public ObrovioStartTests(Field field) : base(field) { }

        /// <summary>
        /// Yields null when no dialog is open or the top dialog is not an AlertDialog, so a chained
        /// .Title then throws instead of asserting.
        /// </summary>
        static AlertDialog Dialog(PhoneSession s) => s.Phone.TopDialog as AlertDialog;

        int Members(string user)
        {
            // The count comes from Store, not the screen, and is read under the Store lock.
            lock (Store) return Store.TeamOf(Store.UserByName(user).Id).Members.Count;
        }

        /// <summary>
        /// The session is returned still open, and each caller disposes it with using.
        /// </summary>
        static PhoneSession Team(string user, string password)
        {
            var s = LoggedIn(user, password, "ObrovioStartActivity");
            s.Do("click btnAddTeam");
            s.WaitActivity("ObrovioTeamActivity");
            return s;
        }

        /// <summary>
        /// #6 addresses the dialog's text field. An empty number leaves the field blank before OK.
        /// </summary>
        static void Enter(PhoneSession s, string number)
        {
            s.Do("click homeButton");
            Assert.Equal("Enter operator number", Dialog(s).Title);
            s.Do("type #6 " + number);
            s.Do("press OK");
        }

        /// <summary>
        /// With the network off, the team button only shows a toast and the start screen stays. On
        /// wifi it opens. After logout only MainActivity is not finishing.
        /// </summary>
        [Fact]
        public void StartScreenLeadsToReportTeamAndLogout()
        {
            string dir;
            using (var s = LoggedIn("obrovio", "Obrovio#1", "ObrovioStartActivity"))
            {
                dir = s.Dir;
                Assert.Equal("OBROVIO Services\nRed Team T100", s.View<TextView>(Resource.Id.txtLabelEmployeeName).Text);
                s.Do("click btnReports");
                s.WaitActivity("ObrovioReportActivity");
                s.Do("back");
                s.WaitActivity("ObrovioStartActivity");
                s.Do("network off");
                s.Do("click btnAddTeam");
                s.WaitToast("Check your internet connection.");
                Assert.Equal("ObrovioStartActivity", s.Phone.Top.GetType().Name);
                s.Do("network wifi");
                s.Do("click btnAddTeam");
                s.WaitActivity("ObrovioTeamActivity");
                s.Do("click addButton");
                s.WaitActivity("ObrovioStartActivity");
                s.Do("click btnLogout");
                s.WaitActivity("MainActivity");
                Assert.Single(s.Phone.Stack, a => !a.IsFinishing);
                Assert.False(Prefs.GetBoolean("ObrovioUserData", true));
                Assert.False(Prefs.GetBoolean("stayLoggedIn", true));
            }
            // Booting a new phone on the same directory shows MainActivity, so logout dropped the
            // kept login.
            using var again = new PhoneSession(dir);
            again.WaitActivity("MainActivity");
        }

        /// <summary>
        /// Adding 1003 takes the team from two rows to three, both in Store and in the
        /// ObrovioTeamMembersCount preference. Removing row 0 brings both back to 2.
        /// </summary>
        [Fact]
        public void TeamListsMembersAddsAndRemovesThem()
        {
            using var s = Team("obrovio", "Obrovio#1");
            var screen = s.Do("screen");
            Assert.Contains("row 0: \"Adam Baker\" | \"1\"", screen);
            Assert.Contains("row 1: \"Carla Diaz\" | \"2\"", screen);
            Enter(s, "1003");
            Assert.Equal("Are you ?", Dialog(s).Title);
            var view = Dialog(s).View;
            Assert.Equal(("Evan Ford", "1003"), (view.FindViewById<TextView>(Resource.Id.dialog_opname).Text, view.FindViewById<TextView>(Resource.Id.dialog_opnumber).Text));
            s.Do("press YES");
            s.WaitToast("Operator added");
            Assert.Contains("row 2: \"Evan Ford\"", s.Do("screen"));
            Assert.Equal(3, Members("obrovio"));
            Assert.Equal(3, Prefs.GetInt("ObrovioTeamMembersCount", 0));

            s.Do("item lvTeam 0");
            Assert.Equal("Do you want to remove Adam Baker from the team ?", Dialog(s).Message);
            s.Do("press Remove");
            s.WaitToast("Operator Deleted");
            Assert.DoesNotContain("Adam Baker", s.Do("screen"));
            Assert.Equal(2, Members("obrovio"));
            Assert.Equal(2, Prefs.GetInt("ObrovioTeamMembersCount", 0));

            // Each return to the screen reloads it: one tap still asks once, and a failed reload empties the list.
            s.Do("start SuccessActivity");
            s.Do("back");
            s.WaitActivity("ObrovioTeamActivity");
            s.Do("item lvTeam 0");
            Assert.Single(s.Phone.Dialogs);
            s.Do("press Cancel");
            // Pointing the team at another user id in Store makes the next reload find no team.
            lock (Store) Store.TeamOf(Store.UserByName("obrovio").Id).UserId = "nobody";
            s.Do("start SuccessActivity");
            s.Do("back");
            s.WaitActivity("ObrovioTeamActivity");
            Assert.DoesNotContain("row 0", s.Do("screen"));
        }

        /// <summary>
        /// An empty number and the unknown 1004 are refused with toasts. Cancel on a removal keeps
        /// the member. NO on the confirmation returns to the start screen with the count still 2 in
        /// Store and in preferences.
        /// </summary>
        [Fact]
        public void TeamRefusesEmptyAndUnknownNumbersAndNoOrCancelChangeNothing()
        {
            using var s = Team("obrovio", "Obrovio#1");
            Enter(s, "");
            s.WaitToast("Operator Number is null");
            Enter(s, "1004");
            s.WaitToast("Scanned code not recognised or operator not active.");
            Assert.Null(s.Phone.TopDialog);

            s.Do("item lvTeam 1");
            s.Do("press Cancel");
            s.WaitToast("Cancelled!");
            Assert.Contains("Carla Diaz", s.Do("screen"));

            Enter(s, "1003");
            s.Do("press NO");
            s.WaitActivity("ObrovioStartActivity");
            Assert.Equal(2, Members("obrovio"));
            Assert.Equal(2, Prefs.GetInt("ObrovioTeamMembersCount", 0));
        }

        /// <summary>
        /// For obrovio2, 1001 is accepted and the team reaches 2. Once the user's AMS token changes
        /// in Store, 1002 is refused and the count stays 2.
        /// </summary>
        [Fact]
        public void AmsUserChecksOperatorsWithItsAmsToken()
        {
            using var s = Team("obrovio2", "Obrovio#2");
            Enter(s, "1001");
            Assert.Equal("Are you ?", Dialog(s).Title);
            s.Do("press YES");
            s.WaitToast("Operator added");
            Assert.Equal(2, Members("obrovio2"));
            lock (Store) Store.UserByName("obrovio2").amsToken = "AMS-OTHER";
            Enter(s, "1002");
            s.WaitToast("Scanned code not recognised or operator not active.");
            Assert.Equal(2, Members("obrovio2"));
        }

        /// <summary>
        /// A deleted site 99 is added to location 1 before login, so the site list must leave it
        /// out.
        /// </summary>
        [Fact]
        public void JobStartsAfterVendorSiteAndPhoto()
        {
            lock (Store) Store.Sites.Add(new Backend.Site { siteId = 99, locationId = 1, name = "Alpha Old Bay", deleted = true });
            using var s = LoggedIn("obrovio", "Obrovio#1", "ObrovioStartActivity");
            // The photo is queued before the job button because Step 2's OK, later in this flow,
            // takes it.
            s.Do("camera " + Images.Photo());
            var picker = s.Do("click btnCompleteJob");
            Assert.Equal("Select Vendor", Dialog(s).Title);
            // acc-100 matches ACC-100 and Acc-100; Gamma (ACC-200) and the deleted Delta are left out.
            Assert.Contains("row 0: \"Alpha Motors\" | \"1\"", picker);
            Assert.Contains("row 1: \"Beta Garage\" | \"2\"", picker);
            Assert.DoesNotContain("row 2", picker);
            // #7 is the picker list, and row 0 is the first vendor.
            s.Do("item #7 0");
            Assert.Equal(("Confirm vendor ", "Alpha Motors"), (Dialog(s).Title, Dialog(s).Message));
            s.Do("press OK");
            Assert.Equal("Select Site", Dialog(s).Title);
            Assert.DoesNotContain("Alpha Old Bay", s.Do("screen"));
            // Row 1 of the site list, Alpha South, becomes siteId 2 in the job.
            s.Do("item #7 1");
            Assert.Equal(("Confirm site", "Alpha South"), (Dialog(s).Title, Dialog(s).Message));
            s.Do("press OK");
            Assert.Equal("Step 2", Dialog(s).Title);
            s.Do("press OK");
            var job = Handed(s);
            // On this path the job's operator is the team's name and number.
            Assert.Equal(("Red Team", "T100", "1", "2", "ACC-100"), (job.OperatorName, job.OperatorNumber, job.locationId, job.siteId, job.accountNumber));
            Assert.StartsWith(Path.Combine(s.Dir, "sdcard", "DCIM"), job.imgPath);
            Assert.True(File.Exists(job.imgPath));
            Assert.Equal("RED TEAM", s.View<TextView>(Resource.Id.txtJobOperator).Text);
            Assert.Equal("Alpha Motors", s.View<TextView>(Resource.Id.txtLocationName).Text);
        }

        /// <summary>
        /// No photo is queued, so Step 2's OK ends in the cancellation toast and the start screen
        /// stays.
        /// </summary>
        [Fact]
        public void WithoutAPhotoQueuedTheUserStays()
        {
            using var s = LoggedIn("obrovio", "Obrovio#1", "ObrovioStartActivity");
            s.Do("click btnCompleteJob");
            s.Do("item #7 1");
            s.Do("press OK");
            Assert.Equal("Step 2", Dialog(s).Title);
            s.Do("press OK");
            s.WaitToast("User has cancelled the operation");
            Assert.Equal("ObrovioStartActivity", s.Phone.Top.GetType().Name);
        }

        /// <summary>
        /// With one vendor, obrovio2 skips the pickers and the job opens at once with no photo.
        /// After its linked account becomes ACC-999, a new login finds no vendor.
        /// </summary>
        [Fact]
        public void WithoutTakePictureTheOneVendorOpensTheJobAtOnceAndNoVendorStays()
        {
            using var s = LoggedIn("obrovio2", "Obrovio#2", "ObrovioStartActivity");
            s.Do("click btnCompleteJob");
            var job = Handed(s);
            Assert.Equal(("Blue Team", "T200", "3", "4", null), (job.OperatorName, job.OperatorNumber, job.locationId, job.siteId, job.imgPath));
            Assert.Equal("BLUE TEAM", s.View<TextView>(Resource.Id.txtJobOperator).Text);
            Assert.Equal("Gamma Depot", s.View<TextView>(Resource.Id.txtLocationName).Text);
            lock (Store) Store.UserByName("obrovio2").ObrovioLinkedAcc = "ACC-999";
            using var none = LoggedIn("obrovio2", "Obrovio#2", "ObrovioStartActivity");
            none.Do("click btnCompleteJob");
            none.WaitToast("No vendor found");
            Assert.Equal("ObrovioStartActivity", none.Phone.Top.GetType().Name);
        }

        /// <summary>
        /// #2 is the period spinner and #3 the generate button. The total of 6 is the sum of the
        /// four bars, 2 + 1 + 1 + 2.
        /// </summary>
        [Fact]
        public void ReportCountsTheJobsPerCodeOfThePeriod()
        {
            using var s = LoggedIn("obrovio", "Obrovio#1", "ObrovioStartActivity");
            s.Do("click btnReports");
            s.WaitActivity("ObrovioReportActivity");
            s.Do("select #2 3");
            s.Do("click #3");
            s.WaitToast("Total: 6");
            Assert.Contains("PlotView \"Cleans per code\" labels [EX, WX, IN, FV] values [2, 1, 1, 2]", s.Do("screen"));
        }

        /// <summary>
        /// obrovio3 has no members, so the job button warns. The report for spinner index 2 totals
        /// 0, with no labels or values.
        /// </summary>
        [Fact]
        public void TeamWithoutMembersCannotStartAJobAndHasAnEmptyReport()
        {
            using var s = LoggedIn("obrovio3", "Obrovio#3", "ObrovioStartActivity");
            s.Do("click btnCompleteJob");
            Assert.Equal(("Warning", "You must add team members"), (Dialog(s).Title, Dialog(s).Message));
            s.Do("press OK");
            s.Do("click btnReports");
            s.WaitActivity("ObrovioReportActivity");
            s.Do("select #2 2");
            s.Do("click #3");
            s.WaitToast("Total: 0");
            Assert.Contains("PlotView \"Cleans per code\" labels [] values []", s.Do("screen"));
        }
    }
}
