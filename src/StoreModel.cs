/*
 * Keeps client-side store state and relays store requests to the game server. Each public Do...Ask
 * method only sends a request; the reply arrives later as a notice from _noticeList, which
 * NotifyHandler routes to the matching on...Back handler. Handlers act only when the reply's
 * ErrorCode is SUCCESS, update the spore list, pic time dictionary or tail list, and broadcast an
 * "mv_..." notice for views. Buying a spore or tail also sends the matching change request, so a
 * purchase is followed by a second round trip.
 */
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;

public class StoreModel : Model, INoticeResponder
{
	public const string NAME = "StoreModel";

	/// <summary>
	/// Field initializers run before this body, so _noticeList is already filled when the facade
	/// registers this responder, even though it is declared further down.
	/// </summary>
	public StoreModel()
	{
		Common.facade.RegisterResponder(this);
	}

	/// <summary>
	/// Notice types this model answers to; every entry has a matching case in NotifyHandler.
	/// </summary>
	private IList<string> _noticeList = new string[]
	{
		"remote_notice_BuyEquipBack",
		"remote_notice_BuyPicBack",
		"remote_notice_GetShareBack",
		"remote_notice_BuySporeBack",
		"remote_notice_GetSporePackageBack",
		"remote_notice_ChangeSporeBack",
		"remote_notice_GetNewPicListBack",
		"remote_notice_BuyItemShopBack",
		"remote_notice_GetTailShopBack",
		"remote_notice_ChangeTailBack",
		"remote_notice_BuyTailBack"
	};

	public EStoreRoleType cur_store_type;

	public bool isZdStore;

	private List<StoreSporeVO> mSporeList = new List<StoreSporeVO>();

	/// <summary>
	/// Maps pic id to the time string from the latest new-pic-list reply.
	/// </summary>
	private Dictionary<int, string> mBallTimeDic = new Dictionary<int, string>();

	/// <summary>
	/// Replaced in full by each tail shop reply, and extended when a newly bought tail is not yet
	/// listed.
	/// </summary>
	private List<StoreTailVO> mTailList = new List<StoreTailVO>();

	public IList<string> NotificationList()
	{
		return this._noticeList;
	}

	public List<StoreSporeVO> sporeList
	{
		get
		{
			return this.mSporeList;
		}
	}

	public Dictionary<int, string> ballTimeDic
	{
		get
		{
			return this.mBallTimeDic;
		}
	}

