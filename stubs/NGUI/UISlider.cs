// Stand-in for NGUI's UISlider: a value from 0 to 1 shown by a foreground sprite.
using UnityEngine;

public class UISlider : MonoBehaviour {

	public float value = 0f;

	// The prefab's foreground sprite: the child "Foreground", made when the blank prefab lacks it.
	public UIWidget foregroundWidget {
		get {
			Transform t = transform.Find("Foreground");
			if (t == null) {
				GameObject go = new GameObject("Foreground");
				go.transform.SetParent(transform, false);
				return go.AddComponent<UISprite>();
			}
			return t.GetComponent<UIWidget>();
		}
	}
}
