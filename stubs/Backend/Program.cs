// Stand-in for the app's back-end hosts (API, JOBS, REPORTS) and the plate-recognition service: its calls.
using System.Globalization;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using ZXing;
using FormatException = System.FormatException;
using LogLevel = Microsoft.Extensions.Logging.LogLevel;

namespace Backend;

static class Program
{
    static async Task Main(string[] args)
    {
        string url = "http://127.0.0.1:5080", seed = Path.Combine(AppContext.BaseDirectory, "seed.json");
        for (var i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--urls") url = args[++i];
            else if (args[i] == "--seed") seed = args[++i];
        }
        var storage = Environment.GetEnvironmentVariable("OBROVIO_STORAGE");
        var app = await Server.StartAsync(seed, url, string.IsNullOrEmpty(storage) ? null : storage);
        Console.WriteLine("Back end listening on " + Server.Address(app));
        await app.WaitForShutdownAsync();
    }
}

public static class Server
{
    static readonly string[] Open = { "/token", "/api/user/qr", "/v2/recognize_bytes" };

    /// <summary>Starts the back end on url (port 0: a free one) with the seed's data; with storage (a connection string) it creates the "obrovio" container first.</summary>
    public static async Task<WebApplication> StartAsync(string seedPath, string url, string storage = null)
    {
        var store = Store.Load(seedPath);
        if (storage != null)
            await CloudStorageAccount.Parse(storage).CreateCloudBlobClient().GetContainerReference("obrovio")
                .CreateIfNotExistsAsync(BlobContainerPublicAccessType.Blob, null, null);

        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.UseUrls(url);
        builder.Services.AddSingleton(store);
        var app = builder.Build();

        app.Use(async (ctx, next) =>
        {
            if (!Open.Contains(ctx.Request.Path.Value.TrimEnd('/'), StringComparer.OrdinalIgnoreCase))
            {
                var auth = ctx.Request.Headers.Authorization.ToString();
                User user;
                lock (store) user = auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? store.UserOfToken(auth[7..].Trim()) : null;
                if (user == null)
                {
                    ctx.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }
                ctx.Items["user"] = user;
            }
            await next();
        });
        Map(app, store);
        await app.StartAsync();
        return app;
    }

    /// <summary>The bound base address of a started back end, e.g. "http://127.0.0.1:41234/".</summary>
    public static string Address(WebApplication app) => app.Urls.First().TrimEnd('/') + "/";

    static User Me(HttpContext ctx) => (User)ctx.Items["user"];
    static IResult Json(object o, int status = 200) => Results.Text(JsonConvert.SerializeObject(o), "application/json", null, status);
    static async Task<string> Body(HttpRequest r) => await new StreamReader(r.Body).ReadToEndAsync();
    static async Task<JObject> JsonBody(HttpRequest r)
    {
        try { return JObject.Parse(await Body(r)); }
        catch (JsonReaderException) { return new JObject(); }
    }
    static JToken Get(JObject o, string name) => o.GetValue(name, StringComparison.OrdinalIgnoreCase);
    // A body that holds a JSON string, or its bare text.
    static async Task<string> StringBody(HttpRequest r)
    {
        var body = (await Body(r)).Trim();
        try { return body.StartsWith('"') ? JsonConvert.DeserializeObject<string>(body) : body; }
        catch (JsonReaderException) { return body; }
    }
    static int Int(string s) => int.TryParse(s, out var n) ? n : 0;
    static string Reg(string s) => string.Concat((s ?? "").Where(c => !char.IsWhiteSpace(c))).ToUpperInvariant();

