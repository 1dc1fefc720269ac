/*
 * Sets up the shared environment for the phone tests. Field launches a blob storage emulator
 * process on a free loopback port, polls until it accepts connections (for up to 60 seconds), and
 * publishes its connection string through the OBROVIO_STORAGE environment variable. The "field"
 * collection gives one Field to every FieldTests subclass for the whole run, and xUnit does not
 * run tests of one collection in parallel, which matters because all settings are process-wide
 * environment variables. Each FieldTests instance starts its own back end from the sample seed,
 * points the API settings at it, and stops it on dispose. FieldTests also carries shared helpers
 * for logging in, waiting on dialogs, reading intent extras, stored jobs and blobs.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Android.Content;
using Backend;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace OBROVIO.Droid.Tests
{
    /// <summary>Azurite on a free loopback port, for the whole run.</summary>
    public sealed class Field : IDisposable
    {
        /// <summary>
        /// Computed once from this source file's path; the emulator and seed paths are built from
        /// it.
        /// </summary>
        public static readonly string Root = FindRoot();
        readonly Process azurite;
        /// <summary>
        /// A fresh temp folder for the emulator's data, deleted in Dispose.
        /// </summary>
        readonly string data = Directory.CreateTempSubdirectory("azurite").FullName;

        public Field()
        {
            // The OS picks the port, which is released again so the emulator can bind it.
            var port = FreePort();
            azurite = Process.Start(new ProcessStartInfo(Path.Combine(Root, "stubs/azurite/node_modules/.bin/azurite-blob"),
                $"--silent --skipApiVersionCheck --blobHost 127.0.0.1 --blobPort {port} --location {data}") { UseShellExecute = false });
            var sw = Stopwatch.StartNew();
            // Polls every 100 ms and gives up after 60 seconds.
            while (!Listening(port))
            {
                if (sw.Elapsed > TimeSpan.FromSeconds(60)) throw new TimeoutException("Azurite did not start");
                Thread.Sleep(100);
            }
            // The BlobEndpoint segment comes last in this string, which WithoutStorage relies on
            // when it replaces everything after "BlobEndpoint=".
            Storage = "DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;"
                + $"BlobEndpoint=http://127.0.0.1:{port}/devstoreaccount1;";
            // Set process-wide so that app code reading OBROVIO_STORAGE in this process finds the
            // emulator.
            Environment.SetEnvironmentVariable("OBROVIO_STORAGE", Storage);
        }

        public string Storage { get; }

        /// <summary>A back end on the sample seed, on a free port, with the settings pointed at it.</summary>
        public (WebApplication App, Store Store) StartBackend()
        {
            // Port 0 lets the server bind any free port; Server.Address then reports the address
            // it actually bound.
            var app = Server.StartAsync(Path.Combine(Root, "stubs/Backend/seed.json"), "http://127.0.0.1:0", Storage).GetAwaiter().GetResult();
            var address = Server.Address(app);
            // All four API settings, including the plate-read service, point at this one back end.
            foreach (var setting in new[] { "OBROVIO_API_URL", "OBROVIO_JOBS_API_URL", "OBROVIO_REPORTS_API_URL", "OPENALPR_API_URL" })
                Environment.SetEnvironmentVariable(setting, address);
            // The Store comes from the app's own services, so tests read and change the same
            // instance the server uses. Callers lock on it.
            return (app, app.Services.GetRequiredService<Store>());
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Returns true once a TCP connect succeeds; a SocketException means nothing is listening
        /// yet.
        /// </summary>
        static bool Listening(int port)
        {
            try
            {
                using var client = new TcpClient();
                client.Connect(IPAddress.Loopback, port);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// CallerFilePath fills source with this file's path at compile time. The loop walks up
        /// parent folders until it finds the one holding OBROVIO.Droid.sln; if none does, dir
        /// becomes null and Path.Combine throws.
        /// </summary>
        static string FindRoot([System.Runtime.CompilerServices.CallerFilePath] string source = "")
        {
            var dir = Path.GetDirectoryName(source);
            while (!File.Exists(Path.Combine(dir, "OBROVIO.Droid.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            // Kills the process together with its descendants, and waits for it to exit before
            // deleting the data folder it writes to.
            azurite.Kill(true);
            azurite.WaitForExit();
            Directory.Delete(data, true);
        }
    }

    /// <summary>A test class with its own back end on the sample seed.</summary>
    [Collection("field")]
    public abstract class FieldTests : IDisposable
    {
        protected readonly Field Field;
        protected readonly WebApplication Backend;
        protected readonly Store Store;

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own back end on the
        /// shared emulator.
        /// </summary>
        protected FieldTests(Field field)
        {
            Field = field;
            (Backend, Store) = field.StartBackend();
        }

        public void Dispose() => Backend.StopAsync().Wait();

        /// <summary>Runs the action with the photo storage pointed at the back end, which refuses every blob call.</summary>
        protected void WithoutStorage(Action action)
        {
            // Swaps only the endpoint text after "BlobEndpoint=" for the back end's address plus
            // "/devstoreaccount1;", keeping the account name and key. The finally block restores
            // the emulator's string even if the action throws.
            Environment.SetEnvironmentVariable("OBROVIO_STORAGE", Field.Storage.Replace(Field.Storage.Split("BlobEndpoint=")[1], Server.Address(Backend) + "/devstoreaccount1;"));
            try { action(); }
            finally { Environment.SetEnvironmentVariable("OBROVIO_STORAGE", Field.Storage); }
        }

        protected static ISharedPreferences Prefs => Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);

        protected static Android.App.AlertDialog Dialog(PhoneSession s, string title)
        {
            // Waits until the top dialog is an AlertDialog with this exact title; the cast after
            // the wait then cannot fail on type.
            s.WaitFor(() => (s.Phone.TopDialog as Android.App.AlertDialog)?.Title == title, $"dialog \"{title}\"");
            return (Android.App.AlertDialog)s.Phone.TopDialog;
        }

        /// <summary>The screen's number of the nth view that the pattern matches, e.g. "ListView".</summary>
        protected static string Num(PhoneSession s, string what, int nth = 0) =>
            "#" + System.Text.RegularExpressions.Regex.Matches(s.Do("screen"), @"#(\d+) - " + what)[nth].Groups[1].Value;

        /// <summary>
        /// Runs on the phone's thread and reads the extra from the activity now on top.
        /// </summary>
        protected static string Extra(PhoneSession s, string name) => s.Phone.Run(() => s.Phone.Top.Intent.GetStringExtra(name));

        /// <summary>The JobData that JobCompleteActivity was handed.</summary>
        protected static OBROVIO.Droid.Models.JobViewModel Handed(PhoneSession s)
        {
            // Waiting first ensures the extra is read from JobCompleteActivity and not from the
            // screen before it.
            s.WaitActivity("JobCompleteActivity");
            return Newtonsoft.Json.JsonConvert.DeserializeObject<OBROVIO.Droid.Models.JobViewModel>(Extra(s, "JobData"));
        }

        protected Job StoredJob(string id)
        {
            // The lock is needed because server request threads use the same Store; Single throws
            // if the id matches no job or more than one.
            lock (Store) return Store.Jobs.Single(j => j.JobId.ToString() == id);
        }

        /// <summary>
        /// Builds the blob reference from the full URL, using the emulator account's credentials
        /// parsed from the connection string.
        /// </summary>
        protected Microsoft.WindowsAzure.Storage.Blob.CloudBlockBlob Blob(string url) =>
            new(new Uri(url), Microsoft.WindowsAzure.Storage.CloudStorageAccount.Parse(Field.Storage).Credentials);

        protected byte[] Content(string url)
        {
            var stream = new MemoryStream();
            Blob(url).DownloadToStreamAsync(stream).Wait();
            return stream.ToArray();
        }

        /// <summary>
        /// A null screen skips the wait, and passing a session reuses it instead of creating a new
        /// one.
        /// </summary>
        protected static PhoneSession LoggedIn(string user, string password, string screen, PhoneSession session = null)
        {
            var s = session ?? new PhoneSession();
            s.WaitActivity("MainActivity");
            s.Do($"type txtUsername {user}");
            s.Do($"type txtPass {password}");
            s.Do("click btnLogin");
            if (screen != null) s.WaitActivity(screen);
            return s;
        }
    }

    /// <summary>
    /// Binds the "field" collection to a single Field instance shared by every test class in it.
    /// </summary>
    [CollectionDefinition("field")]
    public class FieldCollection : ICollectionFixture<Field> { }
}
