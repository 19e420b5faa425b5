/*
 * Keeps the client's cached view of the player's team and exchanges team requests and replies with
 * the game server. Each public Do method sends one request through Common.gServer. The reply comes
 * back as a notification, and NotifyHandler routes it by type to a private handler. That handler
 * usually acts only on success: it refreshes the cached lists or counters and posts an mv_
 * notification, and views then read the public getters. Several replies share one list, so
 * whichever arrives last decides its contents. Rank and apply-list replies start a second request
 * for role base info, matched back through Common.curRoleBaseAskType, and a few asks keep their
 * parameters in fields until the reply arrives.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

using Eu = EnumRoleBaseAsk;

/// <summary>
/// 战队Model
/// </summary>
public class TeamModel : Model, INoticeResponder {

    public const string NAME = "TeamModel";

    //-----------------------------------------------------------

    private List<TeamVO> mTeamList = new List<TeamVO>();
    /// <summary>
    /// Holds the player's own team entries from the "mine" part of the sum and month rank replies.
    /// It is cleared together with the shared ranking list whenever either rank reply succeeds, but
    /// the random team list reply leaves it untouched.
    /// </summary>
    private List<TeamVO> mTeamSelfList = new List<TeamVO>();
    /// <summary>
    /// Shared by the search-by-id and search-by-name replies; each successful search clears and
    /// refills it, and both post the same mv_search_team_succ notification.
    /// </summary>
    private List<TeamVO> mTeamSearchList = new List<TeamVO>();
    /// <summary>
    /// Shared by the role rank and daily rank replies, so the last of them to succeed decides its
    /// contents; kuangId on each member is filled in afterwards by the role base info reply.
    /// </summary>
    private List<TeamMumberVO> mTeamMumberList = new List<TeamMumberVO>();
    /// <summary>
    /// Rebuilt from scratch on each successful task reply; claiming a task reward does not refresh
    /// it.
    /// </summary>
    private List<TeamTaskVO> mTeamTaskList = new List<TeamTaskVO>();
    /// <summary>
    /// Replaced by a new object on each successful interface reply, so a reference kept by a caller
    /// still points at the old data; onSetGuideApplyStateBack edits whichever object is current.
    /// </summary>
    private TeamInfoVO mTeamInfoVO = new TeamInfoVO();
    /// <summary>
    /// Rebuilt on each successful apply-list reply; kuangId on each entry stays -1 until the
    /// follow-up role base info reply supplies one.
    /// </summary>
    private List<ApplyInfoVO> mApplyInfoList = new List<ApplyInfoVO>();
    private int mTeamCoin;
    private int mTeamItemMax;
    private int mTeamItemCur;
    /// <summary>
    /// The donate counters below are written only together, from one successful donate-info reply;
    /// until then they hold 0.
    /// </summary>
    private int mTeamDonateLeft;
    private int mTeamDonateGXZMax;
    private int mTeamDonateGXZCur;

    /// <summary>
    /// The list getters return the live cached lists, not copies, so callers see later Clear and
    /// Add calls, and any change a caller makes alters the cache itself.
    /// </summary>
    public List<TeamVO> teamList {
        get { return mTeamList; }
    }

    public List<TeamVO> teamSelfList {
        get { return mTeamSelfList; }
    }

	public List<TeamVO> teamSearchList {
		get { return mTeamSearchList; }
	}

	public List<TeamMumberVO> teamMumberList {
		get { return mTeamMumberList; }
	}

    public List<TeamTaskVO> teamTaskList {
        get { return mTeamTaskList; }
    }

	public TeamInfoVO teamInfoVO {
		get { return mTeamInfoVO; }
	}

	public List<ApplyInfoVO> applyInfoList {
		get { return mApplyInfoList; }
	}

    public int teamCoin {
        get { return mTeamCoin; }
    }

    public int teamItemMax {
        get { return mTeamItemMax; }
    }

    public int teamItemCur {
        get { return mTeamItemCur; }
    }

    public int teamDonateLeft {
        get { return mTeamDonateLeft; }
    }

    /// <summary>
    /// Reads the value that the donate-info reply delivers as teamExpCount.
    /// </summary>
    public int teanDonateGXZMax {
        get { return mTeamDonateGXZMax; }
    }

    /// <summary>
    /// Reads the value that the donate-info reply delivers as dailyDonateCount.
    /// </summary>
    public int teanDonateGXZCur {
        get { return mTeamDonateGXZCur; }
    }

    /// <summary>
    /// Reply types this model answers to; each of the 35 entries has a matching case in
    /// NotifyHandler, so adding a reply means adding it both here and there.
    /// </summary>
    private IList<string> _noticeList = new string[] {
        MessageDefine.remote_notice_CreateTeamBack, 
        MessageDefine.remote_notice_RandomTeamBack,
        MessageDefine.remote_notice_ApplyTeamBack,
        MessageDefine.remote_notice_CancelApplyTeamBack,
        MessageDefine.remote_notice_ExitTeamBack,
        MessageDefine.remote_notice_RemoveTeamBack,
        MessageDefine.remote_notice_InviteTeamBack,
        MessageDefine.remote_notice_InviteResultBack,
        MessageDefine.remote_notice_SendInviteResult,
        MessageDefine.remote_notice_GetTeamInterfaceBack,
        MessageDefine.remote_notice_GetTeamBattleGroupBack,
        MessageDefine.remote_notice_ChangeNoticeBack,
        MessageDefine.remote_notice_PushTeamMessageResult,
        MessageDefine.remote_notice_GetTeamCode,
        MessageDefine.remote_notice_TeamPicUploadSuccess,
        MessageDefine.remote_notice_SetViceleaderBack,
        MessageDefine.remote_notice_GetTeamMonthRankBack,
        MessageDefine.remote_notice_GetTeamRoleRankBack,
        MessageDefine.remote_notice_GetTeamTaskBack,
        MessageDefine.remote_notice_GetTeamSumRankBack,
        MessageDefine.remote_notice_GetTeamByNameBack,
        MessageDefine.remote_notice_GetTeamTaskRewardBack,
        MessageDefine.remote_notice_DeleteTeamPicBack,
        MessageDefine.remote_notice_GetApplyListBack,
        MessageDefine.remote_notice_DeleteTeamValidationBack,
        MessageDefine.remote_notice_GetTeamDailyRankBack,
        MessageDefine.remote_notice_ChangeTeamNameBack,
        MessageDefine.remote_notice_GetTeamByIdBack,
        MessageDefine.remote_notice_GetCreatTeamInfoBack,
        MessageDefine.remote_notice_GuideDonateBack,
        MessageDefine.remote_notice_GetGuideDonateInfoBack,
        MessageDefine.remote_notice_SetGuideApplyStateBack,
        MessageDefine.remote_notice_TransferTeamLeaderBack,
        MessageDefine.remote_notice_GetTransferCodeBack,
        MessageDefine.remote_notice_GetOtherRoleBaseInfoListBack
    };

    /// <summary>
    /// Registers with the facade as soon as the model is constructed, handing over this object as
    /// the responder for the types in _noticeList.
    /// </summary>
    public TeamModel() {
        Common.facade.RegisterResponder(this);
    }

    public IList<string> NotificationList() {
        return _noticeList;
    }

    /// <summary>
    /// Dispatches by notification type; the body is cast with as, so a body of another type arrives
    /// in the handler as null. Types without a case are ignored.
    /// </summary>
    public void NotifyHandler(INotification note) {
        switch(note.Type) {
            case MessageDefine.remote_notice_CreateTeamBack://创建战队
                onCreateTeamBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_RandomTeamBack://随机战队
                onGetTeamListBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_ApplyTeamBack://申请战队
                onApplyTeamBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_CancelApplyTeamBack://取消申请战队
                onCancelApplyTeamBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_ExitTeamBack://退出战队
                onExitTeamBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_RemoveTeamBack://开除成员
                onRemoveTeamBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_InviteTeamBack://邀请加入战队
                onInviteTeamBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_InviteResultBack://邀请结果返回
                onInviteResultBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_SendInviteResult://广播邀请结果
                onSendInviteResult(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamInterfaceBack://获取战队主页面
                onGetTeamInterfaceBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamBattleGroupBack://战队战斗信息
                onGetTeamBattleGroupBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_ChangeNoticeBack://修改公告
                onChangeNoticeBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_PushTeamMessageResult://战队消息推送
                onPushTeamMessageResult(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamCode://获取战队图片上传鉴权
                onGetTeamCode(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_TeamPicUploadSuccess://上传图片成功
                onTeamPicUploadSuccess(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_SetViceleaderBack://设置副队长
                onSetViceleaderBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamMonthRankBack://获取战队月贡献榜
                onGetTeamMonthRankBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamRoleRankBack://战队成员贡献榜
                onGetTeamRoleRankBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamTaskBack://战队任务内容返回
                onGetTeamTaskBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamSumRankBack://获取战队总榜
                onGetTeamSumRankBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamByNameBack://查询战队
                onGetTeamByNameBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamTaskRewardBack://领取战队奖励
                onGetTeamTaskRewardBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_DeleteTeamPicBack://删除战队图片
                onDeleteTeamPicBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetApplyListBack://获取战队申请列表
                onGetApplyListBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_DeleteTeamValidationBack://删除战队验证
                onDeleteTeamValidationBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamDailyRankBack://获取战队贡献榜
                onGetTeamDailyRankBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_ChangeTeamNameBack://修改战队名称
                onChangeTeamNameBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTeamByIdBack://ID查找战队
                onGetTeamByIdBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetCreatTeamInfoBack://获取创建所需条件
                onGetCreatTeamInfoBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GuideDonateBack://战队捐献
                onGuideDonateBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetGuideDonateInfoBack://获取捐献信息
                onGetGuideDonateInfoBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_SetGuideApplyStateBack://设置战队申请状态
                onSetGuideApplyStateBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_TransferTeamLeaderBack://转移战队队长
                onTransferTeamLeaderBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetTransferCodeBack://获取转移队长密码
                onGetTransferCodeBack(note.Body as RemoteMessageVO);
                break;
            case MessageDefine.remote_notice_GetOtherRoleBaseInfoListBack://获取角色基本信息列表
                onGetOtherRoleBaseInfoListBack(note.Body as RemoteMessageVO);
                break;
        }
    }

    /// <summary>
    /// The reply body is cast but never read; success only posts a notification, and a failure
    /// posts nothing.
    /// </summary>
    private void onGetTransferCodeBack(RemoteMessageVO data)
    {
        GS2CGetTransferCodeBack msgRet = data.MsgData as GS2CGetTransferCodeBack;
        if (data.ErrorCode == ErrorCode.SUCCESS) {
            Common.facade.SendNotification(MessageDefine.mv_transfer_team_leader_code_succ);
        }
    }
    public void DoGetTransferCodeAsk() {
        Common.gServer.SendMsg(new C2GSGetTransferCodeAsk(), false);
    }

    private void onTransferTeamLeaderBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS) {
            Common.facade.SendNotification(MessageDefine.mv_transfer_team_leader_succ);
        }
    }
    /// <summary>
    /// Sends the target role id together with the given code; the reply handler reports success
    /// only.
    /// </summary>
    public void DoTransferTeamLeaderAsk(long roleId,string code) {
        Common.gServer.SendMsg(new C2GSTransferTeamLeaderAsk(roleId,code), false);
    }

    /// <summary>
    /// On success, copies the new state into the cached team info, so views can show it without
    /// fetching the team interface again.
    /// </summary>
    private void onSetGuideApplyStateBack(RemoteMessageVO data)
    {
        GS2CSetGuideApplyStateBack msgRet = data.MsgData as GS2CSetGuideApplyStateBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            teamInfoVO.teamApplyState = msgRet.state;
            Common.facade.SendNotification(MessageDefine.mv_set_guide_apply_state_succ);
        }
    }

    /// <summary>
    /// Sends only the id; no reply to this request is routed through this model.
    /// </summary>
    public void DoChangeTailAsk(int id) {
        Common.gServer.SendMsg(new C2GSChangeTailAsk(id), false);
    }

    /// <summary>
    /// On success, overwrites all five donate counters in one step: zuanshiCount goes to
    /// mTeamDonateLeft, cailiaoValue to mTeamItemCur, cailiaoShangxian to mTeamItemMax,
    /// dailyDonateCount to mTeamDonateGXZCur and teamExpCount to mTeamDonateGXZMax.
    /// </summary>
    private void onGetGuideDonateInfoBack(RemoteMessageVO data)
    {
        GS2CGetGuideDonateInfoBack msgRet = data.MsgData as GS2CGetGuideDonateInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mTeamDonateLeft = msgRet.zuanshiCount;
            mTeamItemCur = msgRet.cailiaoValue;
            mTeamItemMax = msgRet.cailiaoShangxian;
            mTeamDonateGXZCur = msgRet.dailyDonateCount;
            mTeamDonateGXZMax = msgRet.teamExpCount;

            Common.facade.SendNotification(MessageDefine.mv_get_guide_donate_info_succ);
        }
    }
    public void DoGetGuideDonateInfoAsk() {
        Common.gServer.SendMsg(new C2GSGetGuideDonateInfoAsk(), false);
    }

    /// <summary>
    /// Packs the donate result into a Hashtable of strings under the keys baoji, gxb and gxz;
    /// receivers must parse them back if they need numbers. Nothing is cached here.
    /// </summary>
    private void onGuideDonateBack(RemoteMessageVO data)
    {
        GS2CGuideDonateBack msgRet = data.MsgData as GS2CGuideDonateBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Hashtable _data = new Hashtable();
            _data["baoji"] = msgRet.state.ToString();
            _data["gxb"] = msgRet.teamCoin.ToString();
            _data["gxz"] = msgRet.teamExp.ToString();
            Common.facade.SendNotification(MessageDefine.mv_get_guide_donate_succ,_data);
        }
    }
    /// <summary>
    /// Passes the type and item list straight into the request without checking them.
    /// </summary>
    public void DoGuideDonateAsk(int type, List<StItemInfo> lists) {
        Common.gServer.SendMsg(new C2GSGuideDonateAsk(type,lists), false);
    }

    /// <summary>
    /// Unlike the donate result, these values go into the Hashtable as they arrive rather than as
    /// strings, so receivers must cast them to the reply's field types.
    /// </summary>
    private void onGetCreatTeamInfoBack(RemoteMessageVO data)
    {
        GS2CGetCreatTeamInfoBack msgRet = data.MsgData as GS2CGetCreatTeamInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Hashtable _data = new Hashtable();
            _data["lvState"] = msgRet.lvState;
            _data["rankState"] = msgRet.rankState;
            _data["type"] = msgRet.type;
            _data["lv"] = msgRet.lv;
            _data["duanwei"] = msgRet.duanwei;
            Common.facade.SendNotification(MessageDefine.mv_get_creat_team_info_succ, _data);
        }
    }
    public void DoGetCreatTeamInfoAsk() {
        Common.gServer.SendMsg(new C2GSGetCreatTeamInfoAsk(), false);
    }

    /// <summary>
    /// The cached team info is not updated here, so a view that shows the name must fetch the team
    /// interface again to see the change.
    /// </summary>
    private void onChangeTeamNameBack(RemoteMessageVO data)
    {
        GS2CChangeTeamNameBack msgRet = data.MsgData as GS2CChangeTeamNameBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_change_team_name_succ);
        }
    }
    public void DoChangeTeamNameAsk(string teamName) {
        Common.gServer.SendMsg(new C2GSChangeTeamNameAsk(teamName), false);
    }

    /// <summary>
    /// Rebuilds the shared member list from teamExpRank and collects each role id, then asks for
    /// their role base info under the teamexprank kind; mv_get_team_daily_rank_succ is posted only
    /// when that second reply arrives.
    /// </summary>
    private void onGetTeamDailyRankBack(RemoteMessageVO data)
    {
        GS2CGetTeamDailyRankBack msgRet = data.MsgData as GS2CGetTeamDailyRankBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mTeamMumberList.Clear();
            List<long> roleIds = new List<long>();
            for (int i = 0; i < msgRet.teamExpRank.Count; ++i) {
                TeamMumberVO member = TeamMumberVO.Parse(msgRet.teamExpRank[i]);
                mTeamMumberList.Add(member);
                roleIds.Add(member.roleId);
            }
            // Runs even when the rank is empty, sending a lookup with an empty id list.
            getOtherRoleBaseInfoAsk(roleIds,Eu.teamexprank);
        }
    }
    public void DoGetTeamDailyRankAsk() {
        Common.gServer.SendMsg(new C2GSGetTeamDailyRankAsk(), false);
    }

    /// <summary>
    /// One of only two handlers that post a notification on failure as well as on success, so the
    /// view can react either way.
    /// </summary>
    private void onDeleteTeamValidationBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_delete_team_validation_succ);
        }
        else
        {
            Common.facade.SendNotification(MessageDefine.mv_delete_team_validation_fail);
        }
    }
    public void DoDeleteTeamValidationAsk() {
        Common.gServer.SendMsg(new C2GSDeleteTeamValidationAsk(), false);
    }

    /// <summary>
    /// Rebuilds the apply list and collects the applicants' role ids for a role base info lookup
    /// under the applyinfovo kind; mv_get_apply_list_succ waits for that second reply.
    /// </summary>
    private void onGetApplyListBack(RemoteMessageVO data)
    {
        GS2CGetApplyListBack msgRet = data.MsgData as GS2CGetApplyListBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mApplyInfoList.Clear();
            List<long> roleIds = new List<long>();
            for (int i = 0; i < msgRet.applyList.Count; ++i) {
                ApplyInfoVO applyer = ApplyInfoVO.Parse(msgRet.applyList[i]);
                mApplyInfoList.Add(applyer);
                roleIds.Add(applyer.roleId);
            }
            getOtherRoleBaseInfoAsk(roleIds,Eu.applyinfovo);
        }
    }
    public void DoGetApplyListAsk() {
        Common.gServer.SendMsg(new C2GSGetApplyListAsk(), false);
    }

    /// <summary>
    /// Posts success only; nothing cached refers to team pictures.
    /// </summary>
    private void onDeleteTeamPicBack(RemoteMessageVO data)
    {
        GS2CDeleteTeamPicBack msgRet = data.MsgData as GS2CDeleteTeamPicBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_delete_team_pic_succ);
        }
    }
    public void DoDeleteTeamPicAsk(string picId) {
        Common.gServer.SendMsg(new C2GSDeleteTeamPicAsk(picId), false);
    }

    /// <summary>
    /// Posts success only; the cached task list keeps its old state until it is requested again.
    /// </summary>
    private void onGetTeamTaskRewardBack(RemoteMessageVO data)
    {
        GS2CGetTeamTaskRewardBack msgRet = data.MsgData as GS2CGetTeamTaskRewardBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_get_team_task_reward_succ);
        }
    }
    public void DoGetTeamTaskRewardAsk(int id) {
        Common.gServer.SendMsg(new C2GSGetTeamTaskRewardAsk(id), false);
    }

    /// <summary>
    /// The reply carries a list even for a single id; it replaces the search results just as a name
    /// search does.
    /// </summary>
    private void onGetTeamByIdBack(RemoteMessageVO data)
    {
        GS2CGetTeamByIdBack msgRet = data.MsgData as GS2CGetTeamByIdBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mTeamSearchList.Clear();
            for (int i = 0; i < msgRet.teamInfo.Count; ++i) {
                TeamVO team = TeamVO.Parse(msgRet.teamInfo[i]);
                mTeamSearchList.Add(team);
            }
            Common.facade.SendNotification(MessageDefine.mv_search_team_succ);
        }
    }
    public void DoGetTeamByIdAsk(long id) {
        Common.gServer.SendMsg(new C2GSGetTeamByIdAsk(id), false);
    }

    /// <summary>
    /// Replaces the search results shared with the id search, then posts the same notification.
    /// </summary>
    private void onGetTeamByNameBack(RemoteMessageVO data)
    {
        GS2CGetTeamByNameBack msgRet = data.MsgData as GS2CGetTeamByNameBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mTeamSearchList.Clear();
            for (int i = 0; i < msgRet.teamInfo.Count; ++i) {
                TeamVO team = TeamVO.Parse(msgRet.teamInfo[i]);
                mTeamSearchList.Add(team);
            }
            Common.facade.SendNotification(MessageDefine.mv_search_team_succ);
        }
    }
    public void DoGetTeamByNameAsk(string teamname) {
        Common.gServer.SendMsg(new C2GSGetTeamByNameAsk(teamname), false);
    }

    /// <summary>
    /// Clears both ranking lists first, so teams from an earlier month or random list cannot
    /// remain. The general ranking then fills mTeamList and the player's own entries fill
    /// mTeamSelfList.
    /// </summary>
    private void onGetTeamSumRankBack(RemoteMessageVO data)
    {
        GS2CGetTeamSumRankBack msgRet = data.MsgData as GS2CGetTeamSumRankBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mTeamList.Clear();
            mTeamSelfList.Clear();
            for (int i = 0; i < msgRet.sumRank.Count; ++i) {
                TeamVO team = TeamVO.Parse(msgRet.sumRank[i]);
                mTeamList.Add(team);
            }

            for (int i = 0; i < msgRet.minesumRank.Count; ++i) {
                TeamVO team = TeamVO.Parse(msgRet.minesumRank[i]);
                mTeamSelfList.Add(team);
            }

            // A different notification from the month rank, so views can tell which ranking the
            // shared mTeamList now holds.
            Common.facade.SendNotification(MessageDefine.mv_get_all_team_list_succ);
        }
    }
    public void DoGetTeamSumRankAsk() {
        Common.gServer.SendMsg(new C2GSGetTeamSumRankAsk(), false);
    }

    /// <summary>
    /// Replaces the whole task list, leaving it empty when the reply carries no tasks.
    /// </summary>
    private void onGetTeamTaskBack(RemoteMessageVO data)
    {
        GS2CGetTeamTaskBack msgRet = data.MsgData as GS2CGetTeamTaskBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mTeamTaskList.Clear();
            for (int i = 0; i < msgRet.teamTask.Count; i++) {
                TeamTaskVO teamTask = TeamTaskVO.Parse(msgRet.teamTask[i]);
                mTeamTaskList.Add(teamTask);
            }
            Common.facade.SendNotification(MessageDefine.mv_get_team_task_succ);
        }
    }
    public void DoGetTeamTaskAsk() {
        Common.gServer.SendMsg(new C2GSGetTeamTaskAsk(), false);
    }

	/// <summary>
	/// Same flow as the daily rank but tagged teammumbervo, so the lookup reply posts
	/// mv_team_role_rank_succ instead.
	/// </summary>
	private void onGetTeamRoleRankBack(RemoteMessageVO data)
    {
        GS2CGetTeamRoleRankBack msgRet = data.MsgData as GS2CGetTeamRoleRankBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mTeamMumberList.Clear();
            List<long> roleIds = new List<long>();
            for (int i = 0; i < msgRet.roleRank.Count; i++) {
                TeamMumberVO teamMumber = TeamMumberVO.Parse(msgRet.roleRank[i]);
                mTeamMumberList.Add(teamMumber);
                roleIds.Add(teamMumber.roleId);
            }
            getOtherRoleBaseInfoAsk(roleIds,Eu.teammumbervo);
        }
    }
    public void DoGetTeamRoleRankAsk() {
        Common.gServer.SendMsg(new C2GSGetTeamRoleRankAsk(), false);
    }

    /// <summary>
    /// Stores the lookup kind before sending, because the reply carries no kind of its own.
    /// Common.curRoleBaseAskType holds only one kind, so if a second lookup starts before the first
    /// reply arrives, that reply is matched against the later kind.
    /// </summary>
    private void getOtherRoleBaseInfoAsk(List<long> roleIds,Eu etype) {
        Common.curRoleBaseAskType = etype;
        Common.gServer.SendMsg(new C2GSGetOtherRoleBaseInfoListAsk(roleIds), false);
    }
    /// <summary>
    /// Tests the stored kind branch by branch, and each matching branch first resets it to none, so
    /// at most one branch runs per reply. A reply that arrives while the kind is none, or on
    /// failure, changes nothing and posts nothing.
    /// </summary>
    private void onGetOtherRoleBaseInfoListBack(RemoteMessageVO data)
    {
        GS2CGetOtherRoleBaseInfoListBack msgRet = data.MsgData as GS2CGetOtherRoleBaseInfoListBack;
        if (data.ErrorCode == ErrorCode.SUCCESS) {
            // Example: the member list holds roles 7 and 9, and the reply lists only role 9 with
            // kuangId 3; member 9 gets kuangId 3, and member 7 keeps the kuangId it already had.
            if (Common.curRoleBaseAskType == Eu.teammumbervo) {
                Common.curRoleBaseAskType = Eu.none;
                for (int i = 0; i < msgRet.roleBaseList.Count; i++) {
                    RoleBaseInfoVO roleBaseInfo = RoleBaseInfoVO.Parse(msgRet.roleBaseList[i]);

                    // Stops at the first member with the matching role id; reply entries whose id
                    // is not in the list are skipped.
                    for (int j = 0; j < mTeamMumberList.Count; j++) {
                        TeamMumberVO member = mTeamMumberList[j];
                        if (member.roleId == roleBaseInfo.roleId) {
                            member.kuangId = roleBaseInfo.kuangId;
                            break;
                        }
                    }
                }
                Common.facade.SendNotification(MessageDefine.mv_team_role_rank_succ);
            }
            // Both member-list kinds update the same list in the same way and differ only in the
            // notification they post.
            if(Common.curRoleBaseAskType == Eu.teamexprank) {
                Common.curRoleBaseAskType = Eu.none;
                for (int i = 0; i < msgRet.roleBaseList.Count; i++) {
                    RoleBaseInfoVO roleBaseInfo = RoleBaseInfoVO.Parse(msgRet.roleBaseList[i]);

                    for (int j = 0; j < mTeamMumberList.Count; j++) {
                        TeamMumberVO member = mTeamMumberList[j];
                        if (member.roleId == roleBaseInfo.roleId) {
                            member.kuangId = roleBaseInfo.kuangId;
                            break;
                        }
                    }
                }
                Common.facade.SendNotification(MessageDefine.mv_get_team_daily_rank_succ);
            }
            // Applicants that the reply does not mention keep kuangId -1.
            if(Common.curRoleBaseAskType == Eu.applyinfovo) {
                Common.curRoleBaseAskType = Eu.none;
                for (int i = 0; i < msgRet.roleBaseList.Count; i++) {
                    RoleBaseInfoVO roleBaseInfo = RoleBaseInfoVO.Parse(msgRet.roleBaseList[i]);

                    for (int j = 0; j < mApplyInfoList.Count; j++) {
                        ApplyInfoVO applyer = mApplyInfoList[j];
                        if (applyer.roleId == roleBaseInfo.roleId) {
                            applyer.kuangId = roleBaseInfo.kuangId;
                            break;
                        }
                    }
                }
                Common.facade.SendNotification(MessageDefine.mv_get_apply_list_succ);
            }
        }
    }

    /// <summary>
    /// Mirrors the sum rank handler: it clears both ranking lists, then fills them from monthRank
    /// and mineMonthRank.
    /// </summary>
    private void onGetTeamMonthRankBack(RemoteMessageVO data)
    {
        GS2CGetTeamMonthRankBack msgRet = data.MsgData as GS2CGetTeamMonthRankBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mTeamList.Clear();
            mTeamSelfList.Clear();
            for (int i = 0; i < msgRet.monthRank.Count; ++i) {
                TeamVO team = TeamVO.Parse(msgRet.monthRank[i]);
                mTeamList.Add(team);
            }

            for (int i = 0; i < msgRet.mineMonthRank.Count; ++i) {
                TeamVO team = TeamVO.Parse(msgRet.mineMonthRank[i]);
                mTeamSelfList.Add(team);
            }

            Common.facade.SendNotification(MessageDefine.mv_get_month_team_list_succ);
        }
    }
    public void DoGetTeamMonthRankAsk() {
        Common.gServer.SendMsg(new C2GSGetTeamMonthRankAsk(), false);
    }

    
    /// <summary>
    /// Hold the role id and state of the pending vice-leader request, because the reply does not
    /// echo them; 0 means none pending.
    /// </summary>
    private long lastRoleId = 0;
    private int laststate = 0;

    /// <summary>
    /// On success, updates the matching cached member directly. For example, DoSetViceleaderAsk(42,
    /// 1) sets member 42's teamjob to 2, and any other state value sets it to 0.
    /// </summary>
    private void onSetViceleaderBack(RemoteMessageVO data)
    {
        GS2CSetViceleaderBack msgRet = data.MsgData as GS2CSetViceleaderBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            TeamMumberVO teamMumber = null;
            for (int i = 0; i < mTeamMumberList.Count; i++) {
                if (mTeamMumberList[i].roleId == lastRoleId) {
                    teamMumber = mTeamMumberList[i];

                    if (laststate == 1)
                        teamMumber.teamjob = 2;
                    else
                        teamMumber.teamjob = 0;
                    break;
                }
            }
            // Sends null as the body if the role is not in the cached member list, for example
            // after another rank reply replaced the list.
            Common.facade.SendNotification(MessageDefine.mv_set_viceleader_succ,teamMumber);

        }
        // Cleared whatever the outcome, so the next request starts from an empty pending state.
        lastRoleId = 0;
        laststate = 0;
    }
    public void DoSetViceleaderAsk(long roleId, int state) {
        lastRoleId = roleId;
        laststate = state;
        Common.gServer.SendMsg(new C2GSSetViceleaderAsk(roleId,state), false);
    }

    private void onTeamPicUploadSuccess(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_team_pic_upload_success_succ);
        }
    }
    /// <summary>
    /// Reports the id of a file that has already been uploaded, so the server can record it as the
    /// team picture.
    /// </summary>
    public void DoTeamPicUploadSuccessAsk(string fileId) {
        Common.gServer.SendMsg(new C2GSTeamPicUploadSuccess(fileId), false);
    }

    /// <summary>
    /// On success, stores the reply's appId and sign in Common globals for the upload step to read,
    /// then posts the team id as the notification body.
    /// </summary>
    private void onGetTeamCode(RemoteMessageVO data)
    {
        GS2CGetTeamCode msgRet = data.MsgData as GS2CGetTeamCode;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.AccessAppId = msgRet.appId;
            Common.AccessKeySign = msgRet.sign;
            Common.facade.SendNotification(MessageDefine.mv_team_get_change_piccode_succ,msgRet.teamId);
        }
    }
    public void DoGetTeamCodeAsk() {
        Common.gServer.SendMsg(new C2GSGetTeamCode(), false);
    }

    /// <summary>
    /// Forwards the pushed result unchanged as the notification body; nothing is cached.
    /// </summary>
    private void onPushTeamMessageResult(RemoteMessageVO data)
    {
        GS2CPushTeamMessageResult msgRet = data.MsgData as GS2CPushTeamMessageResult;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_team_info_change, msgRet.result);
        }
    }

    /// <summary>
    /// Posts a failure notification as well as a success one; the cached team info keeps the old
    /// notice either way.
    /// </summary>
    private void onChangeNoticeBack(RemoteMessageVO data)
    {
        GS2CChangeNoticeBack msgRet = data.MsgData as GS2CChangeNoticeBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_change_notice_succ);
        }
        else
        {
            Common.facade.SendNotification(MessageDefine.mv_change_notice_fail);
        }
    }
    public void DoChangeNoticeAsk(string notice) {
        Common.gServer.SendMsg(new C2GSChangeNoticeAsk(notice), false);
    }

    /// <summary>
    /// The reply body is cast but not stored, so views get only the success signal.
    /// </summary>
    private void onGetTeamBattleGroupBack(RemoteMessageVO data)
    {
        GS2CGetTeamBattleGroupBack msgRet = data.MsgData as GS2CGetTeamBattleGroupBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_get_team_battle_group_succ);
        }
    }
    public void DoGetTeamBattleGroupAsk() {
        Common.gServer.SendMsg(new C2GSGetTeamBattleGroupAsk(), false);
    }

    /// <summary>
    /// Swaps in a freshly parsed TeamInfoVO; this is the only place the cached team info is
    /// replaced.
    /// </summary>
    private void onGetTeamInterfaceBack(RemoteMessageVO data)
    {
        GS2CGetTeamInterfaceBack msgRet = data.MsgData as GS2CGetTeamInterfaceBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mTeamInfoVO = TeamInfoVO.Parse(msgRet.teamInterface);
            Common.facade.SendNotification(MessageDefine.mv_get_team_interface_succ);
        }
    }
    public void DoGetTeamInterfaceAsk() {
        Common.gServer.SendMsg(new C2GSGetTeamInterfaceAsk(), false);
    }

    /// <summary>
    /// Shows a tip instead of posting a notification. State 0 picks the msg_handle_state_0 text and
    /// any other value picks msg_handle_state_1; that text and the nickname are filled into
    /// msg_handle_tip.
    /// </summary>
    private void onSendInviteResult(RemoteMessageVO data)
    {
        GS2CSendInviteResult msgRet = data.MsgData as GS2CSendInviteResult;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            string _state = (msgRet.state == 0) ? Lang.Get("msg_handle_state_0") : Lang.Get("msg_handle_state_1");
            Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("msg_handle_tip",msgRet.nickname,_state));
        }
    }
    private void onInviteResultBack(RemoteMessageVO data)
    {
        GS2CInviteResultBack msgRet = data.MsgData as GS2CInviteResultBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_invite_result_succ);
        }
    }
    /// <summary>
    /// The request constructor takes state first and roleId second, the reverse of this method's
    /// parameters.
    /// </summary>
    public void DoInviteResultAsk(long roleId,int state) {
        Common.gServer.SendMsg(new C2GSInviteResultAsk(state, roleId), false);
    }

    /// <summary>
    /// Posts success only; the invite outcome arrives later through a separate result reply.
    /// </summary>
    private void onInviteTeamBack(RemoteMessageVO data)
    {
        GS2CInviteTeamBack msgRet = data.MsgData as GS2CInviteTeamBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_invite_team_succ);
        }
    }
    public void DoInviteTeamAsk(long roleId) {
        Common.gServer.SendMsg(new C2GSInviteTeamAsk(roleId), false);
    }

    /// <summary>
    /// Posts success only; the cached member list still contains the removed role until it is
    /// fetched again.
    /// </summary>
    private void onRemoveTeamBack(RemoteMessageVO data)
    {
        GS2CRemoveTeamBack msgRet = data.MsgData as GS2CRemoveTeamBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_remote_team_succ);
        }
    }
    public void DoRemoveTeamAsk(long roleId) {
        Common.gServer.SendMsg(new C2GSRemoveTeamAsk(roleId), false);
    }

    /// <summary>
    /// Posts success only; cached team data is not cleared here.
    /// </summary>
    private void onExitTeamBack(RemoteMessageVO data)
    {
        GS2CExitTeamBack msgRet = data.MsgData as GS2CExitTeamBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_exit_team_succ);
        }
    }
    /// <summary>
    /// The code is optional; callers that omit it send the default value.
    /// </summary>
    public void DoExitTeamAsk(string code = "") {
        Common.gServer.SendMsg(new C2GSExitTeamAsk(code), false);
    }

    /// <summary>
    /// Id of the team last passed to DoApplyTeamAsk or DoCancelApplyTeamAsk; their replies post it
    /// as the body, since they do not carry the team id themselves.
    /// </summary>
    private long handleTeamId = 0;

    private void onCancelApplyTeamBack(RemoteMessageVO data)
    {
        GS2CCancelApplyTeamBack msgRet = data.MsgData as GS2CCancelApplyTeamBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_cancel_apply_team_succ, handleTeamId);
        }
    }
    public void DoCancelApplyTeamAsk(long teamId) {
        Common.gServer.SendMsg(new C2GSCancelApplyTeamAsk(teamId), false);
        // Stored after the send, so the reply reports whichever team was asked about last, even if
        // an apply and a cancel overlap.
        handleTeamId = teamId;
    }

    private void onApplyTeamBack(RemoteMessageVO data)
    {
        GS2CApplyTeamBack msgRet = data.MsgData as GS2CApplyTeamBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_apply_team_back_succ, handleTeamId);
        }
    }
    /// <summary>
    /// Shares handleTeamId with cancel; the success notification carries that stored id.
    /// </summary>
    public void DoApplyTeamAsk(long teamId) {
        Common.gServer.SendMsg(new C2GSApplyTeamAsk(teamId), false);
        handleTeamId = teamId;
    }

    /// <summary>
    /// Posts success only; the cached team info is not refreshed until the interface is fetched.
    /// </summary>
    private void onCreateTeamBack(RemoteMessageVO data)
    {
        GS2CCreateTeamBack msgRet = data.MsgData as GS2CCreateTeamBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(MessageDefine.mv_create_team_succ);
        }
    }
    /// <summary>
    /// Passes name, notice and type straight into the create request.
    /// </summary>
    public void DoCreateTeamAsk(string teamname, string notice, int type) {
        Common.gServer.SendMsg(new C2GSCreateTeamAsk(teamname, notice,type), false);
    }

    /// <summary>
    /// Handles the random team reply: it refills mTeamList but, unlike the rank replies, leaves
    /// mTeamSelfList as it was.
    /// </summary>
    private void onGetTeamListBack(RemoteMessageVO data)
    {
        GS2CRandomTeamBack msgRet = data.MsgData as GS2CRandomTeamBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mTeamList.Clear();
            for (int i = 0; i < msgRet.teamInfo.Count; ++i) {
                TeamVO team = TeamVO.Parse(msgRet.teamInfo[i]);
                mTeamList.Add(team);
            }
            Common.facade.SendNotification(MessageDefine.mv_get_team_list_succ);
        }
    }
    /// <summary>
    /// Requests a random selection of teams; the reply replaces the shared ranking list.
    /// </summary>
    public void DoGetTeamListAsk() {
        Common.gServer.SendMsg(new C2GSRandomTeamAsk(), false);
    }

    /// <summary>
    /// Its reply is handled by onSetGuideApplyStateBack, which writes the confirmed state into the
    /// cached team info.
    /// </summary>
    public void DoSetTeamApplyState(int state) {
        Common.gServer.SendMsg(new C2GSSetGuideApplyStateAsk(state), false);
    }
}
