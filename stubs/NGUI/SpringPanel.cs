// Stand-in for NGUI's SpringPanel: springs a scroll view's panel to a position (here at once).
using UnityEngine;

public class SpringPanel : MonoBehaviour {

	public Vector3 target;
	public float strength;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength) {
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) {
			sp = go.AddComponent<SpringPanel>();
		}
		sp.target = pos;
		sp.strength = strength;
		go.GetComponent<UIPanel>().MoveRelative(pos - go.transform.localPosition);
		return sp;
	}
}
