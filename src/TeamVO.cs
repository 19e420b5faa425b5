// A team in a list or ranking (nothing of it is shown here).
public class TeamVO
{
	public static TeamVO Parse(StTeam st)
	{
		return new TeamVO();
	}
}
