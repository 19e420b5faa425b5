/*
 * Fills the popup from the EquipVO passed to OnShow. The skill texts are set at once, while the
 * picture stays as it is until the asynchronous load callback assigns the texture and turns it on.
 */
using UnityEngine;

/// <summary>
/// The popup that shows one equipment's picture, skill name and skill description.
/// </summary>
public class EquipInfoPop : GWindow {

	public UITexture m_t_pic;
	public UILabel m_txt_skill_info;
	public UILabel m_txt_skill_name;
	
	public GameObject m_btn_close;

	void Awake ()
	{
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(object data = null)
    {
        // data must be an EquipVO; any other type gives null here.
        EquipVO vo = data as EquipVO;
        Common.res.GetEquipPicUIId(vo.localVO.picId, (asset) =>
        {
            m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
            m_t_pic.gameObject.SetActive(true);
        });
        m_txt_skill_info.text = vo.localVO.skillDesc;
        m_txt_skill_name.text = vo.localVO.skillName;
    }
}
