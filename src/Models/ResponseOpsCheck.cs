/*
 * Result of an operator check: status, operator name and error message.
 */
namespace OBROVIO.Droid.Models
{
    public class ResponseOpsCheck
    {
        public string Status { get; set; }
        public string OperatorName { get; set; }
        public string ErrorMessage { get; set; }
    }
}
