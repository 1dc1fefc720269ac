/*
 * Wraps one booted phone per test. Its waits fail with the current screen attached, and dispose
 * fails on any crash. Tests in this assembly run one at a time.
 */
using Handset;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBROVIO.Droid.Tests
{
    /// <summary>A phone booted with the app on a fresh PHONE_DIR, driven by the phone's commands.</summary>
    public sealed class PhoneSession : IDisposable
    {
        /// <summary>
        /// Passing an existing dir boots on that storage, keeping the preferences left by an
        /// earlier session.
        /// </summary>
        public PhoneSession(string dir = null)
        {
            Dir = dir ?? Directory.CreateTempSubdirectory("phone").FullName;
            Phone = Phone.Boot(typeof(MainActivity).Assembly, Dir);
        }

        public string Dir { get; }
        public Phone Phone { get; }

        public string[] Dcim => Directory.GetFiles(Path.Combine(Phone.SdCard, "DCIM"));

        public string Do(string command) => Phone.Command(command);

        /// <summary>
        /// On timeout the failure message includes the phone's current screen.
        /// </summary>
        public void WaitFor(Func<bool> condition, string what) =>
            Assert.True(Phone.WaitFor(condition), $"{what} never came. Screen:\n{Phone.Screen()}");

        public void WaitActivity(string name)
        {
            WaitFor(() => Phone.Top?.GetType().Name == name, name);
            Phone.WaitIdle();
        }

        public void WaitToast(string text) => WaitFor(() => Phone.Toasts.Contains(text), $"toast \"{text}\"");

        public T View<T>(int id) where T : Android.Views.View => Phone.Run(() => Phone.Top.FindViewById<T>(id));

        /// <summary>
        /// Any crash recorded during the test fails it here.
        /// </summary>
        public void Dispose()
        {
            Assert.Empty(Phone.Crashes);
            Phone.Dispose();
        }
    }
}
