/*
 * Profile and settings of the signed-in user, stored as JSON under "userData" and read back by
 * LocalData.GetUser; SplashScreen sends its Id to check the saved login. It mixes identity fields,
 * feature switches and camera settings, and links to the user's Customer.
 */
namespace OBROVIO.Droid.Models
{
    public class AspNetUser
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool IsActive { get; set; }
        public bool amsUser { get; set; }
        public int DuplicateInterval { get; set; }
        public bool CheckInOut { get; set; }
        public bool TakePicture { get; set; }
        public bool manualOperatorEntry { get; set; }
        public bool isPlateRead { get; set; }
        public bool isPlateManualEntry { get; set; }
        public string isPlateCountry { get; set; }
        public string amsVersion { get; set; }
        public string amsToken { get; set; }
        public bool isUserCheckAMS { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// TakeImagesCount is a string although it names a count, so callers have to parse it.
        /// </summary>
        public string TakeImagesCount { get; set; }
        public string ObrovioLinkedAcc { get; set; }
        // adding scanner option
        public bool isRegScanner { get; set; }
        public bool isVehicleCheck { get; set; }
        public bool isForms { get; set; }

        public int CameraWidth { get; set; }
        public int CameraHeight { get; set; }
        public int CameraQuality { get; set; }
        public int TaskTimeout { get; set; }

        public virtual Customer Customer { get; set; }

    }

}
