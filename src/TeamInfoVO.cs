// The own team's home data.
public class TeamInfoVO
{
	public int teamApplyState;

	public static TeamInfoVO Parse(StTeamInterface st)
	{
		return new TeamInfoVO { teamApplyState = st.teamApplyState };
	}
}
