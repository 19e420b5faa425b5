/*
 * OnShow takes an optional infoType to select, then rebuilds the tab buttons. For each tab it
 * creates the content window under m_win_panel and links the two through setActivateWin.
 * listContentWin keeps each content window's GWindow so OnHide can pass the hide on. Only the zhxx
 * tab is built, so a requested type other than zhxx marks no tab.
 */
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using UnityEngine;

/// <summary>
/// The info screen. Each tab owns a content window made under m_win_panel. OnHide calls
/// OnHide on each of them before destroying them.
/// </summary>
public class InfoUIWinMediator : GWindow, INoticeResponder
{
	public GameObject m_btn_back;
	public GameObject m_win_panel;
	public UIGrid m_tab_grid;

	InfoModel mInfoModel;

	private IList<string> _noticeList = new string[]{
		 "gm_player_achievement_update",
		};

	/// <summary>
	/// Tab to select. It defaults to zhxx and keeps the last value passed to OnShow.
	/// </summary>
	infoType selectTabDef = infoType.zhxx;
    List<GWindow> listContentWin = new List<GWindow>();
	void Awake()
	{
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_back).onClick = onBackClick;
	}

	void onBackClick(GameObject go)
	{
        Common.ui.SwitchWin("UI/Main/MainUIWin", null, true);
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
			case "gm_player_achievement_update":
                onChengjiuUpdate();
				break;
		}
    }

    #endregion

    void onChengjiuUpdate()
    {
    }

	public override void OnShow(object data = null)
	{
        if (data != null)
        {
            // data must hold an infoType; null keeps the previous selection.
            selectTabDef = (infoType)data;
        }
        initTab();
		onChengjiuUpdate();
	}

	public override void OnHide()
	{
        for (int i = 0; i < listContentWin.Count;i++)
        {
            listContentWin[i].OnHide();
        }
        listContentWin.Clear();

		MyTools.DestroyChildren(m_tab_grid.gameObject);
		MyTools.DestroyChildren(m_win_panel);

	}
    void initTab()
    {
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        MyTools.DestroyChildren(m_win_panel);

        // These are the tabs to build; their order here is their order in the grid.
        infoType[] infotas = { infoType.zhxx };
        listContentWin.Clear();
        for (int i = 0; i < infotas.Length; i++)
		{
            InfoTabItem infotab = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Info/InfoTabItem").GetComponent<InfoTabItem>();
            infotab.info_type = infotas[i];
			GameObject go = null;
            switch (infotas[i])
            {
                case infoType.bsxx:
                    go = Common.res.AddChildLocal(m_win_panel, "UI/Info/BsxxUIWin");
                    break;
                case infoType.zhxx:
                    go = Common.res.AddChildLocal(m_win_panel, "UI/Info/ZhxxUIWin");
                    break;
                case infoType.cjxx:
                    go = Common.res.AddChildLocal(m_win_panel, "UI/Info/AchievementUIWin");
                    break;
            }

            // go comes from the case matching the type, and the GWindow on it is kept for OnHide.
            listContentWin.Add(go.GetComponent<GWindow>());
			infotab.setActivateWin(go);
			if(infotab.info_type == selectTabDef)
			{
				infotab.setSelectTab();
			}
		}
		// Lets the grid lay out the newly added items.
		m_tab_grid.repositionNow = true;
    }

}
