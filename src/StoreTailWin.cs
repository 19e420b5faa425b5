/*
 * Lists tails in the store, with an all/owned filter, marks the one the role wears, and handles
 * buying a tail or opening its get-way popup. OnShow registers for notifications, builds the
 * filter tabs and asks StoreModel for the tail package. The reply rebuilds rows from the static
 * tail table merged with StoreModel.tailList. eStoreTailDic maps tail id to its row so purchase
 * and tail-change notifications can update rows in place. OnHide unregisters, destroys the rows
 * and clears the map.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Velravik.Model;
using UScrollView = UIScrollView;
using Velravik.Net.Message;


public class StoreTailWin : GWindow, INoticeResponder {
	
	public UIScrollView m_scroll_view_tail = null;
	
	public UIGrid m_list_grid_tail = null;
	
	public UIGrid m_sub_tab_grid = null;
	
	InfoModel mInfoModel;

	StoreModel mStoreModel;
	
	/// <summary>
	/// Each string must have a case in NotifyHandler; the last two share one handler.
	/// </summary>
	IList<string> _noticeList = new string[]{
		"mv_get_tail_package_succ",
		"mv_buy_tail_succ",
		"mv_change_tail_succ",
        "vv_refresh_role_tail"
	};
		
	Dictionary<int, StoreTailItem> eStoreTailDic = new Dictionary<int, StoreTailItem>();

	/// <summary>
	/// Not reset on hide, so reopening keeps the filter chosen last.
	/// </summary>
	EStoreSubType subtype = EStoreSubType.all;

	/// <summary>
	/// Tail of the last clicked row; callTailRmb buys this id when the dialog is confirmed.
	/// </summary>
	StoreTailVO storeTailSelect = null;
	void Awake() {
		mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
	}
	public IList<string> NotificationList() {
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note) {
		switch(note.Type) {
			case "mv_get_tail_package_succ":
				onGetTailPkg();
				break;
			case "mv_buy_tail_succ":
				onBuyTailSucc(note.Body as StoreTailVO);
				break;
			case "mv_change_tail_succ":
				// The body must be a boxed int; another type makes the unbox throw
				// InvalidCastException.
				onChangeTailSucc((int)note.Body);
				break;
		    case "vv_refresh_role_tail":
                onChangeTailSucc((int)note.Body);
		        break;
		}
	}
	
	void onChangeTailSucc(int id) {
		// Rows whose vo.id equals id get the highlight and all others lose it; only the highlight
		// object changes, not vo.isSelect.
		foreach(StoreTailItem storeTailItem in eStoreTailDic.Values){
			if(storeTailItem.vo.id == id){
				storeTailItem.isSelect = true;
			}else{
				storeTailItem.isSelect = false;
			}
		}
	}

	void onBuyTailSucc(StoreTailVO stvo) {
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("buy_succ_tip"));
		// Only a row in the current list is redrawn.
		if(eStoreTailDic.ContainsKey(stvo.id)) {
			eStoreTailDic[stvo.id].vo = stvo;
		}
	}


	public override void OnShow(object data = null) {
		Common.facade.RegisterResponder(this);
		
		// Tabs are built first so subtype is in place when the package reply calls updateTailList.
		initSub();
		getTailPkg();
	}

	void initSub() {
		// Destroying old tabs first keeps repeated shows from stacking duplicates.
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
		// Clicking the already active tab does nothing.
		if (tabItem.info_type != subtype) {
			subtype = tabItem.info_type;
			updateTailList();
			m_scroll_view_tail.ResetPos();
		}
	}

	public override void OnHide() {
		Common.facade.RemoveResponder(this);
		m_scroll_view_tail.ResetPos();
		MyTools.DestroyChildren(m_list_grid_tail.gameObject);
		eStoreTailDic.Clear();
	}
	
	void getTailPkg(){
		mStoreModel.DoGetTailPkgAsk ();
	}
	
	void onGetTailPkg() {
		updateTailList();
	}
	
	void updateTailList() {
		eStoreTailDic.Clear();
		
		List<StoreTailVO> onSaleList = new List<StoreTailVO>();

		// Every static tail id is tried; a null from getTailvo leaves it out, and the owned filter
		// keeps only tails with isGet set.
		foreach(TailStaticVO st in StaticDataModel.mStaticTailDic.Values) {
			var data = getTailvo(st.id);
			if(data != null) {
				if(subtype == EStoreSubType.own) {
					if(data.isGet) {
						onSaleList.Add(data);
					}
				} else {
					onSaleList.Add(data);
				}
			}
		}

		// Higher sortId first; see sortIdAsc.
		onSaleList.Sort(sortIdAsc);
	
		MyTools.DestroyChildren(m_list_grid_tail.gameObject);
		m_scroll_view_tail.ResetPos();
		
		for(int i =0;i<onSaleList.Count;i++) {
			StoreTailVO data = onSaleList[i];
			GameObject itemGo = Common.res.AddChildLocal(m_list_grid_tail.gameObject, "UI/Store/StoreTailItem");
			StoreTailItem item = itemGo.GetComponent<StoreTailItem>();
			// isSelect must be set before item.vo is assigned, because the vo setter reads it to
			// show the highlight; e.g. with tailId 4 only tail 4's row starts highlighted.
			if(data.id == mInfoModel.selfRoleVO.tailId) {
				data.isSelect = true;
			} else {
				data.isSelect = false;
			}
			item.vo = data;
			UIEventListener.Get(item.m_btn_buy.gameObject).onClick = onBuyTailClick;
            UIEventListener.Get(item.m_t_pic.gameObject).onClick = onTailChangeClick;
			// The indexer overwrites on a repeated id, so the map keeps the later row while the
			// earlier one stays in the grid.
			eStoreTailDic[data.id] = item;
		}
		m_list_grid_tail.repositionNow = true;
	}

    /// <summary>
    /// Higher sortId first: a=2, b=9 returns 1, placing 9 ahead of 2.
    /// </summary>
    public static int sortIdAsc(StoreTailVO a, StoreTailVO b)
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

	void onBuyTailClick(GameObject go) {
		// The buy button sits two levels below the StoreTailItem, so this lookup depends on that
		// layout.
		storeTailSelect = go.transform.parent.parent.GetComponent<StoreTailItem>().vo;
		buyTail();
	}
	
	void buyTail() {
		// Tails with lastday -1 are never bought; their row also hides the buy button.
		if (storeTailSelect.lastday != -1)
		{
			// costType 1 is checked against coin, 0 against rmb and 2 against team_gxb, the same
			// codes StoreTailItem maps to icons; any other costType does nothing. Every
			// confirmation goes to callTailRmb.
			if (storeTailSelect.local.costType == 1)
			{
				//coin
				if(mInfoModel.selfRoleVO.coin < storeTailSelect.local.cost)
				{
					Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
					return;
				}
				
				Alert.ShowAlert(callTailRmb, Lang.Get("store_buy_tail_coin_tip", storeTailSelect.local.cost), false, false);
			} 
			else if(storeTailSelect.local.costType == 0) 
			{
				//rmb
				if (mInfoModel.selfRoleVO.rmb < storeTailSelect.local.cost)
				{
					// With too little rmb, the pay prompt is offered only when a payment channel
					// is open; otherwise nothing is shown.
					if(Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP) {
						Alert.ShowAlert(this.callPayBack, Lang.Get("rmb_less_tip")+","+Lang.Get("go_buy_pay_tip"), false, false);
					}
					return;
				}
				
				Alert.ShowAlert(callTailRmb, Lang.Get("store_buy_tail_rmb_tip", storeTailSelect.local.cost), false, false);
			} 
			else if(storeTailSelect.local.costType == 2) 
			{
				//gxb
				if (mInfoModel.selfRoleVO.team_gxb < storeTailSelect.local.cost)
				{
					Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("team_gxz_less_tip"));
					return;
				}
				
				Alert.ShowAlert(callTailRmb, Lang.Get("store_buy_tail_gxb_tip", storeTailSelect.local.cost), false, false);
			}
		}
	}
	
	void callPayBack(int isOk){
		if(isOk == 1){
			Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin", null, true);
		}
	}
	
	/// <summary>
	/// Only 1 counts as confirm; the request uses storeTailSelect as it is when the dialog answers.
	/// </summary>
	void callTailRmb(int isOk) {
		if (isOk == 1)
		{
			mStoreModel.DoBuyTailAsk(storeTailSelect.id);
		}
	}
	
	void onTailChangeClick(GameObject go) {
		storeTailSelect = go.transform.parent.parent.GetComponent<StoreTailItem>().vo;
		Common.ui.OpenPopUpWindow("UI/Evolve/TailGetWayPop", storeTailSelect, true);
	}

	/// <summary>
	/// Returns the model's entry for id, or a new one from StoreTailVO.Parse; isSelect is set later
	/// by updateTailList.
	/// </summary>
	StoreTailVO getTailvo(int id){
		StoreTailVO vo = null;
		bool isHave = false;
		for(int i=0;i<mStoreModel.tailList.Count;i++){
			StoreTailVO svo = mStoreModel.tailList[i];
			if(svo.id == id){
				isHave = true;
				vo = svo;
				break;
			}
		}
		if(!isHave){
			vo = StoreTailVO.Parse(id);
		}
		return vo;
	}
}
