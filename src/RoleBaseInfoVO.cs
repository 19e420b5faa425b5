// The frame of a listed player, asked for after a list arrives.
public class RoleBaseInfoVO
{
	public long roleId;
	public int kuangId = -1;

	public static RoleBaseInfoVO Parse(StRoleBaseInfo st)
	{
		return new RoleBaseInfoVO { roleId = st.roleId, kuangId = st.kuangId };
	}
}
