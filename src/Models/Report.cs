/*
 * Two code-and-count pairs of the same shape; ReportAdapter displays Report.
 */
namespace OBROVIO.Droid.Models
{
    public class Report
    {
        public string Code { get; set; }
        public int count { get; set; }
    }

    public class groupedCodes
    {
        public int count { get; set; }
        public string code { get; set; }
    }
}
