using UnityEngine;

// One reward of an achievement: how many of it.
public class RewardItem : MonoBehaviour {

	public UILabel m_txt_num;

	public RewardDropVO vo {
		set { m_txt_num.text = "x" + value.num; }
	}
}
