/*
 * One operator on a team, with a back-reference to its Team.
 */
namespace OBROVIO.Droid.Models
{
    public class TeamMembers
    {
        public int TeamMembersId { get; set; }
        public string OperatorName { get; set; }
        public string OperatorNumber { get; set; }

        public virtual Team Team { get; set; }
    }
}
