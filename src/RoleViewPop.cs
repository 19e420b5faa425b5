/*
 * Shows one avatar in a popup with its head prefab, name and star row; the previous and next
 * buttons step through related avatars using ids from the avatar's local data. updateInfo stores
 * the shown avatar in mSelectVO, which the step methods read. It loads the head asynchronously
 * through Common.res: spine heads chain the atlas, json and material loads before building the
 * animation, while plain heads get a texture. OnHide clears mSelectVO and the head, so the next
 * OnShow always redraws.
 */
using UnityEngine;
using System.Collections.Generic;
public class RoleViewPop : GWindow {
    public UnityEngine.GameObject m_btn_close;
    public UnityEngine.GameObject m_btn_close_all;
    public UnityEngine.GameObject m_btn_pre;
    public UnityEngine.GameObject m_btn_next;
    public UnityEngine.GameObject m_go_head;
    public List<UISprite> m_star_list;
    public UnityEngine.GameObject m_star_layer;
    public UILabel m_txt_name;
    void Awake() {
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
        UIEventListener.Get(m_btn_pre).onClick = onPreClick;
        UIEventListener.Get(m_btn_next).onClick = onNextClick;
    }

    void onPreClick(GameObject go) {
        updateInfo(getPreViewVO());
    }
    void onNextClick(GameObject go) {
        updateInfo(getNextViewVO());
    }

    /// <summary>
    /// Moves to local.nextId when it is positive; otherwise jumps to baseIdMaxId.
    /// </summary>
    private AvatarVO getNextViewVO() {
        AvatarVO vo = mSelectVO;
        if (vo.local.nextId > 0) {
            vo = AvatarVO.Parse(vo.local.nextId);
        }else {
            vo = AvatarVO.Parse(vo.local.baseIdMaxId);
        }
        return vo;
    }

    /// <summary>
    /// Moves to local.preId when it is positive; otherwise falls back to baseId.
    /// </summary>
    private AvatarVO getPreViewVO() {
        AvatarVO vo = mSelectVO;
        if (vo.local.preId > 0) {
            vo = AvatarVO.Parse(vo.local.preId);
        } else {
            vo = AvatarVO.Parse(vo.local.baseId);
        }
        return vo;
    }
    void onCloseClick(GameObject go) {
        Common.ui.ClosePopUpWinByName(winName);
    }
    /// <param name="data"> AvatarVO </param>
    public override void OnShow(System.Object data = null) {
        updateInfo(data as AvatarVO);
    }

    private AvatarVO mSelectVO;
    private void updateInfo(AvatarVO avo) {
        // A request for the avatar already shown is ignored, so the step buttons do not reload the
        // head when they land on the same id.
        if (mSelectVO != null && mSelectVO.id == avo.id) {
            return;
        }
        mSelectVO = avo;
        // isHeCheng entries are replaced by the avatar at their baseId before anything is drawn.
        if (mSelectVO.isHeCheng) {
            mSelectVO = AvatarVO.Parse(mSelectVO.local.baseId);
        }
        MyTools.DestroyChildren(m_go_head);
        Common.res.GetHeadUIId(mSelectVO.local.picId, asset =>
        {
            GameObject go_head = asset as GameObject;
            Common.res.AddChildNotWindows(m_go_head, go_head);
            // A head with a pic_layer child is treated as a spine animation; otherwise a
            // sprite_layer, if present, gets a texture.
            Transform pic_layer = go_head.transform.FindChild("pic_layer");
            if (pic_layer != null) {
                float pic_layer_scale = pic_layer.localScale.x;


                SkeletonAnimation skeAnim = pic_layer.FindChild("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();
                // Atlas, json and material are each requested inside the previous callback, so the
                // skeleton data is built only after all three have loaded.
                Common.res.GetSpineAtals(mSelectVO.local.picId, (aaspine) => {
                    TextAsset aa = aaspine as TextAsset;
                    Common.res.GetSpineJson(mSelectVO.local.picId, (ttspine) => {
                        TextAsset tt = ttspine as TextAsset;
                        Common.res.GetSpineMaterial(mSelectVO.local.picId, (mlspine) => {
                            Material ml = mlspine as Material;
                            skeAnim.skeletonDataAsset = MyTools.initSkeletonDataAsset(ml, aa, tt);
                            skeAnim.Reset();
                            skeAnim.loop = true;
                            skeAnim.AnimationName = "idle";
                            // The mesh is drawn one sorting order above the panel that holds the
                            // head.
                            int layer = go_head.transform.parent.GetComponent<UIPanel>().sortingOrder + 1;
                            go_head.GetComponentInChildren<MeshRenderer>().sortingOrder = layer;

                            go_head.transform.localScale = Vector3.one;

                            MyTools.InitEffect(go_head, 3050, 2);
                            // This one picId gets extra spine effects one order higher still: five
                            // are called with false, then four with true.
                            if (mSelectVO.local.picId == 12062) {
                                layer += 1;
                                MyTools.spineEffect("edian", false, pic_layer_scale, layer, go_head);
                                MyTools.spineEffect("sandian", false, pic_layer_scale, layer, go_head);
                                MyTools.spineEffect("jguang", false, pic_layer_scale, layer, go_head);
                                MyTools.spineEffect("zguang", false, pic_layer_scale, layer, go_head);
                                MyTools.spineEffect("weiguang", false, pic_layer_scale, layer, go_head);


                                MyTools.spineEffect("edian2", true, pic_layer_scale, layer, go_head);
                                MyTools.spineEffect("sandian2", true, pic_layer_scale, layer, go_head);
                                MyTools.spineEffect("jguang2", true, pic_layer_scale, layer, go_head);
                                MyTools.spineEffect("zguang2", true, pic_layer_scale, layer, go_head);
                            }

                        });
                    });

                });
            } else {
                //普通图片 sprite_layer
                if (go_head.transform.FindChild("sprite_layer") != null) {
                    GameObject sprite_layer = go_head.transform.FindChild("sprite_layer").gameObject;
                    Common.res.GetHeadPicId(mSelectVO.local.picId, spriteasset => {
                        UITexture tpic = sprite_layer.AddComponent<UITexture>();
                        tpic.mainTexture = spriteasset as Texture;
                        // The 2 by 2 texture widget is enlarged by the 256 scale that is set on
                        // the head object just below.
                        tpic.width = 2;
                        tpic.height = 2;
                    });
                }
                go_head.transform.localScale = new Vector3(256f, 256f, 256f);
            }
        });

        m_txt_name.text = mSelectVO.local.name;

        // Stars beyond maxStar are hidden; those below local.star use star_1 and the rest use
        // star_0. With star 3 of maxStar 5, indices 0 to 2 show star_1 and indices 3 and 4 show
        // star_0.
        int maxStar = mSelectVO.local.maxStar;
        for (int i = 0; i < m_star_list.Count; i++) {        
            bool isA = i < maxStar ? true : false;
            int star = (i < mSelectVO.local.star) ? 1 : 0;
            m_star_list[i].gameObject.SetActive(isA);
            m_star_list[i].spriteName = "star_" + star;
            m_star_list[i].MakePixelPerfect();
        }
        // Shifts the row left by 15 units for each star after the first, so maxStar 5 gives x =
        // -60.
        m_star_layer.transform.localPosition = new Vector3(
            ((-15) * (maxStar - 1)), 145f, 0f);
    }

    public override void OnHide() {
        mSelectVO = null;
        MyTools.DestroyChildren(m_go_head);
    }
}
