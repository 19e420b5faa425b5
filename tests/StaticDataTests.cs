using System.Collections.Generic;
using System.Linq;
using Game.FrameWork.Interfaces;
using UnityEngine;
using Xunit;

// The static tables (src/Resources/*.csv) through StaticDataModel into the VOs the windows read; BattleModel's result list.
public class StaticDataTests
{
	class Recorder : INoticeResponder
	{
		public List<string> Got = new List<string>();
		public IList<string> NotificationList() { return new[] { BattleNote.MV_BATTLE_OVER_BASE_ROLE_LIST_SUCC }; }
		public void NotifyHandler(INotification note) { Got.Add(note.Type); }
	}

	public StaticDataTests()
	{
		EngineLoop.Reset();
		StaticDataModel.LoadAll();
	}

	[Fact]
	public void CsvCellsMayBeQuotedAndRowsShort()
	{
		CSVReader csv = new CSVReader("id,text,more\r\n1,\"a, \"\"b\"\"\",x\r\n\r\n2,plain\n");
		Assert.Equal(2, csv.rowCount);
		Assert.Equal("a, \"b\"", csv.GetTableValue(0, "text"));
		Assert.Equal("x", csv.GetTableValue(0, "more"));
		Assert.Equal("plain", csv.GetTableValue(1, "text"));
		Assert.Equal(string.Empty, csv.GetTableValue(1, "more"));
	}

	[Fact]
	public void EvolveChainWalksFromTheEggToTheTopForm()
	{
		AvatarVO top = AvatarVO.Parse(AvatarVO.Parse(1201).local.baseIdMaxId);
		Assert.Equal(1203, top.id);
		Assert.Equal(-1, top.local.nextId);
		Assert.Equal(new[] { 12001, 12002, 12062 }, top.local.battleCanShowPicIds);
		AvatarVO egg = AvatarVO.Parse(top.local.baseIdMinId);
		Assert.Equal(0, egg.local.star);
		Assert.Equal(1201, egg.local.nextId);
		Assert.Equal(10, egg.local.requireDic[1]);
		List<int> forms = new List<int>();
		for (AvatarVO vo = AvatarVO.Parse(egg.local.nextId); ; vo = AvatarVO.Parse(vo.local.nextId))
		{
			forms.Add(vo.local.star);
			if (vo.local.nextId == -1) break;
		}
		Assert.Equal(new[] { 1, 2, 3 }, forms);
		Assert.Equal(new Dictionary<int, int> { { 1, 5 }, { 2, 2 } }, AvatarVO.Parse(1201).local.requireDic);
	}

	[Fact]
	public void OwningAFormOpensTheLowerFormsOfItsChain()
	{
		RoleVO role = RoleVO.ParseHead(new RoleVO(), new List<StItem> { new StItem(1202, -1), new StItem(1102, 3) });
		Assert.Equal(StaticDataModel.mStaticBallDic.Count, role.headAvatarList.Count);
		AvatarVO first = role.headAvatarList.Find(a => a.id == 1201);
		AvatarVO owned = role.headAvatarList.Find(a => a.id == 1202);
		AvatarVO single = role.headAvatarList.Find(a => a.id == 1102);
		AvatarVO other = role.headAvatarList.Find(a => a.id == 1101);
		Assert.False(first.isGet);
		Assert.True(first.isGetBase);
		Assert.Equal(2, first.maxGetStar);
		Assert.True(owned.isGet);
		Assert.Equal(-1, owned.lastDay);
		Assert.True(single.isGet && single.isGetBase);
		Assert.Equal(3, single.lastDay);
		Assert.False(other.isGet || other.isGetBase);
	}

	[Fact]
	public void EquipmentListsEveryPieceWithItsCountAndLevel()
	{
		RoleVO role = RoleVO.EquipParse(new RoleVO(), new List<StItem> { new StItem(2, 4) });
		Assert.Equal(new[] { 1, 2, 3 }, role.equipList.ConvertAll(e => e.id));
		EquipVO levelGift = role.equipList[0];
		EquipVO boots = role.equipList[1];
		Assert.False(levelGift.isGet);
		Assert.Equal(5, levelGift.getLv);
		Assert.True(boots.isGet);
		Assert.Equal(4, boots.lastCount);
		Assert.Equal(-1, boots.getLv);
		Assert.Equal("Boots", boots.localVO.name);
	}

