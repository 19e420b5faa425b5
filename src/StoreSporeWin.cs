/*
 * Lists spores in the store, with an all/owned filter tab strip, and handles buying a spore or
 * opening its get-way popup. OnShow registers the window for notifications, builds the filter tabs
 * and asks StoreModel for the spore package. The reply notification rebuilds the rows from the
 * static spore table merged with StoreModel.sporeList. eStoreSporeDic maps spore id to its row, so
 * later purchase and role-refresh notifications can update one row in place. OnHide unregisters
 * the window and tears the rows down.
 */
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using Velravik.Model;
using Velravik.Net.Message;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UScrollView = UIScrollView;


public class StoreSporeWin : GWindow, INoticeResponder {

	public UIScrollView m_scroll_view_spore = null;

	public UIGrid m_list_grid_spore = null;

	public UIGrid m_sub_tab_grid = null;

	InfoModel mInfoModel;

	StoreModel mStoreModel;
	
	/// <summary>
	/// NotifyHandler switches on these same three strings, so a type added here needs a matching
	/// case there.
	/// </summary>
	IList<string> _noticeList = new string[]{
		"mv_get_spore_package_succ",
		"mv_buy_spore_succ",
		"vv_refresh_role_spore"
			};
	
	/// <summary>
	/// Spore id to the row showing it. Only updateSporeList fills it, so it holds just the rows of
	/// the current filter; it is cleared on every rebuild and on hide.
	/// </summary>
	Dictionary<int, StoreSporeItem> eStoreSporeDic = new Dictionary<int, StoreSporeItem>();

	/// <summary>
	/// OnHide does not reset this, so the next OnShow reselects the filter chosen last.
	/// </summary>
	EStoreSubType subtype = EStoreSubType.all;

	/// <summary>
	/// Spore of the last clicked row; callSporeRmb buys this id when the confirm dialog answers.
	/// </summary>
	StoreSporeVO storeSporeSelect = null;

	void Awake() {
		mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

	}

	public IList<string> NotificationList() {
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note) {
		switch(note.Type) {
		case "mv_get_spore_package_succ":
			onGetSporePkg();
			break;
		case "mv_buy_spore_succ":
			onBuySporeSucc(note.Body as StoreSporeVO);
			break;
		case "vv_refresh_role_spore":
			onRefreshRole(note.Body);
			break;
		}
	}

	void onRefreshRole(object data) {
		//主角成功更换孢子成功
		Hashtable ht = data as Hashtable;
		// Both keys must be present in the Hashtable, or the ToString call throws. A row is
		// updated only if its id is in the current list, so under the owned filter an unlisted
		// spore is skipped.
		int oldSporeId = int.Parse(ht["oldsporeId"].ToString());
		int newSporeId = int.Parse(ht["newsporeId"].ToString());
		if(eStoreSporeDic.ContainsKey(oldSporeId)) {
			// The vo is read, its isSelect changed, then written back through the row so the row
			// receives the changed value.
			var oldVo = eStoreSporeDic[oldSporeId].vo;
			oldVo.isSelect = false;
			eStoreSporeDic[oldSporeId].vo = oldVo;
		}
		if(eStoreSporeDic.ContainsKey(newSporeId)) {
			var newVo = eStoreSporeDic[newSporeId].vo;
			newVo.isSelect = true;
			eStoreSporeDic[newSporeId].vo = newVo;
		}
	}

