// Stand-in for NGUI's UIScrollView: scrolls its UIPanel (added with it, as NGUI requires one).
using UnityEngine;

public class UIScrollView : MonoBehaviour {

	public delegate void OnDragNotification();

	public OnDragNotification onDragFinished;

	void Awake() {
		if (GetComponent<UIPanel>() == null) {
			gameObject.AddComponent<UIPanel>();
		}
	}

	// Back to the start: undo every scroll of the panel.
	public void ResetPos() {
		UIPanel panel = GetComponent<UIPanel>();
		panel.MoveRelative(new Vector3(panel.clipOffset.x, panel.clipOffset.y, 0f));
	}
}
