/*
 * Sells consumable items with a quantity chooser. On show, updateDjList builds one row per static
 * item-shop entry, selects the first, and calls setDjInfo. setDjInfo highlights the selected row,
 * fills the detail panel with the owned count and currency sprite, and then calls setCost. The
 * plus and minus buttons change choosenum and recompute the total; the buy button sends the
 * selected id with that quantity. A role-info refresh redraws the panel, and a purchase success
 * also resets the quantity to 1. OnHide unregisters and clears the selection, rows and quantity.
 */
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using UnityEngine;

public class StoreItemWin : GWindow, INoticeResponder {
    public UIScrollView m_scroll_view_dj;
    public UIGrid m_list_grid_dj;

    public UILabel m_txt_dj_name;
    public UILabel m_txt_dj_info;

    public UILabel m_txt_dj_choose_num;
    public UILabel m_txt_dj_cost;
    public UILabel m_txt_dj_num;

    public UISprite m_s_dj_icon;
    public UISprite m_s_dj_costtype;

    public GameObject m_btn_buy_dj;
    public GameObject m_btn_buy_dj_jia;
    public GameObject m_btn_buy_dj_jian;

    private InfoModel mInfoModel;

    private StoreModel mStoreModel;

    /// <summary>
    /// Null when the list is empty or the window is hidden. setDjInfo, setCost and the buy click do
    /// nothing while it is null.
    /// </summary>
    private StoreDJVO mSelectDJVO;

    /// <summary>
    /// Filled through the indexer, so a repeated item id replaces the earlier dictionary entry,
    /// while the earlier row stays in the grid.
    /// </summary>
    private Dictionary<int, StoreDJItem> djItemDic = new Dictionary<int, StoreDJItem>();

	/// <summary>
	/// Purchase quantity. The minus button never takes it below 1; the plus button has no upper
	/// limit.
	/// </summary>
	private int choosenum = 1;

    private IList<string> _noticeList = new string[] {
        NoticeType.mv_refresh_role_info_succ,
        NoticeType.mv_buy_item_shop_succ
    };

    void Awake() {
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        // Panel buttons are wired once here, whereas row click handlers are set again on every
        // list build.
        UIEventListener.Get(m_btn_buy_dj).onClick = onBuyDjClick;
        UIEventListener.Get(m_btn_buy_dj_jia).onClick = onBuyDjJiaClick;
        UIEventListener.Get(m_btn_buy_dj_jian).onClick = onBuyDjJianClick;
    }

    void onBuyDjJianClick(GameObject go) {
        // At quantity 1, minus does nothing.
        if (choosenum > 1) {
            choosenum--;
            setCost();
        }
    }

    void onBuyDjJiaClick(GameObject go) {
        choosenum++;
        setCost();
    }

	void onBuyDjClick(GameObject go) {
		if(choosenum > 0 && mSelectDJVO != null) {
			mStoreModel.DoBuyItemShopAsk(mSelectDJVO.id, choosenum);
		}
	}

    public IList<string> NotificationList() {
        return _noticeList;
    }

    public void NotifyHandler(INotification note) {
        switch(note.Type) {
            case NoticeType.mv_refresh_role_info_succ:
                // Owned counts and balances come from mInfoModel.selfRoleVO, so redrawing after a
                // refresh updates both the count and the affordability colour.
                onUpdeteDjInfo();
                break;
            case NoticeType.mv_buy_item_shop_succ:
                onBuyItemSucc();
                break;
        }
    }

    void onUpdeteDjInfo() {
        setDjInfo();
    }

