// Stand-in for NGUI's UICamera, which turns touches into events; here the host and tests click with Click.
using UnityEngine;

public class UICamera : MonoBehaviour {

	// A click on go, as NGUI delivers it: nothing on a hidden object or a disabled UIButton; else
	// OnClick() on each of go's MonoBehaviours (UIEventListener's calls its onClick with go).
	public static void Click(GameObject go) {
		UIButton button = go.GetComponent<UIButton>();
		if (!go.activeInHierarchy || (button != null && !button.isEnabled)) {
			return;
		}
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
}
