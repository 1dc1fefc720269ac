/*
 * A team with its number, members and history, owned by a Customer; CreatedAt is kept as a string,
 * unlike the DateTime used elsewhere.
 */
using System.Collections.Generic;

namespace OBROVIO.Droid.Models
{
    public class Team
    {
        public int TeamId { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string CreatedAt { get; set; }
        public virtual List<TeamHistory> History { get; set; }
        public virtual List<TeamMembers> Members { get; set; }
        public virtual Customer Customer { get; set; }
    }
}
