/*
 * Covers password and QR logins and what a later boot on the same storage does: which start screen
 * opens, which preferences are written, and how a refused token or a lost network is handled. A
 * new PhoneSession on an earlier session's Dir boots again on the same data.
 */
using Android.Content;
using Android.Widget;
using Backend;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace OBROVIO.Droid.Tests
{
    public class SignInTests : FieldTests
    {
        public SignInTests(Field field) : base(field) { }

        /// <summary>
        /// The stored token must map back to the obrovio user in Store. The team name, team number
        /// and member count of 2 must be saved.
        /// </summary>
        [Fact]
        public void ObrovioUserLandsOnItsStartScreenWithTheTeamStored()
        {
            using var s = LoggedIn("obrovio", "Obrovio#1", "ObrovioStartActivity");
            Assert.Equal("OBROVIO Services\nRed Team T100", s.View<TextView>(Resource.Id.txtLabelEmployeeName).Text);
            Assert.Equal(Store.UserByName("obrovio").Id, Store.UserOfToken(Prefs.GetString("token", null)).Id);
            Assert.Contains("\"UserName\":\"obrovio\"", Prefs.GetString("userData", null));
            Assert.Equal("obrovio", Prefs.GetString("LoginName", null));
            Assert.True(Prefs.GetBoolean("stayLoggedIn", false));
            Assert.True(Prefs.GetBoolean("ObrovioUserData", false));
            Assert.Equal(("Red Team", "T100", 2), (Prefs.GetString("ObrovioTeamName", null), Prefs.GetString("ObrovioTeamNumber", null), Prefs.GetInt("ObrovioTeamMembersCount", 0)));
        }

        /// <summary>
        /// This login stores both flags as false, yet the username field is filled in on the next
        /// boot.
        /// </summary>
        [Fact]
        public void OtherCustomerLandsOnNoAmsAndTheNameIsPrefilledNextStart()
        {
            string dir;
            using (var s = LoggedIn("northgate2", "Northgate#2", "NoAmsActivity"))
            {
                dir = s.Dir;
                Assert.Equal("Northgate Car Rental", s.View<TextView>(Resource.Id.txtCustomerName).Text);
                Assert.False(Prefs.GetBoolean("ObrovioUserData", false));
                Assert.False(Prefs.GetBoolean("stayLoggedIn", true));
            }
            using var again = new PhoneSession(dir);
            again.WaitActivity("MainActivity");
            Assert.Equal("northgate2", again.View<EditText>(Resource.Id.txtUsername).Text);
        }

        /// <summary>
        /// Both failed logins run on session s and stay on MainActivity, and neither stores a
        /// token.
        /// </summary>
        [Fact]
        public void WrongPasswordAndNonAppUserStayOnTheLoginScreen()
        {
            using var s = LoggedIn("obrovio", "nope", null);
            s.WaitToast("Invalid username or password");
            LoggedIn("manager", "Manager#1", null, s);
            s.WaitToast("User is not an app user");
            Assert.Equal("MainActivity", s.Phone.Top.GetType().Name);
            Assert.Null(Prefs.GetString("token", null));
        }

        /// <summary>
        /// The QR image is queued before the QR login button reads it, and the login opens the
        /// Obrovio start screen.
        /// </summary>
        [Fact]
        public void QrLoginTurnsTheIdCardIntoALogin()
        {
            using var s = new PhoneSession();
            s.WaitActivity("MainActivity");
            s.Do("camera " + Images.Qr("QR-OBR-5F2A9C"));
            s.Do("click ibtnLogin");
            s.WaitActivity("ObrovioStartActivity");
            Assert.Equal("OBROVIO Services\nRed Team T100", s.View<TextView>(Resource.Id.txtLabelEmployeeName).Text);
        }

        [Fact]
        public void QrLoginWithoutACodeIsUnreadable()
        {
            using var s = new PhoneSession();
            s.WaitActivity("MainActivity");
            s.Do("camera " + Images.Photo());
            s.Do("click ibtnLogin");
            s.WaitToast("Code unreadable");
            Assert.Equal("MainActivity", s.Phone.Top.GetType().Name);
        }

        /// <summary>
        /// After an Obrovio login, the next boot opens ObrovioStartActivity with no MainActivity on
        /// the stack.
        /// </summary>
        [Fact]
        public void AKeptLoginSkipsTheLoginScreen()
        {
            string dir;
            using (var s = LoggedIn("obrovio", "Obrovio#1", "ObrovioStartActivity")) dir = s.Dir;
            using var again = new PhoneSession(dir);
            again.WaitActivity("ObrovioStartActivity");
            Assert.DoesNotContain(again.Phone.Stack, a => a is MainActivity);
        }

        /// <summary>
        /// A northgate login made after the Obrovio one on the same storage is the one kept, so the
        /// third boot opens NoAmsActivity.
        /// </summary>
        [Fact]
        public void AnotherCustomersKeptLoginAfterAnObrovioLoginOpensNoAms()
        {
            string dir;
            using (var s = LoggedIn("obrovio2", "Obrovio#2", "ObrovioStartActivity")) dir = s.Dir;
            LoggedIn("northgate", "Northgate#1", "NoAmsActivity", new PhoneSession(dir)).Dispose();
            using var again = new PhoneSession(dir);
            again.WaitActivity("NoAmsActivity");
            Assert.Equal("Northgate Car Rental", again.View<TextView>(Resource.Id.txtCustomerName).Text);
        }

        [Fact]
        public void ARefusedTokenClearsTheFlagsAndOpensTheLoginScreen()
        {
            string dir;
            using (var s = LoggedIn("northgate", "Northgate#1", "NoAmsActivity"))
            {
                dir = s.Dir;
                // The token is made with Store's key for northgate but expired a minute earlier,
                // so the next boot refuses it.
                var expired = Store.MakeToken(Store.TokenKey, Store.UserByName("northgate").Id, DateTime.UtcNow.AddMinutes(-1));
                Prefs.Edit().PutString("token", expired).Commit();
            }
            using var again = new PhoneSession(dir);
            again.WaitActivity("MainActivity");
            Assert.False(Prefs.GetBoolean("stayLoggedIn", true));
            Assert.False(Prefs.GetBoolean("ObrovioUserData", true));
        }

        /// <summary>
        /// The network is off when the session closes, so the next boot shows the offline dialog.
        /// Back leaves the dialog open, and OK closes the app.
        /// </summary>
        [Fact]
        public void NoNetworkAtTheStartOffersOnlyToClose()
        {
            string dir;
            using (var s = LoggedIn("obrovio", "Obrovio#1", "ObrovioStartActivity"))
            {
                dir = s.Dir;
                s.Do("network off");
            }
            using var again = new PhoneSession(dir);
            again.WaitFor(() => (again.Phone.TopDialog as Android.App.AlertDialog)?.Message == "No internet connection. Please try again.", "the offline dialog");
            again.Do("back");
            Assert.NotNull(again.Phone.TopDialog);
            Assert.Contains("(app closed)", again.Do("press OK"));
        }
    }
}
