/*
 * Top store tab; setting info_type stores the type and writes the matching localized title into
 * m_txt_title, which must be assigned first.
 */
using UnityEngine;

public class StoreTabItem : ToggleTab {

	public UILabel m_txt_title = null;

	EStoreType m_info_type = EStoreType.role;

	public EStoreType info_type {
		get {
			return m_info_type;
		}
		set {
			m_info_type = value;
			// A value outside these five cases keeps the previous title text.
			switch(m_info_type) {
				case EStoreType.role:
				m_txt_title.text = Lang.Get("tab_role_tip");
					break;
				case EStoreType.equip:
					m_txt_title.text = Lang.Get("tab_pf_tip");
					break;
				case EStoreType.spore:
					m_txt_title.text = Lang.Get("get_spore_tip");
					break;
				case EStoreType.dj:
					m_txt_title.text = Lang.Get("get_dj_tip");
					break;
				case EStoreType.tail:
					m_txt_title.text = Lang.Get("tab_tail_tip");
					break;
			}
		}
	}
}
