/*
 * Opens a TCP link, but only to a loopback host. A background thread reads frames from it, turns
 * each one into the class mapped to its id in MsgTypes, and queues the result. Update runs on the
 * Unity main thread and drains that queue into AppFacade notifications. For example, a
 * GS2CGuanzhuBack frame becomes "remote_notice_GuanzhuBack", because the first four characters of
 * the class name are dropped. The reader thread and the main thread share mClient, swapped with
 * Interlocked, and mLost, which makes Update report a lost link once. SendMsg connects on demand
 * when no link is open.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using PokeSockets;

// The client's link to the game server: frames are read on a background thread and raised in Update.
public class GameServer : MonoBehaviour {

	// msgId -> reply/push class; ids are 10001.. in ordinal order of the src/GS2C*.cs names.
	public static readonly Dictionary<int, Type> MsgTypes = new Dictionary<int, Type> {
		{ 10001, typeof(GS2CAdvertisementBack) },
		{ 10002, typeof(GS2CAdvertisementWatchedBack) },
		{ 10003, typeof(GS2CApplyTeamBack) },
		{ 10004, typeof(GS2CArrowFlagBack) },
		{ 10005, typeof(GS2CBattleInfoBack) },
		{ 10006, typeof(GS2CBindRoleBack) },
		{ 10007, typeof(GS2CBindValidationBack) },
		{ 10008, typeof(GS2CBuyEquipBack) },
		{ 10009, typeof(GS2CBuyFlowerBack) },
		{ 10010, typeof(GS2CBuyItemShopBack) },
		{ 10011, typeof(GS2CBuyPicBack) },
		{ 10012, typeof(GS2CBuyPowerBack) },
		{ 10013, typeof(GS2CBuyRadioBack) },
		{ 10014, typeof(GS2CBuySporeBack) },
		{ 10015, typeof(GS2CBuyTailBack) },
		{ 10016, typeof(GS2CCancelApplyTeamBack) },
		{ 10017, typeof(GS2CChangeCosDiyPicIdBack) },
		{ 10018, typeof(GS2CChangeDiyPicIdBack) },
		{ 10019, typeof(GS2CChangeEquipBack) },
		{ 10020, typeof(GS2CChangeIpStateBack) },
		{ 10021, typeof(GS2CChangeNickNameBack) },
		{ 10022, typeof(GS2CChangeNoticeBack) },
		{ 10023, typeof(GS2CChangePassword) },
		{ 10024, typeof(GS2CChangePicBack) },
		{ 10025, typeof(GS2CChangeSexBack) },
		{ 10026, typeof(GS2CChangeSporeBack) },
		{ 10027, typeof(GS2CChangeTailBack) },
		{ 10028, typeof(GS2CChangeTeamNameBack) },
		{ 10029, typeof(GS2CChangeTouhuanBack) },
		{ 10030, typeof(GS2CChatBack) },
		{ 10031, typeof(GS2CChatListBack) },
		{ 10032, typeof(GS2CComposeSkin) },
		{ 10033, typeof(GS2CCreateRoleBack) },
		{ 10034, typeof(GS2CCreateTeamBack) },
		{ 10035, typeof(GS2CDeleteDiyPicIdBack) },
		{ 10036, typeof(GS2CDeleteGuanzhuBack) },
		{ 10037, typeof(GS2CDeleteTeamPicBack) },
		{ 10038, typeof(GS2CDeleteTeamValidationBack) },
		{ 10039, typeof(GS2CDianzanBack) },
		{ 10040, typeof(GS2CDoubleFriendPingbiBack) },
		{ 10041, typeof(GS2CEvoLutionBack) },
		{ 10042, typeof(GS2CExitTeamBack) },
		{ 10043, typeof(GS2CFlowerStateBack) },
		{ 10044, typeof(GS2CGameEnd) },
		{ 10045, typeof(GS2CGameInitBack) },
		{ 10046, typeof(GS2CGetAchievementBack) },
		{ 10047, typeof(GS2CGetAchievementRewardBack) },
		{ 10048, typeof(GS2CGetAdvertisementSignBack) },
		{ 10049, typeof(GS2CGetApplyListBack) },
		{ 10050, typeof(GS2CGetBillBoardListBack) },
		{ 10051, typeof(GS2CGetChatCountBack) },
		{ 10052, typeof(GS2CGetChourenBack) },
		{ 10053, typeof(GS2CGetCreatTeamInfoBack) },
		{ 10054, typeof(GS2CGetDailyRankBack) },
		{ 10055, typeof(GS2CGetDianzanRankBack) },
		{ 10056, typeof(GS2CGetDoubleFriendABack) },
		{ 10057, typeof(GS2CGetFansBack) },
		{ 10058, typeof(GS2CGetFlowerFromBack) },
		{ 10059, typeof(GS2CGetFriendBack) },
		{ 10060, typeof(GS2CGetGameRecord) },
		{ 10061, typeof(GS2CGetGuideDonateInfoBack) },
		{ 10062, typeof(GS2CGetHechengItemBack) },
		{ 10063, typeof(GS2CGetItemPackageBack) },
		{ 10064, typeof(GS2CGetMyTouhuanListBack) },
		{ 10065, typeof(GS2CGetNewChourenBack) },
		{ 10066, typeof(GS2CGetNewDoubleFriendABack) },
		{ 10067, typeof(GS2CGetNewFansBack) },
		{ 10068, typeof(GS2CGetNewFriendBack) },
		{ 10069, typeof(GS2CGetNewPicListBack) },
		{ 10070, typeof(GS2CGetNewPingbiListBack) },
		{ 10071, typeof(GS2CGetNicknameBack) },
		{ 10072, typeof(GS2CGetOtherRoleBack) },
		{ 10073, typeof(GS2CGetOtherRoleBaseInfoListBack) },
		{ 10074, typeof(GS2CGetOtherRoleTeamInfoBack) },
		{ 10075, typeof(GS2CGetPingbiListBack) },
		{ 10076, typeof(GS2CGetPowerTimeBack) },
		{ 10077, typeof(GS2CGetReplacePhotoWallBack) },
		{ 10078, typeof(GS2CGetSeasonInfoBack) },
		{ 10079, typeof(GS2CGetSeasonRankBack) },
		{ 10080, typeof(GS2CGetSendFlowerRankBack) },
		{ 10081, typeof(GS2CGetServerIdBack) },
		{ 10082, typeof(GS2CGetShareBack) },
		{ 10083, typeof(GS2CGetShareCoinBack) },
		{ 10084, typeof(GS2CGetSporePackageBack) },
		{ 10085, typeof(GS2CGetTSTCode) },
		{ 10086, typeof(GS2CGetTailShopBack) },
		{ 10087, typeof(GS2CGetTeamBattleGroupBack) },
		{ 10088, typeof(GS2CGetTeamByIdBack) },
		{ 10089, typeof(GS2CGetTeamByNameBack) },
		{ 10090, typeof(GS2CGetTeamCode) },
		{ 10091, typeof(GS2CGetTeamDailyRankBack) },
		{ 10092, typeof(GS2CGetTeamInterfaceBack) },
		{ 10093, typeof(GS2CGetTeamMonthRankBack) },
		{ 10094, typeof(GS2CGetTeamRoleRankBack) },
		{ 10095, typeof(GS2CGetTeamSumRankBack) },
		{ 10096, typeof(GS2CGetTeamTaskBack) },
		{ 10097, typeof(GS2CGetTeamTaskRewardBack) },
		{ 10098, typeof(GS2CGetTransferCodeBack) },
		{ 10099, typeof(GS2CGetValidationBack) },
		{ 10100, typeof(GS2CGetWeekRankBack) },
		{ 10101, typeof(GS2CGetXiaohaoSafeCodeBack) },
		{ 10102, typeof(GS2CGuanzhuBack) },
		{ 10103, typeof(GS2CGuideDonateBack) },
		{ 10104, typeof(GS2CInviteResultBack) },
		{ 10105, typeof(GS2CInviteTeamBack) },
		{ 10106, typeof(GS2CJoinBattleBack) },
		{ 10107, typeof(GS2CKillInfoBroadCast) },
		{ 10108, typeof(GS2CKillNumBroadCast) },
		{ 10109, typeof(GS2CLoginBack) },
		{ 10110, typeof(GS2CNewUserPush) },
		{ 10111, typeof(GS2CPingBack) },
		{ 10112, typeof(GS2CPingbiListOptionBack) },
		{ 10113, typeof(GS2CPingbiRole) },
		{ 10114, typeof(GS2CPlayerDead) },
		{ 10115, typeof(GS2CPlayerKillNum) },
		{ 10116, typeof(GS2CPlayerSpeakBack) },
		{ 10117, typeof(GS2CPopUpXiaohaoWinBack) },
		{ 10118, typeof(GS2CProdutionListBack) },
		{ 10119, typeof(GS2CPushPlayerSpeak) },
		{ 10120, typeof(GS2CPushPlayerSpeakCoin) },
		{ 10121, typeof(GS2CPushRoomInfo) },
		{ 10122, typeof(GS2CPushTeamMessageResult) },
		{ 10123, typeof(GS2CQuitGameBack) },
		{ 10124, typeof(GS2CRandomTeam) },
		{ 10125, typeof(GS2CRandomTeamBack) },
		{ 10126, typeof(GS2CRebornBack) },
		{ 10127, typeof(GS2CReconectBack) },
		{ 10128, typeof(GS2CRefreshCharacterBack) },
		{ 10129, typeof(GS2CRefreshEquipsBack) },
		{ 10130, typeof(GS2CRefreshRoleInfoBack) },
		{ 10131, typeof(GS2CRegisterValidationBack) },
		{ 10132, typeof(GS2CRemoveTeamBack) },
		{ 10133, typeof(GS2CResendEnterRoom) },
		{ 10134, typeof(GS2CRetroactiveSignBack) },
		{ 10135, typeof(GS2CRoleInfoBack) },
		{ 10136, typeof(GS2CSearchRoleByIdBack) },
		{ 10137, typeof(GS2CSelectRoleBack) },
		{ 10138, typeof(GS2CSellItemBack) },
		{ 10139, typeof(GS2CSendCaptain) },
		{ 10140, typeof(GS2CSendFeedbackBack) },
		{ 10141, typeof(GS2CSendFlowerBack) },
		{ 10142, typeof(GS2CSendGuanzhuInfo) },
		{ 10143, typeof(GS2CSendInviteResult) },
		{ 10144, typeof(GS2CSendPicRadioInfo) },
		{ 10145, typeof(GS2CSendPrivateChatBack) },
		{ 10146, typeof(GS2CSendSmallRadioInfo) },
		{ 10147, typeof(GS2CSendSystemNoticeInfoBack) },
		{ 10148, typeof(GS2CSendSystemRadioInfo) },
		{ 10149, typeof(GS2CSessionExpire) },
		{ 10150, typeof(GS2CSetGuideApplyStateBack) },
		{ 10151, typeof(GS2CSetViceleaderBack) },
		{ 10152, typeof(GS2CSubmitPasswordBack) },
		{ 10153, typeof(GS2CSubmitValidationBack) },
		{ 10154, typeof(GS2CTeamPicUploadSuccess) },
		{ 10155, typeof(GS2CTransferTeamLeaderBack) },
		{ 10156, typeof(GS2CUploadSuccess) },
		{ 10157, typeof(GS2CVerifyXiaohaoBack) },
	};

	/// <summary>
	/// Connect sets this to false when it finishes, whether or not it succeeded; nothing in this
	/// class sets it to true.
	/// </summary>
	public bool isConnecting;

	/// <summary>
	/// Holds the current link, or null when there is none. It is changed only by plain assignment
	/// after a successful connect, or by the Interlocked calls in Close and Lost, so each client is
	/// taken out exactly once.
	/// </summary>
	private TcpClient mClient;
	/// <summary>
	/// Written on the reader thread and read in Update on the main thread, hence volatile.
	/// </summary>
	private volatile bool mLost;
	/// <summary>
	/// Hands messages from the reader thread to Update in arrival order.
	/// </summary>
	private ConcurrentQueue<RemoteMessageVO> mInbox = new ConcurrentQueue<RemoteMessageVO>();

	// isBattle: false for the login/game server (the only kind the code connects to).
	public void Connect(string host, int port, bool isBattle) {
		// Drops any earlier link and clears a pending lost report first. When the old reader
		// thread later ends, its Lost call finds mClient changed and does nothing.
		Close();
		IPAddress ip;
		if (host != "localhost" && !(IPAddress.TryParse(host, out ip) && IPAddress.IsLoopback(ip))) {
			Debug.Log("GameServer: " + host + " is not contacted (loopback only)");
			mLost = true;
		} else {
			try {
				TcpClient c = new TcpClient();
				// This is a blocking connect, so the calling thread waits until it succeeds or
				// throws.
				c.Connect(host, port);
				// The link is published only after the connect succeeds, so a failed attempt
				// leaves mClient null.
				mClient = c;
				// The thread is given c itself, so Lost can still tell whether this link is
				// current after a reconnect. IsBackground keeps it from holding the process open.
				new Thread(() => ReadLoop(c)) { IsBackground = true }.Start();
			} catch (Exception e) {
				Debug.Log("GameServer: cannot connect to " + host + ":" + port + ": " + e.Message);
				mLost = true;
			}
		}
		isConnecting = false;
	}

	// Not connected: connects to Common.host:Common.port first (login after start-up or after a lost link).
	public void SendMsg(object msg, bool isFirst = false) {
		// Each send made while no link is open tries a fresh connect. If that fails, the message
		// is dropped below and mLost is already set for Update.
		if (mClient == null) {
			Connect(Common.host, Common.port, false);
		}
		// A local copy is taken because the reader thread may null mClient at any time.
		TcpClient c = mClient;
		if (c == null) {
			Debug.Log("GameServer: not connected, dropped " + msg.GetType().Name);
			return;
		}
		try {
			// msg must implement IRemoteSender, which supplies msgId, as well as IRemoteStruct,
			// which supplies the body.
			byte[] frame = GBinaryWriter.Frame(((IRemoteSender)msg).msgId, (IRemoteStruct)msg);
			c.GetStream().Write(frame, 0, frame.Length);
		} catch (Exception e) {
			Debug.Log("GameServer: send " + msg.GetType().Name + " failed: " + e.Message);
			// Passes the client this send used, so the call acts only if that link is still the
			// current one.
			Lost(c);
		}
	}

	public void Close() {
		// Takes and clears the link atomically, so a Lost call from the reader thread cannot also
		// close or report it.
		TcpClient c = Interlocked.Exchange(ref mClient, null);
		if (c != null) {
			c.Close();
		}
		// A deliberate close is never reported, so any lost flag still waiting is discarded.
		mLost = false;
	}

	public void gameNoConenntion() {
		// Listeners must use exactly this notification name.
		AppFacade.Instance().SendNotification("game_no_conention");
	}

	/// <summary>
	/// Runs on the background thread until ReadFrame returns null or anything throws.
	/// </summary>
	void ReadLoop(TcpClient c) {
		try {
			NetworkStream s = c.GetStream();
			GBinaryReader r;
			while ((r = GBinaryReader.ReadFrame(s)) != null) {
				// Each frame starts with the message id and an error code, both Int32; the body
				// follows.
				int id = r.ReadInt32();
				int err = r.ReadInt32();
				// The id picks the reply class; for example, 10102 builds a GS2CGuanzhuBack. An id
				// missing from MsgTypes throws KeyNotFoundException, which ends the loop like a
				// disconnect.
				mInbox.Enqueue(new RemoteMessageVO(id, err, r.Read((IRemoteStruct)Activator.CreateInstance(MsgTypes[id]))));
			}
		} catch (Exception) {
		}
		// Reached both at end of stream and after any exception.
		Lost(c);
	}

	// The link c ended without Close(): Update reports it once.
	void Lost(TcpClient c) {
		// Acts only if c is still the current link. This makes a double call for the same client
		// (from a failed send plus the reader) report once, and it keeps an old link from touching
		// a newer one.
		if (Interlocked.CompareExchange(ref mClient, null, c) == c) {
			c.Close();
			// Update picks this up on the main thread.
			mLost = true;
		}
	}

	/// <summary>
	/// Runs on the main thread every frame.
	/// </summary>
	void Update() {
		RemoteMessageVO vo;
		// Drains every message queued so far before checking mLost, so replies that arrived before
		// a drop are delivered ahead of the report.
		while (mInbox.TryDequeue(out vo)) {
			// The name is "remote_notice_" plus the class name without its first four characters;
			// vo is passed along as the notification body.
			AppFacade.Instance().SendNotification("remote_notice_" + vo.MsgData.GetType().Name.Substring(4), vo);
		}
		if (mLost) {
			// Cleared before notifying, so each loss raises one notification.
			mLost = false;
			gameNoConenntion();
		}
	}

	void OnDestroy() {
		// Closing here empties mClient, so the reader thread's final Lost call finds nothing to
		// report.
		Close();
	}
}
