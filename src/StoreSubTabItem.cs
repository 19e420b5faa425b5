/*
 * Tab that picks the all or owned filter; setting info_type also sets its label text, and any
 * other value leaves the text unchanged.
 */
using UnityEngine;

public class StoreSubTabItem : ToggleTab {
	
	public UILabel m_txt_title = null;
	
	EStoreSubType m_info_type = EStoreSubType.all;
	
	public EStoreSubType info_type {
		get {
			return m_info_type;
		}
		set {
			m_info_type = value;
			switch(m_info_type) {
				case EStoreSubType.all:
					m_txt_title.text = Lang.Get("store_sub_tab_type_all");
					break;
				case EStoreSubType.own:
					m_txt_title.text = Lang.Get("store_sub_tab_type_own");
					break;
			}
		}
	}
}
