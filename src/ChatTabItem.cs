/*
 * Chat tab button whose title text follows the tab type assigned to it.
 */
using UnityEngine;
using MiniJSON;

public class ChatTabItem : ToggleTab
{
	public UILabel m_txt_title; //文字
	private EChatTab m_info_type;

	public EChatTab info_type {
		get {
			return m_info_type;
		}
		// Each of the five EChatTab cases maps to its own Lang key; any other value leaves the old
		// title in place.
		set { 
			m_info_type = value;
			switch (m_info_type) {
			case EChatTab.world:
				m_txt_title.text = Lang.Get ("chat_tab_world_tip");
				break;

			case EChatTab.team:
				m_txt_title.text = Lang.Get ("chat_tab_team_tip");
				break;

			case EChatTab.sys:
				m_txt_title.text = Lang.Get ("chat_tab_sys_tip");
				break;

			case EChatTab.horn:
				m_txt_title.text = Lang.Get ("chat_tab_horn_tip");
				break;

			case EChatTab.pm:
				m_txt_title.text = Lang.Get ("chat_tab_pm_tip");
				break;
			}
		}
	}
}
