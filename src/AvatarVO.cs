// A ball/avatar form and the player's hold on it; RoleVO.ParseHead fills the ownership fields.
public class AvatarVO
{
	public int id;
	public BallSaticVO local;
	public bool isGet;
	// some form of the same chain is owned; maxGetStar = highest star owned in the chain
	public bool isGetBase;
	public int maxGetStar;
	// days left, -1 = for ever
	public int lastDay;
	// evolve/compose progress in percent
	public int jindu;
	public bool isShowJindu;
	public bool isHeCheng;

	public static AvatarVO Parse(int id)
	{
		return new AvatarVO { id = id, local = StaticDataModel.getBallSaticVO(id) };
	}
}
