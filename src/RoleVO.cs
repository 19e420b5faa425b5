using System.Collections.Generic;

// The player's own role: StRole at login, StRoleInfo on each refresh, owned heads and equipment on their refreshes.
public class RoleVO
{
	public long roleId;
	public int lv;
	public int coin;
	public int rmb;
	public int energy;
	// ball worn (-1 = a random free ball); headId = picture of the system head, diyHeadId = own photo worn ("" = none)
	public int picId;
	public int headId;
	public string diyHeadId = string.Empty;
	public int kuangId = -1;
	public int equipId = -1;
	public int sporeId = -1;
	public int tailId = -1;
	public long teamId = -1;
	public int teamState = -1;
	// team coins and team experience
	public int team_gxb;
	public int team_gxz;
	public int jifen;
	public int duanwei;
	public int flowernum;
	public int lbnum;
	public int pingbiState;
	public int shareCoin;
	// every ball form and every equipment of the tables, marked owned or not
	public List<AvatarVO> headAvatarList = new List<AvatarVO>();
	public List<EquipVO> equipList = new List<EquipVO>();

	// The head and equipment lists start with nothing owned; their refresh replies mark what is.
	public static RoleVO Parse(StRole st)
	{
		RoleVO vo = new RoleVO();
		ParseHead(vo, new List<StItem>());
		EquipParse(vo, new List<StItem>());
		vo.roleId = st.roleid;
		vo.lv = st.lv;
		vo.coin = st.coin;
		vo.rmb = st.rmb;
		vo.energy = st.energy;
		vo.picId = st.picId;
		vo.headId = st.headId;
		vo.diyHeadId = st.diyHeadId;
		vo.kuangId = st.kuangId;
		vo.equipId = st.equipId;
		vo.tailId = st.tailId;
		vo.teamId = st.teamId;
		vo.teamState = st.teamState;
		vo.team_gxb = st.teamCoin;
		vo.team_gxz = st.teamExp;
		vo.jifen = st.jifen;
		vo.duanwei = st.duanwei;
		return vo;
	}

	public static RoleVO Parse(RoleVO vo, StRoleInfo st)
	{
		vo.lv = st.lv;
		vo.coin = st.coin;
		vo.rmb = st.rmb;
		vo.energy = st.energy;
		vo.picId = st.picId;
		vo.headId = st.headId;
		vo.diyHeadId = st.diyHeadId;
		vo.kuangId = st.kuangId;
		vo.sporeId = st.sporeId;
		vo.tailId = st.tailId;
		vo.teamId = st.teamId;
		vo.teamState = st.teamState;
		vo.team_gxb = st.teamCoin;
		vo.team_gxz = st.teamExp;
		vo.jifen = st.jifen;
		vo.duanwei = st.duanwei;
		return vo;
	}

	// heads: the owned ball forms (day = days left, -1 = for ever); forms below the best owned one of a chain count as usable.
	public static RoleVO ParseHead(RoleVO vo, List<StItem> heads)
	{
		Dictionary<int, int> days = new Dictionary<int, int>();
		Dictionary<int, int> chainStar = new Dictionary<int, int>();
		foreach (StItem st in heads)
		{
			days[st.id] = st.day;
			BallSaticVO ball = StaticDataModel.getBallSaticVO(st.id);
			int star;
			if (!chainStar.TryGetValue(ball.baseId, out star) || ball.star > star)
			{
				chainStar[ball.baseId] = ball.star;
			}
		}
		vo.headAvatarList.Clear();
		foreach (BallSaticVO ball in StaticDataModel.mStaticBallDic.Values)
		{
			AvatarVO avatar = AvatarVO.Parse(ball.id);
			avatar.isGet = days.TryGetValue(ball.id, out avatar.lastDay);
			avatar.isGetBase = chainStar.TryGetValue(ball.baseId, out avatar.maxGetStar);
			vo.headAvatarList.Add(avatar);
		}
		return vo;
	}

	// equips: the owned equipment (day = uses left, -1 = for ever).
	public static RoleVO EquipParse(RoleVO vo, List<StItem> equips)
	{
		Dictionary<int, int> days = new Dictionary<int, int>();
		foreach (StItem st in equips)
		{
			days[st.id] = st.day;
		}
		vo.equipList.Clear();
		foreach (EquipStaticVO local in StaticDataModel.mStaticEquipDic.Values)
		{
			EquipVO equip = EquipVO.Parse(local.id);
			equip.isGet = days.TryGetValue(local.id, out equip.lastCount);
			equip.lastDay = equip.lastCount;
			vo.equipList.Add(equip);
		}
		return vo;
	}
}
