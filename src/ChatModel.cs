/*
 * Keeps the client's chat state: capped message lists for the guild, world, one-time system, horn
 * and looping system channels, plus one record per private chat partner. NotifyHandler sends each
 * server notice to an on... handler. The handler parses the payload into ChatVO objects, stores
 * them, and requests base info for role ids not yet cached. Private partners are mirrored into
 * serializable_pm and written to an XML file named after Common.pm_serialize_roleId. Messages that
 * arrive while that id is -1 wait in beforeLoginQueue until onRoleInfoBack loads the file and
 * replays them. Do... methods send requests, and the VO classes at the end hold the parsed data.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

using System.Xml.Serialization;
using System.IO;


/// <summary>
/// Each instance registers itself as a responder when constructed, so it receives the notices in
/// _noticeList. The list and dictionary properties return the live collections, so a caller that
/// edits them changes this model's state.
/// </summary>
public class ChatModel : Model, INoticeResponder
{

	public const string NAME = "ChatModel";

	#region Define

	/// <summary>
	/// Caps the world and guild lists. When a list is full, index 0 is removed before appending, so
	/// with 30 the 31st message pushes out the first.
	/// </summary>
	public int magNumMax =	30;

	/// <summary>
	/// Caps mHornChatList in the same oldest-first way, in both onSendRadioInfo and updateChatVO.
	/// </summary>
	public int magHornNumMax =	30;

	//个人聊天列表中缓存30条
	public int msgPmNumMax =	30;

	//最多只能保存20个私聊玩家
	public int msgPmRoleNumMax =	20;

	#endregion


	#region Field


	//公会通道
	private List<ChatVO> mGuildChatList =	new List<ChatVO> ();


	//世界通道
	private List<ChatVO> mWorldChatList =	new List<ChatVO> ();


	//系统通道单条
	private List<ChatVO> mSysOnceChatList =	new List<ChatVO> ();

	//横幅通道
	private List<ChatVO> mHornChatList =	new List<ChatVO> ();


	//系统长通道
	private List<ChatVO> mSysLoopList =	new List<ChatVO> ();

	//私聊通道
	private Dictionary<long, ChatPmRoleVO> mPmRoleChatDic =	new Dictionary<long, ChatPmRoleVO> ();




	//基本玩家信息
	private Dictionary<long, RoleBaseInfoVO> mRoleBaseInfoDic =	new Dictionary<long, RoleBaseInfoVO> ();




	/// <summary>
	/// Preview line for the latest world message, written by updateChatVO together with
	/// mShowChatInfo and the mIsNeedChangeChat flag.
	/// </summary>
	private string mShowChatName = string.Empty;


	private string mShowChatInfo =	string.Empty;



	/// <summary>
	/// Preview line for the latest private message, paired with mShowChatInfoPM and
	/// mIsNeedChangePmChat.
	/// </summary>
	private string mShowChatNamePM = string.Empty;




	private string mShowChatInfoPM =	string.Empty;


	/// <summary>
	/// Rebuilt on each successful pic radio notice, with one HornTipVO per sys_once entry in that
	/// batch.
	/// </summary>
	private List<HornTipVO> mSysOnceShowInBattle =	new List<HornTipVO> ();


	private List<HornTipVO> mSysLoopShowInBattle =	new List<HornTipVO> ();


	private List<HornTipVO> mHornShowInBattle =	new List<HornTipVO> ();


	/// <summary>
	/// Set to true when a world message is applied and never cleared here, so the reader resets it
	/// through isNeedChangeChat.
	/// </summary>
	private bool mIsNeedChangeChat;

	private bool mIsNeedChangePmChat;

	/// <summary>
	/// The private partner currently open, or -1 for none. It is reset to -1 whenever that partner
	/// is removed, and updatePmMsg treats any value of 0 or below as none.
	/// </summary>
	public long pmRoleId =	-1;


	private string selfNick = string.Empty;


	/// <summary>
	/// These counters count additions since their last reset, not list lengths. After 35 guild
	/// messages the list holds 30 but mGuildNum is 35.
	/// </summary>
	private int mGuildNum;


	private int mWorldNum;


	private int mSysLoopNum;


	private int mSysOnceNum;


	private int mHornNum;


	private int mPmNum;

	#endregion


	/// <summary>
	/// Returned by NotificationList. Each type listed here has a matching case in NotifyHandler, so
	/// a new notice needs both.
	/// </summary>
	private readonly IList<string> _noticeList =	new string[] { "remote_notice_RoleInfoBack", "remote_notice_ChatBack", "remote_notice_ChatListBack", "remote_notice_GetChatCountBack", "remote_notice_SendSmallRadioInfo", "remote_notice_SendPicRadioInfo", "remote_notice_SendSystemRadioInfo", "remote_notice_BuyRadioBack", "remote_notice_SendPrivateChatBack", "remote_notice_SendSystemNoticeInfoBack", "remote_notice_RefreshRoleInfoBack", "remote_notice_GetOtherRoleBaseInfoListBack" };


	/// <summary>
	/// Reset to the world tab when a different role logs in.
	/// </summary>
	public EChatTab selectTabDef =	EChatTab.world;


	/// <summary>
	/// Chat messages received while Common.pm_serialize_roleId is -1. deserializeXml_pm replays
	/// them in arrival order.
	/// </summary>
	public Queue<ChatVO> beforeLoginQueue =	new Queue<ChatVO> ();

	/// <summary>
	/// Private messages for the open partner, or for any partner when none is open. This model only
	/// enqueues; readers dequeue.
	/// </summary>
	public Queue<ChatVO> needAddNewsQueue =	new Queue<ChatVO> ();



	/// <summary>
	/// Free-use counts filled by onGetChatCountBack, which picks the field from lastType.
	/// </summary>
	private int mWorldFreeTimes;


	private int mGuildFreeTimes;


	private int mHornFreeTimes;


	public float imgSendTime;


	/// <summary>
	/// Type of the latest DoGetChatCountAsk. The reply carries only a count, so each reply is
	/// stored under the most recent ask's type.
	/// </summary>
	private int lastType;


	#region pm_serialize


	/// <summary>
	/// The copy of the partner map that is written to XML. It holds the same ChatPmRoleVO objects
	/// as mPmRoleChatDic, and every add or remove updates both maps.
	/// </summary>
	SerializableDictionary<long, ChatPmRoleVO> serializable_pm =	new SerializableDictionary<long, ChatPmRoleVO> ();

	#endregion




	public ChatModel ()
	{
		Common.facade.RegisterResponder (this);
	}
	#region Get
	//公会聊天
	public List<ChatVO> guildChatList {
		get {
			return mGuildChatList;
		}
	}


	//世界聊天
	public List<ChatVO> worldChatList {
		get {
			return mWorldChatList;
		}
	}


	public List<ChatVO> sysOnceChatList {
		get {
			return mSysOnceChatList;
		}
	}


	//横幅通道
	public List<ChatVO> hornChatList {
		get {
			return mHornChatList;
		}
	}


	//系统长通知
	public List<ChatVO> sysLoopList {
		get {
			return mSysLoopList;
		}
	}


	//私聊roleID
	public Dictionary<long, ChatPmRoleVO> pmRoleChatDic {
		get {
			return mPmRoleChatDic;
		}
	}

	public bool isNeedChangeChat {
		get {
			return mIsNeedChangeChat;
		}
		set {
			mIsNeedChangeChat = value;
		}
	}


	/// <summary>
	/// Returns null for a role whose base info has not yet come back through
	/// onGetOtherRoleBaseInfoListBack.
	/// </summary>
	public RoleBaseInfoVO getBaseInfo (long roleId)
	{
		if (mRoleBaseInfoDic.ContainsKey (roleId)) {
			return mRoleBaseInfoDic [roleId];
		}
		return null;
	}


	/// <summary>
	/// After clearing, the next checkBaseRoleInfo call requests every role id again.
	/// </summary>
	public void clearBaseInfo ()
	{
		mRoleBaseInfoDic.Clear ();
	}


	public string showChatName {
		get {
			return mShowChatName;
		}
	}

	public string showChatInfo {
		get {
			return mShowChatInfo;
		}
	}


	public bool isNeedChangePmChat {
		get {
			return mIsNeedChangePmChat;
		}
		set {
			mIsNeedChangePmChat = value;
		}
	}


	public string showChatNamePM {
		get {
			return mShowChatNamePM;
		}
	}

	public string showChatInfoPM {
		get {
			return mShowChatInfoPM;
		}
	}


	/// <summary>
	/// Adds an empty partner entry from role info so a chat can be opened before any message
	/// exists. An existing partner is left untouched. Its lastTalkToTick of -1 is below any message
	/// time, so checkNeedDelPmRole evicts it first when the limit is reached.
	/// </summary>
	public void updatePmRoleChatDic (RoleInfoVO mvo)
	{
		if (!mPmRoleChatDic.ContainsKey (mvo.roleId)) {
			ChatPmRoleVO tempvo = ChatPmRoleVO.Parse (mvo);
			mPmRoleChatDic [mvo.roleId] = tempvo;

			serializable_pm [mvo.roleId] = tempvo;
			serializeXml_pm ();
		}
	}


	/// <summary>
	/// Resets the selection and delete flags on every partner and rewrites the file, so the reset
	/// flags are also what is saved.
	/// </summary>
	public void clearPmRoleChatInfo ()
	{
		foreach (ChatPmRoleVO vo in mPmRoleChatDic.Values) {
			vo.isDelSelect = false;
			vo.isShowDel = false;
			vo.isTalkTo = false;
			serializable_pm [vo.roleId] = vo;
		}
		serializeXml_pm ();
	}


	/// <summary>
	/// Collects ids first and removes them afterwards, because removing from a Dictionary while
	/// enumerating its Keys throws. If no partner remains, the file is deleted.
	/// </summary>
	public void clearPmRoleWithoutChatVO ()
	{
		List<long> dellist =	new List<long> ();
		foreach (long roleId in mPmRoleChatDic.Keys) {
			if (mPmRoleChatDic [roleId].listChat.Count <= 0) {
				dellist.Add (roleId);
			}
		}
		for (int i = 0; i < dellist.Count; i++) {
			long roleId = dellist [i];
			if (pmRoleId == roleId) {
				pmRoleId = -1;
			}
			if (mPmRoleChatDic.ContainsKey (roleId)) {
				mPmRoleChatDic.Remove (roleId);
			}
			if (serializable_pm.ContainsKey (roleId)) {
				serializable_pm.Remove (roleId);
			}
		}		
		serializeXml_pm ();
		if (serializable_pm.Count <= 0) {
			delXml ();
		}
	}


	public List<HornTipVO> sysOnceShowInBattle {
		get {
			return mSysOnceShowInBattle;
		}
	}


	public List<HornTipVO> sysLoopShowInBattle {
		get {
			return mSysLoopShowInBattle;
		}
	}

	//战斗横幅
	public List<HornTipVO> hornShowInBattle {
		get {
			return mHornShowInBattle;
		}
	}


	//公会总量
	public int guildNum {
		get {
			return mGuildNum;
		}
		set {
			mGuildNum = value;
		}
	}


	//世界
	public int worldNum {
		get {
			return mWorldNum;
		}
		set {
			mWorldNum = value;
		}
	}


	//循环系统渠道
	public int sysLoopNum {
		get {
			return mSysLoopNum;
		}
		set {
			mSysLoopNum = value;
		}
	}


	//一次性系统渠道
	public int sysOnceNum {
		get {
			return mSysOnceNum;
		}
		set {
			mSysOnceNum = value;
		}
	}


	//喇叭渠道
	public int hornNum {
		get {
			return mHornNum;
		}
		set {
			mHornNum = value;
		}
	}


	public int pmNum {
		get {
			return mPmNum;
		}
		set {
			mPmNum = value;
		}
	}


	public int wordFreeTimes {
		get {
			return mWorldFreeTimes;
		}
	}


	public int guildFreeTimes {
		get {
			return mGuildFreeTimes;
		}
	}


	public int hornFreeTimes {
		get {
			return mHornFreeTimes;
		}
	}
	#endregion


	public IList<string> NotificationList ()
	{
		return _noticeList;
	}


	/// <summary>
	/// Every body is cast to RemoteMessageVO, and a type without a case is ignored.
	/// </summary>
	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case "remote_notice_RoleInfoBack":
			this.onRoleInfoBack (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_ChatBack":
			this.onChatback (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_ChatListBack":
			this.onChatListBack (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_GetChatCountBack":
			this.onGetChatCountBack (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_SendSmallRadioInfo":
			this.onSendRadioInfo (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_BuyRadioBack":
			this.onBuyRadioBack (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_SendPicRadioInfo":
			this.onSendPicRadioInfo (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_SendSystemRadioInfo":
			this.onSendSystemRadioInfo (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_SendPrivateChatBack":
			this.onSendPrivateChatBack (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_SendSystemNoticeInfoBack":
			this.onSendSystemNoticeInfoBack (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_RefreshRoleInfoBack":
			this.onRefreshRoleInfoBack (note.Body as RemoteMessageVO);
			break;

		case "remote_notice_GetOtherRoleBaseInfoListBack":
			this.onGetOtherRoleBaseInfoListBack (note.Body as RemoteMessageVO);
			break;
		}
	}


	/// <summary>
	/// Runs only when the role id differs from the stored one, so a repeat for the same role keeps
	/// all chat state. The id is stored before anything else because deserializeXml_pm builds the
	/// file path from it, and the queued messages it replays are only applied once the id is not
	/// -1.
	/// </summary>
	private void onRoleInfoBack (RemoteMessageVO data)
	{
		GS2CRoleInfoBack vo =	data.MsgData as GS2CRoleInfoBack;
		if (vo.role.roleid != Common.pm_serialize_roleId) {
			Common.pm_serialize_roleId = vo.role.roleid;

			mGuildChatList.Clear ();
			mGuildNum = 0;
			mWorldChatList.Clear ();
			mWorldNum = 0;
			mSysOnceChatList.Clear ();
			mSysOnceNum = 0;
			mHornChatList.Clear ();
			mHornNum = 0;
			mSysLoopList.Clear ();
			mSysLoopNum = 0;
			mPmRoleChatDic.Clear ();
			mPmNum = 0;
			serializable_pm.Clear ();
			pmRoleId = -1;
			selectTabDef = EChatTab.world;

			deserializeXml_pm ();
		}
	}


	/// <summary>
	/// A successful refresh whose teamId is -1 empties the guild channel and its counter.
	/// </summary>
	private void onRefreshRoleInfoBack (RemoteMessageVO data)
	{
		GS2CRefreshRoleInfoBack vo =	data.MsgData as GS2CRefreshRoleInfoBack;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			if (vo.roleInfo.teamId == -1) {
				mGuildChatList.Clear ();
				mGuildNum = 0;
			}
		}
	}


	/// <summary>
	/// On success, opens the popup with the returned notice text.
	/// </summary>
	private void onSendSystemNoticeInfoBack (RemoteMessageVO data)
	{
		GS2CSendSystemNoticeInfoBack vo =	data.MsgData as GS2CSendSystemNoticeInfoBack;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			Common.ui.OpenPopUpWindow ("UI/Info/SendNoticePop", vo.systemNotice, true);
		}
	}


	public void DoSendSystemNoticeInfoAsk ()
	{
		C2GSSendSystemNoticeInfoAsk vo =	new C2GSSendSystemNoticeInfoAsk ();
		Common.gServer.SendMsg (vo, false);
	}


	/// <summary>
	/// radioInfo and cosDiyPicList are read at the same index, so they must be the same length. The
	/// battle list and counter restart for each batch. mSysOnceChatList is not cleared here, so
	/// entries accumulate. Entries with any other tunnel are skipped.
	/// </summary>
	private void onSendPicRadioInfo (RemoteMessageVO data)
	{
		GS2CSendPicRadioInfo vo =	data.MsgData as GS2CSendPicRadioInfo;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			mSysOnceShowInBattle.Clear ();
			mSysOnceNum = 0;
			List<long> roleIds =	new List<long> ();
			for (int i = 0; i < vo.radioInfo.Count; i++) {
				ChatVO tempvo = ChatVO.Parse (vo.radioInfo [i], vo.cosDiyPicList [i]);
				HornTipVO showvo =	new HornTipVO ();
				if (tempvo.tunnel == (int)EChatTab.sys_once) {
					this.mSysOnceChatList.Add (tempvo);
					checkBaseRoleInfo (roleIds, tempvo);
					mSysOnceNum++;
					showvo.nick = Lang.Get ("m_sys_tip") + ": ";
					showvo.content = tempvo.content;
					mSysOnceShowInBattle.Add (showvo);
				}
			}
			Common.facade.SendNotification ("mv_send_radio_info_succ");
			getOtherRoleBaseInfoAsk (roleIds, EnumRoleBaseAsk.chatvo);
		}
	}


	/// <summary>
	/// The previous entries' times are recorded before the list is replaced, so mSysLoopNum counts
	/// only new times. For example, old times {100,200} and incoming {200,300} give mSysLoopNum 1.
	/// Only entries whose tunnel equals sys_once are kept.
	/// </summary>
	private void onSendSystemRadioInfo (RemoteMessageVO data)
	{
		GS2CSendSystemRadioInfo vo =	data.MsgData as GS2CSendSystemRadioInfo;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			mSysLoopShowInBattle.Clear ();
			List<long> timelist =	new List<long> ();
			for (int i = 0; i < mSysLoopList.Count; i++) {
				timelist.Add (mSysLoopList [i].time);
			}
			mSysLoopList.Clear ();
			mSysLoopNum = 0;
			List<long> roleIds =	new List<long> ();
			for (int i = 0; i < vo.radioInfo.Count; i++) {
				ChatVO tempvo = ChatVO.Parse (vo.radioInfo [i], vo.cosDiyPicList [i]);
				HornTipVO showvo =	new HornTipVO ();
				if (tempvo.tunnel == (int)EChatTab.sys_once) {
					mSysLoopList.Add (tempvo);
					checkBaseRoleInfo (roleIds, tempvo);
					if (!timelist.Contains (tempvo.time)) {
						mSysLoopNum++;
					}
					showvo.nick = Lang.Get ("m_sys_tip") + ": ";
					showvo.content = tempvo.content;
					mSysLoopShowInBattle.Add (showvo);
				}
			}
			Common.facade.SendNotification ("mv_send_radio_info_succ");
			getOtherRoleBaseInfoAsk (roleIds, EnumRoleBaseAsk.chatvo);
		}
	}


	/// <summary>
	/// The battle tips and mHornNum restart for each batch, while mHornChatList keeps its history
	/// up to magHornNumMax.
	/// </summary>
	private void onSendRadioInfo (RemoteMessageVO data)
	{
		GS2CSendSmallRadioInfo vo =	data.MsgData as GS2CSendSmallRadioInfo;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			mHornShowInBattle.Clear ();
			mHornNum = 0;
			List<long> roleIds =	new List<long> ();
			for (int i = 0; i < vo.radioInfo.Count; i++) {
				ChatVO tempvo = ChatVO.Parse (vo.radioInfo [i], vo.cosDiyPicList [i]);
				HornTipVO showvo =	new HornTipVO ();
				if (tempvo.tunnel == (int)EChatTab.horn) {
					if (this.mHornChatList.Count >= magHornNumMax) {
						mHornChatList.RemoveAt (0);
					}
					this.mHornChatList.Add (tempvo);
					checkBaseRoleInfo (roleIds, tempvo);
					mHornNum++;
					showvo.nick = tempvo.speaker + ": ";
					showvo.content = tempvo.content;
					mHornShowInBattle.Add (showvo);
				}
			}
			Common.facade.SendNotification ("mv_send_radio_info_succ");
			getOtherRoleBaseInfoAsk (roleIds, EnumRoleBaseAsk.chatvo);
		}
	}


	/// <summary>
	/// A message marked isself is looked up under the logged-in role id. A cached role has its
	/// kuangId copied. An unknown role is added to roleIds without a duplicate check, and its
	/// kuangId stays -1.
	/// </summary>
	private void checkBaseRoleInfo (List<long> roleIds, ChatVO vo)
	{
		long tempRoleId = vo.isself ? Common.pm_serialize_roleId : vo.roleId;
		if (mRoleBaseInfoDic.ContainsKey (tempRoleId)) {
			vo.kuangId = mRoleBaseInfoDic [tempRoleId].kuangId;
		} else {
			roleIds.Add (tempRoleId);
		}
	}


	/// <summary>
	/// Same lookup for a saved private partner, keyed by its roleId.
	/// </summary>
	private void checkBaseRoleInfo (List<long> roleIds, ChatPmRoleVO chatpmvo)
	{
		if (mRoleBaseInfoDic.ContainsKey (chatpmvo.roleId)) {
			chatpmvo.kuangId = mRoleBaseInfoDic [chatpmvo.roleId].kuangId;
		} else {
			roleIds.Add (chatpmvo.roleId);
		}
	}


	private void onBuyRadioBack (RemoteMessageVO data)
	{
		GS2CBuyRadioBack vo =	data.MsgData as GS2CBuyRadioBack;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			Common.facade.SendNotification ("mv_buy_radio_succ");
		}
	}


	public void DoBuyRadioAsk (string content)
	{
		C2GSBuyRadioAsk vo =	new C2GSBuyRadioAsk (content);
		Common.gServer.SendMsg (vo, false);
	}


	/// <summary>
	/// Any other lastType only sends the notification.
	/// </summary>
	private void onGetChatCountBack (RemoteMessageVO data)
	{
		GS2CGetChatCountBack vo =	data.MsgData as GS2CGetChatCountBack;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			if (lastType == (int)EChatTab.world) {
				mWorldFreeTimes = vo.count;
			} else if (lastType == (int)EChatTab.guild) {
				mGuildFreeTimes = vo.count;
			} else if (lastType == (int)EChatTab.horn) {
				mHornFreeTimes = vo.count;
			}
			Common.facade.SendNotification ("mv_get_chat_count_succ");
		}
	}


	/// <summary>
	/// The type is recorded before sending, so onGetChatCountBack knows which field the count
	/// belongs to.
	/// </summary>
	public void DoGetChatCountAsk (int type)
	{
		lastType = type;
		C2GSGetChatCountAsk vo =	new C2GSGetChatCountAsk (type);
		Common.gServer.SendMsg (vo, false);
	}


	/// <summary>
	/// chatList, cosDiyPicList and friendState are read at the same index, and friendState is
	/// stored as hf. An empty list does nothing, not even a notification. Messages are queued while
	/// no role id is known. The list notification fires only if at least one message was applied,
	/// but the base info request goes out either way.
	/// </summary>
	private void onChatListBack (RemoteMessageVO data)
	{
		GS2CChatListBack vo =	data.MsgData as GS2CChatListBack;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			bool isAct =	false;
			List<long> roleIds =	new List<long> ();
			if (vo.chatList.Count > 0) {
				for (int i = 0; i < vo.chatList.Count; i++) {
					ChatVO tempvo = ChatVO.Parse (vo.chatList [i], vo.cosDiyPicList [i], vo.friendState [i]);
					checkBaseRoleInfo (roleIds, tempvo);
					if (Common.pm_serialize_roleId != -1) {
						isAct = true;
						updateChatVO (tempvo);
					} else {
						beforeLoginQueue.Enqueue (tempvo);
					}
				}
				if (isAct) {
					Common.facade.SendNotification ("mv_get_chat_list_succ");
				}
				getOtherRoleBaseInfoAsk (roleIds, EnumRoleBaseAsk.chatvo);
			}
		}
	}


	/// <summary>
	/// Routes by tunnel and ignores tunnels without a case. A new sys_once message first clears the
	/// list when mSysOnceNum is 0, so the first one after a counter reset replaces older entries.
	/// </summary>
	private void updateChatVO (ChatVO vo)
	{
		switch (vo.tunnel) {
		case (int)EChatTab.horn:
			if (this.mHornChatList.Count >= magHornNumMax) {
				mHornChatList.RemoveAt (0);
			}
			this.mHornChatList.Add (vo);
			mHornNum++;
			break;
		case (int)EChatTab.world:
			if (this.mWorldChatList.Count >= magNumMax) {
				mWorldChatList.RemoveAt (0);
			}
			this.mWorldChatList.Add (vo);
			mWorldNum++;
			mIsNeedChangeChat = true;
			// The speaker is passed through MyTools.initMsg and wrapped in the literal tag prefix
			// and the "[-]" suffix before the separator.
			mShowChatName = "[5AF0FF]" + MyTools.initMsg (vo.speaker) + "[-] : ";
			mShowChatInfo = MyTools.initMsg (vo.content);
			break;
		case (int)EChatTab.guild:
			if (this.mGuildChatList.Count >= magNumMax) {
				mGuildChatList.RemoveAt (0);
			}
			this.mGuildChatList.Add (vo);
			mGuildNum++;
			break;

		case (int)EChatTab.sys_once:
			if (mSysOnceNum == 0) {
				mSysOnceChatList.Clear ();
			}
			this.mSysOnceChatList.Add (vo);
			mSysOnceNum++;
			break;


		case (int)EChatTab.pm:
			mShowChatNamePM = "[5AF0FF]" + MyTools.initMsg (vo.speaker) + "[-] : ";
			mShowChatInfoPM = MyTools.initMsg (vo.content);
			mIsNeedChangePmChat = true;
			updatePmMsg (vo);
			break;
		}
	}


	/// <summary>
	/// For a known partner, checkHasChatByTime both tests for and appends the message, then one
	/// entry is trimmed when the count exceeds msgPmNumMax. From 30 entries, the append makes 31
	/// and the trim returns it to 30. lastTalkToTick only moves forward. A new partner first
	/// triggers the eviction check and is then seeded from this message.
	/// </summary>
	private void updatePmMsg (ChatVO chatVO)
	{
		if (Common.pm_serialize_roleId != -1) {
			ChatPmRoleVO pmRoleVO;
			if (mPmRoleChatDic.ContainsKey (chatVO.roleId)) {
				pmRoleVO = mPmRoleChatDic [chatVO.roleId];
				// A message already kept (sent again at a reconnect) is not news.
				if (!checkHasChatByTime (pmRoleVO.listChat, chatVO)) {
					return;
				}
				if (pmRoleVO.listChat.Count > msgPmNumMax) {
					pmRoleVO.listChat.RemoveAt (0);
				}
				if (chatVO.time > pmRoleVO.lastTalkToTick) {
					pmRoleVO.lastTalkToTick = chatVO.time;
				}
			} else {
				checkNeedDelPmRole ();
				pmRoleVO = ChatPmRoleVO.Parse (chatVO);
			}
			pmRoleVO.isShowTip = true;
			mPmRoleChatDic [chatVO.roleId] = pmRoleVO;
			serializable_pm [chatVO.roleId] = pmRoleVO;
			serializeXml_pm ();
			mPmNum++;
			// Queued for display when no partner is open or this partner is open. Messages for
			// other partners only raise isShowTip.
			if (pmRoleId <= 0 || pmRoleId == pmRoleVO.roleId) {
				needAddNewsQueue.Enqueue (chatVO);
			}
		} else {
			beforeLoginQueue.Enqueue (chatVO);
		}
	}


	/// <summary>
	/// Two messages with the same time count as one. The current message is appended only when its
	/// time is new, and the return value is true only in that case.
	/// </summary>
	private bool checkHasChatByTime (List<ChatVO> list, ChatVO curVo)
	{
		bool hasChat =	false;
		for (int i = 0; i < list.Count; i++) {
			ChatVO vo =	list [i];
			if (vo.time == curVo.time) {
				hasChat = true;
				break;
			}
		}
		if (!hasChat) {
			list.Add (curVo);
		}
		return !hasChat;
	}



	/// <summary>
	/// Rewrites the whole map to persistentDataPath/&lt;roleId&gt;_pm.xml, with FileMode.Create
	/// truncating the old file. Nothing is written while the id is -1. Any exception deletes the
	/// file so no partial write remains.
	/// </summary>
	void serializeXml_pm ()
	{
		if (Common.pm_serialize_roleId != -1) {
			string path =	Application.persistentDataPath + "/" + Common.pm_serialize_roleId + "_pm.xml";
			try {
				using (FileStream fs =	new FileStream (path, FileMode.Create)) {
					XmlSerializer serializer =	new XmlSerializer (serializable_pm.GetType ());
					serializer.Serialize (fs, serializable_pm);
				}
			} catch (System.Exception) {
				MyTools.FileDelete (path);
			}
		}
	}

	/// <summary>
	/// Errors from the delete are swallowed.
	/// </summary>
	void delXml ()
	{
		try {
			string path =	Application.persistentDataPath + "/" + Common.pm_serialize_roleId + "_pm.xml";
			MyTools.FileDelete (path);
		} catch {}
	}

	/// <summary>
	/// Replaces serializable_pm with the loaded object and copies its entries into mPmRoleChatDic
	/// with the display flags cleared. A file that fails to load is deleted. The queued messages
	/// are replayed and the list notification is sent whether or not a file existed.
	/// </summary>
	void deserializeXml_pm ()
	{
		//读取xml存档
		string path =	Application.persistentDataPath + "/" + Common.pm_serialize_roleId + "_pm.xml";
		if (File.Exists (path)) {
			try {
				using (FileStream fs =	new FileStream (path, FileMode.Open)) {
					XmlSerializer serializer =	new XmlSerializer (serializable_pm.GetType ());
					serializable_pm = serializer.Deserialize (fs) as SerializableDictionary<long, ChatPmRoleVO>;
				}
				List<long> roleids =	new List<long> ();
				foreach (long roleId in serializable_pm.Keys) {
					ChatPmRoleVO tempvo =	serializable_pm [roleId];
					mPmRoleChatDic [roleId] = tempvo;
					mPmRoleChatDic [roleId].isTalkTo = false;
					mPmRoleChatDic [roleId].isShowTip = false;
					mPmRoleChatDic [roleId].isShowDel = false;
					mPmRoleChatDic [roleId].isDelSelect = false;
					checkBaseRoleInfo (roleids, tempvo);
				}
				getOtherRoleBaseInfoAsk (roleids, EnumRoleBaseAsk.chatvo);
			} catch (System.Exception) {
				MyTools.FileDelete (path);
			}
		}
		while (beforeLoginQueue.Count > 0) {
			ChatVO vo =	beforeLoginQueue.Dequeue ();
			updateChatVO (vo);
		}
		beforeLoginQueue.Clear ();
		Common.facade.SendNotification ("mv_get_chat_list_succ");
	}


	/// <summary>
	/// At the partner limit, evicts the partner with the smallest lastTalkToTick. The comparison is
	/// strict, so on a tie the first one enumerated is removed. With ticks 5, -1 and 9, the -1
	/// partner goes. The file is written whether or not anything was removed.
	/// </summary>
	private void checkNeedDelPmRole ()
	{
		if (mPmRoleChatDic.Count >= msgPmRoleNumMax) {
			long roleId = 0;
			long temptime =	long.MaxValue;
			foreach (ChatPmRoleVO vo in mPmRoleChatDic.Values) {
				if (vo.lastTalkToTick < temptime) {
					roleId = vo.roleId;
					temptime = vo.lastTalkToTick;
				}
			}
			if (pmRoleId == roleId) {
				pmRoleId = -1;
			}
			if (mPmRoleChatDic.ContainsKey (roleId)) {
				mPmRoleChatDic.Remove (roleId);
			}
			if (serializable_pm.ContainsKey (roleId)) {
				serializable_pm.Remove (roleId);
			}
		}
		serializeXml_pm ();
	}


	/// <summary>
	/// Ids not present are skipped. The file is rewritten, then deleted if empty, and the
	/// notification is always sent.
	/// </summary>
	public void deleteRole (List<long> roleIds)
	{
		for (int i = 0; i < roleIds.Count; i++) {
			long roleId = roleIds [i];
			if (mPmRoleChatDic.ContainsKey (roleId)) {
				if (pmRoleId == roleId) {
					pmRoleId = -1;
				}
				mPmRoleChatDic.Remove (roleId);
			}
			if (serializable_pm.ContainsKey (roleId)) {
				serializable_pm.Remove (roleId);
			}
		}
		serializeXml_pm ();
		if (serializable_pm.Count <= 0) {
			delXml ();
		}
		Common.facade.SendNotification ("mv_del_talk_role_succ");
	}


	/// <summary>
	/// Sets the world or guild flag in ClientSocketState to 1 before sending. Other types only
	/// send.
	/// </summary>
	public void DoChatListAsk (int type)
	{
		if (type == (int)EChatTab.world) {
			ClientSocketState.worldTalkNewState = 1;
		} else if (type == (int)EChatTab.guild) {
			ClientSocketState.guildTalkNewState = 1;
		}
		C2GSChatListAsk vo =	new C2GSChatListAsk (type);
		Common.gServer.SendMsg (vo, false);
	}


	private void onSendPrivateChatBack (RemoteMessageVO data)
	{
		GS2CSendPrivateChatBack vo =	data.MsgData as GS2CSendPrivateChatBack;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			Common.facade.SendNotification ("mv_send_private_chat_succ");
		}
	}


	public void DoSendPrivateChatAsk (long roleId, string content)
	{
		ClientSocketState.pmTalkNewState = 1;
		C2GSSendPrivateChatAsk vo =	new C2GSSendPrivateChatAsk (roleId, content);
		Common.gServer.SendMsg (vo, false);
	}


	private void onChatback (RemoteMessageVO data)
	{
		GS2CChatBack vo =	data.MsgData as GS2CChatBack;
		if (data.ErrorCode == ErrorCode.SUCCESS) {
			Common.facade.SendNotification ("mv_chat_back_succ");
		}
	}


	public void DoChatAsk (string content, int tunnel)
	{
		C2GSChatAsk vo =	new C2GSChatAsk (content, tunnel);
		Common.gServer.SendMsg (vo, false);
	}


	/// <summary>
	/// An empty list sends nothing. The ask type is set before sending so the reply handler accepts
	/// only replies to chat requests.
	/// </summary>
	private void getOtherRoleBaseInfoAsk (List<long> roleIds, EnumRoleBaseAsk etype)
	{
		if (roleIds.Count <= 0) {
			return;
		}
		Common.curRoleBaseAskType = etype;
		C2GSGetOtherRoleBaseInfoListAsk vo =	new C2GSGetOtherRoleBaseInfoListAsk (roleIds);
		Common.gServer.SendMsg (vo, false);
	}


	/// <summary>
	/// Entries are merged by roleId, overwriting older ones. Resetting the type to none means
	/// further replies are ignored until the next ask sets it again.
	/// </summary>
	private void onGetOtherRoleBaseInfoListBack (RemoteMessageVO data)
	{
		GS2CGetOtherRoleBaseInfoListBack vo =	data.MsgData as GS2CGetOtherRoleBaseInfoListBack;
		if (data.ErrorCode == ErrorCode.SUCCESS && Common.curRoleBaseAskType == EnumRoleBaseAsk.chatvo) {
			Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
			for (int i = 0; i < vo.roleBaseList.Count; i++) {
				RoleBaseInfoVO tempvo =	RoleBaseInfoVO.Parse (vo.roleBaseList [i]);
				mRoleBaseInfoDic [tempvo.roleId] = tempvo;
			}
			Common.facade.SendNotification ("mv_chat_list_base_role_info_back");
		}
	}
}
/// <summary>
/// Per-partner record stored in serializable_pm and written with XmlSerializer, which works through
/// the public fields and the parameterless constructor.
/// </summary>
public class ChatPmRoleVO
{
	//角色id
	public long roleId;


	//头像id
	public int picId;


	public string speaker =	string.Empty;


	public string diyPicId =	string.Empty;


	//性别
	public int sex;


	/// <summary>
	/// Set from friendState for list messages, or from role info. It is -1 when no value was given.
	/// </summary>
	public int hf =	-1;


	/// <summary>
	/// Kept to at most msgPmNumMax entries by updatePmMsg. Entries with equal time are stored once.
	/// </summary>
	public List<ChatVO> listChat =	new List<ChatVO> ();


	//红点提示
	public bool isShowTip;


	//选择删除
	public bool isDelSelect;


	//显示删除按钮
	public bool isShowDel;


	//选中聊天
	public bool isTalkTo;


	//最近聊天时间
	public long lastTalkToTick;


	/// <summary>
	/// Stays -1 until checkBaseRoleInfo copies it from cached base info.
	/// </summary>
	public int kuangId =	-1;


	public ChatPmRoleVO ()
	{
	}


	/// <summary>
	/// Seeds a new partner with its first message, taking lastTalkToTick from that message's time.
	/// </summary>
	public static ChatPmRoleVO Parse (ChatVO chatVO)
	{
		ChatPmRoleVO tempvo =	new ChatPmRoleVO ();
		tempvo.speaker = chatVO.speaker;
		tempvo.roleId = chatVO.roleId;
		tempvo.picId = chatVO.picId;
		tempvo.diyPicId = chatVO.diyPicId;
		tempvo.sex = chatVO.sex;
		tempvo.hf = chatVO.hf;
		tempvo.isShowTip = false;
		tempvo.isDelSelect = false;
		tempvo.isShowDel = false;
		tempvo.isTalkTo = false;
		tempvo.listChat.Clear ();
		tempvo.listChat.Add (chatVO);
		tempvo.lastTalkToTick = chatVO.time;
		tempvo.kuangId = chatVO.kuangId;
		return tempvo;
	}


	/// <summary>
	/// Creates a partner with no history and lastTalkToTick -1, so it ranks oldest for eviction.
	/// </summary>
	public static ChatPmRoleVO Parse (RoleInfoVO roleInfoVO)
	{
		ChatPmRoleVO tempvo =	new ChatPmRoleVO ();
		tempvo.speaker = roleInfoVO.nick;
		tempvo.roleId = roleInfoVO.roleId;
		tempvo.picId = roleInfoVO.picId;
		tempvo.diyPicId = roleInfoVO.diyPicId;
		tempvo.sex = roleInfoVO.sex;
		tempvo.hf = roleInfoVO.hf;
		tempvo.kuangId = roleInfoVO.kuangId;
		tempvo.isShowTip = false;
		tempvo.isDelSelect = false;
		tempvo.isShowDel = false;
		tempvo.isTalkTo = false;
		tempvo.listChat.Clear ();
		tempvo.lastTalkToTick = -1;
		return tempvo;
	}
}
public class ChatVO
{
	//发言内容
	public string content =	string.Empty;


	public string speaker =	string.Empty;


	public string diyPicId =	string.Empty;


	//聊天渠道 
	public int tunnel;


	//发言是时间
	public long time;


	//发言者头像id
	public int picId;


	//发言者id
	public long roleId;


	public bool isShow;


	//发言者性别
	public int sex;


	/// <summary>
	/// True when st.isMine is nonzero. checkBaseRoleInfo then looks up the logged-in role instead
	/// of roleId.
	/// </summary>
	public bool isself;


	public int hf =	-1;


	public int kuangId =	-1;


	public ChatVO ()
	{
	}


	/// <summary>
	/// Removes newline, tab and carriage return characters from the content, and replaces the
	/// speaker on sys_once messages with the localized system label. The time string goes through
	/// long.Parse, which throws on text that is not numeric. A picId of -1 is kept as is; any other
	/// value is mapped through static data.
	/// </summary>
	public static ChatVO Parse (StChat st, string stcospic, int hf =	-1)
	{
		ChatVO tempvo =	new ChatVO ();
		tempvo.content = st.content;
		tempvo.content = tempvo.content.Replace ("\n", string.Empty).Replace ("\t", string.Empty).Replace ("\r", string.Empty);
		tempvo.speaker = st.speaker;
		tempvo.tunnel = st.tunnel;
		if (st.tunnel == (int)EChatTab.sys_once) {
			tempvo.speaker = Lang.Get ("m_sys_tip");
		}
		tempvo.time = long.Parse (st.time);
		tempvo.roleId = st.roleId;
		if (st.picId == -1) {
			tempvo.picId = st.picId;
		} else {
			tempvo.picId = StaticDataModel.getBallSaticVO (st.picId).picId;
		}
		tempvo.diyPicId = stcospic;
		tempvo.isShow = false;
		tempvo.sex = st.sex;
		tempvo.isself = st.isMine == 0 ? false : true;
		tempvo.hf = hf;
		return tempvo;
	}
}
/// <summary>
/// One line of display text for battle tips. The nick already carries the trailing ": ".
/// </summary>
public class HornTipVO
{
	public string nick =	string.Empty;


	public string content =	string.Empty;


	public HornTipVO ()
	{
	}
}
