using UnityEngine;

// Scrolls a material's texture (nothing is drawn here); renderQueue and sortLayer order it.
public class UVOffset : MonoBehaviour {

	public int renderQueue;
	public int sortLayer;
}
