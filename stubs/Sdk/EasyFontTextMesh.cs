// Stand-in for the EasyFont asset's EasyFontTextMesh: a 3D text mesh.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour {

	public string Text { get; set; }
}
