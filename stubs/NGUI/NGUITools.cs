// Stand-in for NGUI's NGUITools: helpers on game objects.
using UnityEngine;

public static class NGUITools {

	public static void SetActive(GameObject go, bool state) {
		go.SetActive(state);
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		// Unlike NGUI, names keep the (Clone) suffix.
		GameObject go = Object.Instantiate(prefab, parent.transform);
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		return go;
	}
}
