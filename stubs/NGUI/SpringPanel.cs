// Stand-in for NGUI's SpringPanel: springs a scroll view's panel to a position (here at once).
using UnityEngine;

public static class SpringPanel {

	public static void Begin(GameObject go, Vector3 pos, float strength) {
		go.GetComponent<UIPanel>().MoveRelative(pos - go.transform.localPosition);
	}
}