	void onBuySporeSucc(StoreSporeVO svo) {
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("buy_succ_tip"));
		// A spore not in the current list gets no row here; under the owned filter a newly bought
		// spore shows only after the next rebuild.
		if(eStoreSporeDic.ContainsKey(svo.id)) {
			eStoreSporeDic[svo.id].vo = svo;
		}
	}
	
	public override void OnShow(object data = null) {
		Common.facade.RegisterResponder(this);

		// Tabs are built before the request, so subtype is set by the time the package reply calls
		// updateSporeList.
		initSub();
		getSporePkg();
	}

	void initSub() {
		// Old tabs are destroyed first so repeated OnShow calls do not stack duplicate tabs.
		MyTools.DestroyChildren(m_sub_tab_grid.gameObject);
		EStoreSubType[] arraySub = new EStoreSubType[] {
			EStoreSubType.all, EStoreSubType.own
		};
		for (int i = 0; i < arraySub.Length; i++) {
			StoreSubTabItem item = Common.res.AddChildLocal(m_sub_tab_grid.gameObject, "UI/Store/StoreSubTabItem").GetComponent<StoreSubTabItem>();
			item.info_type = arraySub[i];
			
			if(item.info_type == subtype) {
				item.setSelectTab();
			}
			
			UIEventListener.Get(item.gameObject).onClick = onSubTypeClick;
		}
		m_sub_tab_grid.repositionNow = true;
	}

	void onSubTypeClick(GameObject go) {
		var tabItem = go.GetComponent<StoreSubTabItem>();
		if (tabItem.info_type != subtype) {
			subtype = tabItem.info_type;
			updateSporeList();
			m_scroll_view_spore.ResetPos();
		}
	}

	public override void OnHide() {
		Common.facade.RemoveResponder(this);
		m_scroll_view_spore.ResetPos();
		MyTools.DestroyChildren(m_list_grid_spore.gameObject);
		eStoreSporeDic.Clear();
	}

	void getSporePkg(){
		mStoreModel.DoGetSporePackageAsk ();
	}

    /// <summary>
    /// Orders by sortId from high to low: comparing a=3 with b=7 returns 1, so 7 comes first.
    /// </summary>
    public static int sortIdAsc(StoreSporeVO a, StoreSporeVO b)
    {
        if (a.local.sortId < b.local.sortId)
        {
            return 1;
        }
        else if (a.local.sortId > b.local.sortId)
        {
            return -1;
        }
        return 0;
    }

	void onGetSporePkg() {
		updateSporeList();
	}

	
	void updateSporeList() {
		eStoreSporeDic.Clear();
		
		List<StoreSporeVO> onSaleList = new List<StoreSporeVO>();

		foreach(SporeStaticVO st in StaticDataModel.mStaticSporeDic.Values) {
            // Static entries with id -1 are never listed.
            if (st.id == -1) continue;
			var data = getSporevo(st.id);
			// getSporevo falls back to StoreSporeVO.Parse for spores the model lacks; a null
			// result leaves the spore out.
			if(data != null) {
				// The owned filter keeps only spores with isGet set; the all filter keeps every
				// one.
				if(subtype == EStoreSubType.own) {
					if(data.isGet) {
						onSaleList.Add(data);
					}
				} else {
					onSaleList.Add(data);
				}
			}
		}

		onSaleList.Sort(sortIdAsc);
		
		MyTools.DestroyChildren(m_list_grid_spore.gameObject);
		m_scroll_view_spore.ResetPos();
		
		for(int i =0;i<onSaleList.Count;i++) {
			StoreSporeVO data = onSaleList[i];
			GameObject itemGo = Common.res.AddChildLocal(m_list_grid_spore.gameObject, "UI/Store/StoreSporeItem");
			StoreSporeItem item = itemGo.GetComponent<StoreSporeItem>();
			item.vo = data;
			UIEventListener.Get(item.m_btn_buy.gameObject).onClick = onBuySporeClick;
			UIEventListener.Get(item.m_t_pic.gameObject).onClick = onSporeChangeClick;
			// Add throws ArgumentException if two listed spores share an id.
			eStoreSporeDic.Add(data.id, item);
		}
		m_list_grid_spore.repositionNow = true;
	}

	void onBuySporeClick(GameObject go) {
		// The buy button's direct parent must carry the StoreSporeItem.
		storeSporeSelect = go.transform.parent.GetComponent<StoreSporeItem>().vo;
		buyspore();
	}

	void buyspore() {
		// Nothing happens when timeOver is "-1".
		if (storeSporeSelect.timeOver != "-1")
		{
			// coinType 0 is checked against coin and any other value against rmb; both
			// confirmations go to callSporeRmb, which sends the buy request.
			if (storeSporeSelect.local.coinType == 0)
			{
				if (mInfoModel.selfRoleVO.coin < storeSporeSelect.local.price)
				{
					Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
					return;
				}
				
				Alert.ShowAlert(callSporeRmb, Lang.Get("store_buy_spore_coin_tip", storeSporeSelect.local.price), false, false);
			}
			else
			{
				if (mInfoModel.selfRoleVO.rmb < storeSporeSelect.local.price)
				{
					// With too little rmb, the pay prompt appears only if a payment channel is
					// open; otherwise the click ends with nothing shown.
					if(Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP) {
						Alert.ShowAlert(this.callPayBack, Lang.Get("rmb_less_tip")+","+Lang.Get("go_buy_pay_tip"), false, false);
					}
					return;
				}
				
				Alert.ShowAlert(callSporeRmb, Lang.Get("store_buy_spore_rmb_tip", storeSporeSelect.local.price), false, false);
			}
		}
	}
	
	void callPayBack(int isOk){
		if(isOk == 1){
			Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin", null, true);
		}
	}
	
	void callSporeRmb(int isOk) {
		// Only 1 counts as the confirm answer; any other value does nothing.
		if (isOk == 1)
		{
			mStoreModel.DoBuySporeAsk(storeSporeSelect.id);
		}
	}
	
	void onSporeChangeClick(GameObject go) {
		storeSporeSelect = go.transform.parent.GetComponent<StoreSporeItem>().vo;
		Common.ui.OpenPopUpWindow("UI/Evolve/SporeGetWayPop", storeSporeSelect, true);
	}

	/// <summary>
	/// Linear scan of StoreModel.sporeList. On a match the shared model entry's isSelect is set
	/// from the role's sporeId, e.g. sporeId 5 marks entry 5 selected and clears it on any other
	/// entry looked up.
	/// </summary>
	StoreSporeVO getSporevo(int id) {
		StoreSporeVO vo = null;
		bool isHave = false;
		for(int i=0;i<mStoreModel.sporeList.Count;i++){
			StoreSporeVO svo = mStoreModel.sporeList[i];
			if(svo.id == id){
				isHave = true;
				vo = svo;
				if(vo.id == mInfoModel.selfRoleVO.sporeId){
					vo.isSelect = true;
				}else{
					vo.isSelect = false;
				}
				break;
			}
		}
		if(!isHave){
			// A spore absent from the model's list is built from its id alone.
			vo = StoreSporeVO.Parse(id);
		}
		return vo;
	}
}
