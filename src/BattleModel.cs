/*
 * Registers itself as a responder when it is made, then handles four server notices. A successful
 * room push or quit is forwarded as a BattleNote. A game end replaces the result list and the
 * player's own row. When frames are asked for the listed players, the matching reply fills in each
 * row's kuangId. The replay request reuses the room type of the last game end.
 */
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

// What the windows around a battle need: the last result list (GS2CGameEnd) and the replay/leave/revive requests.
public class BattleModel : Model, INoticeResponder
{
	public const string NAME = "BattleModel";
	private IList<string> _noticeList = new string[] { "remote_notice_GameEnd", "remote_notice_PushRoomInfo", "remote_notice_QuitGameBack", "remote_notice_GetOtherRoleBaseInfoListBack" };
	/// <summary>
	/// Set only by DoBattleOverBaseRoleListAsk, so a list reply asked for elsewhere is ignored
	/// here.
	/// </summary>
	private bool mWaitBaseRoleList;

	public List<BattleOverVO> battleOvreList = new List<BattleOverVO>();
	public BattleOverVO selfBattleOverVO = new BattleOverVO();
	public ERoomType lastRoomType;

	public BattleModel()
	{
		// Registers through Common.facade, so that field must be set before the model is made.
		Common.facade.RegisterResponder(this);
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
		case "remote_notice_GameEnd":
			onGameEnd(note.Body as RemoteMessageVO);
			break;
		// the room the server gives after DoBeginPlayAsk / DoEnterRoomAsk
		case "remote_notice_PushRoomInfo":
			// Only a success is forwarded; a failed room push or quit sends nothing on.
			if ((note.Body as RemoteMessageVO).ErrorCode == ErrorCode.SUCCESS)
			{
				Common.facade.SendNotification(BattleNote.MV_BEGIN_PLAY_SUCC);
			}
			break;
		case "remote_notice_QuitGameBack":
			if ((note.Body as RemoteMessageVO).ErrorCode == ErrorCode.SUCCESS)
			{
				Common.facade.SendNotification(BattleNote.MV_QUIT_GAME_SUCC);
			}
			break;
		case "remote_notice_GetOtherRoleBaseInfoListBack":
			onGetOtherRoleBaseInfoListBack(note.Body as RemoteMessageVO);
			break;
		}
	}

	// The own row is the one with the player's roleId (a blank row if the list lacks it).
	private void onGameEnd(RemoteMessageVO data)
	{
		GS2CGameEnd m = data.MsgData as GS2CGameEnd;
		if (data.ErrorCode != ErrorCode.SUCCESS)
		{
			return;
		}
		long selfId = (Common.facade.RetrieveModel("InfoModel") as InfoModel).selfRoleVO.roleId;
		lastRoomType = (ERoomType)m.roomType;
		battleOvreList.Clear();
		// Reset before the loop, so if the player's roleId is missing, the own row stays blank
		// rather than keeping the last game's row.
		selfBattleOverVO = new BattleOverVO();
		for (int i = 0; i < m.battleEndInfo.Count; i++)
		{
			// sex, teamName and cosDiyPicList are read at the same index, so each must hold at
			// least as many entries as battleEndInfo.
			BattleOverVO vo = BattleOverVO.Parse(m.battleEndInfo[i], m.sex[i], m.teamName[i], m.cosDiyPicList[i]);
			battleOvreList.Add(vo);
			if (vo.roleId == selfId)
			{
				selfBattleOverVO = vo;
			}
		}
		Common.facade.SendNotification(BattleNote.MV_GAME_END_SUCC);
	}

	// Asks for the frames of the listed players; the other models leave the reply alone (ask type none).
	public void DoBattleOverBaseRoleListAsk()
	{
		List<long> roleIds = new List<long>();
		foreach (BattleOverVO vo in battleOvreList)
		{
			roleIds.Add(vo.roleId);
		}
		// With no rows there is nothing to ask for, so the done notice is sent at once and a
		// window waiting on it still goes on.
		if (roleIds.Count == 0)
		{
			Common.facade.SendNotification(BattleNote.MV_BATTLE_OVER_BASE_ROLE_LIST_SUCC);
			return;
		}
		mWaitBaseRoleList = true;
		Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
		Common.gServer.SendMsg(new C2GSGetOtherRoleBaseInfoListAsk(roleIds), false);
	}

	private void onGetOtherRoleBaseInfoListBack(RemoteMessageVO data)
	{
		if (!mWaitBaseRoleList)
		{
			return;
		}
		mWaitBaseRoleList = false;
		// On failure no kuangId changes, but the done notice below is still sent.
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			GS2CGetOtherRoleBaseInfoListBack m = data.MsgData as GS2CGetOtherRoleBaseInfoListBack;
			foreach (StRoleBaseInfo st in m.roleBaseList)
			{
				RoleBaseInfoVO info = RoleBaseInfoVO.Parse(st);
				foreach (BattleOverVO vo in battleOvreList)
				{
					// Each row with that roleId gets the kuangId, duplicates included.
					if (vo.roleId == info.roleId)
					{
						vo.kuangId = info.kuangId;
					}
				}
			}
		}
		Common.facade.SendNotification(BattleNote.MV_BATTLE_OVER_BASE_ROLE_LIST_SUCC);
	}

	public void DoBeginPlayAsk()
	{
		// Before any game end, lastRoomType is the enum's default value, 0.
		Common.gServer.SendMsg(new C2GSBeginPlayAsk((int)lastRoomType), false);
	}

	public void DoEnterRoomAsk()
	{
		Common.gServer.SendMsg(new C2GSEnterRoomAsk(new StEnterRoom()), false);
	}

	public void DoQuitGameAsk()
	{
		Common.gServer.SendMsg(new C2GSQuitGameAsk(), false);
	}

	public void DoRebornAsk()
	{
		Common.gServer.SendMsg(new C2GSRebornAsk(), false);
	}
}
