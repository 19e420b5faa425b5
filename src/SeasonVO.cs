// One past season of a player (nothing of it is shown here).
public class SeasonVO
{
	public static SeasonVO Parse(StSeasonInfo st)
	{
		return new SeasonVO();
	}
}
