/*
 * Frames the store: a top bar with currency amounts and navigation buttons, a tab strip, and one
 * content window per tab under m_win_panel. OnShow resets the model's store flags, applies options
 * from an optional Hashtable, refreshes the currency labels and builds the tabs. The role-info
 * notification keeps the labels current. Each content window is kept in listContentWin so OnHide
 * can call its OnHide before destroying it, letting those windows unregister their own
 * notifications.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Weltavex;
using Cyrabex.InternationalData;
using Game.FrameWork.Interfaces;
using Velravik.Model;


public class StoreUIWinMediator : GWindow, INoticeResponder {
	public GameObject m_btn_back = null;

	public GameObject m_btn_pay = null;

    public GameObject m_btn_chest = null;

	public UIGrid m_tab_grid = null;
	
	public GameObject m_btn_yaoqing = null;
	
	public GameObject m_win_panel = null;
	
	StoreModel mStoreModel;

	InfoModel mInfoModel;
	
	public UILabel m_txt_gxb = null;
	
	public UILabel m_txt_coin = null;
	
	public UILabel m_txt_rmb = null;

	public GameObject m_btn_add_coin = null;
	
	public GameObject m_btn_add_rmb = null;

	public GameObject m_btn_itempkg = null;
	/// <summary>
	/// Tab selected when tabs are built; OnShow may override it and OnHide resets it to role.
	/// </summary>
	EStoreType selectTabDef = EStoreType.role;
	
	
	IList<string> _noticeList = new string[]{
		"mv_refresh_role_info_succ",
	};
	
	/// <summary>
	/// Content windows created by initTab, in tab order; clearSubWin empties it.
	/// </summary>
	List<GWindow> listContentWin = new List<GWindow>();
	
	void Awake() {
		mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		// Button handlers are wired once in Awake, not on every show.
		UIEventListener.Get(m_btn_back).onClick = onBackClick;
		UIEventListener.Get(m_btn_pay).onClick = onPayClick;
		UIEventListener.Get(m_btn_yaoqing).onClick = onYaoqingClick;
		UIEventListener.Get(m_btn_add_coin).onClick = onAddCoinClick;
		UIEventListener.Get(m_btn_add_rmb).onClick = onAddRmbClick;
		UIEventListener.Get(m_btn_itempkg).onClick = onItemPkgClick;
		UIEventListener.Get(m_btn_chest).onClick = onChestClick;
	}

    void onChestClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Activity/ChestUIWin", null, true, false);
    }

	void onItemPkgClick(GameObject go){
		Common.ui.SwitchWin("UI/Evolve/ItemListWin", null, true, false);
	}

	void onAddCoinClick(GameObject go){
		Common.ui.OpenPopUpWindow("UI/Activity/BuyCoinPopWin", null, true);
	}
	
	void onAddRmbClick(GameObject go){
		// Does nothing unless a payment channel is open; OnShow hides the pay button in the same
		// case.
		if(!Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP) {
			return;
		}
		Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin", null, true);
	}

    void onYaoqingClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Store/FreeZuanPopWin", null, true, false);
    }


	void onPayClick(GameObject go){
		Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin", null, true);
	}
	
	void onBackClick(GameObject go) {
		// A normal store switches to the main window; when isZdStore is set, it calls WinBack
		// instead.
		if(!mStoreModel.isZdStore) {
			Common.ui.SwitchWin("UI/Main/MainUIWin", null, true, false);
		}
		else {
			Common.ui.WinBack(null);
		}
	}
	
	public IList<string> NotificationList() {
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note) {
		switch(note.Type) {
			case "mv_refresh_role_info_succ":
				onRoleInfoRefresh();
				break;
		}
		
	}
	
	void onRoleInfoRefresh() {
		m_txt_gxb.text = mInfoModel.selfRoleVO.team_gxb.ToString();
		m_txt_coin.text = MyTools.NumFormat(mInfoModel.selfRoleVO.coin);
		m_txt_rmb.text = MyTools.NumFormat(mInfoModel.selfRoleVO.rmb);
	}
	
	public override void OnShow(object data = null) {
		
		// Flags are reset before the options are read so values from an earlier opening do not
		// carry over.
		mStoreModel.isZdStore = false;
		mStoreModel.cur_store_type = EStoreRoleType.all;
		
		if(data != null) {
			Hashtable ht = data as Hashtable;
			if(ht.ContainsKey("select_tab")) {
				// The stored value is unboxed to EStoreType; a value of an incompatible type
				// throws InvalidCastException.
				selectTabDef = (EStoreType)ht["select_tab"];
			}
			if(ht.ContainsKey("is_zd_store")) {
				// Only a value whose text is "1" turns this on; "true" leaves it off.
				mStoreModel.isZdStore = (ht["is_zd_store"].ToString()=="1");
			}
			if(ht.ContainsKey("role_type_tab")) {
				mStoreModel.cur_store_type = (EStoreRoleType)ht["role_type_tab"];
			}
		}
		
		onRoleInfoRefresh();
		
		// isZdStore must be final before initTab, since it decides the tab set.
		initTab(mStoreModel.isZdStore);
		
		if(!Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP) {
			m_btn_pay.SetActive(false);
		} else {
			m_btn_pay.SetActive(true);
		}
		
		m_btn_yaoqing.SetActive(Common.isOpenShare);
	}
	
	public override void OnHide() {
		selectTabDef = EStoreType.role;
		mStoreModel.cur_store_type = EStoreRoleType.all;
		// Content windows are hidden and destroyed before the tab strip is cleared.
		clearSubWin();
		mStoreModel.isZdStore = false;
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		
		// Pay popups opened from this store or its content windows close with it.
		Common.ui.ClosePopUpWinByName("UI/Pay/PayPopWin");
		Common.ui.ClosePopUpWinByName("UI/Pay/ChoosePayWay");
	}
	
	void clearSubWin() {
		// OnHide runs on each content window before its object is destroyed, so it can unregister
		// as a responder.
		for(int i = 0; i<listContentWin.Count;i++) {
			listContentWin[i].OnHide();
		}
		listContentWin.Clear();
		MyTools.DestroyChildren(m_win_panel);
	}
	
	void initTab(bool isZd) {
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		EStoreType[] arraySub = null;

		// Four tab sets: isZd with role enabled gives role and tail, isZd without role gives tail
		// alone, otherwise all five tabs, or four without role.
		if(isZd) {
			if(Common.isOpenRole == 0){
				arraySub = new EStoreType[] {
					 EStoreType.tail
				};
				// The role tab does not exist here; the default becomes tail, the only tab offered.
				if(selectTabDef == EStoreType.role){
					selectTabDef = EStoreType.tail;
				}
			}else{
				arraySub = new EStoreType[] {
					 EStoreType.role, EStoreType.tail
				};
			}
		} else {
			if(Common.isOpenRole == 0){
				arraySub = new EStoreType[] {
					EStoreType.spore, EStoreType.equip, EStoreType.tail, EStoreType.dj
				};
				// e.g. a normal open with no select_tab and isOpenRole 0 starts on spore.
				if(selectTabDef == EStoreType.role){
					selectTabDef = EStoreType.spore;
				}
			}else{
				arraySub = new EStoreType[] {
					EStoreType.role, EStoreType.spore, EStoreType.equip, EStoreType.tail, EStoreType.dj
				};
			}
	
		}

		for (int i = 0; i < arraySub.Length; i++) {
			StoreTabItem item = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Store/StoreTabItem").GetComponent<StoreTabItem>();
			item.info_type = arraySub[i];

			// If selectTabDef is not among the built tabs, e.g. spore in an isZd set, no tab is
			// marked selected.
			if(item.info_type == selectTabDef) {
				item.setSelectTab();
			}
			
			GameObject win = null;
			switch(arraySub[i]){
				case EStoreType.role:
					win = Common.res.AddChildLocal(m_win_panel, "UI/Store/StoreRoleWin");
					break;
				case EStoreType.spore:
					win = Common.res.AddChildLocal(m_win_panel, "UI/Store/StoreSporeWin");
					break;
				case EStoreType.equip:
					win  = Common.res.AddChildLocal(m_win_panel, "UI/Store/StoreEquipWin");
					break;
				case EStoreType.dj:
					win = Common.res.AddChildLocal(m_win_panel, "UI/Store/StoreItemWin");
					break;
				case EStoreType.tail:
					win = Common.res.AddChildLocal(m_win_panel, "UI/Store/StoreTailWin");
					break;
			}
			// The window is handed to its tab and recorded so clearSubWin can hide it later.
			if(win != null){
				listContentWin.Add(win.GetComponent<GWindow>());
				item.setActivateWin(win);
			}
		}
		
		m_tab_grid.repositionNow = true;
	}

}
