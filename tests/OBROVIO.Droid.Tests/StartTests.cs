/*
 * Checks the login screen after boot: the version text, the three network indicators, and the
 * refusal of blank or offline logins.
 */
using Android.Widget;
using Xunit;

namespace OBROVIO.Droid.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Reads the drawable names of the no-internet, bad-wifi and bad-LTE images, in that order.
        /// </summary>
        static string[] Indicators(PhoneSession s) => new[] { Resource.Id.noInternetImage, Resource.Id.badWifiImage, Resource.Id.badLTEImage }
            .Select(id => s.View<ImageView>(id).DrawableName).ToArray();

        [Fact]
        public void SplashOpensTheLoginScreenWithVersionAndIndicators()
        {
            using var s = new PhoneSession();
            s.WaitActivity("MainActivity");
            Assert.Equal("v1.0", s.View<TextView>(Resource.Id.tvVersion).Text);
            Assert.Equal(new[] { "greenCheck", "greenCheck", "greenCheck" }, Indicators(s));
            var screen = s.Do("screen");
            Assert.Contains("txtUsername", screen);
            Assert.Contains("ibtnLogin", screen);
        }

        [Fact]
        public void BlankFieldsAreRefused()
        {
            using var s = new PhoneSession();
            s.WaitActivity("MainActivity");
            Assert.Contains("toast: Username and password can not be blank.", s.Do("click btnLogin"));
            Assert.Equal("MainActivity", s.Phone.Top.GetType().Name);
        }

        /// <summary>
        /// Offline, all three indicators show redx. On cellular only the bad-wifi image stays red,
        /// while the other two show greenCheck.
        /// </summary>
        [Fact]
        public void OfflineLoginShowsCrossesAndCellularShowsLte()
        {
            using var s = new PhoneSession();
            s.WaitActivity("MainActivity");
            s.Do("network off");
            Assert.Contains("toast: No internet connection", s.Do("click btnLogin"));
            Assert.Equal(new[] { "redx", "redx", "redx" }, Indicators(s));
            s.Do("network cellular");
            s.Do("click btnLogin");
            Assert.Equal(new[] { "greenCheck", "redx", "greenCheck" }, Indicators(s));
        }
    }
}
