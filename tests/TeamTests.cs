/*
 * Exercises TeamModel's ask-and-reply pairs against the scripted server. Start loads a reply
 * script keyed by ask name. Ask runs one model call and returns the value delivered with the named
 * notification. Each test then checks the fields sent, the model lists filled and that value.
 * heard collects the notification types a test adds to it, for pushes and failures. The last two
 * tests go through the UI instead: the ChooseAddWay pop and the invite-answer tip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Game.FrameWork.Interfaces;
using Xunit;

// TeamModel's calls (request, scenario reply, notification and body), ChooseAddWay, the invite-answer tip.
public class TeamTests : GameTest
{
	TeamModel Team { get { return Model<TeamModel>(); } }

	/// <summary>
	/// Each argument is "AskName ReplyName", split on the space into one reply with no fields. For
	/// example, "A B" becomes 'A': [{'msg': 'B'}]. Names must not contain spaces.
	/// </summary>
	static string Empty(params string[] pairs)
	{
		return "{" + string.Join(",", pairs.Select(p => "'" + p.Split(' ')[0] + "': [{'msg': '" + p.Split(' ')[1] + "'}]")) + "}";
	}

	[Fact]
	public void CreateAsksTheConditionsThenCreates()
	{
		Start("{'C2GSGetCreatTeamInfoAsk': [{'msg': 'GS2CGetCreatTeamInfoBack', 'fields': {'lvState': 1, 'type': 2, 'lv': 12, 'duanwei': 3}}], 'C2GSCreateTeamAsk': [{'msg': 'GS2CCreateTeamBack'}]}");
		Hashtable info = (Hashtable)Ask(() => Team.DoGetCreatTeamInfoAsk(), MessageDefine.mv_get_creat_team_info_succ);
		// rankState is absent from the reply and comes back as 0.
		Assert.Equal(new object[] { 1, 0, 2, 12, 3 }, new[] { "lvState", "rankState", "type", "lv", "duanwei" }.Select(k => info[k]));
		Ask(() => Team.DoCreateTeamAsk("Blue", "hello", 1), MessageDefine.mv_create_team_succ);
		C2GSCreateTeamAsk sent = Sent<C2GSCreateTeamAsk>()[0];
		Assert.Equal(new object[] { "Blue", "hello", 1 }, new object[] { sent.teamname, sent.notice, sent.type });
	}

	[Fact]
	public void FindFillsTheListAndTheSearchResults()
	{
		// Empty team objects are enough, since only the list counts are checked.
		Start("{'C2GSRandomTeamAsk': [{'msg': 'GS2CRandomTeamBack', 'fields': {'teamInfo': [{}, {}, {}]}}], 'C2GSGetTeamByIdAsk': [{'msg': 'GS2CGetTeamByIdBack', 'fields': {'teamInfo': [{}]}}], 'C2GSGetTeamByNameAsk': [{'msg': 'GS2CGetTeamByNameBack', 'fields': {'teamInfo': [{}, {}]}}]}");
		Ask(() => Team.DoGetTeamListAsk(), MessageDefine.mv_get_team_list_succ);
		Assert.Equal(3, Team.teamList.Count);
		Ask(() => Team.DoGetTeamByIdAsk(42), MessageDefine.mv_search_team_succ);
		Assert.Equal(42, Sent<C2GSGetTeamByIdAsk>()[0].teamId);
		Assert.Single(Team.teamSearchList);
		Ask(() => Team.DoGetTeamByNameAsk("Blue"), MessageDefine.mv_search_team_succ);
		// The name search leaves 2 entries, not 3, so it replaces the search list rather than
		// adding to the id search's result.
		Assert.Equal(2, Team.teamSearchList.Count);
	}

	[Fact]
	public void RankingsFillTheRankedAndTheOwnRows()
	{
		Start("{'C2GSGetTeamSumRankAsk': [{'msg': 'GS2CGetTeamSumRankBack', 'fields': {'sumRank': [{}, {}, {}, {}], 'minesumRank': [{}]}}], 'C2GSGetTeamMonthRankAsk': [{'msg': 'GS2CGetTeamMonthRankBack', 'fields': {'monthRank': [{}, {}], 'mineMonthRank': []}}]}");
		Ask(() => Team.DoGetTeamSumRankAsk(), MessageDefine.mv_get_all_team_list_succ);
		// The month ranking replaces both lists: 4 and 1 become 2 and 0. Its empty own-rank list
		// clears teamSelfList.
		Assert.Equal(new[] { 4, 1 }, new[] { Team.teamList.Count, Team.teamSelfList.Count });
		Ask(() => Team.DoGetTeamMonthRankAsk(), MessageDefine.mv_get_month_team_list_succ);
		Assert.Equal(new[] { 2, 0 }, new[] { Team.teamList.Count, Team.teamSelfList.Count });
	}

	[Fact]
	public void ApplyAndCancelReportTheTeamAsked()
	{
		Start(Empty("C2GSApplyTeamAsk GS2CApplyTeamBack", "C2GSCancelApplyTeamAsk GS2CCancelApplyTeamBack"));
		// The value is a boxed long. Comparing it with the int 42 as objects would fail, so the
		// expected values are long literals.
		Assert.Equal(42L, Ask(() => Team.DoApplyTeamAsk(42), MessageDefine.mv_apply_team_back_succ));
		Assert.Equal(43L, Ask(() => Team.DoCancelApplyTeamAsk(43), MessageDefine.mv_cancel_apply_team_succ));
	}

	[Fact]
	public void HomeKeepsTheTeamInterface()
	{
		Start("{'C2GSGetTeamInterfaceAsk': [{'msg': 'GS2CGetTeamInterfaceBack', 'fields': {'teamInterface': {'teamApplyState': 1}}}], 'C2GSGetTeamBattleGroupAsk': [{'msg': 'GS2CGetTeamBattleGroupBack'}]}");
		Ask(() => Team.DoGetTeamInterfaceAsk(), MessageDefine.mv_get_team_interface_succ);
		// The interface reply is kept in teamInfoVO.
		Assert.Equal(1, Team.teamInfoVO.teamApplyState);
		Ask(() => Team.DoGetTeamBattleGroupAsk(), MessageDefine.mv_get_team_battle_group_succ);
	}

	/// <summary>
	/// Frame reply for roles 201 and 202, giving each a kuangId. The rank and apply tests merge
	/// these frames into their rows by roleId.
	/// </summary>
	const string RoleFrames = "'C2GSGetOtherRoleBaseInfoListAsk': [{'msg': 'GS2CGetOtherRoleBaseInfoListBack', 'fields': {'roleBaseList': [{'roleId': 201, 'kuangId': 5}, {'roleId': 202, 'kuangId': 6}]}}]";
	const string RoleRank = "'C2GSGetTeamRoleRankAsk': [{'msg': 'GS2CGetTeamRoleRankBack', 'fields': {'roleRank': [{'roleId': 201, 'position': 1, 'nickname': 'Ann', 'cosDiyPicId': ''}, {'roleId': 202, 'position': 0, 'nickname': 'Bo', 'cosDiyPicId': ''}]}}]";

	[Fact]
	public void MemberRanksAreToldAfterTheFramesArrive()
	{
		Start("{" + RoleFrames + ", " + RoleRank + ", 'C2GSGetTeamDailyRankAsk': [{'msg': 'GS2CGetTeamDailyRankBack', 'fields': {'teamExpRank': [{'roleId': 202, 'nickname': 'Bo', 'cosDiyPicId': ''}]}}]}");
		Ask(() => Team.DoGetTeamRoleRankAsk(), MessageDefine.mv_team_role_rank_succ);
		Assert.Equal(new long[] { 201, 202 }, Sent<C2GSGetOtherRoleBaseInfoListAsk>()[0].roleIds);
		// The role ids go out in a frame ask, and each member row takes its kuangId from the
		// matching roleId. For example, 201 at position 1 becomes "201:1:5".
		Assert.Equal(new[] { "201:1:5", "202:0:6" }, Team.teamMumberList.Select(m => m.roleId + ":" + m.teamjob + ":" + m.kuangId));
		Ask(() => Team.DoGetTeamDailyRankAsk(), MessageDefine.mv_get_team_daily_rank_succ);
		Assert.Equal(2, Sent<C2GSGetOtherRoleBaseInfoListAsk>().Length);
		// The daily ranking sends a second frame ask. Its member list holds only 202, even though
		// the frame reply still lists both roles.
		Assert.Equal(new[] { "202:6" }, Team.teamMumberList.Select(m => m.roleId + ":" + m.kuangId));
	}

	[Fact]
	public void ApplicationsGetFramesAndTheApplyStateIsSet()
	{
		Start("{" + RoleFrames + ", 'C2GSGetApplyListAsk': [{'msg': 'GS2CGetApplyListBack', 'fields': {'applyList': [{'roleId': 202, 'nickname': 'Bo', 'cosDiyPicId': ''}, {'roleId': 9, 'nickname': 'Cy', 'cosDiyPicId': ''}]}}], 'C2GSSetGuideApplyStateAsk': [{'msg': 'GS2CSetGuideApplyStateBack', 'fields': {'state': 2}}]}");
		Ask(() => Team.DoGetApplyListAsk(), MessageDefine.mv_get_apply_list_succ);
		// Cy (roleId 9) has no entry in the frame reply, so its kuangId stays -1.
		Assert.Equal(new[] { "Bo:6", "Cy:-1" }, Team.applyInfoList.Select(a => a.nickname + ":" + a.kuangId));
		Ask(() => Team.DoSetTeamApplyState(2), MessageDefine.mv_set_guide_apply_state_succ);
		Assert.Equal(2, Sent<C2GSSetGuideApplyStateAsk>()[0].state);
		Assert.Equal(2, Team.teamInfoVO.teamApplyState);
	}

	[Fact]
	public void InviteAndTheAnswerSentStateFirst()
	{
		Start(Empty("C2GSInviteTeamAsk GS2CInviteTeamBack", "C2GSInviteResultAsk GS2CInviteResultBack"));
		Ask(() => Team.DoInviteTeamAsk(202), MessageDefine.mv_invite_team_succ);
		Assert.Equal(202, Sent<C2GSInviteTeamAsk>()[0].roleId);
		Ask(() => Team.DoInviteResultAsk(77, 1), MessageDefine.mv_invite_result_succ);
		// DoInviteResultAsk takes the role id first and the state second. The message carries
		// state 1 and roleId 77.
		Assert.Equal(new long[] { 1, 77 }, new long[] { Sent<C2GSInviteResultAsk>()[0].state, Sent<C2GSInviteResultAsk>()[0].roleId });
	}

	[Fact]
	public void MembersRemoveViceLeaderAndTransfer()
	{
		// Empty returns a whole object. TrimStart drops its opening brace so its pairs follow the
		// comma, and its closing brace closes the combined script.
		Start("{" + RoleFrames + ", " + RoleRank + ", " + Empty("C2GSRemoveTeamAsk GS2CRemoveTeamBack", "C2GSSetViceleaderAsk GS2CSetViceleaderBack", "C2GSGetTransferCodeAsk GS2CGetTransferCodeBack", "C2GSTransferTeamLeaderAsk GS2CTransferTeamLeaderBack").TrimStart('{'));
		Ask(() => Team.DoRemoveTeamAsk(201), MessageDefine.mv_remote_team_succ);
		Ask(() => Team.DoGetTeamRoleRankAsk(), MessageDefine.mv_team_role_rank_succ);
		// This runs after the role rank ask has filled teamMumberList. Passing 1 gives back member
		// 202 with teamjob 2.
		TeamMumberVO vice = (TeamMumberVO)Ask(() => Team.DoSetViceleaderAsk(202, 1), MessageDefine.mv_set_viceleader_succ);
		Assert.Equal(new long[] { 202, 2 }, new long[] { vice.roleId, vice.teamjob });
		Ask(() => Team.DoGetTransferCodeAsk(), MessageDefine.mv_transfer_team_leader_code_succ);
		Ask(() => Team.DoTransferTeamLeaderAsk(202, "1234"), MessageDefine.mv_transfer_team_leader_succ);
		Assert.Equal("1234", Sent<C2GSTransferTeamLeaderAsk>()[0].code);
	}

	[Fact]
	public void EditNoticeNameAndPicture()
	{
		Start("{'C2GSGetTeamCode': [{'msg': 'GS2CGetTeamCode', 'fields': {'appId': 1001, 'sign': 'sig', 'teamId': 77}}], " + Empty("C2GSChangeNoticeAsk GS2CChangeNoticeBack", "C2GSChangeTeamNameAsk GS2CChangeTeamNameBack", "C2GSTeamPicUploadSuccess GS2CTeamPicUploadSuccess", "C2GSDeleteTeamPicAsk GS2CDeleteTeamPicBack").TrimStart('{'));
		Ask(() => Team.DoChangeNoticeAsk("welcome"), MessageDefine.mv_change_notice_succ);
		Ask(() => Team.DoChangeTeamNameAsk("Red"), MessageDefine.mv_change_team_name_succ);
		// The code reply's teamId comes back as a long. The reply also stores appId and sign on
		// Common.
		Assert.Equal(77L, Ask(() => Team.DoGetTeamCodeAsk(), MessageDefine.mv_team_get_change_piccode_succ));
		Assert.Equal("1001 sig", Common.AccessAppId + " " + Common.AccessKeySign);
		Ask(() => Team.DoTeamPicUploadSuccessAsk("f1"), MessageDefine.mv_team_pic_upload_success_succ);
		Ask(() => Team.DoDeleteTeamPicAsk("f1"), MessageDefine.mv_delete_team_pic_succ);
	}

	[Fact]
	public void LeaveAndDissolveCheck()
	{
		Start(Empty("C2GSExitTeamAsk GS2CExitTeamBack", "C2GSDeleteTeamValidationAsk GS2CDeleteTeamValidationBack"));
		Ask(() => Team.DoExitTeamAsk("9876"), MessageDefine.mv_exit_team_succ);
		Assert.Equal("9876", Sent<C2GSExitTeamAsk>()[0].code);
		Ask(() => Team.DoDeleteTeamValidationAsk(), MessageDefine.mv_delete_team_validation_succ);
	}

	[Fact]
	public void TasksAndTheirReward()
	{
		Start("{'C2GSGetTeamTaskAsk': [{'msg': 'GS2CGetTeamTaskBack', 'fields': {'teamTask': [{'id': 1, 'progress': 3, 'state': 0}, {'id': 2, 'progress': 5, 'state': 1}]}}], 'C2GSGetTeamTaskRewardAsk': [{'msg': 'GS2CGetTeamTaskRewardBack'}]}");
		Ask(() => Team.DoGetTeamTaskAsk(), MessageDefine.mv_get_team_task_succ);
		// The task rows keep the reply's order; each is flattened to id, progress and state.
		Assert.Equal(new[] { 1, 3, 0, 2, 5, 1 }, Team.teamTaskList.SelectMany(t => new[] { t.id, t.progress, t.state }));
		Ask(() => Team.DoGetTeamTaskRewardAsk(2), MessageDefine.mv_get_team_task_reward_succ);
	}

	[Fact]
	public void DonationInfoAndDonate()
	{
		Start("{'C2GSGetGuideDonateInfoAsk': [{'msg': 'GS2CGetGuideDonateInfoBack', 'fields': {'zuanshiCount': 3, 'cailiaoValue': 40, 'cailiaoShangxian': 100, 'dailyDonateCount': 20, 'teamExpCount': 60}}], 'C2GSGuideDonateAsk': [{'msg': 'GS2CGuideDonateBack', 'fields': {'state': 1, 'teamCoin': 50, 'teamExp': 30}}]}");
		Ask(() => Team.DoGetGuideDonateInfoAsk(), MessageDefine.mv_get_guide_donate_info_succ);
		// The reply maps onto the model as zuanshiCount to teamDonateLeft, cailiaoValue to
		// teamItemCur, cailiaoShangxian to teamItemMax, dailyDonateCount to teanDonateGXZCur and
		// teamExpCount to teanDonateGXZMax.
		Assert.Equal(new[] { 3, 40, 100, 20, 60 }, new[] { Team.teamDonateLeft, Team.teamItemCur, Team.teamItemMax, Team.teanDonateGXZCur, Team.teanDonateGXZMax });
		Hashtable got = (Hashtable)Ask(() => Team.DoGuideDonateAsk(1, new List<StItemInfo> { new StItemInfo(5, 2) }), MessageDefine.mv_get_guide_donate_succ);
		// The body holds strings: state becomes baoji "1", teamCoin becomes gxb "50" and teamExp
		// becomes gxz "30".
		Assert.Equal(new object[] { "1", "50", "30" }, new[] { "baoji", "gxb", "gxz" }.Select(k => got[k]));
		Assert.Equal(5, Sent<C2GSGuideDonateAsk>()[0].value[0].id);
	}

	[Fact]
	public void TheTeamMessagePushTellsTheChange()
	{
		// The type is registered before Start because the push list given to Start is delivered on
		// connect.
		heard.Types.Add(MessageDefine.mv_team_info_change);
		Start("{}", "[{'msg': 'GS2CPushTeamMessageResult', 'fields': {'result': 2}}]");
		Assert.Equal(2, heard.Got.Single().Body);
	}

	[Fact]
	public void AnErrorCodeRaisesNoSuccessAndOnlyNoticeAndDissolveReportFailure()
	{
		Start("{'C2GSCreateTeamAsk': [{'msg': 'GS2CCreateTeamBack', 'errorCode': 3}], 'C2GSChangeNoticeAsk': [{'msg': 'GS2CChangeNoticeBack', 'errorCode': 3}], 'C2GSDeleteTeamValidationAsk': [{'msg': 'GS2CDeleteTeamValidationBack', 'errorCode': 3}]}");
		// The replies come in the order asked, so the create reply is in before the last failure is heard.
		heard.Types.Add(MessageDefine.mv_create_team_succ);
		// This call is made directly rather than through Ask, since its success should never
		// arrive. The assertion below shows it was not heard.
		Team.DoCreateTeamAsk("Blue", "", 1);
		Ask(() => Team.DoChangeNoticeAsk("x"), MessageDefine.mv_change_notice_fail);
		Ask(() => Team.DoDeleteTeamValidationAsk(), MessageDefine.mv_delete_team_validation_fail);
		// Only the two failure notifications are heard, in the order asked.
		Assert.Equal(new[] { MessageDefine.mv_change_notice_fail, MessageDefine.mv_delete_team_validation_fail }, heard.Got.Select(n => n.Type));
	}

	[Fact]
	public void ChooseAddWayOpensTheAddMemberWindowAndTheBackgroundCloses()
	{
		Start("{}");
		Do("open UI/Team/ChooseAddWay pop");
		// The friend button opens the add-member window and closes the chooser. Clicking the
		// ChooseAddWay root closes the chooser as well.
		Do("click ChooseAddWay/m_btn_hy");
		Assert.Contains("TeamBattleAddMumberWin", Screen());
		Assert.DoesNotContain("ChooseAddWay", Screen());
		Do("open UI/Team/ChooseAddWay pop");
		Do("click ChooseAddWay");
		Assert.DoesNotContain("ChooseAddWay", Screen());
	}

	[Fact]
	public void TheInviteAnswerPushShowsTheTip()
	{
		// Boot is not given J here, so the quotes are swapped inline. Not waiting for the login
		// lets the push-driven tip be checked as soon as it appears; state 1 shows as an accepted
		// invitation.
		Boot(onConnect: "[{'msg': 'GS2CSendInviteResult', 'fields': {'nickname': 'Bo', 'state': 1}}]".Replace('\'', '"'), waitLogin: false);
		Assert.True(Until(() => Screen().Contains("ShowInfoTip \"Bo accepted your team invitation\"")));
	}
}
