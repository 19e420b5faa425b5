/*
 * Runs a tabbed chat window with world, horn, system, private and team tabs, and talks to the chat
 * model through facade notifications. OnShow registers the window as a responder and builds the
 * tab row. Building the tabs leads into InitChatPanel, which redraws the message list from the
 * model's lists and sends count and list requests. NotifyHandler sends each reply to a handler
 * that appends only the new messages, using the model's unread counters and then setting them to
 * zero. The message items share a downward-growing height cursor and a front-trimmed item list,
 * and OnHide must undo all of this before the window is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using Game.FrameWork.Interfaces;
using Game.FrameWork.Core;

public class ChatUIWinMediator :  GWindow, INoticeResponder
{
	public GameObject m_btn_send;

	public UILabel m_txt_times;

	public GameObject m_cost_go;
	public UILabel m_txt_cost;

	public UIInput m_input_msg;
	public GameObject m_btn_back;

	public UIGrid m_grid_tab;

	/// <summary>
	/// Keyed by (int)EChatTab. It is filled in initTab so that InitChatPanel can mark the selected
	/// tab again, and it is cleared before each rebuild and in OnHide.
	/// </summary>
	private Dictionary<int,ChatTabItem> tabDic = new Dictionary<int, ChatTabItem>();

	public GameObject m_go_modal;
	public GameObject m_go_lb;
	public UILabel m_txt_lb;

	public UIScrollView m_scrollview;
	public GameObject m_chat_grid;

	public UIScrollView m_scrollview_pm;
	public GameObject m_chat_grid_pm;

	/// <summary>
	/// One unread marker per tab. setTip turns them on and off, and clearCurTabTip hides the marker
	/// of the open tab.
	/// </summary>
	public GameObject m_s_world, m_s_guild, m_s_sys, m_s_horn, m_s_pm;

	private ChatModel mChatModel;
	private InfoModel mInfoModel;

	/// <summary>
	/// Working copies of the model's lists, rebuilt on each refresh and sorted in place. Items are
	/// never added to the model through these copies.
	/// </summary>
	private List<ChatVO> listchatworld = new List<ChatVO>();
	private List<ChatVO> listchatteam = new List<ChatVO>();
	private List<ChatVO> listchatsys = new List<ChatVO>();
	private List<ChatVO> listchathorn = new List<ChatVO>();
	private List<ChatVO> listchatpm = new List<ChatVO>();

	/// <summary>
	/// Message items in the order they were placed. Index 0 is the oldest and highest item, which
	/// is why checkNeedRemoveItem trims from the front.
	/// </summary>
	private List<ChatItem> mChatList = new List<ChatItem>();

	public GameObject m_go_new;
	public GameObject m_pm_panel;

	/// <summary>
	/// Private-chat partner rows keyed by roleId. updatePmRoleList reconciles it with
	/// mChatModel.pmRoleChatDic.
	/// </summary>
	public Dictionary<long,ChatPmRoleItem> chatPmRoleDic = new Dictionary<long,ChatPmRoleItem>();

	public UIScrollView m_uiscroll_role;
	public GameObject m_grid_role;

	public GameObject m_btn_del;
	public UILabel m_txt_del;
	/// <summary>
	/// Set when a sticker is sent, so the success handlers leave any text the player typed in the
	/// input field.
	/// </summary>
	bool isImageClick = false;
	/// <summary>
	/// Multi-delete mode for the private-chat partner list, toggled by onDelClick.
	/// </summary>
	bool isShowDel = false;

	public GameObject m_btn_chatimg;
	public UIGrid m_grid_chatimg;
	public GameObject m_go_chatimg;
	public GameObject m_btnclose_chatimg;

	private int cost_zuanshi = 1;
	/// <summary>
	/// Horn cost in the player's rmb balance. SendMsg checks the balance against it and shows it in
	/// the confirmation alert.
	/// </summary>
	private int cost_horn_zuanshi = 10;

	public GameObject m_go_qq;
	public UILabel m_txt_qq;

	/// <summary>
	/// The last sticker message. callHornChatRmb falls back to it when the input field is empty at
	/// confirmation time.
	/// </summary>
	private string PhizMsg = string.Empty;

	Vector3 vecChatOut = new Vector3 (-890, 0, 0);
	Vector3 vecChatIn = new Vector3 (0, 0, 0);

	/// <summary>
	/// Together with sendWorldTimes, this drives the world send limit in SendMsg.
	/// </summary>
	private float lastWorldSend = 0f;

	private int sendWorldTimes = 0;

	/// <summary>
	/// The two models resolved here are used by almost every other method, so the handlers wired
	/// below must not fire before this runs.
	/// </summary>
	void Awake ()
	{
		mChatModel = Common.facade.RetrieveModel ("ChatModel") as ChatModel;
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		UIEventListener.Get (this.m_btn_back).onClick = new UIEventListener.VoidDelegate(this.onBackClick);
		UIEventListener.Get (this.m_btn_send).onClick = new UIEventListener.VoidDelegate(this.onSendClick);
		this.m_scrollview.onDragFinished = new UIScrollView.OnDragNotification (this.onScrollDragFinished);
		this.m_scrollview_pm.onDragFinished = new UIScrollView.OnDragNotification (this.onScrollDragFinished);

		UIEventListener.Get (this.m_btn_del).onClick = new UIEventListener.VoidDelegate(this.onDelClick);
		UIEventListener.Get (this.m_btnclose_chatimg).onClick = new UIEventListener.VoidDelegate(this.onCloseChatimgClick);
		UIEventListener.Get (this.m_btn_chatimg).onClick = new UIEventListener.VoidDelegate(this.onOpenChatimgClick);
		UIEventListener.Get (this.m_txt_qq.gameObject).onClick = new UIEventListener.VoidDelegate(this.onCopyQQClick);
		this.initChatImg ();
	}

	private void onCopyQQClick(GameObject go){
		MyTools.copyTextTo (Common.qq);
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("copy_qq_succ_tip"));
	}

	private void onOpenChatimgClick(GameObject go){
		this.m_go_chatimg.SetActive (true);
	}

	private void onCloseChatimgClick(GameObject go){
		this.m_go_chatimg.SetActive (false);
	}

	/// <summary>
	/// Builds 15 sticker buttons with idx 1 to 15. Existing children are destroyed first, so
	/// calling this again does not duplicate them.
	/// </summary>
	private void initChatImg(){
		MyTools.DestroyChildren (this.m_grid_chatimg.gameObject);
		for (int i = 0; i < 15; i++) {
			GameObject newGo = Common.res.AddChildLocal (this.m_grid_chatimg.gameObject, "UI/Chat/ChatImgItem");
			ChatImgItem item = newGo.GetComponent<ChatImgItem> ();
			item.idx = i + 1;
			UIEventListener.Get (item.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnPhizClick);
		}
		this.m_grid_chatimg.repositionNow = true;
	}

	/// <summary>
	/// Sticker sends are throttled to one per 3 seconds through the model's imgSendTime, so the
	/// limit also holds across instances of this window. An imgSendTime of 0 lets the first send
	/// through. For example, a send at 100.0 blocks a click at 102.5 (2.5 ≤ 3), while a click at
	/// 103.1 passes.
	/// </summary>
	private void OnPhizClick(GameObject go){
		if (Time.realtimeSinceStartup - this.mChatModel.imgSendTime <= 3f && this.mChatModel.imgSendTime != 0f) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("chat_expression_err"));
			return;
		}
		this.mChatModel.imgSendTime = Time.realtimeSinceStartup;
		ChatImgItem item = go.GetComponent<ChatImgItem> ();

		string name = item.spr_bg.spriteName;
		// A sticker travels as a normal chat message: "//" followed by the sprite name.
		string msg = "//" + name;

		isImageClick = true;
		this.SendMsg (msg);

		// Stored after SendMsg so that the horn confirmation callback can still find the sticker
		// text once the alert is answered.
		this.PhizMsg = msg;
		this.m_go_chatimg.SetActive (false);
	}

	/// <summary>
	/// Deleting is a two-click toggle. The first click enters delete mode and shows the confirm
	/// label. The second click leaves it: with roles selected, it asks the model to delete them,
	/// and onDelTalkRoleSucc restores the labels when the reply arrives. With nothing selected,
	/// setBtn restores them at once.
	/// </summary>
	private void onDelClick(GameObject go){
		if (this.isShowDel) {
			this.isShowDel = false;
			if(this.selectIds.Count > 0){
				this.mChatModel.deleteRole(this.selectIds);
			}else{
				this.setBtn ();
			}
		} else {
			this.isShowDel = true;
			this.setBtn ();
		}
	}

	private void setBtn(){
		if (isShowDel) {
			this.m_txt_del.text = Lang.Get ("m_del_sure_tip");
		} else {
			this.m_txt_del.text = Lang.Get ("m_multi_del_tip");
		}
		this.updateShowDel(isShowDel);
	}

	/// <summary>
	/// Each vo is changed and then written back through item.vo, the same pattern used wherever a
	/// ChatPmRoleVO changes in this class.
	/// </summary>
	private void updateShowDel(bool isShowDel){
		foreach (ChatPmRoleItem item in chatPmRoleDic.Values) {
			ChatPmRoleVO vo = item.vo;
			vo.isShowDel = isShowDel;
			item.vo = vo;
		}
	}

	/// <summary>
	/// While the new-messages marker is showing, ending a drag jumps to the newest message.
	/// </summary>
	private void onScrollDragFinished ()
	{
		bool isShowNew = this.m_go_new.activeSelf;
		if (isShowNew) {
			this.ScrollToEnd ();
		}
	}

	/// <summary>
	/// Checks run in this order: fall back to the input text, refuse on the system tab, drop empty
	/// text, normalise with initMsg, then limit the normalised length to 40 characters. After that
	/// come the world rate limit and the per-tab dispatch. On world or team tabs with no free sends
	/// left, nothing is sent and no tip is shown.
	/// </summary>
	private void SendMsg (string msg = "")
	{
		if (msg == string.Empty) {
			msg = this.m_input_msg.value;
		}

		if(mChatModel.selectTabDef == EChatTab.sys) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("chat_sys_not_support_tip"));
			return;
		}

		if (msg == string.Empty) {
			return;
		}

		msg = MyTools.initMsg (msg);

		if (msg.Length > 40) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("chat_msg_length_tip"));
			return;
		}

		// The world limit only trips when the send counter is a nonzero multiple of 10 and the
		// last send was under 10 seconds ago. For example, after the 10th send at t=50, a try at
		// t=55 is blocked. A try at t=61 goes through and moves the counter to 11, so the next
		// check comes at 20.
		if ((this.sendWorldTimes % 10  == 0)
		    && (this.sendWorldTimes != 0)
		    && (Time.realtimeSinceStartup - this.lastWorldSend < 10.0f)
		    && (this.lastWorldSend != 0f)
		    && mChatModel.selectTabDef == EChatTab.world) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_msg_send_less_time_tip"));
			return;
		}

		// Horn: with no free uses left, the player needs at least cost_horn_zuanshi rmb and must
		// confirm an alert, whose callback sends the message. Otherwise the message is sent at
		// once.
		if (mChatModel.selectTabDef == EChatTab.horn) {
			if(this.freeTimes <= 0){
				if (mInfoModel.selfRoleVO.rmb < cost_horn_zuanshi) {
					Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("rmb_less_tip"));
					return;
				}
				Alert.ShowAlert (callHornChatRmb, Lang.Get ("m_chat_horn_cost", cost_horn_zuanshi));
			}else{
				mChatModel.DoBuyRadioAsk (msg);
			}
		} else if (mChatModel.selectTabDef == EChatTab.pm) {
			// A private message needs a selected partner. A pmRoleId of -1 means none is selected.
			if (msg == string.Empty || mChatModel.pmRoleId == -1) {
				Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_send_to_no_playerId"));
				return;
			}
			mChatModel.DoSendPrivateChatAsk (mChatModel.pmRoleId, msg);
		} else { 
			if (this.freeTimes > 0) {
				mChatModel.DoChatAsk (msg, (int)mChatModel.selectTabDef);
				// The timestamp and counter are updated on the team tab too, but SendMsg only
				// checks them on the world tab.
				this.lastWorldSend = Time.realtimeSinceStartup;
				this.sendWorldTimes++;
			}
		}
	}
		
	private void onSendClick (GameObject go)
	{
		this.SendMsg ();
	}

	/// <summary>
	/// Alert callback, where 1 means confirmed. It reads the input again at confirmation time, uses
	/// the stored sticker when the input is empty, and normalises the text again.
	/// </summary>
	private void callHornChatRmb (int isOk)
	{
		if (isOk == 1) {
			string msg = this.m_input_msg.value;
			if(msg == string.Empty && this.PhizMsg != string.Empty){
				msg = this.PhizMsg;
			}
			msg = MyTools.initMsg (msg);
			mChatModel.DoBuyRadioAsk (msg);
		}
	}

	/// <summary>
	/// Confirmation callback that sends the input on the current tab and counts toward the world
	/// send limit, like the direct path in SendMsg.
	/// </summary>
	private void callChatRmb (int isOk)
	{
		if (isOk == 1) {
			string msg = this.m_input_msg.value;

			msg = MyTools.initMsg (msg);
			mChatModel.DoChatAsk (msg, (int)mChatModel.selectTabDef);
			this.lastWorldSend = Time.realtimeSinceStartup;
			this.sendWorldTimes++;
		}
	}

	/// <summary>
	/// Calls OnHide before destroying the object, so the responder is removed and the model caches
	/// are cleared. The go argument is unused, which is why onHideChatWin can pass null.
	/// </summary>
	private void onBackClick (GameObject go)
	{
		gameObject.GetComponent<GWindow> ().OnHide ();
		MyTools.Destroy (gameObject);
		Common.facade.SendNotification ("vv_chat_panel_hide", true);
	}

	/// <summary>
	/// The notification names the facade delivers to NotifyHandler once OnShow registers this
	/// responder. gm_player_talk_update is listed but has no action in NotifyHandler.
	/// </summary>
	IList<string> _noticeList = new string[]{
		"mv_get_chat_list_succ",
		"mv_chat_back_succ",
		"gm_player_talk_update",
		"mv_get_chat_count_succ",
		"mv_send_radio_info_succ",
		"mv_buy_radio_succ",
		"mv_send_private_chat_succ",
		"vv_open_chat_win_change",
		"mv_del_talk_role_succ",
		"mv_team_info_change",
		"vv_hide_chat_win",
		"mv_chat_list_base_role_info_back"
	};

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	/// <summary>
	/// The mv_team_info_change body must be a boxed int. The vv_open_chat_win_change body is an
	/// EChatTab or null.
	/// </summary>
	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case "mv_get_chat_list_succ":
			this.onChatListSucc ();
			break;
		case "mv_chat_back_succ":
			this.onchatBack ();
			break;
		case "gm_player_talk_update":
			break;

		case "mv_get_chat_count_succ":
			this.initFreeTimes ();
			break;
		case "mv_send_radio_info_succ":
			this.onSendRadioInfoSucc ();
			break;
		case "mv_buy_radio_succ":
			this.onBuyRadioSucc ();
			break;
		case "mv_send_private_chat_succ":
			this.onPmChatSucc ();
			break;
		case "vv_open_chat_win_change":
			this.onOpenChatChange (note.Body);
			break;
		case "mv_del_talk_role_succ":
			this.onDelTalkRoleSucc ();
			break;
		case "mv_team_info_change":
			this.onSelfTeamInfoChangeSucc ((int)note.Body);
			break;
		case "vv_hide_chat_win":
			this.onHideChatWin();
			break;
		case "mv_chat_list_base_role_info_back":
			this.onChateListBaseRoleInfoBack();
			break;
		}
	}

	/// <summary>
	/// When role base info arrives, each placed message gets its frame (kuangId) updated. The
	/// player's own messages are looked up under the player's own roleId instead of vo.roleId.
	/// Roles with no cached info stay as they are, and partner rows are only updated on the private
	/// tab.
	/// </summary>
	void onChateListBaseRoleInfoBack(){
		for (int i = 0; i < mChatList.Count; i++) {
			ChatVO vo = mChatList[i].vo;
			long roleId = vo.roleId;
			if(vo.isself){
				roleId = mInfoModel.selfRoleVO.roleId;
			}
			RoleBaseInfoVO baseInfoVO = mChatModel.getBaseInfo(roleId);
			if(baseInfoVO != null){
				vo.kuangId = baseInfoVO.kuangId;
				mChatList[i].setKuang(vo);
			}
		}
		if (mChatModel.selectTabDef == EChatTab.pm) {
			foreach(ChatPmRoleItem item in chatPmRoleDic.Values){
				ChatPmRoleVO vo = item.vo;
				RoleBaseInfoVO baseInfoVO = mChatModel.getBaseInfo(vo.roleId);
				if(baseInfoVO != null){
					vo.kuangId = baseInfoVO.kuangId;
					item.setKuang(vo);
				}
			}
		}
	}

	void onHideChatWin(){
		this.onBackClick (null);
	}

	/// <summary>
	/// A result of 0 while the team tab is open moves the window to world and rebuilds the tabs,
	/// because initTab picks the tab set from teamState.
	/// </summary>
	void onSelfTeamInfoChangeSucc (int result)
	{
		if (result == 0 && mChatModel.selectTabDef == EChatTab.team) {
			mChatModel.selectTabDef = EChatTab.world;
			this.initTab ();
		}
	}

	/// <summary>
	/// RoleIds ticked in delete mode. They are passed to deleteRole and cleared once the deletion
	/// succeeds or the window hides.
	/// </summary>
	private List<long> selectIds = new List<long>();
	/// <summary>
	/// The vo of the partner whose conversation is shown. updateRoleChatList sets it, and it is
	/// cleared when that partner is deleted.
	/// </summary>
	private ChatPmRoleVO curTalkTOVO;
	/// <summary>
	/// Runs after a deletion. If the shown partner was among the deleted roles, it is forgotten.
	/// The list is then rebuilt with isInit true, which also reloads the conversation pane, and
	/// setBtn restores the labels, since isShowDel is already false.
	/// </summary>
	void onDelTalkRoleSucc ()
	{
		if (this.curTalkTOVO != null && selectIds.Contains (this.curTalkTOVO.roleId)) {
			this.curTalkTOVO = null;
		}
		this.selectIds.Clear ();
		this.updatePmRoleList (true);
		this.setBtn ();
	}

	/// <summary>
	/// Shared success pattern: keep typed text if a sticker was sent, otherwise clear the input.
	/// Then forget the sticker and reset the flag.
	/// </summary>
	void onPmChatSucc ()
	{
		if (!this.isImageClick) {
			this.m_input_msg.value = string.Empty;
		}
		this.PhizMsg = string.Empty;
		this.isImageClick = false;
	}

	void onBuyRadioSucc ()
	{
		if (!this.isImageClick) {
			this.m_input_msg.value = string.Empty;
		}
		this.PhizMsg = string.Empty;
		this.isImageClick = false;
		// Refreshes the horn free-use count after a horn purchase.
		this.getCountTimes ();
	}

	/// <summary>
	/// A horn broadcast reply is treated as new list data for the open tab.
	/// </summary>
	void onSendRadioInfoSucc ()
	{
		this.onChatListSucc ();
	}

	/// <summary>
	/// Asks for a fresh list only on a tab whose ClientSocketState update flag is 1. System and
	/// horn have no flag, so nothing is requested for them.
	/// </summary>
	void onTalkUpdate ()
	{
		switch (mChatModel.selectTabDef) {
		case EChatTab.world:
			if (ClientSocketState.gm_player_world_talk_update == 1) {
				mChatModel.DoChatListAsk ((int)EChatTab.world);
			}
			break;
		case EChatTab.team:
			if (ClientSocketState.gm_player_guild_talk_update == 1) {
				mChatModel.DoChatListAsk ((int)EChatTab.team);
			}
			break;
		case EChatTab.pm:
			if (ClientSocketState.gm_player_pm_talk_update == 1) {
				mChatModel.DoChatListAsk ((int)EChatTab.pm);
			}
			break;
		}
	}

	void onchatBack ()
	{
		if (!this.isImageClick) {
			this.m_input_msg.value = string.Empty;
		}
		this.PhizMsg = string.Empty;
		this.isImageClick = false;
		this.getCountTimes ();
	}

	/// <summary>
	/// Appends only new messages. Each model counter (worldNum and the others) says how many of the
	/// newest entries are unseen. The copy is sorted newest first, indices count-1 down to 0 are
	/// taken, and the counter is set to zero so the same entries are not added again. For example,
	/// with worldNum=3 and magNumMax=50, the three newest are taken.
	/// </summary>
	void onChatListSucc ()
	{
		this.setTip ();
		switch (mChatModel.selectTabDef) {
		case EChatTab.world:
			List<ChatVO> newlistchat = new List<ChatVO> ();
			if (mChatModel.worldNum > 0) {
				listchatworld = new List<ChatVO> (mChatModel.worldChatList.ToArray ());
				listchatworld.Sort (this.sortTimeASC);
				int count = mChatModel.worldNum > mChatModel.magNumMax ? mChatModel.magNumMax : mChatModel.worldNum;
					for (int i = count - 1; i >= 0; i--) {
						newlistchat.Add (listchatworld [i]);
					}
				mChatModel.worldNum = 0;
			}
			// The world tab also shows system and horn messages, so their unseen entries join the
			// merged batch and their counters are set to zero here.
			if (mChatModel.sysLoopNum > 0){
				listchatworld = new List<ChatVO> (mChatModel.sysLoopList.ToArray ());
				listchatworld.Sort (this.sortTimeASC);
					for (int i = mChatModel.sysLoopNum - 1; i >= 0; i--) {
							newlistchat.Add (listchatworld [i]);
					}
					mChatModel.sysLoopNum = 0;
			}
			if (mChatModel.sysOnceNum > 0) {
				listchatworld = new List<ChatVO> (mChatModel.sysOnceChatList.ToArray ());
				listchatworld.Sort (this.sortTimeASC);
					for (int i = mChatModel.sysOnceNum - 1; i >= 0; i--) {
							newlistchat.Add (listchatworld [i]);
					}
					mChatModel.sysOnceNum = 0;
			}
			if (mChatModel.hornNum > 0) {
				listchatworld = new List<ChatVO> (mChatModel.hornChatList.ToArray ());
				listchatworld.Sort (this.sortTimeASC);
				// Horn entries are capped by magHornNumMax instead of magNumMax.
				int count = mChatModel.hornNum > mChatModel.magHornNumMax ? mChatModel.magHornNumMax : mChatModel.hornNum;
					for (int i = count - 1; i >= 0; i--) {
							newlistchat.Add (listchatworld [i]);
					}
					mChatModel.hornNum = 0;
			}
			
			// The merged feeds are sorted newest first together. Walking from the end then appends
			// the oldest first, so the stacked order follows time across the feeds.
			newlistchat.Sort (this.sortTimeASC);

			for (int i = newlistchat.Count - 1; i >= 0; i--) {
				// The trim runs before every append, so the placed count never grows past the cap.
				this.checkNeedRemoveItem ();
				this.addLabel (newlistchat [i]);
			}
			this.ScrollToEnd ();
			break;
		case EChatTab.team:
			if (mChatModel.guildNum > 0) {
				listchatteam = new List<ChatVO> (mChatModel.guildChatList.ToArray ());
				listchatteam.Sort (this.sortTimeASC);
				int magNum = mChatModel.guildNum > mChatModel.magNumMax ? mChatModel.magNumMax : mChatModel.guildNum;

					for (int i = magNum - 1; i >= 0; i--) {
							this.checkNeedRemoveItem ();
							this.addLabel (listchatteam [i]);
					}
					this.ScrollToEnd ();
					// Only set to zero when there was something new. The system branch below sets
					// its counters to zero even when nothing was new.
					mChatModel.guildNum = 0;
			}
			break;
		case EChatTab.sys:
			List<ChatVO> newlistchatsys = new List<ChatVO> ();
			if (mChatModel.sysLoopNum > 0) {
				listchatsys = new List<ChatVO> (mChatModel.sysLoopList.ToArray ());
				listchatsys.Sort (this.sortTimeASC);
					for (int i = mChatModel.sysLoopNum - 1; i >= 0; i--) {
							newlistchatsys.Add (listchatsys [i]);
					}
			}
			if (mChatModel.sysOnceNum > 0) {
				listchatsys = new List<ChatVO> (mChatModel.sysOnceChatList.ToArray ());
				listchatsys.Sort (this.sortTimeASC);
					for (int i = mChatModel.sysOnceNum - 1; i >= 0; i--) {
							newlistchatsys.Add (listchatsys [i]);
					}
			}
			mChatModel.sysLoopNum = 0;
			mChatModel.sysOnceNum = 0;
			newlistchatsys.Sort (this.sortTimeASC);
			for (int i = newlistchatsys.Count - 1; i >= 0; i--) {
				this.checkNeedRemoveItem ();
				this.addLabel (newlistchatsys [i]);
			}
			this.ScrollToEnd ();
			break;
		case EChatTab.horn:
			if (mChatModel.hornNum > 0) {
				listchathorn = new List<ChatVO> (mChatModel.hornChatList.ToArray ());
				listchathorn.Sort (this.sortTimeASC);
				int count = mChatModel.hornNum > mChatModel.magHornNumMax ? mChatModel.magHornNumMax : mChatModel.hornNum;
					for (int i = count - 1; i >= 0; i--) {
							this.checkNeedRemoveItem ();
							this.addLabel (listchathorn [i]);
					}
					this.ScrollToEnd ();
					mChatModel.hornNum = 0;
			}
			break;
		// Private messages arrive through the model's queue. pmNum only decides whether
		// updatePmInfo drains that queue.
		case EChatTab.pm:
			if (mChatModel.pmNum > 0) {
				this.updatePmInfo (false);
			}
			break;
		}
	}

	/// <summary>
	/// A tab's marker shows when its socket flag is nonzero or the model holds unseen messages.
	/// System and horn depend on the counters alone. The team marker is hidden whenever teamId is
	/// -1, and the open tab's marker is then hidden by clearCurTabTip.
	/// </summary>
	private void setTip(){
		bool worldTip = ClientSocketState.gm_player_world_talk_update == 0 ? false : true;
		bool guildTip = ClientSocketState.gm_player_guild_talk_update == 0 ? false : true;
		bool pmTip = ClientSocketState.gm_player_pm_talk_update == 0 ? false : true;

		bool w = mChatModel.worldNum > 0 ?  true : false;
		bool g = mChatModel.guildNum > 0 ? true : false;
		bool s = mChatModel.sysOnceNum + mChatModel.sysLoopNum > 0 ? true : false;
		bool h = mChatModel.hornNum > 0 ? true : false;
		bool p = mChatModel.pmNum > 0 ?true : false;

		w = worldTip || w;
		g = guildTip || g;
		p = pmTip || p;

		if (mInfoModel.selfRoleVO.teamId != -1) {
			this.m_s_guild.SetActive (g);
		} else {
			this.m_s_guild.SetActive (false);
		}
		this.m_s_world.SetActive (w);
		this.m_s_sys.SetActive (s);
		this.m_s_horn.SetActive (h);
		this.m_s_pm.SetActive (p);
		this.clearCurTabTip ();
	}

	private void clearCurTabTip(){
		switch (mChatModel.selectTabDef) {
		case EChatTab.world:
			this.m_s_world.SetActive (false);
			break;
		case EChatTab.team:
			this.m_s_guild.SetActive (false);
			break;
		case EChatTab.sys:
			this.m_s_sys.SetActive (false);
			break;
		case EChatTab.horn:
			this.m_s_horn.SetActive (false);
			break;
		case EChatTab.pm:
			this.m_s_pm.SetActive (false);
			break;
		}
	}

	/// <summary>
	/// The cap is magNumMax, tripled on the world tab because four feeds are merged there. For
	/// example, magNumMax=30 allows 90 world items. At most one item, the oldest at index 0, is
	/// removed per call, and nothing is removed when that entry is null.
	/// </summary>
	private void checkNeedRemoveItem ()
	{
		int needNum = this.mChatModel.magNumMax;
		if(this.mChatModel.selectTabDef == EChatTab.world){
			needNum *= 3;
		}
		if (this.mChatList.Count >= needNum) {
			ChatItem go = this.mChatList [0];
			if (go != null) {
				MyTools.Destroy (go.gameObject);
				this.mChatList.RemoveAt (0);
			}
		}
	}

	/// <summary>
	/// Switches tab without rebuilding the tab row. A null body keeps the current tab.
	/// </summary>
	void onOpenChatChange (object data)
	{
		Common.ui.CloseAllPopUpWin ();
		if (data != null) {
			mChatModel.selectTabDef = (EChatTab)data;
		}
		this.InitChatPanel ();
	}

	/// <summary>
	/// A team tab passed in while teamId is -1 falls back to world. The responder is registered
	/// before initTab, because InitChatPanel sends the requests whose replies come back as
	/// notifications.
	/// </summary>
	override public void OnShow (object data = null)
	{
		this.mChatModel.clearPmRoleChatInfo ();
		Common.ui.CloseAllPopUpWin ();
		if (data != null) {
			mChatModel.selectTabDef = (EChatTab)data;
		}

		if (this.mInfoModel.selfRoleVO.teamId == -1) {
			if (this.mChatModel.selectTabDef == EChatTab.team) {
				this.mChatModel.selectTabDef = EChatTab.world;
			}
		}

		Common.facade.RegisterResponder (this);
		this.initTab ();
		this.m_go_chatimg.SetActive (false);
		Common.facade.SendNotification ("vv_chat_panel_hide", false);
	}

	/// <summary>
	/// clearState runs while selectTabDef still holds the open tab. mTotalHeight is reset so the
	/// next addLabel starts at y=0 again. freeTimes is also reset to 0.
	/// </summary>
	override public void OnHide ()
	{
		PhizMsg = string.Empty;
		this.mChatList.Clear ();
		this.listchathorn.Clear ();
		this.listchatpm.Clear ();
		this.listchatsys.Clear ();
		this.listchatteam.Clear ();
		this.listchatworld.Clear ();
		clearState();
		Common.facade.RemoveResponder (this);
		this.m_scrollview.ResetPos ();
		this.m_scrollview_pm.ResetPos ();
		this.m_uiscroll_role.ResetPos ();
		MyTools.DestroyChildren (this.m_chat_grid.gameObject);
		MyTools.DestroyChildren (this.m_chat_grid_pm.gameObject);
		MyTools.DestroyChildren (this.m_grid_tab.gameObject);
		this.mTotalHeight = 0f;
		freeTimes = 0;
		clearPmInfo ();
		this.tabDic.Clear ();
		this.chatPmRoleDic.Clear ();
		this.isShowDel = false;
		this.selectIds.Clear ();
		this.mChatModel.clearPmRoleChatInfo ();
		this.mChatModel.clearPmRoleWithoutChatVO ();
		this.mChatModel.clearBaseInfo ();
	}

	/// <summary>
	/// Sets the open tab's new-message state to 1. System and horn have no such state.
	/// </summary>
	private void clearState(){
		switch (mChatModel.selectTabDef) {
		case EChatTab.world:
			ClientSocketState.worldTalkNewState = 1;
			break;
		case EChatTab.team:
			ClientSocketState.guildTalkNewState = 1;
			break;
		case EChatTab.pm:
			ClientSocketState.pmTalkNewState = 1;
			break;
		}
	}

	/// <summary>
	/// The team tab is only offered when teamState is not -1, and it uses its own prefab. The
	/// values in each array are distinct and tabDic is cleared first, so the Add calls cannot hit a
	/// duplicate key. Building the tabs always ends in a panel rebuild.
	/// </summary>
	void initTab ()
	{
		this.tabDic.Clear ();
		MyTools.DestroyChildren (this.m_grid_tab.gameObject);

		EChatTab[] tabs;
		if (mInfoModel.selfRoleVO.teamState != -1) {
			tabs = new EChatTab[] {
				EChatTab.world,
				EChatTab.horn,
				EChatTab.sys,
				EChatTab.pm,
				EChatTab.team
			};
		} else {
			tabs = new EChatTab[] {
				EChatTab.world,
				EChatTab.horn,
				EChatTab.sys,
				EChatTab.pm
			};
		}
		for (int i = 0; i < tabs.Length; i++) {
			ChatTabItem item = null;
			if (tabs [i] == EChatTab.team) {
				item = Common.res.AddChildLocal (this.m_grid_tab.gameObject, "UI/Chat/ChatTabTeamItem").GetComponent<ChatTabItem> ();
			} else {
				item = Common.res.AddChildLocal (this.m_grid_tab.gameObject, "UI/Chat/ChatTabItem").GetComponent<ChatTabItem> ();
			}
			item.info_type = tabs [i];
			if (item.info_type == mChatModel.selectTabDef) {
				item.setSelectTab ();
			}
			int key = (int)tabs [i];
			this.tabDic.Add (key, item);
			UIEventListener.Get (item.gameObject).onClick = new UIEventListener.VoidDelegate(this.onTabClick);
		}
		this.m_grid_tab.repositionNow = true;
		this.InitChatPanel ();
	}

	/// <summary>
	/// Clicking the tab that is already open does nothing, which avoids a full rebuild.
	/// </summary>
	private void onTabClick (GameObject go)
	{
		ChatTabItem item = go.GetComponent<ChatTabItem> ();
		if (item.info_type != mChatModel.selectTabDef) {
			mChatModel.selectTabDef = item.info_type;
			this.InitChatPanel ();
		}
	}

	private void updateqq ()
	{
		if (mChatModel.selectTabDef != EChatTab.pm) {
			this.m_go_qq.SetActive (true);
			// The [u] tags are NGUI label markup that underline the text. The label itself copies
			// the text when clicked.
			this.m_txt_qq.text = "[u]"+ Common.qq + "[/u]";
		} else {
			this.m_go_qq.SetActive (false);
		}
	}

	/// <summary>
	/// Full redraw of the open tab. It clears the input, asks for the send counts, destroys all
	/// placed items and resets the scroll views. The input controls are shown by default and only
	/// the system tab hides them. After the switch, initFreeTimes shows cached counts until the
	/// count reply arrives, and onTalkUpdate fetches newer lists for tabs that are flagged.
	/// </summary>
	private void InitChatPanel ()
	{
		this.m_input_msg.value = string.Empty;
		
		this.getCountTimes ();
		this.updateqq ();
		mChatList.Clear ();
		chatPmRoleDic.Clear ();
		this.m_scrollview.ResetPos ();
		this.m_scrollview_pm.ResetPos ();
		this.m_uiscroll_role.ResetPos ();
		MyTools.DestroyChildren (this.m_chat_grid.gameObject);
		MyTools.DestroyChildren (this.m_chat_grid_pm.gameObject);
		MyTools.DestroyChildren (this.m_grid_role.gameObject);
		int key = (int)mChatModel.selectTabDef;
		if (tabDic.ContainsKey (key)) {
			tabDic [key].setSelectTab ();
		}
		this.setTip ();
		this.m_pm_panel.SetActive (false);
		this.m_btn_send.SetActive (true);
		this.m_btn_chatimg.SetActive (true);
		this.m_input_msg.gameObject.SetActive (true);

		switch (mChatModel.selectTabDef) {
		// The world view shows world, one-time system, looping system and horn messages together.
		// Each of those counters is set to zero inside its loop, so a counter is only reset when
		// its model list has entries.
		case EChatTab.world:
			this.mChatModel.clearPmRoleWithoutChatVO ();
			this.clearPmInfo ();
			mChatModel.worldNum = 0;
			listchatworld = new List<ChatVO> (mChatModel.worldChatList.ToArray ());
			for (int i = 0; i < mChatModel.sysOnceChatList.Count; i++) {
				listchatworld.Add (mChatModel.sysOnceChatList [i]);
				mChatModel.sysOnceNum = 0;
			}
			for (int i = 0; i < mChatModel.sysLoopList.Count; i++) {
				listchatworld.Add (mChatModel.sysLoopList [i]);
				mChatModel.sysLoopNum = 0;
			}
			for (int i = 0; i < mChatModel.hornChatList.Count; i++) {
				listchatworld.Add (mChatModel.hornChatList [i]);
				mChatModel.hornNum = 0;
			}
			initChatLabel (listchatworld);
			break;
		case EChatTab.team:
			this.mChatModel.clearPmRoleWithoutChatVO ();
			this.clearPmInfo ();
			mChatModel.guildNum = 0;
			listchatteam = new List<ChatVO> (mChatModel.guildChatList.ToArray ());
			initChatLabel (listchatteam);
			break;
		case EChatTab.sys:
			this.mChatModel.clearPmRoleWithoutChatVO ();
			this.m_btn_send.SetActive (false);
			this.m_btn_chatimg.SetActive (false);
			this.m_input_msg.gameObject.SetActive (false);
			this.clearPmInfo ();
			mChatModel.sysOnceNum = 0;
			mChatModel.sysLoopNum = 0;
			listchatsys = new List<ChatVO> (mChatModel.sysOnceChatList.ToArray ());
			for (int i = 0; i < mChatModel.sysLoopList.Count; i++) {
				listchatsys.Add (mChatModel.sysLoopList [i]);
			}
			initChatLabel (listchatsys);
			break;
		case EChatTab.horn:
			this.mChatModel.clearPmRoleWithoutChatVO ();
			this.clearPmInfo ();
			mChatModel.hornNum = 0;
			listchathorn = new List<ChatVO> (mChatModel.hornChatList.ToArray ());
			initChatLabel (listchathorn);
			break;
		case EChatTab.pm:
			this.setBtn ();
			this.updatePmInfo (true);
			break;
		}
		this.initFreeTimes ();
		this.onTalkUpdate ();
	}

	/// <summary>
	/// Shows the private-chat panel and sets pmNum to zero. On init it also clears the displayed
	/// conversation. When the model holds no partners, the role list is left as it is.
	/// </summary>
	private void updatePmInfo (bool isinit)
	{
		m_pm_panel.SetActive (true);
		this.mChatModel.pmNum = 0;
		if (isinit) {
			this.clearPM ();
		}
		
		if (mChatModel.pmRoleChatDic.Count <= 0) {
			return;
		}
		this.updatePmRoleList (isinit);
	}


	/// <summary>
	/// Empties the conversation pane and resets the height cursor, so the next message is placed at
	/// the top again.
	/// </summary>
	private void clearPM ()
	{
		mChatList.Clear ();
		this.mTotalHeight = 0f;
		this.m_scrollview_pm.ResetPos ();
		this.m_go_new.SetActive (false);
		MyTools.DestroyChildren (this.m_chat_grid_pm);
	}

	/// <summary>
	/// Reconciles the partner rows with the model. idlist starts as every displayed id, and each id
	/// still in the model is struck from it, so what remains are rows to destroy. Existing rows are
	/// reused and new partners are instantiated. If the selected partner is removed, pmRoleId
	/// becomes -1, and updateRoleChatList then picks the top row.
	/// </summary>
	private void updatePmRoleList (bool isInit)
	{
		ChatPmRoleItem item = null;
		List<long> idlist = new List<long> ();
		long tid = -1;
		foreach (long roleId in chatPmRoleDic.Keys) {
			idlist.Add (roleId);
		}

		foreach (long id in mChatModel.pmRoleChatDic.Keys) {
			ChatPmRoleVO vo = mChatModel.pmRoleChatDic [id];

			// While a partner is selected, every other vo loses its talk-to flag.
			if (mChatModel.pmRoleId > 0 && vo.roleId != mChatModel.pmRoleId) {
				vo.isTalkTo = false;
			}

			if (chatPmRoleDic.ContainsKey (id)) {
				// Rows that already exist also lose the flag here. The selected partner gets it
				// back in updateRoleChatList.
				vo.isTalkTo = false;

				item = chatPmRoleDic [id];

				idlist.Remove (id);
			} else {
				item = Common.res.AddChildLocal (this.m_grid_role.gameObject, "UI/Chat/ChatPmRoleItem").GetComponent<ChatPmRoleItem> ();
			}

			RoleBaseInfoVO baseRoleVO = mChatModel.getBaseInfo (vo.roleId);

			if (baseRoleVO != null) {
				vo.kuangId = baseRoleVO.kuangId;
			}
			item.vo = vo;
			chatPmRoleDic [id] = item;
			UIEventListener.Get (item.gameObject).onClick = new UIEventListener.VoidDelegate(this.onRoleItemClick);
		}

		for (int i = 0; i < idlist.Count; i++) {
			long roleId = idlist [i];
			if (chatPmRoleDic.ContainsKey (roleId)) {
				ChatPmRoleItem pmitem = chatPmRoleDic [roleId];
				MyTools.Destroy (pmitem.gameObject);
			
				chatPmRoleDic.Remove (roleId);
				if (mChatModel.pmRoleId == roleId) {
					mChatModel.pmRoleId = -1;
				}
			}
		}

		tid = this.updatePmRolePos ();
		this.updateRoleChatList (tid, false, isInit);
	}


	/// <summary>
	/// Orders partner rows as follows: the talk-to partner first, then rows whose lastTalkToTick is
	/// -1, then the larger tick first. For example, with ticks A=500, B=300 and C=-1 and no talk-to
	/// flag, the order is C, A, B.
	/// </summary>
	public static int sortByTimeDesc (ChatPmRoleItem a, ChatPmRoleItem b)
	{
		if (a.vo.isTalkTo && !b.vo.isTalkTo) {
			return -1;
		} 
		if (!a.vo.isTalkTo && b.vo.isTalkTo) {
			return 1;
		}
		
		if (a.vo.lastTalkToTick == -1 && b.vo.lastTalkToTick != -1) {
			return -1;
		}
		if (a.vo.lastTalkToTick != -1 && b.vo.lastTalkToTick == -1) {
			return 1;
		}
		
		if (a.vo.lastTalkToTick > b.vo.lastTalkToTick) {
			return -1;
		}
		if (a.vo.lastTalkToTick < b.vo.lastTalkToTick) {
			return 1;
		}
	
		return 0;
	}

	/// <summary>
	/// In delete mode, a click toggles the row's selection and keeps selectIds in step with it.
	/// Otherwise it switches the conversation and reloads its history.
	/// </summary>
	private void onRoleItemClick (GameObject go)
	{
		ChatPmRoleItem item = go.GetComponent<ChatPmRoleItem> ();
		ChatPmRoleVO vo = item.vo;
		if (vo != null) {
			if (this.isShowDel) {
				vo.isDelSelect = !vo.isDelSelect;
				if (vo.isDelSelect && !this.selectIds.Contains (vo.roleId)) {
					this.selectIds.Add (vo.roleId);
				}
				if (!vo.isDelSelect && this.selectIds.Contains (vo.roleId)) {
					this.selectIds.Remove (vo.roleId);
				}
				item.vo = vo;
				this.chatPmRoleDic [vo.roleId] = item;
			} else {
				this.updateRoleChatList (vo.roleId, true, true);
			}
		}
	}

	/// <summary>
	/// Stacks the sorted rows 74 units apart, going down: i=0 at y=0 and i=2 at y=-148. It returns
	/// the top row's roleId, or -1 when there are no rows.
	/// </summary>
	private long updatePmRolePos ()
	{
		long newRoleId = -1;
		List<ChatPmRoleItem> newlist = new List<ChatPmRoleItem> ();
		foreach (ChatPmRoleItem item in chatPmRoleDic.Values) {
			newlist.Add (item);
		}
		newlist.Sort (sortByTimeDesc);
		for (int i = 0; i < newlist.Count; i++) {
			Vector3 vec = newlist [i].transform.localPosition;
			newlist [i].transform.localPosition = new Vector3 (vec.x, -i * 74, vec.z);
			if (i == 0) {
				newRoleId = newlist [i].vo.roleId;
			}
		}

		return newRoleId; 
	}
	
	/// <summary>
	/// The partner changes only when forced or when none is selected and a candidate exists. The
	/// old partner's talk-to flag is cleared first. On init, the whole history reloads from
	/// curTalkTOVO.listChat and the queue is discarded, because the history already holds those
	/// messages. Otherwise the queued messages are drained and appended, oldest first.
	/// </summary>
	private void updateRoleChatList (long newRoleId, bool needChangeSelect = false, bool isInit = false)
	{
		if (needChangeSelect || (mChatModel.pmRoleId <= 0 && newRoleId > 0)) {
			ChatPmRoleVO oldVO = null;
			if (chatPmRoleDic.ContainsKey (mChatModel.pmRoleId)) {
				oldVO = chatPmRoleDic [mChatModel.pmRoleId].vo;
				oldVO.isTalkTo = false;
				chatPmRoleDic [mChatModel.pmRoleId].vo = oldVO;
			}
			mChatModel.pmRoleId = newRoleId;
		}

		if (chatPmRoleDic.ContainsKey (mChatModel.pmRoleId)) {
			curTalkTOVO = chatPmRoleDic [mChatModel.pmRoleId].vo;
			curTalkTOVO.isTalkTo = true;
			curTalkTOVO.isShowTip = false;
			chatPmRoleDic [mChatModel.pmRoleId].vo = curTalkTOVO;
		}

		if (isInit) {
			this.clearPM ();
			if (curTalkTOVO != null) {
				listchatpm = new List<ChatVO> (curTalkTOVO.listChat.ToArray ());
				listchatpm.Sort (this.sortTimeASC);
				initChatLabel (listchatpm);
			}
			mChatModel.needAddNewsQueue.Clear ();
		} else {
			listchatpm = new List<ChatVO> ();

			while (mChatModel.needAddNewsQueue.Count > 0) {
				listchatpm.Add (mChatModel.needAddNewsQueue.Dequeue ());
			}
			listchatpm.Sort (this.sortTimeASC);
			for (int i = listchatpm.Count - 1; i >= 0; i--) {
				this.checkNeedRemoveItem ();
				this.addLabel (listchatpm [i]);
			}
			this.ScrollToEnd ();
		}
	}

	/// <summary>
	/// Sorts the passed list in place, newest first, and restarts the height cursor. Walking from
	/// the end places the oldest message at y=0 with newer ones below. Passing true to ScrollToEnd
	/// forces the jump to the bottom.
	/// </summary>
	private void initChatLabel (List<ChatVO> listchat)
	{
		listchat.Sort (this.sortTimeASC);
		mTotalHeight = 0f;
		for (int i = listchat.Count - 1; i >= 0; i--) {
			this.addLabel (listchat [i]);
		}
		this.ScrollToEnd (true);
	}

	private void clearPmInfo ()
	{
	}

	/// <summary>
	/// Returns -1 when aa is newer, so List.Sort orders messages newest first. Equal times return
	/// 0.
	/// </summary>
	private int sortTimeASC (ChatVO aa, ChatVO bb)
	{
		if (aa.time > bb.time) {
			return -1;
		} else if (aa.time < bb.time) {
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// The y of the next item's top edge. It goes more negative as items stack down, so its size is
	/// the content height.
	/// </summary>
	private float mTotalHeight = 0f;

	/// <summary>
	/// kuangId is filled from cached base info when the role has any. One-time system messages go
	/// in the main grid and are as tall as their printed text. Private messages go in the private
	/// grid. Everything else goes in the main grid, sized by the background sprite. A 5-unit gap is
	/// added: with a height of 60 and a cursor at -100, the item sits at -100 and the cursor moves
	/// to -165.
	/// </summary>
	private void addLabel (ChatVO chatvo)
	{
		float height = 0f;
		ChatItem go = null;
		RoleBaseInfoVO baseInfoVO = mChatModel.getBaseInfo(chatvo.roleId);
		if (baseInfoVO != null) {
			chatvo.kuangId = baseInfoVO.kuangId;
		}
		if (chatvo.tunnel == (int)EChatTab.sys_once) {
			go = Common.res.AddChildLocal (this.m_chat_grid.gameObject, "UI/Chat/ChatSysItem").GetComponent<ChatItem> ();
			go.vo = chatvo;

			height = go.m_txt_info.printedSize.y + 5;
		} else if(chatvo.tunnel == (int)EChatTab.pm) {
			if (chatvo.isself) {
				go = Common.res.AddChildLocal (this.m_chat_grid_pm.gameObject, "UI/Chat/ChatPmSelfItem").GetComponent<ChatItem> ();
			} else {
				go = Common.res.AddChildLocal (this.m_chat_grid_pm.gameObject, "UI/Chat/ChatPmItem").GetComponent<ChatItem> ();
			}
			go.vo = chatvo;
			height = go.m_s_bg.height + 5;
		}else{
			if (chatvo.isself) {
				go = Common.res.AddChildLocal (this.m_chat_grid.gameObject, "UI/Chat/ChatSelfItem").GetComponent<ChatItem> ();
			} else {
				go = Common.res.AddChildLocal (this.m_chat_grid.gameObject, "UI/Chat/ChatItem").GetComponent<ChatItem> ();
			}
			go.vo = chatvo;
			height = go.m_s_bg.height + 5;
		}


		go.transform.localPosition = new Vector3 (0, this.mTotalHeight, 0f);
		this.mTotalHeight -= height;
		UIEventListener.Get (go.gameObject).onClick = new UIEventListener.VoidDelegate(this.onChatItemClick);
		// The collider height is set to match the measured height, so the clickable area matches
		// the item.
		go.GetComponent<BoxCollider> ().size = new Vector3 (go.GetComponent<BoxCollider> ().size.x, height, go.GetComponent<BoxCollider> ().size.z);
		this.mChatList.Add (go);
	}

	/// <summary>
	/// Scrolls only when the content is taller than the clip height (w), aiming at the content
	/// height plus 20 (private) or 50 (others) minus w. For example, with a cursor of -900 and
	/// w=600 off the private tab, num is 350. It springs there on init, when the clip y is 0, or
	/// when num+y is under 250. Otherwise it shows the new-messages marker.
	/// </summary>
	private void ScrollToEnd (bool isinit = false)
	{
		UIScrollView sv = this.m_scrollview;
		if (mChatModel.selectTabDef == EChatTab.pm) {
			sv = this.m_scrollview_pm;
		}
		if (-this.mTotalHeight > sv.GetComponent<UIPanel> ().finalClipRegion.w) {
			float num = 0f;
			if(mChatModel.selectTabDef == EChatTab.pm){
				num = - this.mTotalHeight + 20f - sv.GetComponent<UIPanel> ().finalClipRegion.w;;
			}else{
				num = - this.mTotalHeight + 50- sv.GetComponent<UIPanel> ().finalClipRegion.w;
			}
			float y = sv.GetComponent<UIPanel> ().finalClipRegion.y;
			if(isinit || y == 0f || num + y < 250){
				Vector3 vec = new Vector3 (0f, num, 0f);
				SpringPanel.Begin (sv.gameObject, vec, 13f);
				this.m_go_new.SetActive (false);
			}else{
				this.m_go_new.SetActive (true);
			}
		} else {
			this.m_go_new.SetActive (false);
		}
	}

	/// <summary>
	/// Opens the social window for a message's speaker. A roleId of -1 is ignored, and the player's
	/// own messages only open it on the world tab.
	/// </summary>
	private void onChatItemClick (GameObject go)
	{
		ChatVO vo = go.GetComponent<ChatItem> ().vo;
		if (vo != null && vo.roleId != -1) {
			if (vo.roleId != mInfoModel.selfRoleVO.roleId || mChatModel.selectTabDef == EChatTab.world) {
				Hashtable ht = new Hashtable ();
				ht ["roleId"] = vo.roleId;
				Common.ui.OpenPopUpWindow ("UI/Social/SocialUIWin", ht, true);
			}
		}
	}

	/// <summary>
	/// Free sends left on the open tab, copied from the model. The system and private tabs keep
	/// whatever value was there before. It gates the world, team and horn sends in SendMsg.
	/// </summary>
	private int freeTimes = 0;
	/// <summary>
	/// Only the horn tab shows a count, as "x" followed by the number, with negative values shown
	/// as x0. The other tabs hide both the horn label and the cost display.
	/// </summary>
	private void initFreeTimes ()
	{
		switch (mChatModel.selectTabDef) {
		case EChatTab.world:
			freeTimes = mChatModel.wordFreeTimes;
			break;
		case EChatTab.team:
			freeTimes = mChatModel.guildFreeTimes;
			break;
		case EChatTab.horn:
			freeTimes = mChatModel.hornFreeTimes;
			break;
		}

		if (mChatModel.selectTabDef == EChatTab.horn) {
			m_txt_times.text = String.Empty;
			this.m_go_lb.SetActive (true);
			if (freeTimes > 0) {
				m_txt_lb.text = "x" + freeTimes;
			} else {
				m_txt_lb.text = "x" + 0;
			}
		} else {
			this.m_go_lb.SetActive (false);
			this.m_cost_go.SetActive (false);
			m_txt_times.text = string.Empty;
		}
	}

	/// <summary>
	/// Marks the open tab's state first. Counts are requested only for world, team and horn, and
	/// the reply reaches initFreeTimes through mv_get_chat_count_succ.
	/// </summary>
	private void getCountTimes ()
	{
		clearState();
		if (mChatModel.selectTabDef == EChatTab.world || mChatModel.selectTabDef == EChatTab.team || mChatModel.selectTabDef == EChatTab.horn) {
			mChatModel.DoGetChatCountAsk ((int)mChatModel.selectTabDef);
		}
	}

	void Update ()
	{
	}
}
