/*
 * Keeps the client's lists of related players and exchanges requests about them with the server.
 * Public Do*Ask methods send requests, and replies come back as the notifications in _noticeList,
 * which NotifyHandler routes to private handlers. Each list handler rebuilds showFriendList or
 * searchFriendList from its reply and then calls getOtherRoleBaseInfoAsk. That call records in
 * Common.curRoleBaseAskType which list the next role-info reply belongs to. When the reply
 * arrives, onGetOtherRoleBaseInfoListBack copies frame ids into the matching entries, and only
 * then tells the view the list is ready. The paged handlers also store the current page and the
 * page count.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using Game.FrameWork.Utils;

public class FriendModel : Model, INoticeResponder
{
	public const string NAME = "FriendModel";

	//显示的好友列表
	private List<FriendVO> mShowFriendList = new List<FriendVO>();
    /// <summary>
    /// Returns the live list rather than a copy, so each successful list reply clears and refills
    /// the same object the caller holds.
    /// </summary>
    public List<FriendVO> showFriendList{
		get{ return  mShowFriendList;}
	}

	//查找的好友列表
	private List<FriendVO> mSearchFriendList = new List<FriendVO>();
    /// <summary>
    /// Written only by the two role-search handlers, and updated again when role info for a search
    /// comes back.
    /// </summary>
    public List<FriendVO> searchFriendList
    {
        get { return mSearchFriendList; }
    }

	//关注提示队列
	public Queue<FollowTipVO> followTipList = new Queue<FollowTipVO>();

	//消息通知列表
	private IList<string> _noticeList = new String[] {
		"remote_notice_GetFriendBack",
		"remote_notice_GetFansBack",
		"remote_notice_GetChourenBack",
		"remote_notice_GuanzhuBack",
		"remote_notice_SelectRoleBack",
		"remote_notice_GetDoubleFriendABack",
		"remote_notice_GetPingbiListBack",
        "remote_notice_PingbiListOptionBack",
        "remote_notice_GetNewDoubleFriendABack",
        "remote_notice_GetNewFriendBack",
        "remote_notice_GetNewFansBack",
        "remote_notice_GetNewChourenBack",
		"remote_notice_GetNewPingbiListBack",
        "remote_notice_DeleteGuanzhuBack",
        "remote_notice_SendGuanzhuInfo",
        "remote_notice_GetOtherRoleBaseInfoListBack",
        "remote_notice_SearchRoleByIdBack",
	};

	public FriendModel ()
	{
		// Registering in the constructor starts notification delivery for this instance.
		Common.facade.RegisterResponder (this);
	}

	/// <summary>
	/// 返回监听的通知列表
	/// </summary>
	/// <returns>The list.</returns>
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	/// <summary>
	/// 通知处理函数
	/// </summary>
	/// <param name="note">Notice.</param>
	public void NotifyHandler (INotification note)
	{
		// Every case casts the body with as, so a body that is not a RemoteMessageVO arrives as
		// null and the handler's first access to data throws.
		switch (note.Type) {
		case "remote_notice_GetFriendBack":
			this.onGetFriendBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetFansBack":
			this.onGetFansBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetChourenBack":
			this.onGetChourenBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GuanzhuBack":
			this.onGuanzhuBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SelectRoleBack":
			this.onSelectRoleBack (note.Body as RemoteMessageVO);
			break;
        case "remote_notice_GetDoubleFriendABack":
            this.onGetDoubleFriendBack(note.Body as RemoteMessageVO);
            break;
		case "remote_notice_GetPingbiListBack":
			this.onGetPingbiListBack(note.Body as RemoteMessageVO);
			break;
        case "remote_notice_PingbiListOptionBack":
            this.onPingbiListOptionBack(note.Body as RemoteMessageVO);
            break;
        case "remote_notice_GetNewDoubleFriendABack":
            this.onGetNewDoubleFriendABack(note.Body as RemoteMessageVO);
            break;
        case "remote_notice_GetNewFriendBack":
            this.onGetNewFriendBack(note.Body as RemoteMessageVO);
            break;
        case "remote_notice_GetNewFansBack":
            this.onGetNewFansBack(note.Body as RemoteMessageVO);
            break;
        case "remote_notice_GetNewChourenBack":
            this.onGetNewChourenBack(note.Body as RemoteMessageVO);
            break;
        case "remote_notice_GetNewPingbiListBack":
            this.onGetNewPingbiListBack(note.Body as RemoteMessageVO);
            break;
        case "remote_notice_DeleteGuanzhuBack":
            this.onDeleteGuanzhuBack(note.Body as RemoteMessageVO);
            break;
        case "remote_notice_SendGuanzhuInfo":
            this.onSendGuanzhuInfo(note.Body as RemoteMessageVO);
            break;
        case "remote_notice_GetOtherRoleBaseInfoListBack":
            this.onGetOtherRoleBaseInfoListBack(note.Body as RemoteMessageVO);
            break;
        case "remote_notice_SearchRoleByIdBack":
            // This reply goes to onSelectRoleByIdBack, which fills the search list, not the shown
            // list.
            this.onSelectRoleByIdBack(note.Body as RemoteMessageVO);
            break;
		}
	}

    /// <summary>
    /// 处理服务器返回好友信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onSelectRoleByIdBack(RemoteMessageVO data)
    {
        GS2CSearchRoleByIdBack retData = data.MsgData as GS2CSearchRoleByIdBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // A search by id yields a single player, so after clearing, the search list holds
            // exactly that one entry.
            mSearchFriendList.Clear();
            List<long> roleIdsArr = new List<long>();

            // This overload takes sex and the custom picture from fields next to the player
            // record, not from parallel arrays.
            FriendVO vo = FriendVO.Parse(retData.player, retData.sex,retData.cosDiyPic);
            mSearchFriendList.Add(vo);
            roleIdsArr.Add(vo.roleId);
            // searchfriend routes the coming role-info reply to mSearchFriendList instead of
            // mShowFriendList.
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.searchfriend);
        }
    }

    /// <summary>
    /// 发送搜索好友请求到服务器
    /// </summary>
    /// <param name="roldId">Role identifier.</param>
    public void DoSelectRoleByIDAsk(long roldId)
    {
        Common.gServer.SendMsg(new C2GSSearchRoleByIdAsk(roldId), false);
    }

    /// <summary>
    /// 处理关注提示推送
    /// </summary>
    /// <param name="data">Data.</param>
    private void onSendGuanzhuInfo(RemoteMessageVO data)
    {
        GS2CSendGuanzhuInfo retData = data.MsgData as GS2CSendGuanzhuInfo;
        // Pushes that arrive while Common.isInBattleWin is true are dropped, not kept for later.
        if (data.ErrorCode == ErrorCode.SUCCESS && !Common.isInBattleWin)
        {
            FollowTipVO tip = new FollowTipVO();
            tip.roleId = retData.roleId;
            tip.nick = retData.nickname;
            // The tip is queued before the popup opens, so it is already in followTipList when the
            // window is created.
            this.followTipList.Enqueue(tip);
            Common.ui.OpenPopUpWindow("UI/Common/FollowPop", Common.ui.left_follow_Layer);
        }
    }
    
    /// <summary>
    /// 处理取消关注返回
    /// </summary>
    /// <param name="data"></param>
    private void onDeleteGuanzhuBack(RemoteMessageVO data)
    {
        GS2CDeleteGuanzhuBack retData = data.MsgData as GS2CDeleteGuanzhuBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Only success sends a notification; a failed removal produces no message at all.
            Common.facade.SendNotification("mv_follow_del_succ");
        }
    } 

    /// <summary>
    /// 发送取消关注请求到服务器
    /// </summary>
    /// <param name="roleIds">Role identifiers.</param>
    public void DoDeleteGuanzhuAsk(List<long> roleIds)
    {
        Common.gServer.SendMsg(new C2GSDeleteGuanzhuAsk(roleIds), false);
    }

    /// <summary>
    /// Only the paged handlers write mPageCount and mCurPage. Until the first paged reply, curPage
    /// reads 1 and pageCount reads 0, and the unpaged handlers never change either value.
    /// </summary>
    public int pageCount { get { return mPageCount; } }
    public int curPage { get { return mCurPage; } }
    private int mPageCount;
    private int mCurPage = 1;

    /// <summary>
    /// 处理服务器返回屏蔽信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGetNewPingbiListBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetNewPingbiListBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // drawCount becomes the page count and draw the current page, both taken from the
            // server as sent with no range check.
            this.mPageCount = retData.drawCount;
            this.mCurPage = retData.draw;
            // Clearing first means an empty reply leaves an empty list, and the role-info ask then
            // goes out with no ids.
            mShowFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.pingbis.Count; i++)
            {
                // The StPingbi overload keeps picId as sent, without the static-table lookup that
                // the other overloads do.
                FriendVO vo = FriendVO.Parse(retData.pingbis[i]);
                this.mShowFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            // friendvo routes the coming role-info reply to mShowFriendList.
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.friendvo);
        }
    }

    /// <summary>
    /// 发送搜索屏蔽请求到服务器
    /// </summary>
    /// <param name="page">Page.</param>
    /// <param name="num">Num.</param>
    public void DoGetNewPingbiListAsk(int page,int num = 8)
    {
        // num defaults to 8 entries per page, and page is passed through as given.
        Common.gServer.SendMsg(new C2GSGetNewPingbiListAsk(page,num), false);
    }

    /// <summary>
    /// 处理服务器返回仇人信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGetNewChourenBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetNewChourenBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            this.mPageCount = retData.drawCount;
            this.mCurPage = retData.draw;
            mShowFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.Chouren.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(retData.Chouren[i]);
                this.mShowFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.friendvo);
        }
    }

    /// <summary>
    /// 发送搜索仇人请求到服务器
    /// </summary>
    /// <param name="page">Page.</param>
    /// <param name="num">Num.</param>
    public void DoGetNewChourenAsk(int page, int num = 8)
    {
        Common.gServer.SendMsg(new C2GSGetNewChourenAsk(page, num), false);
    }

    /// <summary>
    /// 处理服务器返回粉丝信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGetNewFansBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetNewFansBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            this.mPageCount = retData.drawCount;
            this.mCurPage = retData.draw;
            mShowFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.fans.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(retData.fans[i]);
                this.mShowFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.friendvo);
        }
    }

    /// <summary>
    /// 发送搜索粉丝请求到服务器
    /// </summary>
    /// <param name="page">Page.</param>
    /// <param name="num">Num.</param>
    public void DoGetNewFansAsk(int page, int num = 8)
    {
        Common.gServer.SendMsg(new C2GSGetNewFansAsk(page, num), false);
    }

    /// <summary>
    /// 处理服务器返回好友信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGetNewFriendBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetNewFriendBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            this.mPageCount = retData.drawCount;
            this.mCurPage = retData.draw;
            mShowFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.friends.Count; i++)
            {
                // The single-argument parsers read sex and the custom picture from each record, so
                // the paged replies need no parallel arrays.
                FriendVO vo = FriendVO.Parse(retData.friends[i]);
                this.mShowFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.friendvo);
        }
    }

    /// <summary>
    /// 发送搜索好友请求到服务器
    /// </summary>
    /// <param name="page">Page.</param>
    /// <param name="num">Num.</param>
    public void DoGetNewFriendAsk(int page, int num = 8)
    {
        // For example, DoGetNewFriendAsk(2) asks for page 2 with 8 entries; the reply replaces the
        // shown list and sets curPage from draw.
        Common.gServer.SendMsg(new C2GSGetNewFriendAsk(page, num), false);
    }

    /// <summary>
    /// 处理服务器返回互粉信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGetNewDoubleFriendABack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetNewDoubleFriendABack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            this.mPageCount = retData.drawCount;
            this.mCurPage = retData.draw;
            mShowFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.doubleFriends.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(retData.doubleFriends[i]);
                this.mShowFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.friendvo);
        }
    }

    /// <summary>
    /// 发送搜索互粉请求到服务器
    /// </summary>
    /// <param name="page">Page.</param>
    /// <param name="num">Num.</param>
    public void DoGetNewDoubleFriendAsk(int page, int num = 8)
    {
        Common.gServer.SendMsg(new C2GSGetNewDoubleFriendAsk(page, num), false);
    }

	/// <summary>
	/// Holds the opt of the last option request until a success reply consumes it; 0 means no
	/// request is pending or the request was sent with opt 0.
	/// </summary>
	long lastOpt = 0;
    /// <summary>
    /// 处理屏蔽操作返回
    /// </summary>
    /// <param name="data"></param>
    private void onPingbiListOptionBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CPingbiListOptionBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
			// A nonzero stored opt gives action 1, and zero gives 0. For example,
			// DoPingbiListOptionAsk(id, 2) followed by a success reply sends action 1 and resets
			// lastOpt to 0.
			int action = lastOpt == 0 ? 0 : 1;
			// Reset so that a later success reply with no new request reports action 0.
			lastOpt = 0;
			Common.facade.SendNotification ("mv_pingbi_list_option_succ",action);
        }
        else
        {
            // On failure lastOpt is kept, so the next success reply still reports the action for
            // the earlier opt.
            Common.facade.SendNotification("mv_pingbi_list_option_fail");
        }
    }

    /// <summary>
    /// 发送屏蔽操作到服务器
    /// </summary>
    /// <param name="roleId">Role identifier.</param>
    /// <param name="opt">Option.</param>
    public void DoPingbiListOptionAsk(long roleId, long opt)
    {
		// Stored before sending so the reply handler can report whether a nonzero opt was applied.
		this.lastOpt = opt;
        Common.gServer.SendMsg(new C2GSPingbiListOptionAsk(roleId, opt), false);
    }

    /// <summary>
    /// 处理服务器返回屏蔽信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGetPingbiListBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetPingbiListBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // The unpaged handlers leave curPage and pageCount as they were.
            mShowFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.pingbis.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(retData.pingbis[i]);
                this.mShowFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.friendvo);
        }
    }

    /// <summary>
    /// 处理服务器返回互粉信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGetDoubleFriendBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetDoubleFriendABack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mShowFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.doubleFriends.Count; i++)
            {
                // sex and cosDiyPicList run parallel to doubleFriends and are read at the same
                // index, so each must hold at least as many entries as doubleFriends or indexing
                // throws.
                FriendVO vo = FriendVO.Parse(retData.doubleFriends[i], retData.sex[i], retData.cosDiyPicList[i]);
                this.mShowFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.friendvo);
        }
    }

    /// <summary>
    /// 处理服务器返回好友信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onSelectRoleBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CSelectRoleBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // A name search replaces only the search list and leaves the shown list untouched.
            mSearchFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.roleList.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(retData.roleList[i], retData.sex[i], retData.cosDiyPicList[i]);
                this.mSearchFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.searchfriend);
        }
    }

    /// <summary>
    /// 发送搜索好友请求到服务器
    /// </summary>
    /// <param name="name">Name.</param>
    /// <param name="index">Index.</param>
    public void DoSelectRoleAsk(string name, int index)
    {
        Common.gServer.SendMsg(new C2GSSelectRoleAsk(name, index), false);
    }

    /// <summary>
    /// 处理服务器返回仇人信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGetChourenBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetChourenBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mShowFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.Chouren.Count; i++)
            {
                // The same parallel-array rule holds here: sex and cosDiyPicList must be at least
                // as long as Chouren.
                FriendVO vo = FriendVO.Parse(retData.Chouren[i], retData.sex[i], retData.cosDiyPicList[i]);
                this.mShowFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.friendvo);
        }
    }

    /// <summary>
    /// 发送搜索仇人请求到服务器
    /// </summary>
    public void DoGetChourenAsk()
    {
        Common.gServer.SendMsg(new C2GSGetChourenAsk(), false);
    }

    /// <summary>
    /// 处理服务器返回粉丝信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGetFansBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetFansBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mShowFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.fans.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(retData.fans[i], retData.sex[i], retData.cosDiyPicList[i]);
                this.mShowFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.friendvo);
        }
    }

    /// <summary>
    /// 发送搜索粉丝请求到服务器
    /// </summary>
    public void DoGetFansAsk()
    {
        Common.gServer.SendMsg(new C2GSGetFansAsk(), false);
    }

    /// <summary>
    /// 处理服务器返回好友信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGetFriendBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetFriendBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mShowFriendList.Clear();
            List<long> roleIdsArr = new List<long>();
            for (int i = 0; i < retData.friends.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(retData.friends[i], retData.sex[i], retData.cosDiyPicList[i]);
                this.mShowFriendList.Add(vo);
                roleIdsArr.Add(vo.roleId);
            }
            this.getOtherRoleBaseInfoAsk(roleIdsArr, EnumRoleBaseAsk.friendvo);
        }
    }

    /// <summary>
    /// 发送搜索好友请求到服务器
    /// </summary>
    public void DoGetFriendAsk()
    {
        Common.gServer.SendMsg(new C2GSGetFriendAsk(), false);
    }

    /// <summary>
    /// 处理服务器返回关注信息
    /// </summary>
    /// <param name="data">Data.</param>
    private void onGuanzhuBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGuanzhuBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // The notification carries the role id from the reply, so listeners can tell whose
            // follow state changed.
            Common.facade.SendNotification("mv_follow_change_succ",retData.roleId);
        }
    }

    /// <summary>
    /// 发送关注信息到服务器
    /// </summary>
    /// <param name="roleId">Role identifier.</param>
    /// <param name="state">State.</param>
    public void DoGuanzhuAsk(long roleId, int state)
    {
        // state is sent as given, and the reply updates no list in this model.
        Common.gServer.SendMsg(new C2GSGuanzhuAsk(roleId, state), false);
    }

    /// <summary>
    /// 请求角色基本信息
    /// </summary>
    /// <param name="roleIds"></param>
    /// <param name="etype"></param>
    private void getOtherRoleBaseInfoAsk(List<long> roleIds, EnumRoleBaseAsk etype)
    {
        // The ask type is one shared value: each ask overwrites it, and it is read by whichever
        // role-info reply arrives next.
        Common.curRoleBaseAskType = etype;
        Common.gServer.SendMsg(new C2GSGetOtherRoleBaseInfoListAsk(roleIds), false);
    }

    /// <summary>
    /// 处理角色基本信息
    /// </summary>
    /// <param name="data"></param>
    private void onGetOtherRoleBaseInfoListBack(RemoteMessageVO data)
    {
        var retData = data.MsgData as GS2CGetOtherRoleBaseInfoListBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // A reply that arrives while the type is none matches neither branch, so it is ignored
            // and sends no notification.
            if (Common.curRoleBaseAskType == EnumRoleBaseAsk.friendvo)
            {
                // Reset before the merge, so a second reply that arrives without a fresh ask is
                // ignored.
                Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
                // Nested loops match each role-info entry to the list entry with the same roleId.
                // With n infos and m entries this takes at most n×m comparisons, and infos with no
                // match are dropped.
                for (int i = 0; i < retData.roleBaseList.Count; i++)
                {
                    var vo = RoleBaseInfoVO.Parse(retData.roleBaseList[i]);
                    for (int j = 0; j < this.mShowFriendList.Count; j++)
                    {
                        var fvo = this.mShowFriendList[j];
                        if (fvo.roleId == vo.roleId)
                        {
                            fvo.kuangId = vo.kuangId;
                            // Stops at the first match, so if a roleId appears twice only the
                            // earlier entry gets its kuangId.
                            break;
                        }
                    }
                }
                // Sent after the merge, so the view sees the frame ids already filled in.
                Common.facade.SendNotification("mv_friend_role_base_info_back");
            }
            else if(Common.curRoleBaseAskType == EnumRoleBaseAsk.searchfriend)
            {
                Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
                for (int i = 0; i < retData.roleBaseList.Count; i++)
                {
                    var vo = RoleBaseInfoVO.Parse(retData.roleBaseList[i]);
                    for (int j = 0; j < this.mSearchFriendList.Count; j++)
                    {
                        var fvo = this.mSearchFriendList[j];
                        if (fvo.roleId == vo.roleId)
                        {
                            fvo.kuangId = vo.kuangId;
                            break;
                        }
                    }
                }
                // Search results are announced only here, after the frame ids arrive, and not when
                // the search reply itself is handled.
                Common.facade.SendNotification("mv_select_role_succ");
            }
        }
    }
}
