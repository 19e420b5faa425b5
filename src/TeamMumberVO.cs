// A team member row; teamjob = position in the team, kuangId comes with the base role info that follows.
public class TeamMumberVO
{
	public long roleId;
	public int teamjob;
	public int kuangId = -1;

	public static TeamMumberVO Parse(StTeamRoleRank st)
	{
		return new TeamMumberVO { roleId = st.roleId, teamjob = st.position };
	}
}
