// A player who sent flowers; kuangId comes with the base role info that follows.
public class FlowerInfoVO
{
	public long roleId;
	public int kuangId = -1;

	public static FlowerInfoVO Parse(StFlowerInfo st)
	{
		return new FlowerInfoVO { roleId = st.roleId };
	}
}
