/*
 * Runs the end-of-battle results window: showing it asks BattleModel for the final role list, and
 * the matching success notification fills the player's own row and adds one BattleOverItem row per
 * entry. It listens for two notifications through the INoticeResponder pair NotificationList and
 * NotifyHandler, using models fetched once in Awake. The buttons return to the main window, share
 * a formatted result, or open a player's social card, and a share-reward badge follows the
 * player's shareCoin.
 */
using System;
using Game.FrameWork.Cmd;
using Game.FrameWork.Interfaces;
using UnityEngine;
using System.Collections;
using Game.FrameWork;
using System.Collections.Generic;
using Game.FrameWork.Net;

public class BattleOverWinMediator : GWindow, INoticeResponder
{
    public UIScrollView m_scroll_view;

    public UIGrid m_grid_list;

    public GameObject m_btn_start;

    public GameObject m_btn_back;

    public GameObject m_btn_share;

    private BattleModel mBattleModel;

    private FriendModel mFriendModel;

    private InfoModel mInfoModel;

    public BattleOverItem selfItem;


    public GameObject m_share_coin_go;
    public UILabel m_share_coin_txt;

    public UILabel m_self_rank;
    public UILabel m_txt_title;

    private IList<string> _noticeList = new string[] {
	        "mv_get_share_coin_succ",
            "mv_battle_over_base_role_list_succ"
	};

    void Awake()
    {
        this.mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
        this.mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
        this.mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_share).onClick = onShareClick;
        UIEventListener.Get(m_btn_start).onClick = onStartClick;
        // Back and start both lead to the main window.
        UIEventListener.Get(m_btn_back).onClick = onStartClick;
    }

    private void onStartClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Main/MainUIWin");
    }

    private void onShareClick(GameObject go)
    {
        string text = String.Empty;
        // Room type tz shares template 3 with the rank alone; every other type shares template 2
        // with the formatted weight and the rank.
        if (mBattleModel.lastRoomType == ERoomType.tz)
        {
            text = string.Format(StaticDataModel.mStaticShareDescDic[3], mBattleModel.selfBattleOverVO.rank);
        }
        else
        {
            string weight = MyTools.WeightFormat((int)mBattleModel.selfBattleOverVO.score);
            text = string.Format(StaticDataModel.mStaticShareDescDic[2], weight, mBattleModel.selfBattleOverVO.rank);
        }
        
        Common.shareTools.ShareAPI(text);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_share_coin_succ":
                onShareCoinSucc();
                break;
            case "mv_battle_over_base_role_list_succ":
                updateList(); 
                break;
        }
    }

    private void onShareCoinSucc()
    {
        if (mInfoModel.selfRoleVO.shareCoin > 0)
        {
            m_share_coin_go.SetActive(true);
            m_share_coin_txt.text = mInfoModel.selfRoleVO.shareCoin.ToString();

        }
        else
        {
            m_share_coin_go.SetActive(false);
        }
    }

   

    private void onGetOtherRoleSucc(RoleInfoVO vo)
    {
    }
    public override void OnShow(object data = null)
    {
        // The list is built only when the reply notification arrives, not here.
        mBattleModel.DoBattleOverBaseRoleListAsk();
        
    }

    public override void OnHide()
    {
        m_scroll_view.ResetPos();
        // Clears the rows so the next showing starts empty.
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }

    private void updateList()
    {
        if (mBattleModel.lastRoomType == ERoomType.tz)
        {
            m_txt_title.text = Lang.Get("m_txt_tz_over_tip");
        }
        else if (mBattleModel.lastRoomType == ERoomType.normal)
        {
            m_txt_title.text = Lang.Get("m_txt_sx_over_tip");
        }
        else
        {
            m_txt_title.text = Lang.Get("m_txt_over_tip");
        }
        // Set before vo, since the row reads the centring flag while its vo setter runs.
        selfItem.needCenter = true;

        // Copies the player's current frame from InfoModel into the own result record so the top
        // row shows it.
        mBattleModel.selfBattleOverVO.kuangId = mInfoModel.selfRoleVO.kuangId;
        
        selfItem.vo = mBattleModel.selfBattleOverVO;
        m_self_rank.text = mBattleModel.selfBattleOverVO.rank + "";

        m_scroll_view.ResetPos();

        // Removes the previous rows before one prefab instance is added per result entry; clicking
        // a row opens that player's card.
        MyTools.DestroyChildren(m_grid_list.gameObject);

        for (int i = 0; i < mBattleModel.battleOvreList.Count; i++)
        {
            BattleOverVO vo = mBattleModel.battleOvreList[i];
            GameObject itemGo = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Battle/BattleOverItem");
            BattleOverItem mitemscript = itemGo.GetComponent<BattleOverItem>();
			mitemscript.vo = vo;

            UIEventListener.Get(mitemscript.gameObject).onClick = onViewRoleInfoClick;
        }
        // Asks the grid to lay the new children out on its next update.
        m_grid_list.repositionNow = true;
        
        // In battle-test mode the next round is requested straight away.
        if (Common.res.isBattleTest)
        {
            mBattleModel.DoBeginPlayAsk();
        }

        // Sets the share-reward badge now as well, not only when its notification arrives.
        onShareCoinSucc();
        
    }

    void onViewRoleInfoClick(GameObject go)
    {
        BattleOverVO mvo = go.GetComponent<BattleOverItem>().vo;
        // A row whose vo was never assigned opens nothing.
        if (mvo != null)
        {
            Hashtable param = new Hashtable();
            param["roleId"] = mvo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", param);
        }
    }
}