    static void Map(WebApplication app, Store store)
    {
        app.MapPost("/token", async (HttpRequest r) =>
        {
            var form = r.HasFormContentType ? await r.ReadFormAsync() : null;
            lock (store)
            {
                var u = form == null ? null : store.UserByName(form["UserName"]);
                if (u == null || form["grant_type"] != "password" || !Store.PasswordMatches(u, form["Password"]))
                    return Json(new { error = "invalid_grant", error_description = "The user name or password is incorrect." }, 400);
                return Json(new
                {
                    access_token = store.IssueToken(u.Id), token_type = "bearer", expires_in = store.TokenMinutes * 60,
                    roles = string.Join(",", u.Roles), u.FirstName, u.LastName, u.IsActive, u.amsUser, u.DuplicateInterval,
                    u.CheckInOut, u.TakePicture, u.UserName, u.Email,
                });
            }
        });

        app.MapPost("/api/user/qr", async (HttpRequest r) =>
        {
            var qr = await StringBody(r);
            lock (store)
            {
                var u = store.Users.FirstOrDefault(x => !string.IsNullOrEmpty(x.QRtoken) && x.QRtoken == qr);
                return u == null ? Results.NotFound() : Json(new { u.QRtoken, username = u.UserName, passwordHash = Store.Hash(u.Password) });
            }
        });

        app.MapPost("/api/user/username", async (HttpRequest r) =>
        {
            var name = (string)Get(await JsonBody(r), "UserName");
            lock (store)
            {
                var u = store.UserByName(name);
                return u == null ? Results.NotFound() : Json(store.UserJson(u));
            }
        });

        app.MapGet("/api/user/idurl", (HttpContext c, string u) => Me(c).Id == u ? Results.Ok() : Results.Unauthorized());

        app.MapGet("/api/team/getTeam", (string UserId) =>
        {
            lock (store)
            {
                var t = store.TeamOf(UserId);
                return t == null ? Results.NotFound() : Json(new { t.Name, t.Number, MembersCount = t.Members.Count.ToString() });
            }
        });

        app.MapGet("/api/team/get", (string UserId) =>
        {
            lock (store)
            {
                var t = store.TeamOf(UserId);
                return t == null ? Results.NotFound() : Json(t.Members);
            }
        });

        app.MapPost("/api/team/add", (string UserId, string OperatorName, string OperatorNumber) =>
        {
            lock (store)
            {
                var t = store.TeamOf(UserId);
                if (t == null) return Results.NotFound();
                if (string.IsNullOrWhiteSpace(OperatorNumber)) return Json("Operator number is missing", 400);
                var member = new TeamMember
                {
                    TeamMembersId = Store.NextId(store.Teams.SelectMany(x => x.Members), m => m.TeamMembersId),
                    OperatorName = OperatorName, OperatorNumber = OperatorNumber,
                };
                t.Members.Add(member);
                return Json(member);
            }
        });

        app.MapDelete("/api/team/delete", (int id) =>
        {
            lock (store)
            {
                var t = store.Teams.FirstOrDefault(x => x.Members.Any(m => m.TeamMembersId == id));
                if (t == null) return Results.NotFound();
                t.Members.RemoveAll(m => m.TeamMembersId == id);
                return Results.Ok();
            }
        });

        IResult CheckOperator(User u, string number)
        {
            lock (store)
            {
                var op = store.Operators.FirstOrDefault(o => o.customerId == u.CustomerId && o.IsActive
                    && string.Equals(o.Number, number?.Trim(), StringComparison.OrdinalIgnoreCase));
                return Json(op == null
                    ? new { Status = "0", OperatorName = (string)null, ErrorMessage = "Operator not found or not active" }
                    : new { Status = "1", OperatorName = op.Name, ErrorMessage = (string)null });
            }
        }
        app.MapGet("/api/user/checkOperator", (HttpContext c, string token, string operatorNumber) =>
            string.IsNullOrEmpty(Me(c).amsToken) || token != Me(c).amsToken
                ? Json(new { Status = "0", ErrorMessage = "AMS token not valid" })
                : CheckOperator(Me(c), operatorNumber));
        app.MapGet("/api/user/checkOperatorNoAMS", (HttpContext c, string operatorNumber) => CheckOperator(Me(c), operatorNumber));

        app.MapPut("/api/job", async (HttpContext c) =>
        {
            Job job;
            try { job = JsonConvert.DeserializeObject<Job>(await Body(c.Request)); }
            catch (JsonException) { return Json("Job is not valid JSON", 400); }
            if (job == null) return Json("Job is missing", 400);
            var u = Me(c);
            lock (store)
            {
                var site = store.SiteOf(u.CustomerId, job.siteId);
                if (string.IsNullOrWhiteSpace(job.identyfier)) return Json("Car registration is missing", 400);
                if (site == null) return Json("Site not found", 400);
                if (!store.Codes.Any(x => x.siteId == site.siteId && x.isActive && x.code == job.Code)) return Json("Code is not active at this site", 400);
                job.JobId = Store.NextId(store.Jobs, j => j.JobId);
                job.userId = u.Id;
                job.CreatedAt = DateTime.Now;
                job.Images = new();
                job.VehicleCheck = null;
                job.FormId = null;
                job.FormAnswers = null;
                store.Jobs.Add(job);
                return Results.Text(job.JobId.ToString(), "application/json");
            }
        });

        app.MapPut("/api/team/upload", (HttpContext c, int jobID, string endpoint) =>
        {
            lock (store)
            {
                var job = store.JobOf(Me(c).CustomerId, jobID);
                if (job == null) return Results.NotFound();
                if (string.IsNullOrWhiteSpace(endpoint)) return Json("Endpoint is missing", 400);
                job.Images.Add(endpoint);
                return Results.Ok();
            }
        });

        IResult Jobs(Func<Job, bool> which, string dateFilter)
        {
            var now = DateTime.Now;
            lock (store)
                return Json(store.Jobs.Where(j => which(j) && Store.InPeriod(j.CreatedAt, Int(dateFilter), now))
                    .OrderBy(j => j.CreatedAt).ThenBy(j => j.JobId).ToList());
        }
        app.MapPost("/api/job/bcareport", (string empNumber, string dateFilter) => Jobs(j => j.userId == empNumber, dateFilter));
        app.MapPost("/api/job/report", (string empNumber, string dateFilter) =>
            Jobs(j => string.Equals(j.OperatorNumber, empNumber?.Trim(), StringComparison.OrdinalIgnoreCase), dateFilter));

        app.MapGet("/api/vehicle/lookup", (HttpContext c, string reg) =>
        {
            var u = Me(c);
            lock (store)
                return Json(store.Jobs
                    .Where(j => Reg(reg) != "" && Reg(j.identyfier) == Reg(reg) && store.UserById(j.userId)?.CustomerId == u.CustomerId)
                    .OrderByDescending(j => j.CreatedAt).ThenByDescending(j => j.JobId)
                    .Select(j => new
                    {
                        createdAt = j.CreatedAt.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                        carReg = j.identyfier, code = j.Code, completedBy = j.OperatorName,
                        site = store.Sites.FirstOrDefault(s => s.siteId.ToString() == j.siteId)?.name,
                        isVehicleCheck = j.VehicleCheck != null, isFormCompleted = j.FormAnswers != null,
                    }).ToList());
        });

        // The app strips the quotes of the answer and takes "1" as saved, anything else as the message to show.
        app.MapPost("/api/forms/SaveVehicleCheck", async (HttpContext c) =>
        {
            var body = await JsonBody(c.Request);
            var check = Get(body, "VehicleCheck") is JObject vc ? vc.ToObject<VehicleCheck>() : null;
            lock (store)
            {
                var job = store.JobOf(Me(c).CustomerId, Int((string)Get(body, "JobId")));
                if (job == null) return Json("Job not found", 400);
                if (check == null) return Json("Vehicle check is missing", 400);
                if (job.VehicleCheck != null) return Json("Vehicle check already saved for this job", 400);
                if (check.CurrentMileage <= 0) return Json("Mileage must be greater than 0", 400);
                check.VehicleChecksId = Store.NextId(store.Jobs.Where(j => j.VehicleCheck != null), j => j.VehicleCheck.VehicleChecksId);
                check.CreatedAt ??= DateTime.Now;
                job.VehicleCheck = check;
                return Json("1");
            }
        });

        app.MapGet("/api/forms/getforms", (int customerId) =>
        {
            lock (store)
                return Json(store.Forms.Where(f => f.customerId == customerId && f.isActive).Select(f => new
                {
                    f.FormsId, f.Name, f.Email, f.isEmailSent, f.isActive,
                    Questions = f.Questions.Where(q => q.isActive).OrderBy(q => q.Order).ToList(),
                }).ToList());
        });

        app.MapPost("/api/forms/submitforms", async (HttpContext c) =>
        {
            var body = await JsonBody(c.Request);
            var answers = Get(body, "FormAnswers") is JArray list ? list.ToObject<List<FormAnswer>>() : new();
            var u = Me(c);
            lock (store)
            {
                var job = store.JobOf(u.CustomerId, Int((string)Get(body, "JobId")));
                var formId = Int((string)Get(body, "FormId"));
                if (job == null) return Json("Job not found", 400);
                if (!store.Forms.Any(f => f.FormsId == formId && f.customerId == u.CustomerId && f.isActive)) return Json("Form not found", 400);
                var next = Store.NextId(store.Jobs.Where(j => j.FormAnswers != null).SelectMany(j => j.FormAnswers), a => a.FormsAnswersId);
                foreach (var a in answers) a.FormsAnswersId = next++;
                job.FormId = formId;
                job.FormAnswers = answers;
                return Json("1");
            }
        });

        // OpenALPR's call, authorised by its secret_key, not a bearer token. A QR code stands for a plate.
        app.MapPost("/v2/recognize_bytes", async (HttpRequest r) =>
        {
            // Any non-empty secret_key is accepted here, whereas the OpenALPR cloud service
            // rejects a key that does not belong to an account.
            if (string.IsNullOrEmpty(r.Query["secret_key"])) return Results.Unauthorized();
            int delay;
            lock (store)
                if (!store.PlateDelayMs.TryGetValue(r.Query["country"].ToString(), out delay)) store.PlateDelayMs.TryGetValue("*", out delay);
            if (delay > 0) await Task.Delay(delay);
            byte[] image;
            try { image = Convert.FromBase64String(await StringBody(r)); }
            catch (FormatException) { return Json(new { error = "image_bytes is not base64" }, 400); }
            var topn = int.TryParse(r.Query["topn"], out var n) ? n : 10;
            // Each result carries only a plate and a fixed confidence of 90, while OpenALPR
            // reports a measured confidence for each plate along with its coordinates, candidates
            // and region.
            return Json(new { results = ReadQrCodes(image).Take(topn).Select(t => new { plate = t, confidence = 90.0 }).ToList() });
        });
    }

    static List<string> ReadQrCodes(byte[] image)
    {
        using var decoded = SKBitmap.Decode(image);
        if (decoded == null) return new();
        using var bgra = decoded.Copy(SKColorType.Bgra8888);
        var reader = new BarcodeReaderGeneric { Options = { TryHarder = true, PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.QR_CODE } } };
        var found = reader.DecodeMultiple(new RGBLuminanceSource(bgra.Bytes, bgra.Width, bgra.Height, RGBLuminanceSource.BitmapFormat.BGRA32));
        return found?.Select(x => x.Text).Distinct().ToList() ?? new();
    }
}
