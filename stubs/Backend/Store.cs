// Stand-in for the app's back-end hosts (API, JOBS, REPORTS) and the plate-recognition service: its data.
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend;

// Property names follow the JSON that the app reads, so they keep its mixed casing.
public class Customer
{
    public int customerId { get; set; }
    public string name { get; set; }
    public string logoAsset { get; set; }
    public DateTime createdAt { get; set; } = DateTime.Now;
    public bool deleted { get; set; }
    public bool isOBROVIO { get; set; }
    public string MileageLimit { get; set; }
}

public class Location
{
    public int locationId { get; set; }
    public int customerId { get; set; }
    public string name { get; set; }
    public string accountNo { get; set; }
    public DateTime createdAt { get; set; } = DateTime.Now;
    public bool deleted { get; set; }
}

public class Site
{
    public int siteId { get; set; }
    public int locationId { get; set; }
    public string name { get; set; }
    public DateTime createdAt { get; set; } = DateTime.Now;
    public bool deleted { get; set; }
}

public class Code
{
    public int codeId { get; set; }
    public int siteId { get; set; }
    public string code { get; set; }
    public string description { get; set; }
    public bool isActive { get; set; } = true;
    public double opsPrice { get; set; }
    public double cusPrice { get; set; }
}

public class User
{
    public string Id { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
    public List<string> Roles { get; set; } = new() { "AppUser" };
    public int CustomerId { get; set; }
    public string QRtoken { get; set; }
    public string Email { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public bool IsActive { get; set; } = true;
    public bool amsUser { get; set; }
    public int DuplicateInterval { get; set; }
    public bool CheckInOut { get; set; }
    public bool TakePicture { get; set; }
    public bool manualOperatorEntry { get; set; }
    public bool isPlateRead { get; set; }
    public bool isPlateManualEntry { get; set; }
    public string isPlateCountry { get; set; } = "gb";
    public string amsVersion { get; set; }
    public string amsToken { get; set; }
    public bool isUserCheckAMS { get; set; }
    public string TakeImagesCount { get; set; } = "1";
    public string ObrovioLinkedAcc { get; set; }
    public bool isRegScanner { get; set; }
    public bool isVehicleCheck { get; set; }
    public bool isForms { get; set; }
    public int CameraWidth { get; set; } = 1280;
    public int CameraHeight { get; set; } = 960;
    public int CameraQuality { get; set; } = 90;
    public int TaskTimeout { get; set; } = 10000;
}

public class Operator
{
    public int OperatorId { get; set; }
    public int customerId { get; set; }
    public string Name { get; set; }
    public string Number { get; set; }
    public bool IsActive { get; set; } = true;
}

public class Team
{
    public int TeamId { get; set; }
    public string UserId { get; set; }
    public string Name { get; set; }
    public string Number { get; set; }
    public List<TeamMember> Members { get; set; } = new();
}

public class TeamMember
{
    public int TeamMembersId { get; set; }
    public string OperatorName { get; set; }
    public string OperatorNumber { get; set; }
}

public class Form
{
    public int FormsId { get; set; }
    public int customerId { get; set; }
    public string Name { get; set; }
    public string Email { get; set; }
    public bool isEmailSent { get; set; }
    public bool isActive { get; set; } = true;
    public List<FormQuestion> Questions { get; set; } = new();
}

public class FormQuestion
{
    public int FormsQuestionsId { get; set; }
    public int Order { get; set; }
    public string Question { get; set; }
    public string Guidance { get; set; }
    public string Email { get; set; }
    public bool isEmailSend { get; set; }
    public bool isActive { get; set; } = true;
    public string AnswerBoxType { get; set; }
}

public class FormAnswer
{
    public int FormsAnswersId { get; set; }
    public int Order { get; set; }
    public string Question { get; set; }
    public string Answer { get; set; }
    public string Email { get; set; }
    public bool isEmailSend { get; set; }
    public string Notes { get; set; }
    public string ImageUrl { get; set; }
}

public class VehicleCheck
{
    public int VehicleChecksId { get; set; }
    public string Station { get; set; }
    public string StationCode { get; set; }
    public DateTime? CreatedAt { get; set; }
    public int CurrentMileage { get; set; }
    public bool MileageExceeded { get; set; }
    public string TyrePressureNSF { get; set; }
    public string TyrePressureNSR { get; set; }
    public string TyrePressureOSF { get; set; }
    public string TyrePressureOSR { get; set; }
    public string TyrePressureSpare { get; set; }
    public string TyreDepthNSF { get; set; }
    public string TyreDepthNSR { get; set; }
    public string TyreDepthOSF { get; set; }
    public string TyreDepthOSR { get; set; }
    public string TyreDepthSpare { get; set; }
    public bool ServiceRequired { get; set; }
    public float FuelLevel { get; set; }
    public string Notes { get; set; }
}

/// <summary>A stored job; serialized as is, it reads as the app's JobViewModel.</summary>
public class Job
{
    public int JobId { get; set; }
    public string userId { get; set; }
    public DateTime CreatedAt { get; set; } = DateTime.Now;
    public string OperatorName { get; set; }
    public string OperatorNumber { get; set; }
    public string imgPath { get; set; }
    public string Code { get; set; }
    public string accountNumber { get; set; }
    public string siteId { get; set; }
    public string locationId { get; set; }
    public string identyfier { get; set; }
    public bool isManualPlateEntry { get; set; }
    public bool isUserScanned { get; set; }
    public string amsToken { get; set; }
    public string amsVersion { get; set; }
    public List<string> Images { get; set; } = new();
    public VehicleCheck VehicleCheck { get; set; }
    public int? FormId { get; set; }
    public List<FormAnswer> FormAnswers { get; set; }

    // The seed dates its jobs relative to the start, so the report periods always find some.
    public double daysAgo { set => CreatedAt = DateTime.Now.AddDays(-value); }
}

/// <summary>The back end's state, loaded from the seed; lock on it while reading or changing it.</summary>
public class Store
{
    public string TokenKey { get; set; } = "obrovio-stand-in";
    public int TokenMinutes { get; set; } = 720;
    /// <summary>Delay of the plate service per country query value ("*": every request), in ms.</summary>
    public Dictionary<string, int> PlateDelayMs { get; set; } = new(StringComparer.OrdinalIgnoreCase);
    public List<Customer> Customers { get; set; } = new();
    public List<Location> Locations { get; set; } = new();
    public List<Site> Sites { get; set; } = new();
    public List<Code> Codes { get; set; } = new();
    public List<User> Users { get; set; } = new();
    public List<Operator> Operators { get; set; } = new();
    public List<Team> Teams { get; set; } = new();
    public List<Form> Forms { get; set; } = new();
    public List<Job> Jobs { get; set; } = new();

    public static Store Load(string path) => JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));

