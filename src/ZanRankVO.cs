// A row of the like ranking; kuangId comes with the base role info that follows.
public class ZanRankVO
{
	public long roleId;
	public int kuangId = -1;

	public static ZanRankVO Parse(StZanRank st)
	{
		return new ZanRankVO { roleId = st.roleId };
	}
}
