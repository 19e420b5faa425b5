/*
 * Lets the player pick an avatar from two tabs: pictures from owned characters and uploaded custom
 * heads. OnShow registers for the model's notices and builds the tabs. The sys tab asks the model
 * for the photo wall and draws its list only when the success notice arrives, while the diy tab
 * draws at once from the model's list. A click marks the item and sends a change request, and the
 * matching success notice redraws the current tab, recomputing each mark from selfRoleVO. OnHide
 * resets the tab to sys, clears the list and unregisters.
 */
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using UnityEngine;

/// <summary>
/// 选择头像
/// </summary>
public class ChooseHeadPop : GWindow, INoticeResponder
{
    /// <summary>
    /// The avatar picker. The first tab is sys and the second is diy. The list is rebuilt
    /// in place whenever the server confirms a change.
    /// </summary>
    public UIScrollViewLooper m_looper_view;
    public UIGrid m_grid_tab;
    /// <summary>
    /// These are the notice types this window handles. NotificationList hands them to the facade
    /// once RegisterResponder runs in OnShow.
    /// </summary>
    private IList<string> _noticeList = new string[]{
		"mv_get_replace_photo_wall_succ",
		"mv_diy_head_change_succ",
		"mv_cos_diy_head_change_succ",
		};
    /// <summary>
    /// Holds the current tab. OnHide resets it to sys, so each later opening starts on sys.
    /// </summary>
    EChangeHeadTab selectTabDef;
    InfoModel mInfoModel;
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
    }

    #region INoticeResponder 成员[]

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            // All three notices rebuild the list of the tab that is showing.
            case "mv_get_replace_photo_wall_succ":
            case "mv_diy_head_change_succ":
            case "mv_cos_diy_head_change_succ":
                if (selectTabDef == EChangeHeadTab.diy)
                {
                    updateDiyList();
                }
                else
                {
                    updatePicList();
                }
                break;
        }
    }
    #endregion

    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        initTab();
    }

    void initTab()
    {
        // Tab items are rebuilt on every show, so the old ones are destroyed first to avoid
        // duplicates.
        MyTools.DestroyChildren(m_grid_tab.gameObject);
        EChangeHeadTab[] headtabs = { EChangeHeadTab.sys, EChangeHeadTab.diy };
        for (int i = 0; i < headtabs.Length; i++)
        {
            ChangeHeadTabItem infotab = Common.res.AddChildLocal(m_grid_tab.gameObject, "UI/Info/ChangeHeadTabItem").GetComponent<ChangeHeadTabItem>();
            infotab.change_head_tab = headtabs[i];
            if (infotab.change_head_tab == selectTabDef)
            {
                infotab.setSelectTab();
            }
            UIEventListener.Get(infotab.gameObject).onClick = onTabClick;

        }
        m_grid_tab.repositionNow = true;
        // Loads the content for the tab that was just marked above.
        selectTab();
    }
    void onTabClick(GameObject go)
    {
        ChangeHeadTabItem tabItem = go.GetComponent<ChangeHeadTabItem>();
        // Clicking the tab already showing does nothing, so no repeat request is sent.
        if (tabItem.change_head_tab != selectTabDef)
        {
            selectTabDef = tabItem.change_head_tab;
            selectTab();
        }

    }
    void selectTab()
    {
        if (selectTabDef == EChangeHeadTab.sys)
        {
            // No list is drawn here; updatePicList runs when mv_get_replace_photo_wall_succ comes
            // back through NotifyHandler.
            mInfoModel.DoGetReplacePhotoWallAsk();
        }
        else
        {
            updateDiyList();
        }
    }
    void updateDiyList()
    {
        m_looper_view.Clear();
        m_looper_view.elementPrefabName = "UI/Info/ChooseDiyHeadItem";
        for (int i = 0; i < mInfoModel.diyHeadList.Count; i++)
        {
            DiyChangeHeadVO diyVO = mInfoModel.diyHeadList[i];
			// A custom head is marked only when its fileId matches a non-empty diyHeadId, so with
			// no custom head set, none is marked.
			if (diyVO.fileId == mInfoModel.selfRoleVO.diyHeadId && mInfoModel.selfRoleVO.diyHeadId != string.Empty)
            {
                diyVO.isSelect = true;
            }
            else
            {
                diyVO.isSelect = false;
            }
            m_looper_view.AddElementVO(diyVO);
        }

        m_looper_view.StartLoop();
        // Click handlers are attached to the element objects the looper holds after StartLoop.
        for (int i = 0; i < m_looper_view.elementsList.Count; i++)
        {
            ChooseDiyHeadItem item = m_looper_view.elementsList[i].GetComponent<ChooseDiyHeadItem>();
            UIEventListener.Get(item.gameObject).onClick = onCHooseDIYClick;
        }
    }
    void onCHooseDIYClick(GameObject go)
    {
        ChooseDiyHeadItem item = go.GetComponent<ChooseDiyHeadItem>();
        DiyChangeHeadVO diy = item.vo as DiyChangeHeadVO;
        if (diy != null && !diy.isSelect)
        {
            // The item is marked at once so further clicks on it send nothing. The real mark comes
            // from selfRoleVO when the success notice rebuilds the list.
            diy.isSelect = true;
			mInfoModel.DoChangeCosDiyPicIdAsk(diy.fileId);
        }
    }

    void updatePicList()
    {
        m_looper_view.Clear();
        m_looper_view.elementPrefabName = "UI/Info/ChooseHeadItem";
        for (int i = 0; i < mInfoModel.selfRoleVO.headAvatarList.Count; i++)
        {
            AvatarVO vo = mInfoModel.selfRoleVO.headAvatarList[i];
            // Only characters with the base unlocked and a star from 1 up to maxGetStar give a
            // picture. For example, star 3 with maxGetStar 5 is listed, but star 0 is not.
            if (vo.isGetBase && vo.local.star <= vo.maxGetStar && vo.local.star > 0)
            {
                HeadVO head = new HeadVO();
                head.pidId = vo.local.picId;
                head.id = vo.id;
                // A picture counts as current only while no custom head is set, so a set diyHeadId
                // overrides a matching headId.
                if (head.pidId == mInfoModel.selfRoleVO.headId && mInfoModel.selfRoleVO.diyHeadId == string.Empty)
                {
                    head.isSelect = true;
                }
                else
                {
                    head.isSelect = false;
                }
                m_looper_view.AddElementVO(head);
            }

        }
        m_looper_view.StartLoop();

        for (int i = 0; i < m_looper_view.elementsList.Count; i++)
        {
            ChooseHeadItem item = m_looper_view.elementsList[i].GetComponent<ChooseHeadItem>();
            UIEventListener.Get(item.gameObject).onClick = onCHooseClick;
        }
    }

    void onCHooseClick(GameObject go)
    {

        ChooseHeadItem item = go.GetComponent<ChooseHeadItem>();
        HeadVO head = item.vo as HeadVO;
        if (head != null && !head.isSelect)
        {
            head.isSelect = true;
            mInfoModel.DoChangeDiyPicIdAsk(head.pidId);
        }
    }

    public override void OnHide()
    {
        // Resetting the tab before clearing means the next OnShow opens on sys and asks for the
        // photo wall again.
        selectTabDef = EChangeHeadTab.sys;
        m_looper_view.Clear();
        MyTools.DestroyChildren(m_grid_tab.gameObject);
        Common.facade.RemoveResponder(this);
    }

}
