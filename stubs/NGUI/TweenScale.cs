// Stand-in for NGUI's TweenScale: tweens the local scale.
using UnityEngine;

public class TweenScale : UITweener {

	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor) {
		transform.localScale = Vector3.Lerp(from, to, factor);
	}

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale) {
		// Unlike NGUI, zero duration still waits for Update.
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = go.transform.localScale;
		comp.to = scale;
		return comp;
	}
}
