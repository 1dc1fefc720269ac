/*
 * Reads and writes strings in the app's private "Variables" shared preferences, the same store
 * SplashScreen reads its login flags from. GetToken and GetUser are fixed-key shortcuts: "token"
 * holds the bearer token, and "userData" holds the user as JSON that GetUser turns back into an
 * AspNetUser.
 */
using System.Text;
using Android.Content;
using Newtonsoft.Json;
using OBROVIO.Droid.Models;

namespace OBROVIO.Droid.Helpers
{
    public class LocalData
    {
        public static bool AddData(string name, string value)
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            var prefEdit = prefs.Edit();
            prefEdit.PutString(name, value);
            // Commit writes synchronously, but its result is not checked, so the method returns
            // true in every case.
            prefEdit.Commit();
            return true;
        }

        public static string GetData(string name)
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            // Returns null for a name that was never stored.
            return prefs.GetString(name, null);
        }

        public static string GetToken()
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            return prefs.GetString("token", null);
        }

        public static AspNetUser GetUser()
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            var userString = prefs.GetString("userData", null);
            return JsonConvert.DeserializeObject<AspNetUser>(userString);
        }
    }
}
