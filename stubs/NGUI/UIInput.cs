// Stand-in for NGUI's UIInput: a text field; the host and tests type by setting value.
using UnityEngine;

public class UIInput : MonoBehaviour {

	public string value = "";
}
