/*
 * Data for one job: operator, code, image as a path and as base64, user, account and AMS values,
 * and an optional VehicleChecks. siteId and locationId are strings here, although Site and
 * Location hold them as ints.
 */
namespace OBROVIO.Droid.Models
{
    public class JobViewModel
    {
        public string OperatorName { get; set; }
        public string OperatorNumber { get; set; }
        public string imgPath { get; set; }
        public string Code { get; set; }
        public string accountNumber { get; set; }
        public string siteId {get; set;}
        public string locationId { get; set; }
        public string userId { get; set; }
        public string identyfier { get; set; }
        public string base64image { get; set; }
        public bool isManualPlateEntry { get; set; }
        public bool isUserScanned { get; set; }
        public string amsToken { get; set; }
        public string amsVersion { get; set; }
        public virtual VehicleChecks VehicleCheck { get; set; }
    }
}
