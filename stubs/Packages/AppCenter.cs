// Stand-in for the Microsoft.AppCenter packages: Start does nothing; TrackError writes the error
// and its properties to standard error.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services) { }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics { }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            var props = properties == null ? "" : string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}"));
            var text = $"{exception.GetType().Name}: {exception.Message} [{props}]";
            Console.Error.WriteLine("TrackError: " + text);
            Handset.Phone.Current?.Track(text);
        }
    }
}
