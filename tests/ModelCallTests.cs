/*
 * Tests that call the models' request methods directly, with no window involved, and check three
 * things: the request the server received, the notice the model raises, and the state or body that
 * follows. Start boots a scenario built by Replies and registers heard. Ask then runs a call and
 * waits for the named notice. Each Row pairs a call with its notice, its expected text and a
 * reader. The reader runs after the notice, and its values are flattened by Join into one string
 * for comparison.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Game.FrameWork.Interfaces;
using Xunit;

// The models' calls that no window here makes: the request as the server got it, the notice and its body.
public class ModelCallTests : GameTest
{
	/// <summary>
	/// Looked up through the facade on each use, never held.
	/// </summary>
	InfoModel Info { get { return Model<InfoModel>(); } }

	// The values, a list as [its items], between spaces.
	static string Join(params object[] values)
	{
		List<string> parts = new List<string>();
		foreach (object v in values) {
			IEnumerable list = v as IEnumerable;
			if (list != null && !(v is string)) {
				List<object> items = new List<object>();
				foreach (object item in list) {
					items.Add(item);
				}
				parts.Add("[" + Join(items.ToArray()) + "]");
			} else {
				parts.Add(v + "");
			}
		}
		return string.Join(" ", parts);
	}

	// Rows of "request class, reply class[, 'fields': ... or 'errorCode': n]", one reply each, for Start.
	static string Replies(params string[] rows)
	{
		List<string> parts = new List<string>();
		foreach (string row in rows) {
			// Splitting into at most 3 parts keeps the rest of the row, spaces included, as one
			// piece. "A B 'errorCode': 3" becomes "'A': [{'msg': 'B', 'errorCode': 3}]". Start
			// later turns each ' into ".
			string[] p = row.Split(' ', 3);
			parts.Add("'" + p[0] + "': [{'msg': '" + p[1] + "'" + (p.Length > 2 ? ", " + p[2] : "") + "}]");
		}
		return "{" + string.Join(",", parts) + "}";
	}

	// A model call, the notice it waits for, and what got reads after it.
	class Row
	{
		public Action call;
		public string notice;
		public string expected;
		/// <summary>
		/// Read only after the notice has been heard, so it sees what the reply set.
		/// </summary>
		public Func<object> got;

		public Row(Action call, string notice, string expected, Func<object> got)
		{
			this.call = call;
			this.notice = notice;
			this.expected = expected;
			this.got = got;
		}
	}

	/// <summary>
	/// Frames reply for roles 201 and 202, giving kuangIds 1 and 2. Every list row below therefore
	/// expects [1 2].
	/// </summary>
	const string RoleFrames = "C2GSGetOtherRoleBaseInfoListAsk GS2CGetOtherRoleBaseInfoListBack 'fields': {'roleBaseList': [{'roleId': 201, 'kuangId': 1}, {'roleId': 202, 'kuangId': 2}]}";

	public override void Dispose()
	{
		AppFacade.Instance().RemoveResponder(heard);
		base.Dispose();
	}

	[Fact]
	public void InfoCallsSendTheirValuesAndAnnounce()
	{
		// One reply per request class. Several rows read back values that come from these replies.
		Start(Replies("C2GSAdvertisementAsk GS2CAdvertisementBack 'fields': {'count': 2, 'maxCount': 5, 'reward': 10}",
			"C2GSAdvertisementWatchedAsk GS2CAdvertisementWatchedBack 'fields': {'count': 3}",
			"C2GSGetAdvertisementSignAsk GS2CGetAdvertisementSignBack 'fields': {'sign': 'sig9'}",
			"C2GSBindRoleAsk GS2CBindRoleBack 'fields': {'accountId': '13800000000', 'password': 'pw2'}",
			"C2GSBindValidationAsk GS2CBindValidationBack", "C2GSBuyFlowerAsk GS2CBuyFlowerBack", "C2GSSendFlowerAsk GS2CSendFlowerBack",
			"C2GSBuyPowerAsk GS2CBuyPowerBack", "C2GSGetPowerTimeAsk GS2CGetPowerTimeBack 'fields': {'time': 120}",
			"C2GSChangeIpStateAsk GS2CChangeIpStateBack", "C2GSChangePassword GS2CChangePassword", "C2GSChangeSexAsk GS2CChangeSexBack",
			"C2GSGetTSTCode GS2CGetTSTCode 'fields': {'appId': 7, 'sign': 'key7', 'diyPicId': 'd1'}", "C2GSUploadSuccess GS2CUploadSuccess",
			"C2GSRoleInfoAsk GS2CRoleInfoBack 'fields': {'role': {'roleid': 5, 'lv': 3}, 'Flower': 4, 'isXiaohao': 1}",
			"C2GSGetSeasonInfoAsk GS2CGetSeasonInfoBack 'fields': {'seasonInfo': [{}, {}]}",
			"C2GSGetBillBoardListAsk GS2CGetBillBoardListBack 'fields': {'billBoardList': [{'type': 0}, {'type': 1}]}",
			"C2GSDianzanAsk GS2CDianzanBack 'fields': {'count': 8, 'state': 1}", "C2GSExitTeamAsk GS2CExitTeamBack"));
		// The rows run in this order. The password row expects the stored password to be the one
		// it sends, replacing the one the bind row stored.
		Row[] rows = new Row[] {
			new Row(() => Info.DoAdvertisementAsk(), EventName.mv_ad_num_succ, "2 5 10", () => Join(Info.adWatchNum, Info.adWatchMaxNum, Info.adWatchRmb)),
			new Row(() => Info.DoAdvertisementWatchedAsk("sig9", "1700000000"), EventName.mv_ad_watch_succ, "sig9 1700000000 3", () => Join(Sent<C2GSAdvertisementWatchedAsk>()[0].sign, Sent<C2GSAdvertisementWatchedAsk>()[0].time, Info.adWatchNum)),
			new Row(() => Info.DoGetAdvertisementSignAsk(), EventName.mv_get_ad_sgin_succ, "sig9", () => Info.adSgin),
			new Row(() => Info.DoBindRoleAsk("dev1", "13800000000", "pw1", "4321"), EventName.mv_bind_role_succ, "dev1 13800000000 pw1 4321 13800000000 pw2", () => Join(Sent<C2GSBindRoleAsk>()[0].oldAccountId, Sent<C2GSBindRoleAsk>()[0].accountId, Sent<C2GSBindRoleAsk>()[0].password, Sent<C2GSBindRoleAsk>()[0].code, UnityEngine.PlayerPrefs.GetString("accId"), UnityEngine.PlayerPrefs.GetString("pwd"))),
			new Row(() => Info.DoBindValidationAsk("13800000000"), EventName.mv_bind_validation_succ, "13800000000", () => Sent<C2GSBindValidationAsk>()[0].username),
			new Row(() => Info.DoBuyFlowerAsk(9), EventName.mv_buy_flower_succ, "9", () => Sent<C2GSBuyFlowerAsk>()[0].count),
			new Row(() => Info.DoSendFlowerAsk(201, 3), EventName.mv_send_flower_succ, "201 3", () => Join(Sent<C2GSSendFlowerAsk>()[0].roleId, Sent<C2GSSendFlowerAsk>()[0].count)),
			new Row(() => Info.DoBuyPowerAsk(), EventName.mv_buy_power_succ, "1", () => Sent<C2GSBuyPowerAsk>().Length),
			new Row(() => Info.DoGetPowerTimeAsk(), EventName.mv_get_power_time_succ, "120", () => Info.leftTime),
			new Row(() => Info.DoChangeIpStateAsk(1), EventName.mv_ip_change_succ, "1", () => Sent<C2GSChangeIpStateAsk>()[0].ipState),
			new Row(() => Info.DoChangePwdAsk("pw2", "pw3"), EventName.mv_change_pwd_succ, "pw2 pw3 pw3", () => Join(Sent<C2GSChangePassword>()[0].oldPassword, Sent<C2GSChangePassword>()[0].newPassword, UnityEngine.PlayerPrefs.GetString("pwd"))),
			new Row(() => Info.DoChangeSexAsk(2), EventName.mv_sex_change_succ, "2", () => Sent<C2GSChangeSexAsk>()[0].sex),
			new Row(() => Info.DoUploadInfoSucc("f1"), EventName.mv_upload_success_succ, "f1", () => Sent<C2GSUploadSuccess>()[0].fileId),
			new Row(() => Info.DoSeasonInfoAsk(201), EventName.mv_get_season_info_succ, "201 2", () => Join(Sent<C2GSGetSeasonInfoAsk>()[0].roleId, Info.seasonList.Count)),
			new Row(() => Info.DoGetBillBoardListAsk(), EventName.mv_bill_board_list_succ, "2", () => Info.billBoardQueue.Count),
			new Row(() => Info.DoDianzanAsk(201, 1), EventName.mv_dian_zan_succ, "201 1 8 1", () => Join(Sent<C2GSDianzanAsk>()[0].roleId, Sent<C2GSDianzanAsk>()[0].state, Info.roleInfoVOSelect.zannum, Info.roleInfoVOSelect.zanstate)),
			// the id is not sent (the request goes without its code); TeamModel hears the reply
			new Row(() => Info.DoExitTeamAsk("9876"), MessageDefine.mv_exit_team_succ, "", () => Sent<C2GSExitTeamAsk>()[0].code),
		};
		foreach (Row row in rows) {
			Ask(row.call, row.notice);
			// The notice is prefixed to both sides so that a mismatch names its row.
			Assert.Equal(row.notice + " " + row.expected, row.notice + " " + row.got());
		}
		// Ask returns the notice body, here the reply's diyPicId. The app id and sign land in
		// Common.
		Assert.Equal("d1 7 key7", Join(Ask(() => Info.DoGetTSTCodeAsk(), EventName.mv_get_tst_code_succ), Common.AccessAppId, Common.AccessKeySign));
		// The body prints as 1, and flowernum comes from the reply's Flower field.
		Assert.Equal("1 4", Join(Ask(() => Info.DoRoleInfoAsk(), EventName.mv_role_info_succ), Info.selfRoleVO.flowernum));
	}

	[Fact]
	public void ListsAskTheFramesOfTheirRolesThenAnnounce()
	{
		// two has ids only. lists adds picId -1 and the parallel sex and cosDiyPicList arrays.
		const string two = "[{'roleId': 201}, {'roleId': 202}]", lists = "[{'roleId': 201, 'picId': -1}, {'roleId': 202, 'picId': -1}], 'sex': [1, 2], 'cosDiyPicList': ['', '']";
		Start(Replies(RoleFrames, "C2GSGetFlowerFromAsk GS2CGetFlowerFromBack 'fields': {'SendFlowerList': " + two + "}",
			"C2GSGetSendFlowerRankAsk GS2CGetSendFlowerRankBack 'fields': {'SendFlowerRank': " + two + "}",
			"C2GSGetDianzanRankAsk GS2CGetDianzanRankBack 'fields': {'dailyScore': " + two + "}",
			"C2GSGetSeasonRankAsk GS2CGetSeasonRankBack 'fields': {'mySeasonInfo': {'roleId': 5}, 'seasonInfo': " + two + "}",
			"C2GSGetDailyRankAsk GS2CGetDailyRankBack 'fields': {'dailyScore': " + two + "}",
			"C2GSGetWeekRankAsk GS2CGetWeekRankBack 'fields': {'weekScore': " + two + "}",
			"C2GSGetGameRecordAsk GS2CGetGameRecord 'fields': {'sex': 2, 'gameRecord': [{'roleId': 201, 'picId': -1}, {'roleId': 202, 'picId': -1}]}",
			"C2GSGetOtherRoleAsk GS2CGetOtherRoleBack 'fields': {'roleId': 202, 'nick': 'Bo', 'picId': -1, 'photoLists': [{'diyPhotoId': 'p1'}, {'diyPhotoId': 'p2'}]}",
			"C2GSGetOtherRoleTeamInfoAsk GS2CGetOtherRoleTeamInfoBack 'fields': {'teamInfo': {'leaderId': 201}}",
			"C2GSGetFriendAsk GS2CGetFriendBack 'fields': {'friends': " + lists + "}",
			"C2GSGetFansAsk GS2CGetFansBack 'fields': {'fans': " + lists + "}",
			"C2GSGetChourenAsk GS2CGetChourenBack 'fields': {'Chouren': " + lists + "}", "C2GSDeleteDiyPicIdAsk GS2CDeleteDiyPicIdBack"));
		FriendModel friend = Model<FriendModel>();
		// The three FriendModel calls raise the same notice. The fans and Chouren lists differ in
		// the isCHouRen flag of their rows.
		Row[] rows = new Row[] {
			new Row(() => Info.DoGetFlowerFromAsk(5), EventName.mv_get_flower_from_succ, "5 [1 2]", () => Join(Sent<C2GSGetFlowerFromAsk>()[0].roleId, Info.flowerInfoList.Select(v => v.kuangId))),
			new Row(() => Info.DoGetSendFlowerRankAsk(2), EventName.mv_get_send_flower_rank_succ, "2 [1 2]", () => Join(Sent<C2GSGetSendFlowerRankAsk>()[0].rankType, Info.flowerRankList.Select(v => v.kuangId))),
			new Row(() => Info.DoGetDianzanRankAsk(1), EventName.mv_get_dian_zan_rank_succ, "1 [1 2]", () => Join(Sent<C2GSGetDianzanRankAsk>()[0].state, Info.zanRankList.Select(v => v.kuangId))),
			new Row(() => Info.DoGetSeasonRankAsk(), EventName.mv_get_season_rank_succ, "5 [1 2]", () => Join(Info.selfSeasonRank.roleId, Info.seasonRankList.Select(v => v.kuangId))),
			new Row(() => Info.DoGetDailyRankAsk(), EventName.mv_get_season_subtype_rank_succ, "[1 2]", () => Join(Info.seasonRankList.Select(v => v.kuangId))),
			new Row(() => Info.DoGetWeekRankAsk(), EventName.mv_get_season_subtype_rank_succ, "[1 2]", () => Join(Info.seasonRankList.Select(v => v.kuangId))),
			new Row(() => Info.DoGetGameRecordAsk(5), EventName.mv_get_game_record_succ, "5 [1 2] [2 2]", () => Join(Sent<C2GSGetGameRecordAsk>()[0].roleId, Info.gameRecordList.Select(v => v.kuangId), Info.gameRecordList.Select(v => v.sex))),
			new Row(() => Info.DoGetOtherRoleAsk(202), EventName.mv_get_other_role_succ, "202 Bo 2 2", () => Join(Sent<C2GSGetOtherRoleAsk>()[0].roleId, Info.roleInfoVOSelect.nick, Info.roleInfoVOSelect.kuangId, Info.roleInfoVOSelect.photoLists.Count)),
			new Row(() => Info.DoGetOtherRoleTeamInfoAsk(202), EventName.mv_get_other_role_teaminfo_succ, "202 201 1", () => Join(Sent<C2GSGetOtherRoleTeamInfoAsk>()[0].roleId, Info.otherTeamVO.leaderId, Info.otherTeamVO.leaderkuangId)),
			new Row(() => friend.DoGetFriendAsk(), "mv_friend_role_base_info_back", "[1 2] [1 2]", () => Join(friend.showFriendList.Select(v => v.kuangId), friend.showFriendList.Select(v => v.sex))),
			new Row(() => friend.DoGetFansAsk(), "mv_friend_role_base_info_back", "[1 2] False", () => Join(friend.showFriendList.Select(v => v.kuangId), friend.showFriendList[0].isCHouRen)),
			new Row(() => friend.DoGetChourenAsk(), "mv_friend_role_base_info_back", "[1 2] True", () => Join(friend.showFriendList.Select(v => v.kuangId), friend.showFriendList[0].isCHouRen)),
		};
		foreach (Row row in rows) {
			int asked = Sent<C2GSGetOtherRoleBaseInfoListAsk>().Length;
			Ask(row.call, row.notice);
			Assert.Equal(row.notice + " " + row.expected, row.notice + " " + row.got());
			// Each listed call sends exactly one frames request before its notice is raised.
			Assert.Equal(asked + 1, Sent<C2GSGetOtherRoleBaseInfoListAsk>().Length);
		}
		Ask(() => Info.DoDeleteDiyPicIdAsk("p1"), EventName.mv_delete_diy_picid_succ);
		// Deleting p1 leaves only p2 in the photo list that the other-role row loaded.
		Assert.Equal("p1 [p2]", Join(Sent<C2GSDeleteDiyPicIdAsk>()[0].diyPicId, Info.roleInfoVOSelect.photoLists.Select(p => p.diyPhotoId)));
		// Index 0 is the first row's request, with both ids. Index 8 is the ninth row's team
		// request, which carries only the leader, 201.
		Assert.Equal("[201 202] [201]", Join(Sent<C2GSGetOtherRoleBaseInfoListAsk>()[0].roleIds, Sent<C2GSGetOtherRoleBaseInfoListAsk>()[8].roleIds));
	}

	[Fact]
	public void FriendStoreAndEvolveCallsSendTheirValuesAndAnnounce()
	{
		Start(Replies("C2GSGuanzhuAsk GS2CGuanzhuBack 'fields': {'roleId': 201}", "C2GSPingbiListOptionAsk GS2CPingbiListOptionBack",
			"C2GSGetHechengItemAsk GS2CGetHechengItemBack", "C2GSGetShareAsk GS2CGetShareBack 'fields': {'invitation': 'AB12', 'myUri': 'u/1', 'sumShare': 6, 'dailyShare': 2}",
			"C2GSGetNewPicListAsk GS2CGetNewPicListBack 'fields': {'picInfo': [{'id': 3, 'time': '10'}, {'id': 4, 'time': '20'}]}",
			"C2GSDoubleFriendPingbiAsk GS2CDoubleFriendPingbiBack"));
		FriendModel friend = Model<FriendModel>();
		// The follow notice's body is the reply's roleId, 201.
		Assert.Equal("201 201 1", Join(Ask(() => friend.DoGuanzhuAsk(201, 1), "mv_follow_change_succ"), Sent<C2GSGuanzhuAsk>()[0].roleId, Sent<C2GSGuanzhuAsk>()[0].state));
		Assert.Equal("1 202 3", Join(Ask(() => friend.DoPingbiListOptionAsk(202, 3), "mv_pingbi_list_option_succ"), Sent<C2GSPingbiListOptionAsk>()[0].roleId, Sent<C2GSPingbiListOptionAsk>()[0].opt));
		// With opt 0 the body is 0; with opt 3 it was 1.
		Assert.Equal(0, Ask(() => friend.DoPingbiListOptionAsk(202, 0), "mv_pingbi_list_option_succ"));
		Ask(() => Model<EvolveModel>().DoGetHechengItemAsk(7), "mv_get_hecheng_item_succ");
		Assert.Equal(7, Sent<C2GSGetHechengItemAsk>()[0].id);
		// The share body is a Hashtable keyed by the reply's field names.
		Hashtable share = (Hashtable)Ask(() => Model<StoreModel>().DoGetShareAsk(), "mv_get_share_succ");
		Assert.Equal("AB12 u/1 6 2", Join(share["invitation"], share["myUri"], share["sumShare"], share["dailyShare"]));
		Info.DoDoubleFriendPingbiAsk(1);
		Ask(() => Model<StoreModel>().DoGetNewPicListAsk(), "mv_get_new_pic_list_succ");
		// ballTimeDic maps id to time, so its entries print as "[3, 10]" and "[4, 20]".
		Assert.Equal("[[3, 10] [4, 20]] 1", Join(Model<StoreModel>().ballTimeDic, Sent<C2GSDoubleFriendPingbiAsk>()[0].state));
	}

	[Fact]
	public void ErrorCodesAnnounceTheFailOrNothingAndAnEmptyListStillAsks()
	{
		// Each error reply carries errorCode 3 and no fields.
		Start(Replies("C2GSDianzanAsk GS2CDianzanBack 'errorCode': 3", "C2GSDeleteDiyPicIdAsk GS2CDeleteDiyPicIdBack 'errorCode': 3",
			"C2GSGetHechengItemAsk GS2CGetHechengItemBack 'errorCode': 3", "C2GSPingbiListOptionAsk GS2CPingbiListOptionBack 'errorCode': 3",
			"C2GSGuanzhuAsk GS2CGuanzhuBack 'errorCode': 3", "C2GSGetWeekRankAsk GS2CGetWeekRankBack 'fields': {'weekScore': []}", RoleFrames));
		Ask(() => Info.DoDianzanAsk(201, 1), EventName.mv_dian_zan_fail);
		// A failed like leaves the count at 0.
		Assert.Equal(0, Info.roleInfoVOSelect.zannum);
		Ask(() => Info.DoDeleteDiyPicIdAsk("p1"), EventName.mv_delete_diy_picid_fail);
		Ask(() => Model<EvolveModel>().DoGetHechengItemAsk(7), "mv_get_hecheng_item_fail");
		Ask(() => Model<FriendModel>().DoPingbiListOptionAsk(202, 3), "mv_pingbi_list_option_fail");
		// Listen for the follow success first, then send the failing follow. The week-rank Ask
		// runs enough frames for the error reply to arrive, so an absent notice can be asserted.
		heard.Types.Add("mv_follow_change_succ");
		Model<FriendModel>().DoGuanzhuAsk(201, 1);
		Ask(() => Info.DoGetWeekRankAsk(), EventName.mv_get_season_subtype_rank_succ);
		Assert.DoesNotContain(heard.Got, n => n.Type == "mv_follow_change_succ");
		// An empty week list still sends a frames request with no ids and leaves seasonRankList
		// empty.
		Assert.Equal("[] 0", Join(Sent<C2GSGetOtherRoleBaseInfoListAsk>()[0].roleIds, Info.seasonRankList.Count));
	}

	[Theory, InlineData(false), InlineData(true)]
	public void TheFlowerPushOpensTheReceivedFlowerPopOutsideABattle(bool inBattle)
	{
		// The flag is static and set before boot, so the push at connect arrives under it; finally
		// resets it even on failure.
		Common.isInBattleWin = inBattle;
		try {
			Start("{}", "[{'msg': 'GS2CFlowerStateBack'}]");
			// Waits until the start-up flow has sent C2GSArrowFlagAsk before checking the pop.
			Assert.True(Until(() => Sent<C2GSArrowFlagAsk>().Length > 0));
			Assert.Equal(!inBattle, Screen().Contains("ReceiveFlowerPop"));
			// The pop is queued in flowerTipList only outside battle.
			Assert.Equal(inBattle ? 0 : 1, Info.flowerTipList.Count);
		} finally {
			Common.isInBattleWin = false;
		}
	}
}
