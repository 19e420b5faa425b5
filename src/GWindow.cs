using UnityEngine;

// Base of the windows UIManager opens: winName is the prefab path it was opened with.
public class GWindow : MonoBehaviour {

	public string winName;

	public virtual void OnShow(object data = null) {
	}

	public virtual void OnHide() {
	}
}
