/*
 * Pairs a user id with an operator's name and number.
 */
namespace OBROVIO.Droid.Models
{
    public class TeamViewModel
    {
        public string UserId { get; set; }
        public string OperatorName { get; set; }
        public string OperatorNumber { get; set; }
    }
}
