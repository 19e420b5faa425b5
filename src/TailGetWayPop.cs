/*
 * Popup for one tail item, opened with a StoreTailVO. It previews the player's head next to the
 * tail and offers buttons to buy the tail and to put it on or take it off. Buying checks the
 * balance for the item's cost type, asks for confirmation through Alert, and sends the request
 * only when the callback receives 1. mv_buy_tail_succ swaps in the returned object and refreshes
 * the texts and buttons without reloading the preview, while a successful change request closes
 * the popup.
 */
using ghostencoding;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class TailGetWayPop : GWindow, INoticeResponder
{

    public GameObject m_btn_close;
    public GameObject m_btn_close_all;
    public GameObject m_btn_use;
    public UILabel m_txt_use;
    public GameObject m_go_head;
    public GameObject m_go_tail;
    public UILabel m_txt_name;
    public UILabel m_txt_cost;
    public UISprite m_s_cost_type;
    public UILabel m_txt_last_day;
    public UILabel m_txt_day;
    public GameObject m_btn_buy;
    private InfoModel mInfoModel;
    private StoreModel mStoreModel;
    /// <summary>
    /// The tail being shown. OnShow sets it from the show data, and mv_buy_tail_succ replaces it
    /// with the returned object.
    /// </summary>
    private StoreTailVO selectvo;
    IList<string> _noticeList = new string[] { 
		"mv_change_tail_succ",
        "mv_buy_tail_succ",
	};

    public TailGetWayPop()
    {
        
    }

    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;

        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        // Both close buttons share one handler.
        UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
        UIEventListener.Get(m_btn_buy).onClick = onStoreClick;
        UIEventListener.Get(m_btn_use.gameObject).onClick = onUseClick;
    }

    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onStoreClick(GameObject go)
    {
        if (selectvo != null)
        {
            buyTail();
        }
    }

    void buyTail()
    {
        // A lastday of -1 makes the buy press do nothing. For an owned tail with that value,
        // setTailInfo also hides the buy button.
        if (selectvo.lastday != -1)
        {
            // Cost type 1 is checked against coin, 0 against rmb and 2 against team_gxb; any other
            // type does nothing. Too little coin or team_gxb shows a tip. Too little rmb offers
            // PayPopWin, but only when one of the three payment flags is on.
            if (selectvo.local.costType == 1)
            {
                if (mInfoModel.selfRoleVO.coin < selectvo.local.cost)
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
                    return;
                }
                else
                {
                    Alert.ShowAlert(callTailRmb, Lang.Get("store_buy_tail_coin_tip", selectvo.local.cost), false, false);
                }
            }
            else if (selectvo.local.costType == 0)
            {
                if (mInfoModel.selfRoleVO.rmb < selectvo.local.cost)
                {
                    if (Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
                    {
                        Alert.ShowAlert(callPayBack, Lang.Get("rmb_less_tip") + "," + Lang.Get("go_buy_pay_tip"), false, false);
                    }
                    return;
                }
                else
                {
                    Alert.ShowAlert(callTailRmb, Lang.Get("store_buy_tail_rmb_tip", selectvo.local.cost), false, false);
                 }
            }
            else if (selectvo.local.costType == 2)
            {
                if (mInfoModel.selfRoleVO.team_gxb < selectvo.local.cost)
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("team_gxz_less_tip"));
                    return;
                }
                else
                {
                    Alert.ShowAlert(callTailRmb, Lang.Get("store_buy_tail_gxb_tip", selectvo.local.cost), false, false);
                }
            }
        }
    }


    /// <summary>
    /// Alert callbacks receive 1 when confirmed, and any other value does nothing.
    /// </summary>
    void callPayBack(int isOk)
    {
        if (isOk == 1)
        {
            Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin");
        }
    }

    void callTailRmb(int isOk)
    {
        if (isOk == 1)
        {
            // The purchase request carries only the tail id, and its result arrives as
            // mv_buy_tail_succ.
            mStoreModel.DoBuyTailAsk(selectvo.id);
        }
    }
    
    void onUseClick(GameObject go)
    {
        if (selectvo != null)
        {
            // A tail already in use is taken off by requesting id -1. Otherwise the tail's own id
            // is requested.
            if (selectvo.isSelect)
            {
                mStoreModel.DoChangeTailAsk(-1);
            }
            else
            {
                mStoreModel.DoChangeTailAsk(selectvo.id);
            }
        }
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_change_tail_succ":
                 onChangeTailSucc((int)note.Body);
                break;
            case "mv_buy_tail_succ":
                 onBuyTailSucc(note.Body as StoreTailVO);
                break;
        }
    }

    void onChangeTailSucc( int id)
    {
        // A successful change closes the popup.
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onBuyTailSucc(StoreTailVO storeTailVO)
    {
        // The returned object replaces selectvo, so the ownership and lastday shown afterwards
        // come from it.
        this.selectvo = storeTailVO;
        setTailInfo();
    }

    public override void OnShow(object data = null)
    {
        selectvo = data as StoreTailVO;
        updateInfo();
    }

    void updateInfo()
    {
        if (selectvo == null)
            return;
        // Clears the previous head and tail first, because each OnShow adds a new child to each.
        MyTools.DestroyChildren(m_go_head.gameObject);
        MyTools.DestroyChildren(m_go_tail.gameObject);
        // picId of the player's ball static entry is used as the head id for every asset lookup
        // below. The random ball (-1) has no entry, so no head is shown with the tail.
        int headId = mInfoModel.selfRoleVO.picId == -1 ? -1 : StaticDataModel.getBallSaticVO(mInfoModel.selfRoleVO.picId).picId;
        if (headId != -1)
        Common.res.GetHeadUIId(headId, (asset) =>
        {
            GameObject head = asset as GameObject;
            Common.res.AddChildNotWindows(m_go_head, head);
            
            // A head with a pic_layer child gets a SkeletonAnimation on pic_layer/SkeAnim.
            // Otherwise a sprite_layer child, if present, gets a plain texture.
            Transform pic_layer = head.transform.FindChild("pic_layer");
            if(pic_layer!=null)
            {
                // The pic_layer x scale is read first so the extra effects added below are sized
                // to match it.
                float pic_layer_scale=pic_layer.localScale.x;
                SkeletonAnimation ske=pic_layer.FindChild("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();
                // The atlas, JSON and material are each requested inside the previous callback, so
                // the skeleton data is built only once all three assets have arrived.
                Common.res.GetSpineAtals(headId,(atlspineasset)=>{
                    TextAsset atlspine= atlspineasset as TextAsset;
                    Common.res.GetSpineJson(headId,(jspineasset)=>{
                        TextAsset jspine= jspineasset as TextAsset;
                        Common.res.GetSpineMaterial(headId,(mlspineasset)=>{
                            Material mlspine=mlspineasset as Material;
                            ske.skeletonDataAsset= MyTools.initSkeletonDataAsset(mlspine, atlspine,jspine);
                            ske.Reset();
                            ske.loop = true ;
                            ske.AnimationName="idle";
                            // The skeleton renders one sorting order above the panel that holds
                            // the head. The effects for head id 12062 go one order higher still.
                            int layer = head.transform.parent.GetComponent<UIPanel>().sortingOrder + 1;
                            head.GetComponentInChildren<MeshRenderer>().sortingOrder  = layer;
                            head.transform.localScale = Vector3.one;
                            MyTools.InitEffect(head, 3050, 2);
                            if(headId==12062){
                                layer++;
                                MyTools.spineEffect("edian",false,pic_layer_scale, layer, head);
                                MyTools.spineEffect("sandian",false,pic_layer_scale, layer, head);
                                MyTools.spineEffect("jguang", false, pic_layer_scale, layer, head);
                                MyTools.spineEffect("zguang", false, pic_layer_scale, layer, head);
                                MyTools.spineEffect("weiguang", false, pic_layer_scale, layer, head);
                                MyTools.spineEffect("edian2",true,pic_layer_scale, layer, head);
                                MyTools.spineEffect("sandian2", true, pic_layer_scale, layer, head);
                                MyTools.spineEffect("jguang2", true, pic_layer_scale, layer, head);
                                MyTools.spineEffect("zguang2", true, pic_layer_scale, layer, head);
                            }
                        });
                    });
                });

            }else{
                GameObject img = null;
                if (head.transform.FindChild("sprite_layer") != null)
                {
                    img = head.transform.FindChild("sprite_layer").gameObject;
                    Common.res.GetHeadPicId(headId, (spriteasset) =>
                    {
                        UITexture tex = img.AddComponent<UITexture>();
                        tex.mainTexture = spriteasset as Texture;
                        // The texture widget is 2 by 2 and the head is scaled by 256, so the
                        // picture spans 512 units in the head container.
                        tex.width = 2;
                        tex.height = 2;
                    });
                }
                head.transform.localScale = new Vector3(256, 256, 256);
            }
        });

        Common.res.GetTailUIId(selectvo.id, (asset) =>
        {
            GameObject tail = asset as GameObject;
            Common.res.AddChildNotWindows(m_go_tail, tail);
            // Tail particles sort one order above the panel that holds the tail. A uv_offset
            // child, if present, gets the same order with render queue 3050.
            int layer = tail.transform.parent.GetComponent<UIPanel>().sortingOrder + 1;
            ParticleScaler ps = tail.gameObject.AddComponent<ParticleScaler>();
            ps.setParticleSystemSortLayer(layer);

            Transform uv_offset = tail.transform.FindChild("go/uv_offset");
            if (uv_offset != null)
            {
                UVOffset off = uv_offset.gameObject.AddComponent<UVOffset>();
                off.sortLayer = layer;
                off.renderQueue = 3050;
            }
        });
        // Texts and buttons are filled right away, without waiting for the previews to load.
        setTailInfo();
    }

    void setTailInfo()
    {
        // local.time is shown with the txt_day suffix, or as txt_day_forever when it is -1.
        m_txt_name.text = selectvo.local.name;

        if (selectvo.local.time == -1)
        {
            m_txt_day.text = Lang.Get("txt_day_forever");
        }
        else
        {
            m_txt_day.text = selectvo.local.time + Lang.Get("txt_day");
        }

        m_btn_buy.SetActive(true);
        // A costType other than 0, 1 or 2 leaves the previous sprite name in place.
        if (selectvo.local.costType == 0)
        {
            m_s_cost_type.spriteName = "zuans";
        }
        else if (selectvo.local.costType == 1)
        {
            m_s_cost_type.spriteName = "jinb";
        }
        else if (selectvo.local.costType == 2)
        {
            m_s_cost_type.spriteName = "G";
        }
        m_txt_cost.text = selectvo.local.cost.ToString();

        m_txt_last_day.gameObject.SetActive(false);
        m_txt_last_day.text = string.Empty;
        // There are three layouts. Not owned: the use button is hidden and the buy button is
        // centred. Owned with lastday -1: the use button is centred and buy is hidden. Owned with
        // days left: use sits at x 100, buy keeps its current position, and m_txt_last_day shows
        // the remaining days.
        if (selectvo.isGet)
        {
            m_txt_last_day.gameObject.SetActive(true);
            if (selectvo.lastday == -1)
            {
                m_txt_last_day.text = Lang.Get("txt_day_forever");
                needSetUsePos(selectvo.isGet, true);
                m_btn_buy.SetActive(false);
            }
            else
            {
                 m_txt_last_day.text = Lang.Get("txt_day_last", selectvo.lastday);
                 needSetUsePos(selectvo.isGet, false);
            }
        }
        else
        {
            needSetUsePos(selectvo.isGet,false);
        }

        // MakePixelPerfect resets the sprite to its native size before the fixed 0.7 scale is
        // applied, so the icon size does not depend on the previous sprite.
        m_s_cost_type.MakePixelPerfect();
        m_s_cost_type.transform.localScale = new Vector3(0.7f, 0.7f, 1f);

        setUseLabel();
    }

    /// <summary>
    /// The label offers m_xie_xia_tip for the tail in use and m_shang_zhen_tip otherwise. The
    /// button can only be pressed for an owned tail.
    /// </summary>
    void setUseLabel()
    {
        if (selectvo.isSelect)
        {
            m_txt_use.text = Lang.Get("m_xie_xia_tip");
        }
        else
        {
            m_txt_use.text = Lang.Get("m_shang_zhen_tip"); 
        }
        (m_btn_use.GetComponent<UIButton>()).isEnabled = selectvo.isGet;
    }
    

    /// <summary>
    /// isMiddle is true only for a tail owned with lastday -1. Every position set here uses y -195.
    /// </summary>
    void needSetUsePos(bool isGet, bool isMiddle)
    {
        m_btn_use.SetActive(isGet);
        if (!isGet)
        {
            m_btn_buy.transform.localPosition = new Vector3(0, -195, 0);
        }

        if (isMiddle)
        {
            m_btn_use.transform.localPosition = new Vector3(0, -195, 0);
        }
        else
        {
            m_btn_use.transform.localPosition = new Vector3(100, -195, 0);
        }
    }
    
}
