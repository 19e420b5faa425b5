/*
 * Tab button whose title follows its info type: setting info_type stores it and loads the matching
 * localized title, and a type with no case leaves the label as it was.
 */
using UnityEngine;

/// <summary>
/// 信息界面按钮标签
/// </summary>
public class InfoTabItem : ToggleTab
{
    public UILabel m_txt_title;

    infoType m_info_type;
    public infoType info_type 
    {
        get 
        {
            return m_info_type;
        }
        set 
        {
            m_info_type = value;
            switch (m_info_type)
            {
                case infoType.grxx:
                    m_txt_title.text = Lang.Get("grxx_tip");
                    break;
                case infoType.bsxx:
                    m_txt_title.text = Lang.Get("bsxx_tip");
                    break;
                case infoType.zhxx:
                    m_txt_title.text = Lang.Get("zhxx_tip");
                    break;
                case infoType.cjxx:
                    m_txt_title.text = Lang.Get("cjxx_tip");
                    break;
            }
        }
    }
}
