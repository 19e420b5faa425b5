/*
 * Shows one StoreSporeVO in a popup with its icon, name, duration, price and remaining time, and
 * offers buy and equip or unequip. OnShow stores the item in selectvo and calls updateInfo. A
 * buy-success notice replaces selectvo with the notice body and redraws, while a refresh notice
 * closes the popup. Buying checks the balance for coinType and confirms through an Alert. If rmb
 * is short and a payment channel is enabled, it offers the pay window instead. The use button
 * sends DoChangeSporeAsk with the item's id, or with -1 to take it off.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using Game.FrameWork;

public class SporeGetWayPop : GWindow, INoticeResponder
{
    public GameObject m_btn_close;
    public GameObject m_btn_close_all;
    public GameObject m_btn_use;
    public UILabel m_txt_use; 
    public UILabel m_txt_name;
    public UILabel m_txt_cost;
    public UISprite m_s_cost_type;
    public UILabel m_txt_last_day;
    public UILabel m_txt_day;
    public GameObject m_btn_buy;
    public UITexture m_t_pic;
    private InfoModel mInfoModel;
    private StoreModel mStoreModel;
    /// <summary>
    /// Shared by every handler. It is set by OnShow and replaced when a purchase succeeds.
    /// </summary>
    private StoreSporeVO selectvo;
    private IList<string> _noticeList = new string[] { "mv_buy_spore_succ", "vv_refresh_role_spore" };
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
        UIEventListener.Get(m_btn_buy).onClick = onBuySporeClick;
        UIEventListener.Get(m_btn_use.gameObject).onClick = onUseClick;
    }

    private void onUseClick(GameObject go)
    {
        if (selectvo != null) {
            // A selected item with a real id is taken off by requesting -1. A selected item whose
            // id is -1 just closes the popup. An unselected item is equipped by its id.
            // setUselabel shows the matching text.
            if (selectvo.isSelect) {
                if (selectvo.id == -1) {
                    Common.ui.ClosePopUpWinByName(winName);
                } else {
                    mStoreModel.DoChangeSporeAsk(-1);
                }
            } else {
                mStoreModel.DoChangeSporeAsk(selectvo.id);
            }
        }
    }

    private void onBuySporeClick(GameObject go)
    {
        if (selectvo != null) {
            buyspore();
        }
    }

    private void buyspore() {
        // A timeOver of "-1" marks a permanent item, and buying it does nothing.
        if (selectvo.timeOver != "-1") {
            // coinType 0 checks coin and any other value checks rmb. Both confirmations call
            // callSporeRmb.
            if (selectvo.local.coinType == 0) {
                if (mInfoModel.selfRoleVO.coin < selectvo.local.price) {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
                    return;
                }

                Alert.ShowAlert(callSporeRmb, Lang.Get("store_buy_spore_coin_tip", selectvo.local.price), false, false);
            } else {
                if (mInfoModel.selfRoleVO.rmb < selectvo.local.price)
                {
                    // If none of the three payment flags is on, a short rmb balance returns
                    // silently with no tip.
                    if (Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
                    {
                        Alert.ShowAlert(callPayBack, Lang.Get("rmb_less_tip") + "," + Lang.Get("go_buy_pay_tip"), false, false);
                    }
                    return;
                }

                Alert.ShowAlert(callSporeRmb, Lang.Get("store_buy_spore_rmb_tip", selectvo.local.price), false, false);
            }
        }
    }

    void callPayBack(int isOk)
    {
        if (isOk == 1)
        {
            Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin", null, true);
        }
    }
    void callSporeRmb(int isOk)
    {
        if (isOk == 1) {
            mStoreModel.DoBuySporeAsk(selectvo.id);
        }
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type) {
            case "mv_buy_spore_succ":
                // If the body is not a StoreSporeVO, selectvo becomes null and updateInfo returns
                // without redrawing.
                onBuySporeSucc(note.Body as StoreSporeVO);
                break;
            case "vv_refresh_role_spore":
                onRefreshRole(note.Body);
                break;
        }
    }

    private void onRefreshRole(object data)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onBuySporeSucc(StoreSporeVO storeSporeVO)
    {
        selectvo = storeSporeVO;
        updateInfo();
    }

    public override void OnShow(object data = null)
    {
        selectvo = data as StoreSporeVO;
        updateInfo();
    }

    private void updateInfo() {
        if(selectvo == null)
        {
            return;
        }

        // The texture is activated only once the icon has loaded asynchronously.
        Common.res.GetSporePicId(selectvo.local.icon, (asset) =>{
            m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
            m_t_pic.gameObject.SetActive(true);
        });
        m_txt_name.text = selectvo.local.name;
        //判断是否是永久
        if (selectvo.local.time == -1) {
            m_txt_day.text = Lang.Get("txt_day_forever");
        } else {
            m_txt_day.text = selectvo.local.time + Lang.Get("txt_day");
        }
        m_txt_last_day.gameObject.SetActive(false);
        m_txt_last_day.text = string.Empty;
        m_btn_buy.SetActive(true);
        // The icon and price are written only for coinType 1 and 0.
        if (selectvo.local.coinType == 1) {
            m_s_cost_type.spriteName = "zuans";
            m_txt_cost.text = selectvo.local.price.ToString();
        } else if (selectvo.local.coinType == 0) {
            m_s_cost_type.spriteName = "jinb";
            m_txt_cost.text = selectvo.local.price.ToString();
        }
        // An owned permanent item shows a centered use button and hides buy. An owned timed item
        // keeps buy visible next to use.
        if (selectvo.isGet) {
            m_txt_last_day.gameObject.SetActive(true);
            if (selectvo.timeOver == "-1") {
                m_txt_last_day.text = Lang.Get("txt_day_forever");
                needSetUsePos(selectvo.isGet, true);
                m_btn_buy.SetActive(false);
            } else {
                int days = 0;
                // timeOver is read as a number of days. If parsing fails, days stays 0 and
                // DayFormat receives 0.
                int.TryParse(selectvo.timeOver, out days);
                m_txt_last_day.text = MyTools.DayFormat(days);
                needSetUsePos(selectvo.isGet, false);
            }
        } else {
            needSetUsePos(selectvo.isGet, false);
        }
        // MakePixelPerfect resets the icon to its sprite size, and the 0.7 scale that follows
        // shrinks it from there.
        m_s_cost_type.MakePixelPerfect();
        m_s_cost_type.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        setUselabel();
    }

    /// <summary>
    /// Same layout rule as the avatar popup, but only the buy button is moved when the item is not
    /// owned.
    /// </summary>
    private void needSetUsePos(bool isGet, bool isMiddle)
    {
        m_btn_use.SetActive(isGet);
        if (!isGet) {
            m_btn_buy.transform.localPosition = new Vector3(0, -195, 0);
        }

        if (isMiddle) {
            m_btn_use.transform.localPosition = new Vector3(0, -195, 0);
        } else {
            m_btn_use.transform.localPosition = new Vector3(100, -195, 0);
        }
    }
    private void setUselabel() {
        // The take-off text appears only for a selected item with a real id. A selected item with
        // id -1 shows the equip text, although clicking it just closes the popup.
        if (selectvo.isSelect && selectvo.id != -1) {
            m_txt_use.text = Lang.Get("m_xie_xia_tip");
        } else {
            m_txt_use.text = Lang.Get("m_shang_zhen_tip");
        }
    }

    /// <summary>
    /// Nothing is cleared on hide, so the icon texture stays until the next load replaces it.
    /// </summary>
    public override void OnHide() { 
    }
}
