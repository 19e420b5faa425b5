// A team task (nothing of it is shown here).
public class TeamTaskVO
{
	public static TeamTaskVO Parse(StTeamTask st)
	{
		return new TeamTaskVO();
	}
}