	void onBuyItemSucc() {
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("buy_succ_tip"));
		// Only the quantity is reset; the current selection stays.
		choosenum = 1;
		setDjInfo();
	}

    void updateDjList() {
        mSelectDJVO = null;
        djItemDic.Clear();
        MyTools.DestroyChildren(m_list_grid_dj.gameObject);
        m_scroll_view_dj.ResetPos();
        List<StoreDJVO> arr = new List<StoreDJVO>();
        // No sorting is applied, so the default selection is whichever entry the dictionary
        // enumerates first.
        foreach (ItemShopStaticVO staticVO in StaticDataModel.mStaticItemShopDic.Values) {
            StoreDJVO vo = StoreDJVO.Parse(staticVO);
            arr.Add(vo);
        }
        if (arr.Count <= 0) {
            mSelectDJVO = null;
        } else {
            mSelectDJVO = arr[0];
        }
        MyTools.DestroyChildren(m_list_grid_dj.gameObject);
        for (int i = 0; i < arr.Count; i++) {
            StoreDJItem item = (Common.res.AddChildLocal(m_list_grid_dj.gameObject, "UI/Store/StoreDJItem")).GetComponent<StoreDJItem>();
            item.vo = arr[i];

            // The listener is on the row root, which is why onDJClick reads StoreDJItem from the
            // clicked object itself.
            UIEventListener.Get(item.gameObject).onClick = onDJClick;

            djItemDic[arr[i].id] = item;
        }
        m_list_grid_dj.repositionNow = true;
        setDjInfo();
    }

    void onDJClick(GameObject go) {
        StoreDJVO vo = go.GetComponent<StoreDJItem>().vo;
        // Clicking the already selected row keeps the chosen quantity; selecting a different row
        // resets it to 1.
        if ((mSelectDJVO != null && mSelectDJVO.id != vo.id) || mSelectDJVO == null) {
            mSelectDJVO = vo;
			choosenum = 1;
            setDjInfo();
        }
    }

    void setDjInfo() {
        if (mSelectDJVO != null) {
            // Every row is visited so that only the row with the selected id is highlighted.
            foreach (var vo in djItemDic.Values) {
                if (vo.vo != null && vo.vo.id == mSelectDJVO.id) {
                    vo.isSelect = true;
                } else {
                    vo.isSelect = false;
                }
            }

            m_txt_dj_name.text = mSelectDJVO.local.name;
            m_txt_dj_info.text = mSelectDJVO.local.desc;

            // Stays 0 for types other than 12, 13 and 5, and the icon then keeps its previous
            // sprite.
            int hasnum = 0;
            switch(mSelectDJVO.local.type) {
                case 12:
                    hasnum = mInfoModel.selfRoleVO.flowernum;
                    m_s_dj_icon.spriteName = "flower";
                    m_s_dj_icon.MakePixelPerfect();
                    m_s_dj_icon.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                    break;
                case 13:
                    hasnum = mInfoModel.selfRoleVO.lbnum;
                    m_s_dj_icon.spriteName = "xiaolaba";
                    m_s_dj_icon.MakePixelPerfect();
                    m_s_dj_icon.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                    break;
                case 5:
                    hasnum = mInfoModel.selfRoleVO.energy;
                    m_s_dj_icon.spriteName = "xin";
                    m_s_dj_icon.MakePixelPerfect();
                    m_s_dj_icon.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    break;
            }
            m_txt_dj_num.text = hasnum.ToString();

            if(mSelectDJVO.local.costType == 0) {
                m_s_dj_costtype.spriteName = "zuans";
            } else if(mSelectDJVO.local.costType == 1) {
                m_s_dj_costtype.spriteName = "jinb";
            }
            m_s_dj_costtype.MakePixelPerfect();
            m_s_dj_costtype.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

            setCost();
        }
    }
    void setCost() {
        if (mSelectDJVO != null) {
            m_txt_dj_choose_num.text = choosenum.ToString();
            string yanse = string.Empty;
            int costcoin = choosenum * mSelectDJVO.local.price;
            // Compared against coin when costType is 1, else against rmb. Example: 3 × price 20 =
            // 60 with rmb 50 shows red.
            if (costcoin <= (mSelectDJVO.local.costType == 1 ? mInfoModel.selfRoleVO.coin : mInfoModel.selfRoleVO.rmb)) {
                // The prefix is an NGUI colour tag: blue when affordable, red otherwise. A total
                // exactly equal to the balance counts as affordable.
                yanse = "[0000ff]";
            } else {
                yanse = "[ff0000]";
            }
            m_txt_dj_cost.text = yanse + "x" + costcoin.ToString();
        }
    }

    public override void OnShow(object data = null) {
        // Paired with RemoveResponder in OnHide, so notices are handled only while the window is
        // shown.
        Common.facade.RegisterResponder(this);
        updateDjList();
    }

    public override void OnHide() {
        Common.facade.RemoveResponder(this);
		// Reset so the next show starts at quantity 1.
		choosenum = 1;
        mSelectDJVO = null;
        djItemDic.Clear();
        MyTools.DestroyChildren(m_list_grid_dj.gameObject);
        m_scroll_view_dj.ResetPos();
    }
}
