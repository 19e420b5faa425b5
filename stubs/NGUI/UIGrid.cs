// Stand-in for NGUI's UIGrid (with the game's entry animation flags): lays its children out in cells.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIGrid : MonoBehaviour {

	public float cellHeight = 200f;
	public int maxPerLine = 0;
	// The game hides the first playAnimNum items and sets needPlayAnim; the entry animation shows them.
	public bool needPlayAnim = false;
	public int playAnimNum = 0;

	bool mReposition = false;

	public bool repositionNow {
		set {
			if (value) {
				mReposition = true;
			}
		}
	}

	void Start() {
		Reposition();
	}

	void Update() {
		if (mReposition) {
			Reposition();
		}
	}

	// Children in name order (hierarchy order among equal names), row by row.
	void Reposition() {
		mReposition = false;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++) {
			list.Add(transform.GetChild(i));
		}
		list = list.OrderBy(t => t.name, System.StringComparer.Ordinal).ToList();
		for (int i = 0; i < list.Count; i++) {
			int x = maxPerLine > 0 ? i % maxPerLine : i;
			int y = maxPerLine > 0 ? i / maxPerLine : 0;
			list[i].localPosition = new Vector3(x * 200f, -y * cellHeight, list[i].localPosition.z);
			if (needPlayAnim && i < playAnimNum) {
				list[i].gameObject.SetActive(true);
			}
		}
		needPlayAnim = false;
	}
}
