/*
 * Shows a store window of avatar pictures, sorting each entry of the player's headAvatarList into
 * a normal, an evolve and a team section, filtered by an all/own sub tab and a type dropdown, then
 * stacking the visible sections vertically. OnShow registers the window for notifications and
 * either rebuilds the list at once or first asks the models to refresh. Purchase and
 * picture-change results come back through NotifyHandler, which rebuilds the list or flips
 * selection flags in place. Two dictionaries map avatar ids to the created items, so selection can
 * change without a rebuild. A second component at the end fills one row from a StoreSporeVO.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;
/// <summary>
/// Implements INoticeResponder: NotificationList tells the facade which notification types to
/// deliver, and NotifyHandler routes each one.
/// </summary>
public class StoreRoleWin : GWindow,INoticeResponder
{
    public UIScrollView m_scroll_view_spore;
    public UIGrid m_sub_tab_grid;
    public UIGrid m_grid_normal;
    public UIGrid m_grid_jinhua;
    public UIGrid m_grid_zd;
    public GameObject m_role_pop;
    public UIGrid m_grid_pop;
    public UIScrollView m_scroll_pop;
    public GameObject m_rolepop_close;
    public GameObject m_rolepop_ok;
    public GameObject m_go_title_jinhua;
    public GameObject m_go_title_zd;
    public GameObject m_go_title_normal;

    public GameObject m_btn_roletype;
    public GameObject m_go_dropdown;
    public GameObject m_btn_all_type;
    public GameObject m_btn_normal_type;
    public GameObject m_btn_jh_type;
    public GameObject m_btn_zd_type;
    public UILabel m_txt_selecttype;
    public GameObject m_s_selectbg;
    public GameObject m_s_roletypebg;

    private InfoModel mInfoModel;
	private StoreModel mStoreModel;
    /// <summary>
    /// Collapsed scale for the dropdown: a Y scale of 0 flattens it, so tweening between
    /// Vector3.one and this vector opens or closes it.
    /// </summary>
    Vector3 tsvec = new Vector3(1,0,1);

    /// <summary>
    /// Every type listed here has a case in NotifyHandler.
    /// </summary>
    IList<string> _noticeList = new string[] {
                                                 "mv_refresh_character_succ",
                                                 "mv_change_picid_succ",
                                                 "mv_buy_role_succ",
                                             };
    
    /// <summary>
    /// Store items keyed by avatar id, with -2 for the free-avatar tile; a repeated id keeps only
    /// the last item written, so later selection updates reach only that one.
    /// </summary>
    Dictionary<int, StoreRoleItem> rStoreDic = new Dictionary<int, StoreRoleItem>();
    /// <summary>
    /// Popup items keyed by avatar id, with -1 for the random entry; hidepop empties it when the
    /// popup items are destroyed.
    /// </summary>
    Dictionary<int, StoreFreeRoleItem> rFreeStoreDic = new Dictionary<int, StoreFreeRoleItem>();
    /// <summary>
    /// Avatars with getType -1, collected by updateRoleList and consumed by openPop, so the popup
    /// shows what the last list build kept under the current sub tab.
    /// </summary>
    List<AvatarVO> show_free = new List<AvatarVO>();
    
    
    /// <summary>
    /// Models are looked up by name here; both the close and OK buttons of the popup only hide it.
    /// </summary>
    private void Awake()
	{
		mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

        UIEventListener.Get(m_rolepop_close).onClick = onRolePopClick;
        UIEventListener.Get(m_rolepop_ok).onClick = onRolePopClick;
        UIEventListener.Get(m_btn_roletype).onClick = onRoleTypeClick;
        UIEventListener.Get(m_btn_all_type).onClick = onRoleAllTypeClick;
        UIEventListener.Get(m_btn_normal_type).onClick = onRoleNormalTypeClick;
        UIEventListener.Get(m_btn_jh_type).onClick = onRoleEvolveTypeClick;
        UIEventListener.Get(m_btn_zd_type).onClick = onRoleTeamTypeClick;
        UIEventListener.Get(m_s_roletypebg).onClick = onCloseTypeClick;
    }
    /// <summary>
    /// True while the dropdown is open; onRoleTypeClick toggles it, and changeRoleType, OnShow and
    /// OnHide reset it.
    /// </summary>
    private bool isShowDownList = false;
    private void onRoleNormalTypeClick(GameObject go)
    {
        mStoreModel.cur_store_type = EStoreRoleType.normal;
        changeRoleType();
        
    }
    /// <summary>
    /// A click on the background behind the dropdown closes it without rebuilding the list.
    /// </summary>
    private void onCloseTypeClick(GameObject go)
    {
        changeRoleType(true);
    }
    private void onRoleTeamTypeClick(GameObject go)
    {
        mStoreModel.cur_store_type = EStoreRoleType.team;
        changeRoleType();
    }
    private void onRoleEvolveTypeClick(GameObject go)
    {
        mStoreModel.cur_store_type = EStoreRoleType.evolve;
        changeRoleType();
        
    }
    
    private void onRoleAllTypeClick(GameObject go)
    {
        mStoreModel.cur_store_type = EStoreRoleType.all;
        changeRoleType();
    }
    /// <summary>
    /// Closes the dropdown with a 0.1 second tween; unless isClose is set, it rebuilds the list for
    /// cur_store_type and scrolls back to the top, which is why each type handler writes
    /// cur_store_type first.
    /// </summary>
    private void changeRoleType(bool isClose = false)
    {
        TweenScale ts = TweenScale.Begin(m_go_dropdown, 0.1f, tsvec);
        // Setting from after Begin makes the tween always start at full size, even if the dropdown
        // was already collapsed.
        ts.from = Vector3.one;
        isShowDownList = false;
        if (!isClose)
        {
            updateRoleList();
            m_scroll_view_spore.ResetPos();
        }
    }

    private void onRoleTypeClick(GameObject go)
    {
        if (isShowDownList)
        {
            changeRoleType(true);
        }
        else
        {
            isShowDownList = true;
            
            TweenScale ts = TweenScale.Begin(m_go_dropdown, 0.1f, Vector3.one);
            ts.from = tsvec;
            // Moves the highlight bar to the y of the button for the current type, so the open
            // list shows which filter is active.
            switch (mStoreModel.cur_store_type)
            {
                case EStoreRoleType.all:
                    m_s_selectbg.transform.localPosition = new Vector3(0, m_btn_all_type.transform.localPosition.y);
                    break;
                case EStoreRoleType.normal:
                    m_s_selectbg.transform.localPosition = new Vector3(0, m_btn_normal_type.transform.localPosition.y);
                    break;
                case EStoreRoleType.evolve:
                    m_s_selectbg.transform.localPosition = new Vector3(0, m_btn_jh_type.transform.localPosition.y);
                    break;
                case EStoreRoleType.team:
                    m_s_selectbg.transform.localPosition = new Vector3(0, m_btn_zd_type.transform.localPosition.y);
                    break;
                default:
                    break;
            }
        }
    }

    private void onRolePopClick(GameObject go)
    {
        hidepop();
    }
    public IList<string> NotificationList()
    {
        return _noticeList;
    }
    /// <summary>
    /// The Body of the two id-carrying notifications is unboxed as an int picture id; types not
    /// listed are ignored.
    /// </summary>
    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_refresh_character_succ":
                onRefreshCharacter();
                break;
            case "mv_change_picid_succ":
                onChangePicIDSucc((int)note.Body);
                break;
            case "mv_buy_role_succ":
                onRoleSucc((int)note.Body);
                break;
        }
    }
    /// <summary>
    /// After a purchase, asks to equip the bought picture and then to refresh the character data.
    /// </summary>
    private void onRoleSucc(int picId)
    {
        mInfoModel.DoChangePicAsk(picId);
        mInfoModel.DoRefreshCharacterAsk();
    }
    /// <summary>
    /// Updates selection flags in place rather than rebuilding: only items whose id matches pid
    /// stay selected.
    /// </summary>
    private void onChangePicIDSucc(int pid)
    {
        foreach (StoreRoleItem rs in rStoreDic.Values)
        {
            if (rs.vo.id == pid)
            {
                rs.isSelect = true;
            }
            else
            {
                rs.isSelect = false;
            }
        }
        // The free tile counts as selected when pid is -1 or its static getType is -1, the same
        // rule updateRoleList uses; with pid -1, the tile and the popup's random entry are
        // selected and every other item is cleared.
        if (rStoreDic.ContainsKey(-2))
        {
            bool isFree = false;
            if (pid != -1)
            {
                isFree = StaticDataModel.getBallSaticVO(pid).getType == -1;
            }
            else
            {
                isFree = true;
            }
            rStoreDic[-2].isSelect = isFree;
        }
        foreach (StoreFreeRoleItem rf in rFreeStoreDic.Values)
        {
            if (rf.vo.id == pid)
            {
                rf.isSelect = true;
            }
            else
            {
                rf.isSelect = false;
            }
        }
    }
    private void onRefreshCharacter()
    {
        updateRoleList();
    }
    
    /// <summary>
    /// Rebuilds all three sections: clears items and dictionaries, sorts avatars into lists by
    /// local.showType and sub tab, creates an item per avatar for each section the dropdown type
    /// allows, then stacks titles and grids with curY and refreshes the dropdown label.
    /// </summary>
    private void updateRoleList()
    {
        hidepop();

        rStoreDic.Clear();
        rFreeStoreDic.Clear();
        MyTools.DestroyChildren(m_grid_normal.gameObject);
        MyTools.DestroyChildren(m_grid_jinhua.gameObject);
        MyTools.DestroyChildren(m_grid_zd.gameObject);

        show_free.Clear();
        List<AvatarVO> normal = new List<AvatarVO>();
        List<AvatarVO> evolve = new List<AvatarVO>();
        List<AvatarVO> team = new List<AvatarVO>();

        // Layout starts at the normal title and moves downward; every later title and grid is
        // placed relative to it.
        float curY = m_go_title_normal.transform.localPosition.y;

        for (int i = 0; i < mInfoModel.selfRoleVO.headAvatarList.Count; i++)
        {
            AvatarVO tvo = mInfoModel.selfRoleVO.headAvatarList[i];
            // showType 1 feeds the evolve section. An owned avatar is listed without progress if
            // it is its own final stage, with progress if it has a next stage, and not at all
            // otherwise.
            if (tvo.local.showType == 1)
            {
                if (tvo.isGet)
                {
                    //满星已进化过头像
                    if (tvo.local.baseIdMaxId == tvo.id)
                    {
                        tvo.isShowJindu = false;
                        tvo.isHeCheng = false;
                        evolve.Add(tvo);
                    }
                    else if (tvo.local.nextId != -1)
                    {
                        tvo.isShowJindu = true;
                        tvo.isHeCheng = false;
                        mInfoModel.checkJinDu(tvo, true);

                        evolve.Add(tvo);
                    }
                }
                // Unowned evolve avatars are only considered on the all sub tab, and only when
                // their base is not owned either.
                if (subtype != EStoreSubType.own)
                {
                    if (!tvo.isGet)
                    {
                        if (!tvo.isGetBase)
                        {

                            // For an unowned getType 1 base with star 0, a fresh VO of the final
                            // stage is listed instead, marked isHeCheng and with progress checked.
                            if (tvo.local.getType == 1)
                            {
                                if (tvo.local.star == 0)
                                {
                                    AvatarVO jh = AvatarVO.Parse(tvo.local.baseIdMaxId);
                                    jh.isShowJindu = true;
                                    jh.isHeCheng = true;
                                    mInfoModel.checkJinDu(jh, true);
                                    evolve.Add(jh);
                                }
                            }
                            else//新加 加载合成界面本该存在的头像 不影响其他
                            {
                                if (tvo.local.getType == 1 && tvo.local.id == tvo.local.baseIdMaxId)
                                {
                                    tvo.isHeCheng = false;
                                    mInfoModel.checkJinDu(tvo, true);
                                    evolve.Add(tvo);
                                }
                                // Unowned getType 0 avatars priced with costType 0 or 1 are listed
                                // in the evolve section without the isHeCheng mark.
                                if (tvo.local.getType == 0)//添加战队专属和活动待领取
                                {
                                    if (tvo.local.costType == 0 || tvo.local.costType == 1)
                                    {
                                        if (!tvo.isGet || tvo.lastDay != -1)
                                        {
                                            tvo.isHeCheng = false;
                                            evolve.Add(tvo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (tvo.local.showType == 2)//战队专属
            {
                // Team avatars: all of them on the all sub tab, only owned ones on the own tab.
                if (subtype == EStoreSubType.all)
                {
                    team.Add(tvo);
                }
                else
                {
                    if (tvo.isGet)
                    {
                        team.Add(tvo);
                    }
                }
            }
            else
            {

                // Any other showType goes to the normal section, except getType -1 avatars, which
                // only appear in the free popup.
                if (subtype == EStoreSubType.all)
                {
                    if (tvo.local.getType == -1)
                    {
                        show_free.Add(tvo);
                    }
                    else
                    {
                        normal.Add(tvo);
                    }
                }
                else
                {
                    if (tvo.isGet)
                    {
                        if (tvo.local.getType == -1)
                        {
                            show_free.Add(tvo);
                        }
                        else
                        {
                            normal.Add(tvo);
                        }
                    }
                }
            }
        }
        
        // sortIdAsc puts higher sortId first: sortIds 3, 7, 5 come out as 7, 5, 3.
        normal.Sort(sortIdAsc);

        MyTools.DestroyChildren(m_grid_normal.gameObject);
        // The all type shows every section; each other type shows only its own.
        bool isNormal = mStoreModel.cur_store_type == EStoreRoleType.all || mStoreModel.cur_store_type == EStoreRoleType.normal;
        bool isEvolve = mStoreModel.cur_store_type == EStoreRoleType.all || mStoreModel.cur_store_type == EStoreRoleType.evolve;
        bool isTeam = mStoreModel.cur_store_type == EStoreRoleType.all || mStoreModel.cur_store_type == EStoreRoleType.team;
        if (isNormal)
        {
            // A tile with id -2 leads the normal grid; its picture opens the free popup instead of
            // offering a purchase.
            AvatarVO itemfree = new AvatarVO();
            itemfree.id = -2;
            StoreRoleItem freeItem = Common.res.AddChildLocal(m_grid_normal.gameObject, "UI/Store/StoreRoleItem").GetComponent<StoreRoleItem>();
            freeItem.vo = itemfree;
            bool isFree = false;
            if (mInfoModel.selfRoleVO.picId != -1)
            {
                isFree = StaticDataModel.getBallSaticVO(mInfoModel.selfRoleVO.picId).getType == -1;
            }
            else
            {
                isFree = true;
            }
            freeItem.isSelect = isFree;
            rStoreDic[itemfree.id] = freeItem;
            
                UIEventListener.Get(freeItem.m_t_pic_free.gameObject).onClick = onFreeChangeClick;
           
            for (int i = 0; i < normal.Count; i++)
            {
                AvatarVO rvo = normal[i];
                StoreRoleItem roleitem = Common.res.AddChildLocal(m_grid_normal.gameObject, "UI/Store/StoreRoleItem").GetComponent<StoreRoleItem>();
                roleitem.vo = rvo;

                if (rvo.id == mInfoModel.selfRoleVO.picId)
                {
                    roleitem.isSelect = true;
                }
                else
                {
                    roleitem.isSelect = false;
                }
                
                // The buy button starts a purchase; a click on the picture opens its get-way
                // popup.
                UIEventListener.Get(roleitem.m_btn_buy.gameObject).onClick = onBuyRoleClick;
                UIEventListener.Get(roleitem.m_t_pic.gameObject).onClick = onEvolveRoleInfoClick;
                rStoreDic[rvo.id] = roleitem;
            }
            // repositionNow lets the grid lay out the new children itself.
            m_grid_normal.repositionNow = true;
        }
        evolve.Sort(sortIdAsc);
        
        
        MyTools.DestroyChildren(m_grid_jinhua.gameObject);
        if (isEvolve)
        {
            for (int i = 0; i < evolve.Count; i++)
            {
                AvatarVO rvo = evolve[i];
                StoreRoleItem roleitem = Common.res.AddChildLocal(m_grid_jinhua.gameObject, "UI/Store/StoreRoleItem").GetComponent<StoreRoleItem>();
                roleitem.vo = rvo;

                if (rvo.id == mInfoModel.selfRoleVO.picId)
                {
                    roleitem.isSelect = true;
                }
                else
                {
                    roleitem.isSelect = false;
                }

                    UIEventListener.Get(roleitem.m_btn_buy.gameObject).onClick = onBuyRoleClick;
                UIEventListener.Get(roleitem.m_t_pic.gameObject).onClick = onEvolveRoleInfoClick;
                rStoreDic[rvo.id] = roleitem;
            }
            m_grid_jinhua.repositionNow = true;
        }
        team.Sort(sortIdAsc);
        MyTools.DestroyChildren(m_grid_zd.gameObject);
        if (isTeam)
        {
            for (int i = 0; i < team.Count; i++)
            {
                AvatarVO rvo = team[i];
                StoreRoleItem roleitem = Common.res.AddChildLocal(m_grid_zd.gameObject, "UI/Store/StoreRoleItem").GetComponent<StoreRoleItem>();
                roleitem.vo = rvo;

                if (rvo.id == mInfoModel.selfRoleVO.picId)
                {
                    roleitem.isSelect = true;
                }
                else
                {
                    roleitem.isSelect = false;
                }
                UIEventListener.Get(roleitem.m_btn_buy.gameObject).onClick = onBuyRoleClick;
               
                UIEventListener.Get(roleitem.m_t_pic.gameObject).onClick = onEvolveRoleInfoClick;
                rStoreDic[rvo.id] = roleitem;
            }
            m_grid_zd.repositionNow = true;
        }
        //==============位置修正===========================
        if (isNormal)
        {
            // Leaves 25 units below the title, then offsets by half a cell because the grid is
            // placed at its first row's centre. Example: 5 avatars plus the free tile, maxPerLine
            // 4, cellHeight 100, curY 0: the grid goes at -75, ceil(6/4)=2 rows, so curY ends at
            // -75-(200-50) = -225.
            curY -= 25;
            curY -= m_grid_normal.cellHeight * 0.5f;
            m_grid_normal.transform.localPosition = new Vector3(m_grid_normal.transform.localPosition.x, curY, 0);
            curY -= m_grid_normal.cellHeight * Mathf.CeilToInt((normal.Count + 1) * 1.0f / m_grid_normal.maxPerLine) - m_grid_normal.cellHeight * 0.5f;
        }
        else
        {
            // With the normal section hidden, moving up 25 cancels the next section's 25 drop, so
            // the evolve title lands where the normal title sat.
            curY += 25;
            
        }
        m_go_title_normal.SetActive(isNormal);
        if (isEvolve)
        {
            curY -= 25;
            m_go_title_jinhua.transform.localPosition = new Vector3(0, curY, 0);
            curY -= 25;
            curY -= m_grid_jinhua.cellHeight * 0.5f;
            m_grid_jinhua.transform.localPosition = new Vector3(m_grid_jinhua.transform.localPosition.x, curY, 0);
            // Same row count as above but without the extra free tile.
            curY -= m_grid_jinhua.cellHeight * Mathf.CeilToInt(evolve.Count * 1.0f / m_grid_jinhua.maxPerLine) - m_grid_jinhua.cellHeight * 0.5f;
        }
        m_go_title_jinhua.SetActive(isEvolve);
        if (isTeam)
        {
            // Team is the last section, so curY is not advanced past its rows.
            curY -= 25;
            m_go_title_zd.transform.localPosition = new Vector3(0, curY,0);
            curY -= 25;
            curY -= m_grid_zd.cellHeight * 0.5f;
            m_grid_zd.transform.localPosition = new Vector3(m_grid_zd.transform.localPosition.x,curY,0);
        }
        m_go_title_zd.SetActive(isTeam);
        setStoreType();
    }
    /// <summary>
    /// Hides the type button and dropdown when isZdStore is set, and shows the localized name of
    /// the current type.
    /// </summary>
    private void setStoreType()
    {
        m_btn_roletype.SetActive(!mStoreModel.isZdStore);
        m_go_dropdown.SetActive(!mStoreModel.isZdStore);
        switch (mStoreModel.cur_store_type)
        {
            case EStoreRoleType.all:
                m_txt_selecttype.text = Lang.Get("m_e_store_role_type_all");
                break;
            case EStoreRoleType.evolve:
                m_txt_selecttype.text = Lang.Get("m_e_store_role_type_evolve");
                break;
            case EStoreRoleType.team:
                m_txt_selecttype.text = Lang.Get("m_e_store_role_type_team");
                break;
            case EStoreRoleType.normal:
                m_txt_selecttype.text = Lang.Get("m_e_store_role_type_normal");
                break;
        }
    }
    /// <summary>
    /// The clicked picture's grandparent holds the StoreRoleItem, so this relies on the prefab's
    /// hierarchy; a null vo opens nothing.
    /// </summary>
    private void onEvolveRoleInfoClick(GameObject go)
    {
        AvatarVO tvo = go.transform.parent.parent.GetComponent<StoreRoleItem>().vo;
        if (tvo != null)
        {
             Common.ui.OpenPopUpWindow("UI/Evolve/RoleGetWayPop", tvo, true);
        }
    }

    private void onFreeChangeClick(GameObject go)
    {
        openPop();
    }
    /// <summary>
    /// Rebuilds the popup every time it opens: the random entry with id -1 first, then each
    /// show_free avatar, marking whichever matches the current picId.
    /// </summary>
    private void openPop()
    {
        m_role_pop.SetActive(true);
        MyTools.DestroyChildren(m_grid_pop.gameObject);
        m_scroll_pop.ResetPos();
        AvatarVO itemfree = new AvatarVO();
        itemfree.id = -1;
        StoreFreeRoleItem randomItem = Common.res.AddChildLocal(m_grid_pop.gameObject, "UI/Store/StoreFreeRoleItem").GetComponent<StoreFreeRoleItem>();
        randomItem.vo = itemfree;

        if (itemfree.id == mInfoModel.selfRoleVO.picId)
        {
            randomItem.isSelect = true;
        }
        else
        {
            randomItem.isSelect = false;
        }
        UIEventListener.Get(randomItem.m_t_random.gameObject).onClick = onChangeFreeRoleInfoClick;
        rFreeStoreDic[itemfree.id] = randomItem;

        for (int i = 0; i < show_free.Count; i++)
        {
            AvatarVO rvo = show_free[i];
            StoreFreeRoleItem roleitem = Common.res.AddChildLocal(m_grid_pop.gameObject, "UI/Store/StoreFreeRoleItem").GetComponent<StoreFreeRoleItem>();
            roleitem.vo = rvo;

            if (rvo.id == mInfoModel.selfRoleVO.picId)
            {
                roleitem.isSelect = true;
            }
            else
            {
                roleitem.isSelect = false;
            }
            UIEventListener.Get(roleitem.m_t_pic.gameObject).onClick = onChangeFreeRoleInfoClick;
            rFreeStoreDic[rvo.id] = roleitem;
        }
        m_grid_pop.repositionNow = true;
    }
    /// <summary>
    /// Owned pictures and the random entry (-1) are sent as a change request; anything else shows
    /// the PIC_NOT_FIND error text.
    /// </summary>
    private void onChangeFreeRoleInfoClick(GameObject go)
    {
        AvatarVO tvo = go.transform.parent.parent.GetComponent<StoreFreeRoleItem>().vo;
        if (tvo != null)
        {
            if (tvo.isGet || tvo.id == -1)
            {
                mInfoModel.DoChangePicAsk(tvo.id);
            }
            else
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(StaticDataModel.errorCodeVODic[ErrorCode.PIC_NOT_FIND]));
            }
        }
    }
    /// <summary>
    /// Clearing rFreeStoreDic along with the destroyed items keeps onChangePicIDSucc from touching
    /// popup items that no longer exist.
    /// </summary>
    private void hidepop()
    {
        MyTools.DestroyChildren(m_grid_pop.gameObject);
        m_scroll_pop.ResetPos();
        rFreeStoreDic.Clear();
        m_role_pop.SetActive(false);
    }
    /// <summary>
    /// Same rule as onChangeFreeRoleInfoClick, applied to a StoreRoleItem.
    /// </summary>
    private void onChangeRoleInfoClick(GameObject go)
    {
        AvatarVO tvo = go.transform.parent.parent.GetComponent<StoreRoleItem>().vo;
        if (tvo != null)
        {
            if (tvo.isGet || tvo.id == -1)
            {
                mInfoModel.DoChangePicAsk(tvo.id);
            }
            else
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(StaticDataModel.errorCodeVODic[ErrorCode.PIC_NOT_FIND]));
            }
        }
    }
    /// <summary>
    /// The clicked VO is kept in stroeRoleVO because the alert callbacks receive only an int.
    /// costType picks the currency: 1 coin, 0 rmb, 2 team contribution (team_gxb); other values do
    /// nothing. Example: cost 100 with 80 coin shows coin_less_tip instead of a confirmation.
    /// </summary>
    private void onBuyRoleClick(GameObject go)
    {
       
        stroeRoleVO = go.transform.parent.parent.GetComponent<StoreRoleItem>().vo;
        if (stroeRoleVO.local.costType == 1)//金币购买
        {
            if (mInfoModel.selfRoleVO.coin < stroeRoleVO.local.cost)
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
            }
            else
            {
                Alert.ShowAlert(callRoleCoin, Lang.Get("store_buy_role_coin_tip", new object[] { stroeRoleVO.local.cost }));
            }
        }
        else if (stroeRoleVO.local.costType == 0)//RMB购买
        {
            if (mInfoModel.selfRoleVO.rmb < stroeRoleVO.local.cost)
            {
                // When rmb falls short and any payment channel is open, the alert offers the pay
                // window through callPayBack; otherwise only a tip is shown.
                if (Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
                {
                    Alert.ShowAlert(callPayBack, Lang.Get("rmb_less_tip") + "," + Lang.Get("go_buy_pay_tip"));
                }
                else
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
                }

            }
            else
            {
                Alert.ShowAlert(callRoleRmb, Lang.Get("store_buy_role_rmb_tip", new object[] { stroeRoleVO.local.cost }));
            }
        }
        else if (stroeRoleVO.local.costType == 2)//战队贡献值购买
        {
            if (mInfoModel.selfRoleVO.team_gxb < stroeRoleVO.local.cost)
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("team_gxz_less_tip"));
            }
            else
            {
                 // Team contribution purchases share the rmb callback, which sends the same buy
                 // request.
                 Alert.ShowAlert(callRoleRmb, Lang.Get("store_buy_role_gxb_tip", new object[] { stroeRoleVO.local.cost }));
            }
        }
      
    }
    /// <summary>
    /// An isOk of 1 means the alert was confirmed.
    /// </summary>
    private void callPayBack(int isOk)
    {



        if (isOk == 1)
        {
            Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin", null, true);
        }
    }
    /// <summary>
    /// The avatar the last buy click targeted; each click overwrites it before its alert is
    /// confirmed.
    /// </summary>
    AvatarVO stroeRoleVO;
    /// <summary>
    /// Sends the buy request for the stored avatar once confirmed; a result arrives as
    /// mv_buy_role_succ.
    /// </summary>
    private void callRoleRmb(int isOk)
    {
        if (isOk == 1)
        {
            mStoreModel.DoBuyPicAsk(stroeRoleVO.id);
        }
    }
    private void callRoleCoin(int isOk)
    {
        if (isOk == 1)
        {
            mStoreModel.DoBuyPicAsk(stroeRoleVO.id);
        }
    }
    /// <summary>
    /// Descending by local.sortId despite the name; equal sortIds compare as 0.
    /// </summary>
    public static int sortIdAsc(AvatarVO a, AvatarVO b)
    {
        if (a.local.sortId < b.local.sortId) return 1;
        else if (a.local.sortId > b.local.sortId) return -1;
        else return 0;
    }

    /// <summary>
    /// 每次打开窗口会调用
    /// </summary>
    /// <param name="data">不同地方打开时传不同的参数，具体查看具体的窗口</param>
    public override void OnShow(object data = null)
    {
        // Starts with the dropdown collapsed and the popup hidden; data is not read.
        isShowDownList = false;
        m_go_dropdown.transform.localScale = tsvec;
        hidepop();
        // Registered before any request is sent, so the responses' notifications reach
        // NotifyHandler.
        Common.facade.RegisterResponder(this);
        initSub();
        // When either update flag is 1, the list is built later from the refresh notification;
        // otherwise it is built immediately from cached data.
        if (ClientSocketState.gm_player_head_update == 1 || ClientSocketState.gm_player_item_update == 1)
        {
            mInfoModel.DoGetItemPkgAsk();
            mInfoModel.DoRefreshCharacterAsk();
        }
        else
        {
            updateRoleList();
        }
    }

    /// <summary>
    /// Recreates the all and own tabs and marks the one matching subtype.
    /// </summary>
    void initSub()
    {
        MyTools.DestroyChildren(m_sub_tab_grid.gameObject);

        EStoreSubType[] list = new EStoreSubType[] { EStoreSubType.all, EStoreSubType.own };
        for (int i = 0; i < list.Length; i++)
        {
            StoreSubTabItem item = Common.res.AddChildLocal(m_sub_tab_grid.gameObject, "UI/Store/StoreSubTabItem").GetComponent<StoreSubTabItem>();
            item.info_type = list[i];
            if (item.info_type == subtype)
            {
                item.setSelectTab();
            }
            UIEventListener.Get(item.gameObject).onClick = onSubTypeClick;
        }
        m_sub_tab_grid.repositionNow = true;
    }

    /// <summary>
    /// Not reset on show or hide, so the chosen sub tab persists between openings.
    /// </summary>
    EStoreSubType subtype = EStoreSubType.all;
    /// <summary>
    /// Rebuilds only when a different tab is clicked.
    /// </summary>
    void onSubTypeClick(GameObject go)
    {
        StoreSubTabItem tabItem = go.GetComponent<StoreSubTabItem>();
        if (tabItem.info_type != subtype)
        {
            subtype = tabItem.info_type;
            updateRoleList();
            m_scroll_view_spore.ResetPos();
        }
    }

    /// <summary>
    /// 每次关闭窗口会调用
    /// </summary>
    public override void OnHide()
    {
        // Unregisters first, then destroys every created item, clears the caches and collapses the
        // dropdown, mirroring OnShow.
        Common.facade.RemoveResponder(this);
        MyTools.DestroyChildren(m_grid_normal.gameObject);
        MyTools.DestroyChildren(m_grid_jinhua.gameObject);
        MyTools.DestroyChildren(m_grid_zd.gameObject);
        m_scroll_view_spore.ResetPos();

        hidepop();
        show_free.Clear();
        rFreeStoreDic.Clear();
        rStoreDic.Clear();

        isShowDownList = false;
        m_go_dropdown.transform.localScale = tsvec;
    }
}

/// <summary>
/// Row for a StoreSporeVO; assigning vo fills every widget at once, except the picture, which loads
/// asynchronously.
/// </summary>
public class StoreSporeItem : MonoBehaviour
{
    public GameObject m_btn_buy;
    public UILabel m_txt_name;
    public UITexture m_t_pic;
    public UILabel m_txt_desc;
    public UILabel m_txt_day;
    public UILabel m_txt_last_day;
    public UILabel m_txt_cost;
    public UISprite m_s_icon;
    public GameObject m_go_select;
    private StoreSporeVO mvo;
    public StoreSporeVO vo
    {
        get { return mvo; }
        set
        {
            mvo = value;
            // The texture is assigned and shown only when the load callback runs, which may come
            // after the rest of the row is filled.
            Common.res.GetSporePicId(mvo.local.icon, (asset) =>
            {
                m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_pic.gameObject.SetActive(true);
            });

            m_txt_name.text = mvo.local.name;
            // A time of -1 is shown as the forever label; otherwise the number is followed by the
            // day text.
            if (mvo.local.time == -1)
            {
                m_txt_day.text = Lang.Get("txt_day_forever");
            }
            else
            {
                m_txt_day.text = mvo.local.time + Lang.Get("txt_day");
            }
            m_txt_last_day.gameObject.SetActive(false);
            m_txt_last_day.text = string.Empty;
            m_btn_buy.SetActive(true);
            // coinType -1 hides the buy button; 1 and 0 choose the icon sprite and show the price,
            // and any other value leaves icon and price as they were.
            if (mvo.local.coinType == -1)
            {
                m_btn_buy.SetActive(false);
            }
            else if (mvo.local.coinType == 1)
            {
                m_s_icon.spriteName = "zuans";
                m_txt_cost.text = mvo.local.price.ToString();
            }
            else if (mvo.local.coinType == 0)
            {
                m_s_icon.spriteName = "jinb";
                m_txt_cost.text = mvo.local.price.ToString();
            }
            // For owned entries a timeOver of "-1" reads forever and hides the buy button;
            // otherwise it is parsed as an int, with a failed parse leaving 0, and formatted by
            // DayFormat.
            if (mvo.isGet)
            {
                m_txt_last_day.gameObject.SetActive(true);
                if (mvo.timeOver == "-1")
                {
                    m_txt_last_day.text = Lang.Get("txt_day_forever");
                    m_btn_buy.SetActive(false);
                }
                else
                {
                    int _leftTime = 0;
                    int.TryParse(mvo.timeOver, out _leftTime);
                    m_txt_last_day.text = MyTools.DayFormat(_leftTime);
                }
            }
            m_s_icon.MakePixelPerfect();
            // Scaled after MakePixelPerfect so the 0.7 factor applies to the sprite's native size.
            m_s_icon.transform.localScale = new Vector3(0.7f, 0.7f, 1);
            m_go_select.SetActive(mvo.isSelect);
        }
    }
}
