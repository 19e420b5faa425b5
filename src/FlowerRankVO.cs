// A row of the flower ranking; kuangId comes with the base role info that follows.
public class FlowerRankVO
{
	public long roleId;
	public int kuangId = -1;

	public static FlowerRankVO Parse(StFlowerRank st)
	{
		return new FlowerRankVO { roleId = st.roleId };
	}
}
