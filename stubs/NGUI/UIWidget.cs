// Stand-in for NGUI's UIWidget: the base of the drawn widgets (size, colour, pivot).
using UnityEngine;

public class UIWidget : MonoBehaviour {

	public enum Pivot { TopLeft, TopRight, Center }

	public Color color = Color.white;
	public int width = 100;
	public int height = 100;
	public Pivot rawPivot = Pivot.Center;

	public float alpha {
		get { return color.a; }
		set { color.a = value; }
	}

	// No atlas here, so the sprite keeps its size; like NGUI the position snaps to whole pixels.
	public void MakePixelPerfect() {
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.RoundToInt(p.x), Mathf.RoundToInt(p.y), p.z);
	}
}
