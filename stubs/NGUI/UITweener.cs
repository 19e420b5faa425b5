// Stand-in for NGUI's UITweener: the base of the tweens; plays once over duration seconds of frames.
using UnityEngine;

public abstract class UITweener : MonoBehaviour {

	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;

	float mFactor = 0f;
	bool mPlaying = false;

	// value at factor 0..1 (from..to)
	protected abstract void OnUpdate(float factor);

	void Update() {
		if (!mPlaying) {
			return;
		}
		mFactor = duration > 0f ? Mathf.Clamp01(mFactor + Time.deltaTime / duration) : 1f;
		OnUpdate(mFactor);
		if (mFactor >= 1f) {
			mPlaying = false;
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) {
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	// Begin: adds or reuses the tween on go and restarts it, forgetting the last receiver (as NGUI does).
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener {
		T comp = go.GetComponent<T>();
		if (comp == null) {
			comp = go.AddComponent<T>();
		}
		comp.duration = duration;
		comp.eventReceiver = null;
		comp.callWhenFinished = null;
		comp.mFactor = 0f;
		comp.mPlaying = true;
		return comp;
	}
}
