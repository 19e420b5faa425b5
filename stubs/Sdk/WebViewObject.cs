// Stand-in for the native web view plugin's WebViewObject: records the page it is asked to show.
using UnityEngine;

public class WebViewObject : MonoBehaviour {

	public string url;

	public void Init() {
	}

	public void LoadURL(string url) {
		this.url = url;
		Debug.Log("WebViewObject: load " + url);
	}

	public void SetMargins(int left, int top, int right, int bottom) {
	}

	public void SetVisibility(bool v) {
	}

	public void DestroyWeb() {
		Destroy(gameObject);
	}
}
