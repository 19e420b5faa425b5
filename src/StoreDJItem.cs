/*
 * Shows one consumable item in a shop list. Assigning vo fills the name and price, picks the cost
 * sprite and the item icon from the item's local data, and then reapplies the stored selection
 * highlight. isSelect both toggles the highlight and remembers it, so a later vo assignment keeps
 * the row's selected state.
 */
using UnityEngine;

public class StoreDJItem : MonoBehaviour {
    public UILabel m_txt_name;
    public UISprite m_s_icon;
    public UISprite m_s_cost;
    public UILabel m_txt_cost;

    public GameObject m_go_select;

    private bool mIsSelect;

    private StoreDJVO mvo;

    /// <summary>
    /// Write-only. The stored flag is what the vo setter reapplies after rebinding the row.
    /// </summary>
    public bool isSelect {
        set {
            this.mIsSelect = value;
            m_go_select.SetActive(mIsSelect);
        }
    }

    public StoreDJVO vo {
        set {
            this.mvo = value;
            m_txt_name.text = mvo.local.name;
            m_txt_cost.text = mvo.local.price.ToString();
            // A costType other than 0 or 1 leaves whatever cost sprite the row had before.
            if (mvo.local.costType == 0) {
                m_s_cost.spriteName = "zuans";
            } else if (mvo.local.costType == 1) {
                m_s_cost.spriteName = "jinb";
            }
            m_s_cost.MakePixelPerfect();
            // Scale is reset to one before the switch so that only type 5 ends up enlarged (1.5).
            // Types other than 12, 13 and 5 keep the previous icon sprite.
            m_s_icon.transform.localScale = Vector3.one;
            switch (mvo.local.type) {
                case 12:
                    m_s_icon.spriteName = "flower";
                    m_s_icon.MakePixelPerfect();
                    break;
                case 13:
                    m_s_icon.spriteName = "xiaolaba";
                    m_s_icon.MakePixelPerfect();
                    break;
                case 5:
                    m_s_icon.spriteName = "xin";
                    m_s_icon.MakePixelPerfect();
                    m_s_icon.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                    break;
            }
            m_go_select.SetActive(mIsSelect);
        }
        get {
            return this.mvo;
        }
    }

}
