/*
 * Holds a QR token with a username and a password hash.
 */
namespace OBROVIO.Droid.Models
{
    public class QRLogin
    {
        public string QRtoken { get; set; }
        public string username { get; set; }
        public string passwordHash { get; set; }
    }
}