	/// <summary>
	/// Dispatches by notice type, casting the body to RemoteMessageVO; types not in the list fall
	/// to default and are ignored.
	/// </summary>
	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
		case "remote_notice_BuyEquipBack":
			this.onBuyEquipBack(note.Body as RemoteMessageVO);
			return;
		case "remote_notice_BuyPicBack":
			this.onBuyPicBack(note.Body as RemoteMessageVO);
			return;
		case "remote_notice_GetShareBack":
			this.onGetShareBack(note.Body as RemoteMessageVO);
			return;
		case "remote_notice_BuySporeBack":
			this.onBuySporeBack(note.Body as RemoteMessageVO);
			return;
		case "remote_notice_GetSporePackageBack":
			this.onGetSporePackageBack(note.Body as RemoteMessageVO);
			return;
		case "remote_notice_ChangeSporeBack":
			this.onChangeSporeBack(note.Body as RemoteMessageVO);
			return;
		case "remote_notice_GetNewPicListBack":
			this.onGetNewPicListBack(note.Body as RemoteMessageVO);
			return;
		case "remote_notice_BuyItemShopBack":
			this.onBuyItemShopBack(note.Body as RemoteMessageVO);
			return;
		case "remote_notice_GetTailShopBack":
			this.onGetTailPkgBack(note.Body as RemoteMessageVO);
			return;
		case "remote_notice_ChangeTailBack":
			this.onChangeTailBack(note.Body as RemoteMessageVO);
			return;
		case "remote_notice_BuyTailBack":
			this.onBuyTailBack(note.Body as RemoteMessageVO);
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Only success is acted on; any other error code ends here with no notice.
	/// </summary>
	private void onBuyItemShopBack(RemoteMessageVO data)
	{
		GS2CBuyItemShopBack retData = data.MsgData as GS2CBuyItemShopBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			Common.facade.SendNotification("mv_buy_item_shop_succ", null);
		}
	}

	public void DoBuyItemShopAsk(int id, int num)
	{
		Common.gServer.SendMsg(new C2GSBuyItemShopAsk(id, num), false);
	}

	private void onGetNewPicListBack(RemoteMessageVO data)
	{
		GS2CGetNewPicListBack retData = data.MsgData as GS2CGetNewPicListBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// Cleared before refilling so pics absent from the reply drop out; if the reply
			// repeats an id, the later entry wins.
			this.mBallTimeDic.Clear();
			for (int i = 0; i < retData.picInfo.Count; i++)
			{
				this.mBallTimeDic[retData.picInfo[i].id] = retData.picInfo[i].time;
			}
			Common.facade.SendNotification("mv_get_new_pic_list_succ", null);
		}
	}

	public void DoGetNewPicListAsk()
	{
		Common.gServer.SendMsg(new C2GSGetNewPicListAsk(), false);
	}

	private void onGetSporePackageBack(RemoteMessageVO data)
	{
		GS2CGetSporePackageBack retData = data.MsgData as GS2CGetSporePackageBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			this.mSporeList.Clear();
			for (int i = 0; i < retData.spores.Count; i++)
			{
				this.mSporeList.Add(StoreSporeVO.Parse(retData.spores[i]));
			}
			Common.facade.SendNotification("mv_get_spore_package_succ", null);
		}
	}

	public void DoGetSporePackageAsk()
	{
		Common.gServer.SendMsg(new C2GSGetSporePackageAsk(), false);
	}

	private void onChangeSporeBack(RemoteMessageVO data)
	{
		GS2CChangeSporeBack retData = data.MsgData as GS2CChangeSporeBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			Common.facade.SendNotification("mv_change_spore_succ", null);
		}
	}

	public void DoChangeSporeAsk(int id)
	{
		Common.gServer.SendMsg(new C2GSChangeSporeAsk(id), false);
	}

	private void onBuySporeBack(RemoteMessageVO data)
	{
		GS2CBuySporeBack retData = data.MsgData as GS2CBuySporeBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// Parsed first so there is a value to report when no listed spore matches; in that
			// case mSporeList is left unchanged.
			StoreSporeVO storeSporeVO = StoreSporeVO.Parse(retData.spore);
			for (int i = 0; i < this.mSporeList.Count; i++)
			{
				// On a match the existing entry is marked owned with the new expiry time and
				// becomes the reported object, so views holding that entry see the update.
				if (this.mSporeList[i].id == retData.spore.id)
				{
					this.mSporeList[i].isGet = true;
					this.mSporeList[i].id = retData.spore.id;
					this.mSporeList[i].timeOver = retData.spore.time;
					storeSporeVO = this.mSporeList[i];
					break;
				}
			}
			// Requests a spore change to the bought id before views are notified.
			this.DoChangeSporeAsk(storeSporeVO.id);
			Common.facade.SendNotification("mv_buy_spore_succ", storeSporeVO);
		}
	}

	public void DoBuySporeAsk(int id)
	{
		Common.gServer.SendMsg(new C2GSBuySporeAsk(id), false);
	}

	private void onGetShareBack(RemoteMessageVO data)
	{
		GS2CGetShareBack retData = data.MsgData as GS2CGetShareBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// Repackages the reply's invitation, myUri, sumShare and dailyShare into a Hashtable
			// keyed by those names for mv_get_share_succ listeners.
			Hashtable ht = new Hashtable();
			ht["invitation"] = retData.invitation;
			ht["myUri"] = retData.myUri;
			ht["sumShare"] = retData.sumShare;
			ht["dailyShare"] = retData.dailyShare;
			Common.facade.SendNotification("mv_get_share_succ", ht);
		}
	}

	public void DoGetShareAsk()
	{
		Common.gServer.SendMsg(new C2GSGetShareAsk(), false);
	}

	private void onBuyEquipBack(RemoteMessageVO data)
	{
		GS2CBuyEquipBack retData = data.MsgData as GS2CBuyEquipBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			Common.facade.SendNotification("mv_buy_equip_succ", retData.equipId);
		}
	}

	public void DoBuyEquipAsk(int equipId)
	{
		Common.gServer.SendMsg(new C2GSBuyEquipAsk(equipId), false);
	}

	private void onBuyPicBack(RemoteMessageVO data)
	{
		GS2CBuyPicBack retData = data.MsgData as GS2CBuyPicBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// A pic purchase is broadcast as mv_buy_role_succ, with the pic id as the body.
			Common.facade.SendNotification("mv_buy_role_succ", retData.picId);
		}
	}

	public void DoBuyPicAsk(int picId)
	{
		Common.gServer.SendMsg(new C2GSBuyPicAsk(picId), false);
	}

	public void DoChangeTailAsk(int id)
	{
		Common.gServer.SendMsg(new C2GSChangeTailAsk(id), false);
	}

	private void onChangeTailBack(RemoteMessageVO data)
	{
		GS2CChangeTailBack retData = data.MsgData as GS2CChangeTailBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// Marks only the tail whose id matches the reply as selected and clears all others; if
			// none match, every tail ends up unselected.
			for (int i = 0; i < this.mTailList.Count; i++)
			{
				if (this.mTailList[i].id == retData.tailId)
				{
					this.mTailList[i].isSelect = true;
				}
				else
				{
					this.mTailList[i].isSelect = false;
				}
			}
			Common.facade.SendNotification("mv_change_tail_succ", retData.tailId);
		}
	}

	public void DoBuyTailAsk(int id)
	{
		Common.gServer.SendMsg(new C2GSBuyTailAsk(id), false);
	}

	private void onBuyTailBack(RemoteMessageVO data)
	{
		GS2CBuyTailBack retData = data.MsgData as GS2CBuyTailBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// Built from the id alone as an unowned entry; it is used only when no listed tail
			// matches.
			StoreTailVO storeTailVO = StoreTailVO.Parse(retData.tail.id);
			bool found = false;
			for (int i = 0; i < this.mTailList.Count; i++)
			{
				if (this.mTailList[i].id == retData.tail.id)
				{
					this.mTailList[i].id = retData.tail.id;
					this.mTailList[i].lastday = retData.tail.day;
					this.mTailList[i].isGet = true;
					storeTailVO = this.mTailList[i];
					found = true;
					break;
				}
			}
			// A tail that is not yet listed is filled from the reply and appended, so tailList
			// includes it afterwards.
			if (!found)
			{
				storeTailVO.lastday = retData.tail.day;
				storeTailVO.isGet = true;
				this.mTailList.Add(storeTailVO);
			}
			// Then asks the server to switch to the bought tail; the resulting change reply is
			// what sets isSelect.
			this.DoChangeTailAsk(storeTailVO.id);
			Common.facade.SendNotification("mv_buy_tail_succ", storeTailVO);
		}
	}

	public List<StoreTailVO> tailList
	{
		get
		{
			return this.mTailList;
		}
	}

	private void onGetTailPkgBack(RemoteMessageVO data)
	{
		GS2CGetTailShopBack retData = data.MsgData as GS2CGetTailShopBack;
		if (data.ErrorCode == ErrorCode.SUCCESS)
		{
			// Cleared and rebuilt so the list mirrors the reply exactly; StoreTailVO.Parse marks
			// each entry owned and unselected.
			this.mTailList.Clear();
			for (int i = 0; i < retData.tails.Count; i++)
			{
				StoreTailVO item = StoreTailVO.Parse(retData.tails[i]);
				this.mTailList.Add(item);
			}
			Common.facade.SendNotification("mv_get_tail_package_succ", null);
		}
	}

	public void DoGetTailPkgAsk()
	{
		Common.gServer.SendMsg(new C2GSGetTailShopAsk(), false);
	}
}
