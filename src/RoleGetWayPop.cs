/*
 * Shows one avatar in a popup and lets the player buy, use, evolve or view it. OnShow stores the
 * given AvatarVO and calls updateInfo, which loads the head prefab asynchronously, fills in the
 * name, stars, cost and durations, and picks which buttons to show from getType and whether the
 * avatar is owned. Every click handler reads the stored avatar, so OnShow must run first. Buying
 * checks the balance for the avatar's cost type and asks for confirmation through an Alert before
 * calling StoreModel. The popup closes itself when a purchase or picture change succeeds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;

public class RoleGetWayPop : GWindow, INoticeResponder
{
    public GameObject m_btn_close;
    public GameObject m_btn_close_all;
    public GameObject m_btn_view;
    public GameObject m_btn_use;
    public GameObject m_btn_evolve;
    public UILabel m_txt_desc;
    public GameObject m_go_head;
    public List<UISprite> m_star_list;
    public UILabel m_txt_name;
    public UILabel m_txt_cost;
    public UISprite m_s_cost_type;
    public GameObject m_star_layer;
    public UILabel m_txt_last_day;
    public GameObject m_btn_buy;
    public UILabel m_txt_day;
    private InfoModel mInfoModel;
    private StoreModel mStoreModel;
    /// <summary>
    /// Holds the AvatarVO exactly as OnShow received it. updateInfo may display a different base
    /// entry, but it only reassigns its own parameter, so buy, use, evolve and view still act on
    /// this one.
    /// </summary>
    private AvatarVO mFristSelectVO;
    /// <summary>
    /// NotificationList returns these names, and NotifyHandler switches on the same two strings.
    /// </summary>
    private IList<string> _noticeList = new string[] { "mv_buy_role_succ", "mv_change_picid_succ" };
    void Awake()
    {
        // Both models are looked up by name once. The as-casts give null if the facade returns
        // some other type.
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
        UIEventListener.Get(m_btn_view).onClick = onViewClick;
        UIEventListener.Get(m_btn_buy).onClick = onStoreClick;
        UIEventListener.Get(m_btn_evolve.gameObject).onClick = onEvolveClick;
        UIEventListener.Get(m_btn_use.gameObject).onClick = onUseClick;
    }

    private void onUseClick(GameObject go)
    {
        // Until OnShow has stored a non-null AvatarVO, this handler and the other action handlers
        // do nothing.
        if (mFristSelectVO != null) {
            mInfoModel.DoChangePicAsk(mFristSelectVO.id);
        }
    }

    private void onEvolveClick(GameObject go)
    {
        if (mFristSelectVO != null) {
            // An owned avatar whose id equals baseIdMaxId is already at its top form, so a tip is
            // shown instead of the evolve window. updateInfo hides the evolve button in the same
            // case.
            if (mFristSelectVO.isGet && mFristSelectVO.local.id == mFristSelectVO.local.baseIdMaxId) {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_evolve_max_tip"));
            } else {
                // The stored avatar is passed to the evolve window, and then this popup closes
                // itself by its own window name.
                Common.ui.SwitchWin("UI/Evolve/EvolveRoleUIWin", mFristSelectVO, true, false);
                Common.ui.ClosePopUpWinByName(winName);
            }
        }
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        // Any other notice type is ignored.
        switch (note.Type) {
            case "mv_buy_role_succ":
                onRoleSucc();
                break;
            case "mv_change_picid_succ":
                onChangePicId();
                break;
        }
    }

    private void onChangePicId()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_chang_pic_succ"));

        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onRoleSucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onStoreClick(GameObject go)
    {
        if (mFristSelectVO != null) {
            // costType picks the balance to check: 1 is coin, 0 is rmb and 2 is team_gxb. Any
            // other value does nothing. A short balance shows a tip and returns before any Alert.
            // For example, cost 500 with coin 300 only shows coin_less_tip.
            if (mFristSelectVO.local.costType == 1) {
                if (mInfoModel.selfRoleVO.coin < mFristSelectVO.local.cost) {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
                    return;
                }
                Alert.ShowAlert(callRoleCoin, Lang.Get("store_buy_role_coin_tip", mFristSelectVO.local.cost), false, false);
            } else if (mFristSelectVO.local.costType == 0) {
                if (mInfoModel.selfRoleVO.rmb < mFristSelectVO.local.cost) {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
                    return;
                }
                Alert.ShowAlert(callRoleRmb, Lang.Get("store_buy_role_rmb_tip", mFristSelectVO.local.cost), false, false);
            }
            else if(mFristSelectVO.local.costType == 2)
            {
                if (mInfoModel.selfRoleVO.team_gxb < mFristSelectVO.local.cost)
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("team_gxz_less_tip"));
                    return;
                }
                // This confirmation reuses callRoleRmb. Both callbacks send the same DoBuyPicAsk,
                // so the result does not depend on which one is used.
                Alert.ShowAlert(callRoleRmb, Lang.Get("store_buy_role_gxb_tip", mFristSelectVO.local.cost), false, false);
            }
        }
    }

    void callRoleRmb(int isOk)
    {
        // The Alert calls back with 1 on confirm, and any other value sends nothing. The buy
        // request carries local.id, whereas onUseClick sends the avatar's own id.
        if (isOk == 1) {
            mStoreModel.DoBuyPicAsk(mFristSelectVO.local.id);
        }
    }

    void callRoleCoin(int isOk)
    {
        if (isOk == 1) {
            mStoreModel.DoBuyPicAsk(mFristSelectVO.local.id);
        }
    }

    private void onViewClick(GameObject go)
    {
        // The stored avatar is passed as it is, including null. updateInfo makes this button
        // visible only for getType 1.
        Common.ui.OpenPopUpWindow("UI/Info/RoleViewPop", mFristSelectVO, true);
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(object data = null)
    {
        // The field and updateInfo get the same cast. If data is not an AvatarVO, the field
        // becomes null and updateInfo returns at once, so the labels keep what the last show set.
        mFristSelectVO = data as AvatarVO;
        updateInfo(data as AvatarVO);
    }

    public override void OnHide()
    {
        // Removes the loaded head so the next show does not stack a second one under m_go_head.
        MyTools.DestroyChildren(m_go_head);
    }

    private void updateInfo(AvatarVO mSelectedVO)
    {
        if (mSelectedVO == null) {
            return;
        }
        // A merged (isHeCheng) avatar is displayed from the AvatarVO parsed from local.baseId. The
        // name, stars, buttons and texts below all come from that base entry.
        if (mSelectedVO.isHeCheng) {
            mSelectedVO = AvatarVO.Parse(mSelectedVO.local.baseId);
        }
        // The old head is cleared before the load starts because the callback only adds the new
        // child and never removes earlier ones.
        MyTools.DestroyChildren(m_go_head);
        // The callback may run after the rest of this method has already set the labels and
        // buttons. A prefab with a pic_layer child gets a Spine skeleton, and one without it gets
        // a texture on sprite_layer.
        Common.res.GetHeadUIId(mSelectedVO.local.picId, (asset) =>
        {
            GameObject go_head = asset as GameObject;
            Common.res.AddChildNotWindows(m_go_head, go_head);
            Transform t_picLayer = go_head.transform.FindChild("pic_layer");
            if (t_picLayer != null) {
                // This scale is read before anything else changes it, and it is passed to each
                // extra effect below.
                float pic_layer_scale = t_picLayer.localScale.x;
                SkeletonAnimation skeAnim = t_picLayer.FindChild("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();
                // The atlas, json and material loads are nested so that all three assets exist
                // before initSkeletonDataAsset combines them.
                Common.res.GetSpineAtals(mSelectedVO.local.picId, (aaspine) =>
                {
                    TextAsset aa = aaspine as TextAsset;
                    Common.res.GetSpineJson(mSelectedVO.local.picId, (ttspine) =>
                    {
                        TextAsset tt = ttspine as TextAsset;
                        Common.res.GetSpineMaterial(mSelectedVO.local.picId, (mlspine) =>
                        {
                            Material ml = mlspine as Material;
                            skeAnim.skeletonDataAsset = MyTools.initSkeletonDataAsset(ml, aa, tt);
                            skeAnim.Reset();
                            skeAnim.loop = true;
                            skeAnim.AnimationName = "idle";
                            // The mesh is drawn one order above the parent UIPanel so it renders
                            // over the panel. For example, a panel at 10 gives the mesh 11, and
                            // the picId 12062 effects get 12.
                            int sortingOrder = go_head.transform.parent.GetComponent<UIPanel>().sortingOrder + 1;
                            go_head.GetComponentInChildren<MeshRenderer>().sortingOrder = sortingOrder;
                            go_head.transform.localScale = Vector3.one;
                            MyTools.InitEffect(go_head, 3050, 2);

                            //神格系列的光圈
                            if (mSelectedVO.local.picId == 12062)
                            {
                                sortingOrder++;
                                MyTools.spineEffect("edian", false, pic_layer_scale, sortingOrder, go_head);
                                MyTools.spineEffect("sandian", false, pic_layer_scale, sortingOrder, go_head);
                                MyTools.spineEffect("jguang", false, pic_layer_scale, sortingOrder, go_head);
                                MyTools.spineEffect("zguang", false, pic_layer_scale, sortingOrder, go_head);
                                MyTools.spineEffect("weiguang", false, pic_layer_scale, sortingOrder, go_head);
                                //反转卡牌上得背光特效
                                MyTools.spineEffect("edian2", true, pic_layer_scale, sortingOrder, go_head);
                                MyTools.spineEffect("sandian2", true, pic_layer_scale, sortingOrder, go_head);
                                MyTools.spineEffect("jguang2", true, pic_layer_scale, sortingOrder, go_head);
                                MyTools.spineEffect("zguang2", true, pic_layer_scale, sortingOrder, go_head);
                            }
                        });
                    });
                });
            } else {
                // The sprite branch builds a 2x2 UITexture, and the 256 scale set on go_head below
                // enlarges it.
                if (go_head.transform.FindChild("sprite_layer") != null) {
                    GameObject sprite_layer = go_head.transform.FindChild("sprite_layer").gameObject;
                    Common.res.GetHeadPicId(mSelectedVO.local.picId, (spriteasset) =>
                    {
                        UITexture uit = sprite_layer.AddComponent<UITexture>();
                        uit.mainTexture = spriteasset as Texture;
                        uit.width = 2;
                        uit.height = 2;

                    });
                }
                go_head.transform.localScale = new Vector3(256, 256, 256);
            }

        });
        // The name and stars are filled synchronously and do not wait for the head to load.
        m_txt_name.text = mSelectedVO.local.name;
        int mMaxStar = mSelectedVO.local.maxStar;
        // Stars up to maxStar are visible, the first local.star of them use star_1 and the rest
        // use star_0. With maxStar 5 and star 3, indices 0–2 are star_1, 3–4 are star_0, and any
        // later entries are hidden.
        for (int i = 0; i < m_star_list.Count; i++) {
            bool setActive = i < mMaxStar ? true : false;
            int star = i < mSelectedVO.local.star ? 1 : 0;
            m_star_list[i].gameObject.SetActive(setActive);
            m_star_list[i].spriteName = "star_" + star;
            m_star_list[i].MakePixelPerfect();
        }
        // The star row shifts left by 15 for each star beyond the first. maxStar 5 gives x = -60,
        // and maxStar 1 gives 0.
        m_star_layer.transform.localPosition = new Vector3(-15 * (mMaxStar - 1), 162, 0);
        // Use, buy, evolve and view are reset here, and each getType branch turns back on only
        // what it needs.
        m_btn_use.SetActive(false);
        m_btn_buy.SetActive(false);
        m_btn_evolve.gameObject.SetActive(false);
        m_btn_view.SetActive(false);

        // The description is cleared on every show and filled again only for an unowned getType 2
        // avatar.
        m_txt_desc.text = string.Empty;
        // getType -1 shows no action buttons.
        if (mSelectedVO.local.getType == -1) {
        } else if (mSelectedVO.local.getType == 2) {
            // getType 2 has no buy or evolve. If owned, only the centered use button shows.
            needSetUsePos(mSelectedVO.isGet, true);
            if (!mSelectedVO.isGet) {
                m_txt_desc.text = mSelectedVO.local.desc;
            }
        } else if (mSelectedVO.local.getType == 0) {
            // The cost icon and text are written only when costType is not -1.
            if (mSelectedVO.local.costType != -1) {
                if (mSelectedVO.local.costType == 0) {
                    m_s_cost_type.spriteName = "zuans";
                }
                else if (mSelectedVO.local.costType == 1)
                {
                    m_s_cost_type.spriteName = "jinb";
                }
                else if (mSelectedVO.local.costType == 2)
                {
                    m_s_cost_type.spriteName = "G";
                }
                m_txt_cost.text = mSelectedVO.local.cost.ToString();
            }
            // An owned avatar with lastDay -1 shows only a centered use button. In every other
            // case buy is shown, and the use button, if owned, sits to the right.
            if (mSelectedVO.isGet && mSelectedVO.lastDay == -1) {
                needSetUsePos(mSelectedVO.isGet, true);
                m_btn_buy.SetActive(false);
            } else {
                needSetUsePos(mSelectedVO.isGet, false);
                m_btn_buy.SetActive(true);
            }
        } else if (mSelectedVO.local.getType == 1) {
            m_btn_evolve.gameObject.SetActive(true);
            // For getType 1, evolve is hidden only when the owned avatar is at baseIdMaxId, and
            // use is then centered. The view button shows either way.
            if (mSelectedVO.isGet && mSelectedVO.local.id == mSelectedVO.local.baseIdMaxId) {
                needSetUsePos(mSelectedVO.isGet, true);
                m_btn_evolve.SetActive(false);
            } else {
                needSetUsePos(mSelectedVO.isGet, false);
                m_btn_evolve.SetActive(true);
            }
            m_btn_view.SetActive(true);
        }
        //判断是否是永久
        if (mSelectedVO.local.time == -1) {
            m_txt_day.text = Lang.Get("txt_day_forever");
        } else {
            m_txt_day.text = mSelectedVO.local.time + Lang.Get("txt_day");
        }
        // The remaining-time label is hidden by default and shown only for an owned avatar. It
        // shows the forever text for lastDay -1, and otherwise lastDay passed into txt_day_last.
        m_txt_last_day.gameObject.SetActive(false);
        m_txt_last_day.text = string.Empty;
        if (mSelectedVO.isGet) {
            m_txt_last_day.gameObject.SetActive(true);
            if (mSelectedVO.lastDay == -1) {
                m_txt_last_day.text = Lang.Get("txt_day_forever");
            } else {
                m_txt_last_day.text = Lang.Get("txt_day_last", mSelectedVO.lastDay);
            }
        }
    }

    /// <summary>
    /// The use button is visible only when owned. If not owned, buy and evolve are moved to x = 0.
    /// If owned, their positions are left as they were. Use goes to x = 0 when isMiddle is true,
    /// otherwise to x = 100.
    /// </summary>
    private void needSetUsePos(bool isGet, bool isMiddle)
    {
        m_btn_use.SetActive(isGet);
        if (!isGet) {
            m_btn_buy.transform.localPosition = new Vector3(0, -195, 0);
            m_btn_evolve.transform.localPosition = new Vector3(0, -195, 0);
        }

        if (isMiddle) {
            m_btn_use.transform.localPosition = new Vector3(0, -195, 0);
        } else {
            m_btn_use.transform.localPosition = new Vector3(100, -195, 0);
        }
    }

    
}
