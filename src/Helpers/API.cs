/*
 * Creates a RestSharp client whose base URL comes from the OBROVIO_API_URL environment variable,
 * or a fixed default when that is unset.
 */
using RestSharp;

namespace OBROVIO.Droid.Helpers
{
    public class API
    {
        public static RestClient GetClient()
        {
            return new RestClient(System.Environment.GetEnvironmentVariable("OBROVIO_API_URL") ?? "https://fieldapi.example");
        }
    }
}
