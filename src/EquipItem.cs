/*
 * Draws one equipment entry from an EquipVO: assigning vo sets the picture, texts, buy button,
 * time check box and either the unlock condition or the remaining count. The selection highlight
 * is stored separately and reapplied on each assignment.
 */
using UnityEngine;

public class EquipItem : MonoBehaviour {
	
	public UILabel m_txt_info;
	public UILabel m_txt_name;
	public UILabel m_txt_day;
	public UISprite m_s_day_bg;
	public UITexture m_t_pic;
	public GameObject m_btn_buy;
	public GameObject m_s_isselect;
	public UILabel txt_day_forever;
	public UILabel txt_condition;

	public GameObject m_check_box;

	private bool mIsSelect;
	public bool isSelect
	{
		set
		{
			mIsSelect = value;
			m_s_isselect.SetActive(mIsSelect);
		}
		get
		{
			return mIsSelect;
		}
	}
	private EquipVO mvo;
	public EquipVO vo
	{
		set
		{
			mvo = value;

			Common.res.GetEquipPicUIId(mvo.localVO.picId, (asset) =>
			{
				m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
				m_t_pic.gameObject.SetActive(true);
			});

			m_txt_info.text = mvo.localVO.desc;
			m_txt_name.text = mvo.localVO.name;

			m_check_box.SetActive(false);
			// Reapplies the stored selection, so swapping the vo keeps the highlight.
			m_s_isselect.SetActive(mIsSelect);

			if (mvo.isGet)
			{
				m_btn_buy.SetActive(false);
			}
			else
			{
				m_btn_buy.SetActive(true);
			}

			// Any nonzero lastDay shows the check box, whether or not the item is owned.
			if (mvo.lastDay != 0)
			{
				m_check_box.SetActive(true);
			}

			txt_condition.text = string.Empty;

			txt_day_forever.text = string.Empty;
			m_txt_day.text = string.Empty;
			if (!mvo.isGet)
			{
                // A getLv of -1 selects the second way text; any other value is shown as the level
                // needed.
                if (mvo.getLv != -1)
                {
                    txt_condition.text = Lang.Get("euqip_get_way_1", mvo.getLv);
                }
                else
                {
                    txt_condition.text = Lang.Get("euqip_get_way_2");
                }
				m_s_day_bg.spriteName = "hui_qi";
			}
			else
			{
				// A lastCount of -1 means unlimited and shows the forever label. Otherwise the
				// count is shown; for example, 3 formats txt_left_count with 3.
				if (mvo.lastCount != -1)
				{
					m_txt_day.text = Lang.Get("txt_left_count", mvo.lastCount);
				}
				else
				{
					txt_day_forever.text = Lang.Get("txt_day_forever");
				}
			}
		}
		get
		{
			return mvo;
		}
	}
}
