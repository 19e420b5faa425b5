// Stand-in for NGUI's UIButton: a disabled button ignores clicks (see UICamera.Click).
using UnityEngine;

public class UIButton : MonoBehaviour {

	public bool isEnabled = true;
}
