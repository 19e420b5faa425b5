// Stand-in for NGUI's UIPanel: a clipped area; scrolling moves the panel and shifts clipOffset back.
using UnityEngine;

public class UIPanel : MonoBehaviour {

	public int sortingOrder = 0;
	public Vector2 clipOffset = Vector2.zero;

	public Vector4 finalClipRegion {
		get { return new Vector4(clipOffset.x, clipOffset.y, 300f, 200f); }
	}

	// What dragging or a spring does: the content moves by delta and the clip region stays over it.
	internal void MoveRelative(Vector3 delta) {
		transform.localPosition = transform.localPosition + delta;
		clipOffset = new Vector2(clipOffset.x - delta.x, clipOffset.y - delta.y);
	}
}
