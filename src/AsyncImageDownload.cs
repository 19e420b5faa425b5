using System.Collections;
using UnityEngine;

// Downloads players' uploaded pictures into UITextures.
public class AsyncImageDownload : MonoBehaviour {

	public static AsyncImageDownload CreateSingleton(GameObject go) {
		AsyncImageDownload d = go.GetComponent<AsyncImageDownload>();
		return d != null ? d : go.AddComponent<AsyncImageDownload>();
	}

	// id: a picture's file id under Common.resHost; the size kind changes nothing here.
	public void SetAsyncImage(string id, UITexture texture, int size = 0) {
		StartCoroutine(Download(Common.resHost + id, texture));
	}

	IEnumerator Download(string url, UITexture texture) {
		WWW www = new WWW(url);
		yield return www;
		if (www.error == null) {
			texture.mainTexture = www.texture;
		}
	}
}