	[Fact]
	public void ServerBallIdsBecomePicturesExceptTheRandomBall()
	{
		Assert.Equal(-1, GameRecordVO.Parse(new StGameRecord(7, "a", -1, string.Empty, 1)).picId);
		Assert.Equal(12062, GameRecordVO.Parse(new StGameRecord(7, "a", 1203, string.Empty, 1)).picId);
	}

	[Fact]
	public void TextTablesReachTheirCallers()
	{
		Assert.Equal("error_code_701", StaticDataModel.errorCodeVODic[701]);
		Assert.Equal("Weight 9, rank 2: my last Ball Battle!", string.Format(StaticDataModel.mStaticShareDescDic[2], 9, 2));
		Assert.Equal(new[] { "Red", "Blue", "Green", "Yellow" }, StaticDataModel.mStaticTeamDic[1].teamname);
		AchievementVO ach = AchievementVO.Parse(new StAchievementInfo(2, 40, -1));
		Assert.Equal(2, ach.localvo.rewardList.Count);
		Assert.Equal(1201, ach.localvo.rewardList[1].id);
		Assert.Equal(string.Empty, ach.localvo.sharedesc);
		Assert.Equal(0, StaticDataModel.getStaticKuangVO(-1).picId);
	}

	[Fact]
	public void BattleEndRowsGetTheirFramesBeforeTheResultsShow()
	{
		ScenarioServer server = new ScenarioServer();
		int port = server.Start(@"{ ""replies"": { ""C2GSGetOtherRoleBaseInfoListAsk"": [ { ""msg"": ""GS2CGetOtherRoleBaseInfoListBack"",
			""fields"": { ""roleBaseList"": [ { ""roleId"": 8, ""kuangId"": 2 } ] } } ] } }");
		Recorder r = new Recorder();
		try {
			EngineLoop.FrameSleepMs = 10;
			Common.facade = AppFacade.Instance();
			Common.facade.RegisterModels();
			Common.facade.RegisterResponder(r);
			Common.gServer = new GameObject("root").AddComponent<GameServer>();
			Common.gServer.Connect("127.0.0.1", port, false);
			BattleModel battle = Common.facade.RetrieveModel(BattleModel.NAME) as BattleModel;
			(Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel).selfRoleVO.roleId = 7;
			GS2CGameEnd end = new GS2CGameEnd((int)ERoomType.tz,
				new List<StBattleEndInfo> { new StBattleEndInfo(1, 8, "Bob", 900, 3, 10, 20, -1), new StBattleEndInfo(2, 7, "Ann", 500, 1, 5, 8, 1203) },
				new List<int> { 0, 1 }, new List<string> { "Red", string.Empty }, new List<string> { string.Empty, string.Empty });
			Common.facade.SendNotification("remote_notice_GameEnd", new RemoteMessageVO(0, 0, end));
			battle.DoBattleOverBaseRoleListAsk();
			for (int i = 0; i < 300 && r.Got.Count == 0; i++) {
				EngineLoop.RunFrames(1);
			}
			Assert.Single(r.Got);
			Assert.Equal(new long[] { 8, 7 }, server.Received.OfType<C2GSGetOtherRoleBaseInfoListAsk>().Single().roleIds);
			Assert.Equal(ERoomType.tz, battle.lastRoomType);
			Assert.Equal(new[] { "[Red] 2", " -1" }, battle.battleOvreList.Select(vo => vo.teamName + " " + vo.kuangId));
			Assert.Equal("Ann", battle.selfBattleOverVO.nick);
			Assert.Equal(12062, battle.selfBattleOverVO.picId);
		} finally {
			Common.facade.RemoveResponder(r);
			EngineLoop.FrameSleepMs = 0;
			EngineLoop.Reset();
			server.Stop();
		}
	}
}
