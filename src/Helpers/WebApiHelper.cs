/*
 * Wraps HttpClient for calls to the jobs API. Each call builds a new client with the base address,
 * a JSON Accept header and the stored bearer token, then sends the chosen verb. It returns the
 * body text, a success flag and the status name. The base address comes from the
 * OBROVIO_JOBS_API_URL environment variable, with a fixed default when that is unset.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using OBROVIO.Droid.Models;
using Newtonsoft.Json;

namespace OBROVIO.Droid.Helpers
{
    public class WebApiHelper
    {
        public enum HttpMethod
        {
            Get,
            Post,
            Put,
            Delete
        }

        public class HttpClientResponse
        {
            public bool isOK { get; set; }
            public string Content { get; set; }
            public string StatusCode { get; set; }
        }

        /// <summary>
        /// Evaluated on every access, so a changed environment variable takes effect on the next
        /// call.
        /// </summary>
        private static string url => System.Environment.GetEnvironmentVariable("OBROVIO_JOBS_API_URL") ?? "https://jobsapi.example";
        /// <summary>
        /// method is the path relative to the base address; data is the JSON body of a Post or
        /// Put.
        /// </summary>
        public async Task<HttpClientResponse> Post(string method, object data, HttpMethod httpmethod)
        {
            HttpResponseMessage response = null;
            HttpClientResponse responseClient = new HttpClientResponse();
            using (var http = new HttpClient())
            {
                http.BaseAddress = new Uri(url);
                http.DefaultRequestHeaders.Accept.Clear();
                http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // The token is read on every call, so a token updated in LocalData is used by the
                // next request.
                http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", LocalData.GetToken());

                switch (httpmethod)
                {
                    case HttpMethod.Get:

                        response = await http.GetAsync(method);
                        break;
                    case HttpMethod.Post:
                        // A null body sends a POST with no content; otherwise data is serialized
                        // to UTF-8 JSON.
                        if (data != null)
                        {
                            HttpContent contents = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                            response = await http.PostAsync(method, contents);
                        }
                        else
                        {
                            response = await http.PostAsync(method, null);
                        }

                        break;
                    case HttpMethod.Put:
                        // Same body rule as Post: null sends no content.
                        response = await http.PutAsync(method, data == null ? null : new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json"));
                        break;
                    case HttpMethod.Delete:
                        response = await http.DeleteAsync(method);
                        break;
                }

                // Non-success responses do not throw, so callers must check isOK. StatusCode holds
                // the enum name, such as NotFound, not the number.
                responseClient.Content = response.Content.ReadAsStringAsync().Result;
                responseClient.isOK = response.IsSuccessStatusCode;
                responseClient.StatusCode = response.StatusCode.ToString();
            }
            return responseClient;
        }
    }
}
