/*
 * Defines a two-value status whose only members are In and Out.
 */
namespace OBROVIO.Droid.Models
{
    public enum HistoryStatus
    {
        In,
        Out
    }
}
