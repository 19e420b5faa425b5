using UnityEngine;

// One reward of an achievement: how many of it.
public class RewardItem : MonoBehaviour {

	public UILabel m_txt_num;
	RewardDropVO mvo;

	public RewardDropVO vo {
		get { return mvo; }
		set {
			mvo = value;
			m_txt_num.text = "x" + mvo.num;
		}
	}
}
