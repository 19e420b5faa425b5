/*
 * List element for a head frame. Setting vo loads the frame texture asynchronously and shows
 * selection through the marker's alpha. It shows either the owned or the not-owned group with its
 * text, then fills the name and description.
 */
using UnityEngine;

public class ChooseHeadKuangItem : UIScrollViewLooperElement {
	
	public UISprite m_is_select;
	public UITexture m_s_avatar_k;
	public UILabel m_txt_has;
	public UILabel m_txt_nothas;
	public UILabel m_txt_desc;
	public UILabel m_txt_name;
	public GameObject m_go_has;
	public GameObject m_go_nothas;

	private KuangVO mvo;
	
	public override object vo {
		get {
			return mvo;
		}
		set {
			mvo = value as KuangVO;
			Common.res.GetHeadKuang (mvo.local.picId, (Object asset) => {
				m_s_avatar_k.mainTexture = asset as Texture;
			});
			if (mvo.isSelect) {
				m_is_select.alpha = 1.0f;
			} else {
				m_is_select.alpha = 0f;
			}
			m_go_has.SetActive (false);
			m_go_nothas.SetActive (false);
			// Both groups are hidden first, so only the one matching isHas is visible afterwards,
			// and the other's label is emptied.
			if (mvo.isHas) {
				m_txt_has.text = Lang.Get ("kuang_get_tip");
				m_txt_nothas.text = string.Empty;
				m_go_has.SetActive (true);
			} else {
				m_txt_has.text = string.Empty;
				m_txt_nothas.text = Lang.Get ("kuang_no_get_tip");
				m_go_nothas.SetActive (true);
			}
			m_txt_desc.text = mvo.local.desc;
			m_txt_name.text = mvo.local.name;
		}
	}

	/// <summary>
	/// Refreshes only the selection marker, so a selection change does not reload the frame
	/// texture.
	/// </summary>
	public void updateSelect () {
		if (mvo.isSelect) {
			m_is_select.alpha = 1.0f;
		} else {
			m_is_select.alpha = 0f;
		}
	}
}
