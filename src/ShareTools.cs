using UnityEngine;

// Shares a text through the share SDK; there is none here, so the text is kept and logged.
public class ShareTools : MonoBehaviour {

	public string lastShareText;

	public void ShareAPI(string text, string url = "") {
		lastShareText = text;
		Debug.Log("ShareTools: share " + text);
	}
}