    public User UserById(string id) => Users.FirstOrDefault(u => u.Id == id);
    public User UserByName(string name) => Users.FirstOrDefault(u => string.Equals(u.UserName, name, StringComparison.OrdinalIgnoreCase));
    public Team TeamOf(string userId) => Teams.FirstOrDefault(t => t.UserId == userId);
    public Site SiteOf(int customerId, string siteId) =>
        Sites.FirstOrDefault(s => s.siteId.ToString() == siteId && Locations.Any(l => l.locationId == s.locationId && l.customerId == customerId));
    public Job JobOf(int customerId, int jobId) => Jobs.FirstOrDefault(j => j.JobId == jobId && UserById(j.userId)?.CustomerId == customerId);
    public static int NextId<T>(IEnumerable<T> items, Func<T, int> id) => items.Select(id).DefaultIfEmpty().Max() + 1;

    public static string Hash(string password) => Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(password ?? "")));
    public static bool PasswordMatches(User u, string password) =>
        !string.IsNullOrEmpty(password) && (password == u.Password || string.Equals(password, Hash(u.Password), StringComparison.OrdinalIgnoreCase));

    /// <summary>The AspNetUser answer: the user's settings with its customer, locations, sites and codes.</summary>
    public JObject UserJson(User u)
    {
        var json = JObject.FromObject(u);
        foreach (var hidden in new[] { "Password", "Roles", "QRtoken", "CustomerId" }) json.Remove(hidden);
        var customer = JObject.FromObject(Customers.First(c => c.customerId == u.CustomerId));
        customer["locations"] = JArray.FromObject(Locations.Where(l => l.customerId == u.CustomerId).Select(l =>
        {
            var location = JObject.FromObject(l);
            location["sites"] = JArray.FromObject(Sites.Where(s => s.locationId == l.locationId).Select(s =>
            {
                var site = JObject.FromObject(s);
                site["codes"] = JArray.FromObject(Codes.Where(c => c.siteId == s.siteId));
                return site;
            }));
            return location;
        }));
        json["Customer"] = customer;
        return json;
    }

    public string IssueToken(string userId, DateTime? expiresUtc = null) =>
        MakeToken(TokenKey, userId, expiresUtc ?? DateTime.UtcNow.AddMinutes(TokenMinutes));

    /// <summary>"payload.signature": the payload is "userId|expiry in Unix seconds", signed with HMAC-SHA256 of the key.</summary>
    public static string MakeToken(string key, string userId, DateTime expiresUtc)
    {
        var payload = Encoding.UTF8.GetBytes(userId + "|" + new DateTimeOffset(expiresUtc).ToUnixTimeSeconds());
        return Base64Url(payload) + "." + Base64Url(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), payload));
    }

    /// <summary>The user a token was issued to, or null when it is malformed, expired or signed with another key.</summary>
    public User UserOfToken(string token)
    {
        try
        {
            var parts = token.Split('.');
            if (parts.Length != 2) return null;
            var payload = FromBase64Url(parts[0]);
            if (!CryptographicOperations.FixedTimeEquals(FromBase64Url(parts[1]), HMACSHA256.HashData(Encoding.UTF8.GetBytes(TokenKey), payload)))
                return null;
            var fields = Encoding.UTF8.GetString(payload).Split('|');
            return long.Parse(fields[1]) > DateTimeOffset.UtcNow.ToUnixTimeSeconds() ? UserById(fields[0]) : null;
        }
        catch (Exception e) when (e is FormatException or IndexOutOfRangeException or OverflowException)
        {
            return null;
        }
    }

    static string Base64Url(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    static byte[] FromBase64Url(string s) =>
        Convert.FromBase64String(s.Replace('-', '+').Replace('_', '/').PadRight(s.Length + (4 - s.Length % 4) % 4, '='));

    /// <summary>Report periods: 1 today, 2 the last 7 days, 3 the last 30 days, 4 this week from Monday, 5 this month, else all.</summary>
    public static bool InPeriod(DateTime at, int filter, DateTime now) => filter switch
    {
        1 => at >= now.Date,
        2 => at >= now.AddDays(-7),
        3 => at >= now.AddDays(-30),
        4 => at >= now.Date.AddDays(-(((int)now.DayOfWeek + 6) % 7)),
        5 => at >= new DateTime(now.Year, now.Month, 1),
        _ => true,
    };
}
