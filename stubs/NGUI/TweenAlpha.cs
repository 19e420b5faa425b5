// Stand-in for NGUI's TweenAlpha: tweens the alpha of the object's widget.
using UnityEngine;

public class TweenAlpha : UITweener {

	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor) {
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) {
			w.alpha = Mathf.Lerp(from, to, factor);
		}
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha) {
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		UIWidget w = go.GetComponent<UIWidget>();
		comp.from = w != null ? w.alpha : 1f;
		comp.to = alpha;
		return comp;
	}
}
