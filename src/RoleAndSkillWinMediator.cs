/*
 * Shows a two-tab window of the player's role data from InfoModel.selfRoleVO: the js tab lists a
 * random-avatar entry and the owned head avatars, and the equip tab lists equipment. OnShow
 * registers for notices, rebuilds the tab strip and calls updateList. updateList destroys and
 * recreates the active list and refills avatarDic or equipDic, keyed by id. Clicks only send
 * change requests to InfoModel; the highlight moves when the matching success notice arrives and
 * onPicSucc or onEquipSucc look the id up in those dictionaries. OnHide unregisters, clears the
 * grids and resets the tab to js and the current selections.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
public class RoleAndSkillWinMediator : GWindow, INoticeResponder {
    //tab
    public UIGrid m_grid_roletab;
    public UnityEngine.GameObject m_go_role;
    public UnityEngine.GameObject m_go_skill;

    public UIScrollView m_scroll_role;
    public UIGrid m_grid_role;

    public UIScrollView m_scroll_skill;
    public UIGrid m_grid_skill;
    private InfoModel mInfoModel;

    /// <summary>
    /// Tab that updateList builds; OnShow may overwrite it from its data argument, and OnHide sets
    /// it back to js.
    /// </summary>
    private ERoleTab selectTabDef;

    /// <summary>
    /// Id-to-item maps for the list currently built. They are cleared on every updateList, so
    /// notices only touch live items.
    /// </summary>
    private Dictionary<int, AvatarItem> avatarDic = new Dictionary<int, AvatarItem>();
    private Dictionary<int, EquipItem> equipDic = new Dictionary<int, EquipItem>();

    private IList<string> _noticeList = new string[] {
        NoticeDef.mv_change_picid_succ,
        NoticeDef.mv_change_equip_succ,
        NoticeDef.mv_refresh_character_succ,
        NoticeDef.mv_refresh_equips_succ
    };
    /// <summary>
    /// Items currently highlighted; the random-avatar entry is tracked separately through aritem,
    /// which uses picId -1.
    /// </summary>
    private AvatarItem curAvatarItem;
    private EquipItem curEquipItem;
    private AvatarRandomItem aritem;
    void Awake() {
        mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
    }
    public IList<string> NotificationList() {
        return _noticeList;
    }

    public void NotifyHandler(INotification note) {
        switch (note.Type) {
            case NoticeDef.mv_change_picid_succ:
                onPicSucc((int)note.Body);
                break;
            case NoticeDef.mv_change_equip_succ:
                onEquipSucc((int)note.Body);
                break;
            case NoticeDef.mv_refresh_character_succ:
            // Both refresh notices rebuild the current tab from the model.
            case NoticeDef.mv_refresh_equips_succ:
                onRefrshSucc();
                break;
        }
    }

    private void onRefrshSucc() {
        updateList();
    }

    private void onEquipSucc(int equipId) {
        // Clears the previous highlight, then highlights the item for equipId; -1, or an id not in
        // the list built for the current tab, leaves nothing selected.
        if (curEquipItem != null) {
            curEquipItem.isSelect = false;
        }
        if (equipId != -1 && equipDic.ContainsKey(equipId)) {
            equipDic[equipId].isSelect = true;
            curEquipItem = equipDic[equipId];
        } else {
            curEquipItem = null;
        }
    }

    private void onPicSucc(int picId) {
        if (curAvatarItem != null) {
            curAvatarItem.isSelect = false;
        }
        // -1 stands for the random-avatar entry: it is highlighted and no regular item is tracked.
        // For a known id the random entry is unhighlighted instead; an id missing from avatarDic
        // only clears the old highlight.
        if(picId==-1){
            aritem.isSelect = true;
            curAvatarItem = null;
        }else if(avatarDic.ContainsKey(picId)){
            aritem.isSelect = false;
            avatarDic[picId].isSelect = true;
            curAvatarItem = avatarDic[picId];
        }
    }

    public override void OnShow(System.Object data = null) {
        Common.facade.RegisterResponder(this);
        // data, when given, is cast to ERoleTab; without it the current selectTabDef stays, which
        // OnHide sets to js.
        if(data!=null){
            selectTabDef = (ERoleTab)data;
        }
        m_scroll_role.ResetPos();
        m_scroll_skill.ResetPos();
        MyTools.DestroyChildren(m_grid_role.gameObject);
        MyTools.DestroyChildren(m_grid_skill.gameObject);
        MyTools.DestroyChildren(m_grid_roletab.gameObject);
        initTab();
    }
    public override void OnHide() {
        Common.facade.RemoveResponder(this);
        m_scroll_role.ResetPos();
        m_scroll_skill.ResetPos();
        MyTools.DestroyChildren(m_grid_role.gameObject);
        MyTools.DestroyChildren(m_grid_skill.gameObject);
        MyTools.DestroyChildren(m_grid_roletab.gameObject);
        //reset
        selectTabDef = ERoleTab.js;
        curAvatarItem = null;
        curEquipItem = null;
    }
    /// <summary>
    /// 初始化tab
    /// </summary>
    private void initTab() {
        MyTools.DestroyChildren(m_grid_roletab.gameObject);
        ERoleTab[] roletabs = new ERoleTab[] { 
            ERoleTab.js,ERoleTab.equip
        };
        for (int i = 0; i < roletabs.Length; i++) {
            RoleTabItem item = Common.res.AddChildLocal(m_grid_roletab.gameObject, UIDefs.RoleTabItem).GetComponent<RoleTabItem>();
            item.info_type = roletabs[i];
            // Only the tab matching selectTabDef is marked selected when the strip is built.
            if (item.info_type == selectTabDef) {
                item.setSelectTab();
            }
            UIEventListener.Get(item.gameObject).onClick = onTabClick;
        }
        m_grid_roletab.repositionNow = true;
        updateList();
    }

    private void updateDoGetList() {
        // When the shown tab's update flag in ClientSocketState equals 1, its new-state flag is
        // set to 1 and a refresh is requested. The reply arrives as a refresh notice, which calls
        // updateList again.
        if (selectTabDef == ERoleTab.js&& ClientSocketState.gm_player_head_update==1) {
            ClientSocketState.headNewState = 1;
            mInfoModel.DoRefreshCharacterAsk();
        }else if (selectTabDef == ERoleTab.equip&&ClientSocketState.gm_player_equip_update==1 ) {
            ClientSocketState.equipNewState = 1;
            mInfoModel.DoRefreshEquipsAsk();
        }
    }
    void onTabClick(GameObject go) {
        RoleTabItem item = go.GetComponent<RoleTabItem>();
        // Clicking the tab already shown does nothing; otherwise the list is rebuilt for the new
        // tab.
        if (item.info_type != selectTabDef) {
            selectTabDef = item.info_type;
            updateList();
        }
    }
    /// <summary>
    /// 根据Tab 更新界面
    /// </summary>
    private void updateList() {
        // Fires any pending refresh request first, then hides both panels and destroys both grids
        // so that only the selected tab is rebuilt.
        updateDoGetList();
        m_go_role.SetActive(false);
        m_go_skill.SetActive(false);
        m_scroll_role.ResetPos();
        MyTools.DestroyChildren(m_grid_role.gameObject);
        m_scroll_skill.ResetPos();
        MyTools.DestroyChildren(m_grid_skill.gameObject);
        avatarDic.Clear();
        equipDic.Clear();
        if (selectTabDef == ERoleTab.js) {
            m_go_role.SetActive(true);
            aritem = Common.res.AddChildLocal(m_grid_role.gameObject, UIDefs.AvatarRandomItem).GetComponent<AvatarRandomItem>();
            // The random-avatar entry always comes first with picId -1, and it is highlighted when
            // the role's picId is also -1.
            aritem.picId = -1;
            if (mInfoModel.selfRoleVO.picId == aritem.picId) {
                aritem.isSelect = true;
            }else{
                aritem.isSelect = false;
            }
            UIEventListener.Get(aritem.gameObject).onClick = onSetPicIdClick;
            List<AvatarVO> list = new List<AvatarVO>();
            for (int i = 0; i < mInfoModel.selfRoleVO.headAvatarList.Count; i++) {
                AvatarVO vo = mInfoModel.selfRoleVO.headAvatarList[i];
                // Keeps avatars with isGetBase whose local.star is between 1 and maxGetStar. With
                // maxGetStar 3: star 0 is skipped, star 2 is kept with lastDay set to -1 on the
                // model's own VO, star 3 is kept unchanged, and star 4 is skipped.
                if (vo.isGetBase) {
                    if (vo.local.star <= vo.maxGetStar) {
                        if (vo.local.star <= 0) {
                            //not get
                        } else {
                            if (vo.local.star < vo.maxGetStar) {
                                vo.lastDay = -1;
                            }
                            list.Add(vo);
                        }
                    }
                }
            }
            for (int i = 0; i < list.Count; i++) {
                AvatarVO vo = list[i];
                AvatarItem item = Common.res.AddChildLocal(m_grid_role.gameObject, UIDefs.AvatarItem).GetComponent<AvatarItem>();
                item.vo = vo;
                if (mInfoModel.selfRoleVO.picId == vo.id) {
                    item.isSelect = true;
                    curAvatarItem = item;
                }
                // With playAnimNum 9, items at indices 0 to 7 start inactive, and the grid is
                // flagged to play its animation.
                m_grid_role.playAnimNum = 9;
                if (i < m_grid_role.playAnimNum-1) {
                    item.gameObject.SetActive(false);
                }
                // Dictionary.Add throws on a repeated key, so avatars that pass the filter need
                // distinct ids; the same holds for equipList below.
                avatarDic.Add(vo.id, item);
                m_grid_role.needPlayAnim = true;
                UIEventListener.Get(item.gameObject).onClick = onHeadClick;
            }
            m_grid_role.repositionNow = true;
        } else if (selectTabDef == ERoleTab.equip) {
            m_go_skill.SetActive(true);
            for (int i = 0; i < mInfoModel.selfRoleVO.equipList.Count; i++) {
                EquipVO vo = mInfoModel.selfRoleVO.equipList[i];
                EquipItem item = Common.res.AddChildLocal(m_grid_skill.gameObject, UIDefs.EquipItem).GetComponent<EquipItem>();
                item.vo = vo;
                if(mInfoModel.selfRoleVO.equipId==vo.id){
                    item.isSelect = true;
                    curEquipItem = item;
                }
                equipDic.Add(vo.id, item);
                // Uses the grid's existing playAnimNum rather than setting it, and deactivates
                // every item whose index is below that value.
                if (i < m_grid_skill.playAnimNum) {
                    item.gameObject.SetActive(false);
                }
                m_grid_skill.needPlayAnim = true;
                UIEventListener.Get(item.gameObject).onClick = onEquipClick;
                // Each equip item wires three targets: the item itself toggles equipping, its buy
                // button opens the store on the equip tab, and its picture opens the info popup.
                UIEventListener.Get(item.m_btn_buy).onClick = onBuyClick;
                UIEventListener.Get(item.m_t_pic.gameObject).onClick = onEquipInfoClick;
            }
            m_grid_skill.repositionNow = true;
        }
    }

    private void onEquipInfoClick(GameObject go) {
        // The click comes from the picture child, so the EquipItem is read from its parent.
        EquipVO vo = go.transform.parent.GetComponent<EquipItem>().vo;
        if (vo != null) {
            Common.ui.OpenPopUpWindow(UIDefs.EquipInfoPop, vo, true);
        }
    }

    void onDownClick(GameObject go) {
        EquipItem item = go.transform.parent.GetComponent<EquipItem>();
        if (item.vo.isGet) {
            mInfoModel.DoChangeEquipAsk(-1);
        }
    }

    void onSetPicIdClick(GameObject go) {
        AvatarRandomItem item = go.GetComponent<AvatarRandomItem>();
        mInfoModel.DoChangePicAsk(item.picId);
    }

    void onBuyClick(GameObject go) {
        Hashtable data = new Hashtable();
        data["select_tab"] = EStoreType.equip;
        Common.ui.SwitchWin(UIDefs.StoreUIWin, data,true,false);
    }

    void onEquipClick(GameObject go) {
        EquipItem item = go.GetComponent<EquipItem>();
        // Only owned equipment reacts: clicking an unselected item equips it, and clicking the
        // selected one sends -1 to unequip.
        if (item.vo.isGet) {
            if (!item.isSelect) {
                mInfoModel.DoChangeEquipAsk(item.vo.id);
            }else {
                mInfoModel.DoChangeEquipAsk(-1);
            }
        }
    }

    void onHeadClick(GameObject go) {
        AvatarItem item = go.GetComponent<AvatarItem>();
        // Clicking the avatar that is already highlighted sends nothing.
        if (!item.isSelect) {
            mInfoModel.DoChangePicAsk(item.vo.id);
        }
    }
    
}
