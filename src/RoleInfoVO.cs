using System.Collections.Generic;

// Another player's profile; kuangId comes with the base role info that follows.
public class RoleInfoVO
{
	public long roleId;
	public string nick = string.Empty;
	public int picId;
	public string diyPicId = string.Empty;
	public int sex;
	public int hf = -1;
	public int zannum;
	public int zanstate;
	public int kuangId = -1;
	public List<StDiyPhoto> photoLists = new List<StDiyPhoto>();

	public static RoleInfoVO Parse(GS2CGetOtherRoleBack m)
	{
		RoleInfoVO vo = new RoleInfoVO { roleId = m.roleId, nick = m.nick, diyPicId = m.diyPicId, sex = m.sex, hf = m.hf, zannum = m.zannum, zanstate = m.zanstate };
		// the server sends a ball id (-1 = random ball); the profile shows that ball's picture
		vo.picId = m.picId == -1 ? -1 : StaticDataModel.getBallSaticVO(m.picId).picId;
		vo.photoLists.AddRange(m.photoLists);
		return vo;
	}
}
