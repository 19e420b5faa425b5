/*
 * Lists equipment offers and handles buying them. OnShow registers for the purchase-success notice
 * and rebuilds the list. Each static equipment-store entry is paired with the player's owned
 * equipment of the same item id, sorted by sortId, and filtered before rows are created and keyed
 * by offer id in eStoreDic. A buy click checks the balance and opens a confirmation; its callback
 * sends the request for the offer remembered at click time. On success the row is updated locally
 * and an equipment refresh is requested. OnHide unregisters and destroys the rows.
 */
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using UnityEngine;

public class StoreEquipWin : GWindow, INoticeResponder {
    public UIScrollView m_scroll_view_equip;
    public UIGrid m_list_grid_equip;
    
    private InfoModel mInfoModel;
    private StoreModel mStoreModel;

    private StoreEquipVO storeEquipVO;

    /// <summary>
    /// Maps offer id to its row so onEquipSucc can find the row to redraw. It is cleared on every
    /// rebuild and on hide. Dictionary.Add throws if two listed offers share an id.
    /// </summary>
    private Dictionary<int, StoreEquipItem> eStoreDic = new Dictionary<int, StoreEquipItem>();

    private IList<string> _noticeList = new string[] { NoticeType.mv_buy_equip_succ};

    void Awake() {
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        
    }

    public IList<string> NotificationList() {
        return _noticeList;
    }

    public void NotifyHandler(INotification note) {
        switch(note.Type) {
			case NoticeType.mv_buy_equip_succ:
                // The notice body is cast to int and matched against the offer ids used as
                // eStoreDic keys.
                onEquipSucc((int)note.Body);
                break;
        }
    }

    public override void OnShow(object data = null) {
        Common.facade.RegisterResponder(this);
        updateEquipList();
    }

    public override void OnHide() {
        Common.facade.RemoveResponder(this);
        m_scroll_view_equip.ResetPos();
        MyTools.DestroyChildren(m_list_grid_equip.gameObject);

        eStoreDic.Clear();
        storeEquipVO = null;
    }

    private void updateEquipList() {
        m_scroll_view_equip.ResetPos();
        // Old rows and dictionary entries are removed before rebuilding, so the Add below does not
        // collide with keys from a previous build.
        MyTools.DestroyChildren(m_list_grid_equip.gameObject);

        eStoreDic.Clear();
        List<StoreEquipVO> arr = new List<StoreEquipVO>();
        foreach (EquipStoreStaticVO staticVO in StaticDataModel.mStaticEStoreDic.Values) {
            EquipVO vo = chooseEquip(staticVO.itemId);
            StoreEquipVO storevo = StoreEquipVO.Parse(staticVO, vo);
            arr.Add(storevo);
        }
        // Ascending by equipVO.localVO.sortId. List.Sort is not stable, so offers with equal
        // sortId can appear in any order.
        arr.Sort(StoreEquipWin.sortIdAsc);
        for (int i = 0; i < arr.Count; i++) {
            StoreEquipVO vo = arr[i];
            // Type -1 offers are never listed. Owned offers are also skipped when both lastDay and
            // lastCount are -1. For example, owned with lastDay -1 and lastCount 5 is still
            // listed.
            if (vo.local.type != -1) {
                if (vo.equipVO.isGet == false || vo.equipVO.lastDay != -1 || vo.equipVO.lastCount != -1) {

                    StoreEquipItem item = (Common.res.AddChildLocal(m_list_grid_equip.gameObject, "UI/Store/StoreEquipItem")).GetComponent<StoreEquipItem>();
                    item.vo = vo;

                    // Both handlers reach the row through the clicked object's parent, so the buy
                    // button and picture must be direct children of the row object.
                    UIEventListener.Get(item.m_btn_buy.gameObject).onClick = onEquipClick;
                    UIEventListener.Get(item.m_t_pic.gameObject).onClick = onEquipInfoClick;

                    eStoreDic.Add(vo.id, item);
                }
            }
        }
        m_list_grid_equip.repositionNow = true;
    }

