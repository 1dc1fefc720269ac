/*
 * One code with a description and two prices, belonging to a Site; isActive starts out true.
 */
namespace OBROVIO.Droid.Models
{
    public class Code
    {
        public int codeId { get; set; }
        public bool isActive { get; set; } = true;
        public string code { get; set; }
        public string description { get; set; }
        public double opsPrice { get; set; }
        public double cusPrice { get; set; }

        public virtual Site site { get; set; }
    }
}
