/*
 * Shows one role in the role shop. Assigning vo shows a placeholder for id -2; otherwise it draws
 * the role view with a lock overlay, star row, asynchronously loaded head icon, duration,
 * remaining days and price with a currency sprite. A buy, owned or progress state is then chosen
 * by getType and ownership. isSelect toggles the highlight and remembers it for the role view.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreRoleItem : MonoBehaviour {
    public GameObject m_btn_buy;
    public UILabel m_txt_name;
    public UITexture m_t_pic;
    public GameObject m_t_pic_free;
    public UILabel m_txt_day;
    public UILabel m_txt_last_day;
    public UILabel m_txt_cost;
    public UISprite m_s_icon;
    public GameObject m_go_select;

    public GameObject m_go_jihua;
    public UISlider m_slider_jindu;
    public GameObject m_btn_jinhua;
    public UILabel m_txt_jindu;
    public GameObject m_go_has;
    
    public GameObject m_go_role;
    public GameObject m_go_jdfree;

    public List<UISprite> m_star_list;
    public GameObject m_star_layer;

    public GameObject m_go_lock;

    public UILabel m_txt_desc;

    private bool mIsSelect;

    private AvatarVO mvo;

    public bool isSelect {
        get {
            return this.mIsSelect;
        }
        set {
            this.mIsSelect = value;
            m_go_select.SetActive(mIsSelect);
        }
    }

    public AvatarVO vo {
        set {
            this.mvo = value;
            // Every star is hidden first, so the -2 placeholder shows none.
            for (int i = 0; i < m_star_list.Count; i++) {
                m_star_list[i].gameObject.SetActive(false);
            }
            m_go_role.SetActive(false);
            m_go_jdfree.SetActive(false);
            if (mvo.id == -2) {//choose jdfree role
                m_go_jdfree.SetActive(true);
            } else {
                m_go_role.SetActive(true);
                // The lock overlay is visible exactly when the role is not owned.
                m_go_lock.SetActive(mvo.isGet == false);
                int maxstar = mvo.local.maxStar;
                // Star i is visible when i < maxStar. Its sprite is "star_1" only when the role is
                // owned and i < star, otherwise "star_0". With maxStar 5, star 3 and owned, five
                // stars show and the first three use "star_1".
                for (int i = 0; i < m_star_list.Count; i++) {
                    bool showstar = i < maxstar ? true : false;
                    int starnum = 0;
                    if (mvo.isGet) {
                        starnum = i < mvo.local.star ? 1 : 0;
                    }
                    m_star_list[i].gameObject.SetActive(showstar);
                    m_star_list[i].spriteName = "star_" + starnum;
                }
                // Shifts the star row left by 15 for each star beyond the first, with y fixed at
                // 95. For example, maxStar 5 gives x -60.
                m_star_layer.transform.localPosition = new Vector3(-15 * (maxstar - 1), 95, 0);

                Common.res.GetHeadIconPicId(mvo.local.picId, new AssetsManager.OnResLoaded((UnityEngine.Object asset) => {
                    m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_pic.gameObject.SetActive(true);
                }));

                m_txt_name.text = mvo.local.name;
                // A local time of -1 shows the forever text instead of a day count.
                if (mvo.local.time == -1) {
                    m_txt_day.text = Lang.Get("txt_day_forever");
                } else {
                    m_txt_day.text = mvo.local.time + Lang.Get("txt_day");
                }

                m_txt_last_day.text = string.Empty;
                // Remaining days appear only for an owned role: forever text for -1, otherwise the
                // count formatted into txt_day_last.
                if (mvo.isGet) {
                    if (mvo.lastDay == -1) {
                        m_txt_last_day.text = Lang.Get("txt_day_forever");
                    } else {
                        m_txt_last_day.text = Lang.Get("txt_day_last", new object[]{mvo.lastDay});
                    }
                }
                // costType 2 uses the "G" sprite. Any other costType leaves the sprite unchanged.
                if (mvo.local.costType == 0) {
                    m_s_icon.spriteName = "zuans";
                    m_txt_cost.text = mvo.local.cost.ToString();
                } else if (mvo.local.costType == 1) {
                    m_s_icon.spriteName = "jinb";
                } else if (mvo.local.costType == 2) {
                    m_s_icon.spriteName = "G";
                }
                m_txt_cost.text = mvo.local.cost.ToString();
                // Defaults before the getType rules: buy button visible, progress and owned
                // markers hidden, description empty.
                m_btn_buy.SetActive(true);
                m_go_jihua.SetActive(false);
                m_go_has.SetActive(false);
                m_txt_desc.text = string.Empty;
                // getType 1 never shows the buy button or remaining days. The owned marker follows
                // isGet, and the progress panel appears only when isShowJindu is set.
                if (mvo.local.getType == 1) {
                    m_btn_buy.SetActive(false);
                    m_txt_last_day.text = string.Empty;
                    m_go_has.SetActive(mvo.isGet);
                    if (mvo.isShowJindu) {
                        m_btn_jinhua.SetActive(false);
                        m_txt_jindu.text = mvo.jindu + "%";
                        // jindu is read as a percentage; for example, 45 sets the slider to 0.45.
                        m_slider_jindu.value = mvo.jindu * 1.0f / 100;
                        m_slider_jindu.foregroundWidget.GetComponent<UISprite>().spriteName = "hph";
                        // At exactly 100 the jinhua button appears, the owned marker is hidden,
                        // and the foreground sprite changes from "hph" to "hpl".
                        if (mvo.jindu == 100) {
                            m_btn_jinhua.SetActive(true);
                            m_go_has.SetActive(false);
                            m_slider_jindu.foregroundWidget.GetComponent<UISprite>().spriteName = "hpl";
                        }
                        m_go_jihua.SetActive(true);
                    }
                } else {
                    // getType 2 hides the buy button and shows the description until the role is
                    // owned.
                    if (mvo.local.getType == 2) {
                        m_btn_buy.SetActive(false);
                        if (!mvo.isGet) {
                            m_txt_desc.text = mvo.local.desc;
                        }
                    }

                    // For any getType other than 1, owning the role permanently (lastDay -1) hides
                    // the buy button and shows the owned marker.
                    if (mvo.isGet && mvo.lastDay == -1) {
                        m_btn_buy.SetActive(false);
                        m_go_has.SetActive(true);
                    }
                }
                m_s_icon.MakePixelPerfect();
                // Applied after MakePixelPerfect, shrinking the currency icon to 70% of its native
                // size in x and y.
                m_s_icon.transform.localScale = new Vector3(0.7f, 0.7f, 1);

                // Reapplies the remembered selection; the -2 placeholder branch does not.
                m_go_select.SetActive(mIsSelect);
            }
        }
        get {
            return this.mvo;
        }
    }

}
