/*
 * Plain data holder for a login response, carrying the access token, name and contact fields, role
 * text and per-user settings such as DuplicateInterval, CheckInOut and TakePicture.
 */
namespace OBROVIO.Droid.Helpers
{
    class LoginResponseModel
    {
        public string access_token { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool IsActive { get; set; }
        public bool amsUser { get; set; }
        public int DuplicateInterval { get; set; }
        public bool CheckInOut { get; set; }
        public bool TakePicture { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string roles { get; set; }
    }
}
