using UnityEngine;

// An item an evolution costs: its name, and how many are held of the costNum needed.
public class CostItem : MonoBehaviour {

	public UILabel m_txt_name;
	public UILabel m_txt_num;
	public int costNum;
	ItemVO mvo;

	public ItemVO vo {
		get { return mvo; }
		set {
			mvo = value;
			m_txt_name.text = mvo.localvo.name;
			m_txt_num.text = mvo.num + "/" + costNum;
		}
	}
}
