/*
 * Popup for finding players by name or by numeric id. Each search button sends a request through
 * FriendModel. The results come back as the mv_select_role_succ notice, and onRoleList then fills
 * the looper from searchFriendList and binds click handlers that open SocialUIWin for the chosen
 * role. Hiding the popup clears the result rows and the name field.
 */
using ghostencoding;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class FriendSearchPop : GWindow, INoticeResponder
{
   

    public GameObject m_btn_close;

    public GameObject m_btn_search;
    public UIInput m_name_input;

    public GameObject m_btn_searchid;
    public UIInput m_id_input;
    
    public GameObject searchpanel;
    public GameObject resultpanel;

    public UIScrollViewLooper m_looper_view;
  
    private FriendModel mFriendModel;
    private InfoModel mInfoModel;
    private BattleModel mBattleModel;

    IList<string> _noticeList = new string[] { 
		"mv_select_role_succ",
	};

    public FriendSearchPop()
    {
    }

    void Awake()
    {
        mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;

        UIEventListener.Get(m_btn_close).onClick = onBackClick;
        UIEventListener.Get(m_btn_search).onClick = onSearchClick;
        UIEventListener.Get(m_btn_searchid).onClick = onSearchIdClick;

    }

    void onSearchIdClick(GameObject go)
    {
        // An empty field sends nothing. Text that does not parse as a long leaves id at 0, and 0
        // is still sent.
        if (m_id_input.value == string.Empty)
        {
            return;
        }
        long id=0;
        long.TryParse(m_id_input.value.ToString(), out id);
        mFriendModel.DoSelectRoleByIDAsk(id);
    }

    void onSearchClick(GameObject go)
    {
        if (m_name_input.value == string.Empty)
            return;
        // Every name search passes 0 as the second argument.
        mFriendModel.DoSelectRoleAsk(m_name_input.value, 0);
    }

    void onBackClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_select_role_succ":
                onRoleList();
                break;
        }
    }

    void onRoleList()
    {

        // An empty result shows the no_role tip and keeps the previous rows, because Clear runs
        // only after this check.
        if (mFriendModel.searchFriendList.Count <= 0)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("no_role"));
            return;
        }

        m_looper_view.Clear();
        
        m_looper_view.elementPrefabName = "UI/Friend/FriendItem";
        for (int i = 0; i < mFriendModel.searchFriendList.Count; i++)
        {
            m_looper_view.AddElementVO(mFriendModel.searchFriendList[i]);
        }

        // The first 8 rows play the grid's entry animation.
        m_looper_view.m_element_grid.playAnimNum = 8;
        m_looper_view.m_element_grid.needPlayAnim = true;
        m_looper_view.StartLoop();

        // Handlers are bound on each entry of elementsList once the loop has started. A click on
        // the row opens role info, and the room sprite has its own handler.
        for (int i = 0; i < m_looper_view.elementsList.Count; i++)
        {
            FriendItem item = m_looper_view.elementsList[i].GetComponent<FriendItem>();
            UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
            UIEventListener.Get(item.m_s_room.gameObject).onClick = onAddRoomClick;
        }
    }

    void onAddRoomClick(GameObject go)
    {
        // go is the room sprite, so the FriendItem is looked up on its parent. This requires the
        // sprite to be a direct child of the row root.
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
        FriendVO friendvo = go.GetComponent<FriendItem>().vo as FriendVO;
        if (friendvo != null)
        {
            // Both handlers pass the role id under the key "roleId" to SocialUIWin.
            System.Collections.Hashtable obj = new System.Collections.Hashtable();
            obj["roleId"] = friendvo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", obj);
        }
    }

    public override void OnShow(object data = null)
    {

        m_name_input.value = string.Empty;
    }

    public override void OnHide()
    {
        m_looper_view.Clear();
        m_name_input.value = string.Empty ;
    }
}
