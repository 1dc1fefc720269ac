/*
 * One history entry for a team: operator name and number, time and status.
 */
using System;

namespace OBROVIO.Droid.Models
{
    public class TeamHistory
    {
        public int TeamHistoryId { get; set; }
        public string OperatorName { get; set; }
        public string OperatorNumber { get; set; }
        public DateTime CreatedAt { get; set; }
        public HistoryStatus Status { get; set; }
    }
}
