/*
 * Shows one tail row and redraws every field whenever vo is assigned, so the same row can be
 * refreshed in place; isSelect only toggles the highlight object.
 */
using UnityEngine;
using Velravik.Model;
using Weltavex;
using Velravik.Net.Message;

public class StoreTailItem : MonoBehaviour {
	
	public GameObject m_btn_buy = null;

	public UILabel m_txt_name = null;
	
	public UITexture m_t_pic = null;

	public UILabel m_txt_day = null;
	
	public UILabel m_txt_last_day = null;

	public UILabel m_txt_cost = null;
	
	public UISprite m_s_icon = null;
	
	public GameObject m_go_select = null;

    public GameObject m_go_tail = null;

	bool mIsSelect = false;
	
	public bool isSelect {
		get {
			return mIsSelect;
		}
		set {
			mIsSelect = value;
			m_go_select.SetActive(mIsSelect);
		}
	}

	StoreTailVO mvo;
	
	public StoreTailVO vo {
		get {
			return mvo;
		}
		set {
			mvo = value;
            // The texture arrives through a callback, so the picture may appear after the other
            // fields are set.
            Common.res.GetTailPicId(mvo.local.effectId,  delegate( UnityEngine.Object asset){
                m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_pic.gameObject.SetActive(true);		
            });
			m_go_select.SetActive(mvo.isSelect);
			m_txt_name.text = mvo.local.name;
			// time -1 shows the forever text; otherwise the day count followed by the day suffix.
			if(mvo.local.time == -1) {
				m_txt_day.text = Lang.Get("txt_day_forever");
			} else {
				m_txt_day.text = mvo.local.time+Lang.Get("txt_day");
			}
			// Owned-state fields are reset first because the row can receive a new vo after a
			// purchase.
			m_txt_last_day.gameObject.SetActive(false);
			m_txt_last_day.text = string.Empty;
			m_btn_buy.SetActive(true);
			// A costType other than 0, 1 or 2 keeps the previous sprite.
			if(mvo.local.costType == 0) {
				m_s_icon.spriteName = "zuans";
			} else if (mvo.local.costType == 1) {
				m_s_icon.spriteName = "jinb";
			} else if (mvo.local.costType == 2) {
				m_s_icon.spriteName = "G";
			}
			m_txt_cost.text = mvo.local.cost.ToString();
			if(mvo.isGet) {
				m_txt_last_day.gameObject.SetActive(true);
				if(mvo.lastday == -1) {
					m_txt_last_day.text = Lang.Get("txt_day_forever");
					// lastday -1 hides the buy button; buyTail ignores such tails too.
					m_btn_buy.SetActive(false);
				} else {
					m_txt_last_day.text = Lang.Get("txt_day_last", mvo.lastday);
				}
			}
			m_s_icon.MakePixelPerfect();
			// Scale is set after MakePixelPerfect so the icon draws at 0.7 of its pixel-perfect
			// size.
			m_s_icon.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
		}
	}
}
