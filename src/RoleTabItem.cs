/*
 * Tab button for the role window whose info_type setter also sets the title label to the localized
 * text for js or equip; any other value leaves the label as it was.
 */
using UnityEngine;

public class RoleTabItem : ToggleTab {
    public UILabel m_txt_title;
    private ERoleTab m_info_type;
    /// <summary>
    /// tab
    /// </summary>
    public ERoleTab info_type {
        get {
            return m_info_type;
        }
        set {
            m_info_type = value;
            switch (m_info_type) {
                case ERoleTab.js:
                    m_txt_title.text = Lang.Get("tab_role_tip");
                    break;
                case ERoleTab.equip:
                    m_txt_title.text = Lang.Get("tab_pf_tip");
                    break;
            }
        }
    }
}
