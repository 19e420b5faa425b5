/*
 * Share popup that shows a description passed as string data and hands it to Common.shareTools
 * when the ok button is pressed. The share-coin badge is shown only while selfRoleVO.shareCoin is
 * above zero. The badge is refreshed on show and again whenever mv_get_share_coin_succ arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Facades;
using Game.FrameWork.Interfaces;

public class SharePop : GWindow,INoticeResponder {
    public UILabel m_txt_desc;
    public UnityEngine.GameObject m_btn_cancel;
    public UnityEngine.GameObject m_btn_ok;
    public UnityEngine.GameObject m_share_coin_go;
    public UILabel m_share_coin_txt;
    private string desc = string.Empty;
    private InfoModel mInfoModel;
    private IList<string> _noticeList = new string[] { 
        NoticeDef.mv_get_share_coin_succ
    };
    void Awake() {
        mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
        UIEventListener.Get(m_btn_cancel).onClick = onCancelClick;
        UIEventListener.Get(m_btn_ok).onClick = onShareClick;
    }

    void onShareClick(GameObject go) {
        Common.shareTools.ShareAPI(desc,string.Empty);
    }
    void onCancelClick(GameObject go) {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(System.Object data = null) {
        // With null data nothing is updated, and since OnHide empties desc, sharing would pass an
        // empty description.
        if (data != null) {
            desc = data as string;
            m_txt_desc.text = desc;
            onShareCoinSucc();
        }
	}
    public override void OnHide() {
        m_txt_desc.text = string.Empty;
        desc = string.Empty;
    }

    public IList<string> NotificationList() {
        return _noticeList;
    }

    public void NotifyHandler(INotification note) {
        switch (note.Type) {
            case NoticeDef.mv_get_share_coin_succ:
                onShareCoinSucc();
                break;
        }
    }

    private void onShareCoinSucc() {
        // Zero or negative values hide the badge instead of showing a number.
        if (mInfoModel.selfRoleVO.shareCoin > 0) {
            m_share_coin_go.SetActive(true);
            m_share_coin_txt.text = mInfoModel.selfRoleVO.shareCoin.ToString();
        } else {
            m_share_coin_go.SetActive(false);
        }
    }
}
