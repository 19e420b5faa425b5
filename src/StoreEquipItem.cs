/*
 * Shows one equipment offer in the equipment shop. Assigning vo starts an asynchronous picture
 * load, then fills the name, the purchase quantity, the description, the remaining-count text and
 * the price. It then either shows the buy button with a currency sprite, or, for type -1, hides
 * the button and shows unlock-level text instead. The picture object becomes visible only when the
 * load callback runs.
 */
using UnityEngine;

public class StoreEquipItem : MonoBehaviour {
    public GameObject m_btn_buy;
    public UILabel m_txt_name;
    public UITexture m_t_pic;
    public UILabel m_txt_desc;
    public UILabel m_txt_day;
    public UILabel m_txt_getlv;
    public UILabel m_txt_last_day;
    public UILabel m_txt_cost;
    public UISprite m_s_icon;

    private StoreEquipVO mvo;

    public StoreEquipVO vo {
        set {
            this.mvo = value;
            // The callback can run after the other fields are set. The `as` cast yields a null
            // texture if the loaded asset is not a Texture.
            Common.res.GetEquipPicUIId(mvo.equipVO.localVO.picId, new AssetsManager.OnResLoaded((UnityEngine.Object asset) => {
                m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_pic.gameObject.SetActive(true);
            }));

            m_txt_name.text = mvo.equipVO.localVO.name;
            m_txt_day.text = "+" + mvo.local.num + Lang.Get("txt_count");
            m_txt_desc.text = mvo.equipVO.localVO.desc;
            // Cleared first so an offer the player doesn't own shows nothing here. An owned offer
            // with lastCount -1 shows the forever text; otherwise the count is formatted into
            // txt_left_count.
            m_txt_last_day.text = string.Empty;
            if (mvo.equipVO.isGet) {
                if (mvo.equipVO.lastCount != -1) {
                    m_txt_last_day.text = Lang.Get("txt_left_count", new object[] { mvo.equipVO.lastCount});
                } else {
                    m_txt_last_day.text = Lang.Get("txt_day_forever");
                }
            }
            // Type 0 shows costRMB and type 1 shows costCoin. Any other type, including -1, leaves
            // the cost label with its previous text.
            if (mvo.local.type == 0) {
                m_txt_cost.text = mvo.local.costRMB.ToString();
            } else if (mvo.local.type == 1) {
                m_txt_cost.text = mvo.local.costCoin.ToString();
            }
            if (mvo.local.type == -1) {
                m_btn_buy.SetActive(false);
                m_txt_getlv.text = Lang.Get("euqip_get_way_1", new object[] { mvo.local.getLV});
            } else {
                m_txt_getlv.text = string.Empty;
                m_btn_buy.SetActive(true);
                if (mvo.local.type == 0) {
                    m_s_icon.spriteName = "zuans";
                } else if (mvo.local.type == 1) {
                    m_s_icon.spriteName = "jinb";
                }
                m_s_icon.MakePixelPerfect();
                // Applied after MakePixelPerfect, so the icon ends up at 70% of its native size in
                // x and y.
                m_s_icon.transform.localScale = new Vector3(0.7f, 0.7f, 1);
            }
        }
        get {
            return this.mvo;
        }
    }
}
