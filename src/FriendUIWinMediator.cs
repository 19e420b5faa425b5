/*
 * Main friend window with five tabbed lists, showing eight roles per page. getFriend sends the
 * page request for the selected tab. The rows are rebuilt from FriendModel.showFriendList when
 * mv_friend_role_base_info_back arrives, and the arrow, follow and delete handlers all go back
 * through getFriend. On the follow tab, the delete button switches rows into a multi-select mode.
 * The chosen role ids are kept in selectIds across page changes and sent together in one delete
 * request. Tab indicator objects follow ClientSocketState counters and refresh on
 * gm_player_friend_update.
 */
using ghostencoding;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class FriendUIWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_back;
    public GameObject m_btn_add;
    public GameObject m_btn_del;
    public GameObject m_btn_code;

    public UIScrollViewLooper m_looper_view;

    public UIGrid m_tab_grid;
    
    public GameObject m_s_follow;
    public GameObject m_s_fans;
    public GameObject m_s_chouren;
    public GameObject m_s_hufen;
        

    public GameObject m_btn_left;
    public GameObject m_btn_right;
    public UILabel m_txt_page;

    public UILabel m_txt_del;

    private FriendModel mFriendModel;
    private InfoModel mInfoModel;
    private BattleModel mBattleModel;

    /// <summary>
    /// True while rows show their selection toggle. Only the follow tab can hold this mode, because
    /// every other tab passes through updateFriendNotFollow, which resets it.
    /// </summary>
    private bool isShowDel = false;

    /// <summary>
    /// Not reset by OnHide, so the window reopens on the last chosen tab. It starts on follow.
    /// </summary>
    private EFriendType selectTabDef = EFriendType.follow;

    /// <summary>
    /// Role ids chosen for deletion. Unlike the row objects, this list survives page changes, so a
    /// selection can span several pages.
    /// </summary>
    private List<long> selectIds = new List<long>();

    IList<string> _noticeList = new string[] { 
		"mv_friend_role_base_info_back",
        "mv_follow_change_succ",
        "gm_player_friend_update",
        "mv_pingbi_list_option_succ",
        "mv_follow_del_succ",
	};

    public FriendUIWinMediator()
    {

    }



    void Awake()
    {
        mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;

        UIEventListener.Get(m_btn_back).onClick =onBackClick;
        UIEventListener.Get(m_btn_add).onClick = onAddClick;
        UIEventListener.Get(m_btn_code).onClick = onCodeClick;
        UIEventListener.Get(m_btn_left).onClick = onLeftClick;
        UIEventListener.Get(m_btn_right).onClick = onRightClick;
        UIEventListener.Get(m_btn_del).onClick = onDelClick;
    }

    /// <summary>
    /// The first press enters select mode. The second press leaves it and, if anything was chosen,
    /// sends one delete request for all chosen ids. In that case the label is not reset here; the
    /// reload triggered by mv_follow_del_succ calls setBtn through getFriend on the follow tab.
    /// </summary>
    void onDelClick(GameObject go)
    {
        if (isShowDel)
        {
            isShowDel = false;
            if (selectIds.Count > 0)
            {
                mFriendModel.DoDeleteGuanzhuAsk(selectIds);
            }
            else
            {
                setBtn();
            }
        }
        else
        {
            isShowDel = true;
            setBtn();
        }
    }

    void setBtn()
    {
        if (isShowDel)
        {
            m_txt_del.text = Lang.Get("m_del_sure_tip");
        }
        else
        {
            m_txt_del.text = Lang.Get("m_multi_del_tip");
        }
        updateShowDel(isShowDel);
    }

    /// <summary>
    /// Only follow rows are touched. Reassigning vo rebinds each whole row, including its avatar
    /// loads.
    /// </summary>
    void updateShowDel(bool isShowDel)
    {
        if (selectTabDef == EFriendType.follow)
        {
            for (int i = 0; i < m_looper_view.elementsList.Count; i++)
            {
                FriendItem item = m_looper_view.elementsList[i].GetComponent<FriendItem>();
                FriendVO friendvo = item.vo as FriendVO;
                friendvo.isShowDel = isShowDel;
                item.vo = friendvo;
                item.updateShowDel();
            }
        }
    }

    void onRightClick(GameObject go)
    {
        // Pages are 1-based, and with pageCount 0 both arrows do nothing. For example, with 3
        // pages the right arrow stops at curPage 3 and the left arrow at curPage 1.
        if (mFriendModel.pageCount == 0)
            return;
        if (mFriendModel.curPage == mFriendModel.pageCount)
            return;

        getFriend(mFriendModel.curPage + 1);
    }

    void onLeftClick(GameObject go)
    {
        if (mFriendModel.pageCount == 0)
            return;
        if (mFriendModel.curPage == 1)
            return;

        getFriend(mFriendModel.curPage - 1);
    }

    void onCodeClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Friend/InvitationCodeWin");
    }

    void onUpdateTip()
    {
        // Each nonzero ClientSocketState counter shows the indicator on its tab, and zero hides
        // it.
        bool isFollow = ClientSocketState.gm_player_follow_update == 0 ? false : true;
        bool isFans = ClientSocketState.gm_player_fans_update == 0 ? false : true;
        bool isChouren = ClientSocketState.gm_player_chouren_update == 0 ? false : true;
        bool isHufen = ClientSocketState.gm_player_hufen_update == 0 ? false : true;

        m_s_follow.SetActive(isFollow);
        m_s_fans.SetActive(isFans);
        m_s_chouren.SetActive(isChouren);
        m_s_hufen.SetActive(isHufen);
    }

    void onAddClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Friend/FriendSearchPop");
    }

    void onBackClick(GameObject go)
    {
        Common.ui.WinBack();
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_friend_role_base_info_back":
                updateFriendList();
                break;
            case "mv_follow_change_succ":
                onFollowChange((long)note.Body);
                break;
            case "gm_player_friend_update":
                onUpdateTip();
                break;
            case "mv_pingbi_list_option_succ":
                onPingbiChange();
                break;
            case "mv_follow_del_succ":
                onFollowDelSucc();
                break;
        }
    }

    /// <summary>
    /// After a successful delete, the selection is emptied and the current page is requested again.
    /// </summary>
    void onFollowDelSucc()
    {
        selectIds.Clear();
        getFriend(mFriendModel.curPage);
    }



    void onPingbiChange()
    {
        getFriend(mFriendModel.curPage);
    }

    /// <summary>
    /// The changed role is removed from the delete selection before the current page reloads, so a
    /// later delete no longer includes it.
    /// </summary>
    void onFollowChange(long roleId)
    {
        if (selectIds.Contains(roleId))
        {
            selectIds.Remove(roleId);
        }
        getFriend(mFriendModel.curPage);
    }

    public override void OnShow(object data = null)
    {
        // Tabs and rows are rebuilt from scratch. Then page 1 of the kept tab is requested and the
        // tab indicators are refreshed.
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        m_looper_view.Clear();
        initTab();
        getFriend();
        onUpdateTip();
    }

    /// <summary>
    /// Every row object gets the current isShowDel and an isDelSelect taken from selectIds, so
    /// selections made earlier reappear when their page is shown again. Outside the follow tab,
    /// isDelSelect is set false for every row.
    /// </summary>
    void updateFriendList()
    {
        m_looper_view.Clear();
        m_looper_view.elementPrefabName = "UI/Friend/FriendItem";

        for (int i = 0; i < mFriendModel.showFriendList.Count; i++)
        {
            FriendVO vo = mFriendModel.showFriendList[i];
            vo.isShowDel = isShowDel;

            if (selectIds.Contains(vo.roleId) && selectTabDef == EFriendType.follow)
            {
                vo.isDelSelect = true;
            }
            else
            {
                vo.isDelSelect = false;
            }
            m_looper_view.AddElementVO(vo);
        }
        m_looper_view.StartLoop();

        // Click handlers are bound on each entry of elementsList after StartLoop. The row click
        // either toggles selection or opens role info.
        for (int i = 0; i < m_looper_view.elementsList.Count; i++)
        {
            FriendItem item = m_looper_view.elementsList[i].GetComponent<FriendItem>();
            UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
            UIEventListener.Get(item.m_s_room.gameObject).onClick = onAddRoomClick;
        }

        m_btn_left.SetActive(true);
        m_btn_right.SetActive(true);
        // With no pages, both arrows are hidden and the page label is emptied. Otherwise the label
        // reads curPage/pageCount, such as 2/5 for page 2 of 5.
        if (mFriendModel.pageCount == 0)
        {
            m_btn_left.SetActive(false);
            m_btn_right.SetActive(false);

            m_txt_page.text = string.Empty;
        }
        else
        {
            m_txt_page.text = mFriendModel.curPage + "/" + mFriendModel.pageCount;
        }
    }

    void onAddRoomClick(GameObject go)
    {
        // go is the room sprite, so its parent must hold the FriendItem.
        FriendVO friendvo = go.transform.parent.GetComponent<FriendItem>().vo as FriendVO;
        if (friendvo != null)
        {
            System.Collections.Hashtable obj = new System.Collections.Hashtable();
            obj["roleId"] = friendvo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", obj);
        }
    }

    void onViewRoleInfoClick(GameObject go)
    {
        FriendItem item = go.GetComponent<FriendItem>() ;
        FriendVO friendvo =item.vo as FriendVO;
        if (friendvo != null)
        {
            // In select mode on the follow tab, a row click flips isDelSelect and adds or removes
            // the role id in selectIds. The Contains checks keep each id at most once, and
            // reassigning vo redraws the row. In any other case the click opens SocialUIWin for
            // the role.
            if (isShowDel && selectTabDef == EFriendType.follow)
            {
                friendvo.isDelSelect = !friendvo.isDelSelect;
                if (friendvo.isDelSelect)
                {
                    if (!selectIds.Contains(friendvo.roleId))
                    {
                        selectIds.Add(friendvo.roleId);
                    }
                }
                if (!friendvo.isDelSelect)
                {
                    if (selectIds.Contains(friendvo.roleId))
                    {
                        selectIds.Remove(friendvo.roleId);
                    }
                }
                item.vo = friendvo;
            }
            else
            {
                System.Collections.Hashtable obj = new System.Collections.Hashtable();
                obj["roleId"] = friendvo.roleId;
                Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", obj);
            }
        }
    }

    void initTab()
    {
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        // Tabs are created in this fixed order, and the one equal to selectTabDef is marked
        // selected. repositionNow makes the grid lay out the new children.
        EFriendType[] tabs = new EFriendType[] { EFriendType.hufen, EFriendType.follow, EFriendType.fans, EFriendType.enemy, EFriendType.pingbi };
        for (int i = 0; i < tabs.Length; i++)
        {
            FriendTabItem item = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Friend/FriendTabItem").GetComponent<FriendTabItem>();
            item.friend_type = tabs[i];
            if (item.friend_type == selectTabDef)
            {
                item.setSelectTab();
            }
            UIEventListener.Get(item.gameObject).onClick = onTabClick;
        }
        m_tab_grid.repositionNow = true;
    }

    void onTabClick(GameObject go)
    {
        FriendTabItem item = go.GetComponent<FriendTabItem>();
        // Clicking the active tab does nothing. Any other tab becomes selected and its page 1 is
        // requested.
        if (item.friend_type != selectTabDef)
        {
            selectTabDef = item.friend_type;
            getFriend();
        }
    }

    /// <summary>
    /// Every request asks for 8 roles on the given page, which defaults to 1. Before each request
    /// except pingbi, that tab's ClientSocketState new-state is set to Open_State.end. The follow
    /// tab shows the delete button and keeps select mode; the other tabs leave it through
    /// updateFriendNotFollow.
    /// </summary>
    void getFriend(int page = 1)
    {
        switch (selectTabDef)
        {
            case EFriendType.follow:
                m_btn_del.SetActive(true);
                setBtn();
                ClientSocketState.followNewState = Open_State.end;
                mFriendModel.DoGetNewFriendAsk(page, 8);
                break;
            case EFriendType.fans:
                updateFriendNotFollow();
                ClientSocketState.fansNewState = Open_State.end;
                mFriendModel.DoGetNewFansAsk(page, 8);
                break;
            case EFriendType.enemy:
                updateFriendNotFollow(); 
                ClientSocketState.chourenNewState = Open_State.end;
                mFriendModel.DoGetNewChourenAsk(page, 8);
                break;
            case EFriendType.hufen:
                updateFriendNotFollow();
                ClientSocketState.hufenNewState = Open_State.end; 
                mFriendModel.DoGetNewDoubleFriendAsk(page, 8);
                break;
            case EFriendType.pingbi:
                updateFriendNotFollow();
                mFriendModel.DoGetNewPingbiListAsk(page, 8);
                break;
        }
    }

    /// <summary>
    /// Discards the selection and select mode, hides the delete button and resets its label through
    /// setBtn. selectTabDef is already a non-follow tab here, so updateShowDel touches no rows.
    /// </summary>
    void updateFriendNotFollow()
    {
        selectIds.Clear();
        isShowDel = false;
        m_btn_del.SetActive(false);
        setBtn();
    }

	/// <summary>
	/// Resets the selection state and page controls but keeps selectTabDef.
	/// </summary>
	public override void OnHide()
    {
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        m_looper_view.Clear();
        m_btn_left.SetActive(true);
        m_btn_right.SetActive(true);
        m_txt_page.text = string.Empty;
        selectIds.Clear();
        isShowDel = false;
    }
}
