// A row of a season/daily/week ranking; kuangId comes with the base role info that follows.
public class SeasonRankVO
{
	public long roleId;
	public int kuangId = -1;

	public static SeasonRankVO Parse(StSeasonRank st)
	{
		return new SeasonRankVO { roleId = st.roleId };
	}
}