    private void onEquipSucc(int equipId) {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("buy_succ_tip"));
        // The tip is shown for any success notice, but ids without a listed row get no local
        // update and no refresh request.
        if (eStoreDic.ContainsKey(equipId)) {
            StoreEquipVO vo = eStoreDic[equipId].vo;
            // Adds the bought quantity locally so the row updates before the equipment refresh
            // arrives; an unlimited count (-1) stays unlimited.
            if (vo.equipVO.lastCount != -1) {
                vo.equipVO.lastCount = vo.equipVO.lastCount + vo.local.num;
            }
            vo.equipVO.isGet = true;
            // Reassigning the same object reruns the setter, which redraws the labels from the
            // changed fields.
            eStoreDic[equipId].vo = vo;

            mInfoModel.DoRefreshEquipsAsk();
        }
    }

    private void onEquipInfoClick(GameObject go) {
        EquipVO vo = go.transform.parent.GetComponent<StoreEquipItem>().vo.equipVO;
        if (vo != null) {
            Common.ui.OpenPopUpWindow("UI/Info/EquipInfoPop", vo, true);
        }
    }

    /// <summary>
    /// Linear search over the player's equipment list by id. Returns the match, or null when the
    /// player has no such equipment.
    /// </summary>
    private EquipVO chooseEquip(int id) {
        EquipVO vo = null;
        for (int i = 0; i < mInfoModel.selfRoleVO.equipList.Count; i++) {
            vo = mInfoModel.selfRoleVO.equipList[i];
            if (vo.id == id) {
                return vo;
            }
        }
        vo = EquipVO.Parse(id);
        return null;
    }

    private void onEquipClick(GameObject go) {
        // Kept in a field because the confirmation callbacks receive only an int; they read this
        // offer when the user answers.
        storeEquipVO = go.transform.parent.GetComponent<StoreEquipItem>().vo;
        // Type 1 pays with coin; any other type is checked against rmb. For example, costCoin 300
        // with coin 250 shows only the shortage tip and no dialog.
        if(storeEquipVO.local.type == 1) {
            if (mInfoModel.selfRoleVO.coin < storeEquipVO.local.costCoin) {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
            } else {
                Alert.ShowAlert(callEquipCoin, Lang.Get("store_buy_equip_coin_tip", new object[] { storeEquipVO.local.costCoin}), false, false);
            }
        } else {
            if (mInfoModel.selfRoleVO.rmb < storeEquipVO.local.costRMB) {
                // When rmb is short, a dialog appears only if some payment channel is open;
                // otherwise the click does nothing.
                if(Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP) {
                    Alert.ShowAlert(callPayBack, Lang.Get("rmb_less_tip") + "," + Lang.Get("go_buy_pay_tip"), false, false);
                }
            } else {
                Alert.ShowAlert(callEquipRmb, Lang.Get("store_buy_equip_rmb_tip", new object[] { storeEquipVO.local.costRMB}), false, false);
            }
        }
    }

    private void callPayBack(int isOk) {
        // 1 means the user confirmed; any other value is ignored.
        if (isOk == 1) {
            Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin", null, true);
        }
    }

    private void callEquipRmb(int isOk) {
        if (isOk == 1) {
            // Both currency paths send the same request carrying only the offer id.
            mStoreModel.DoBuyEquipAsk(storeEquipVO.id);
        }
    }

    private void callEquipCoin(int isOk) {
        if (isOk == 1) {
            mStoreModel.DoBuyEquipAsk(storeEquipVO.id);
        }
    }

    /// <summary>
    /// Comparator for List.Sort: negative, positive or zero by sortId.
    /// </summary>
    public static int sortIdAsc(StoreEquipVO a, StoreEquipVO b)
    {
	    if (a.equipVO.localVO.sortId < b.equipVO.localVO.sortId)		{ return -1;}
	    if (a.equipVO.localVO.sortId > b.equipVO.localVO.sortId)		{ return 1;}
        return 0;
    }
}
