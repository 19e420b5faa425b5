using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Opens windows (prefabs by path) on layer objects made as children of this object, bottom to top:
// winLayer (one main window, with a history for WinBack), popLayer, left_follow_Layer,
// left_flower_Layer, topTweenLayer, sysTopLayer, tipLayer. A closed window is hidden and kept for
// its next opening; while shown, a window that is an INoticeResponder is registered with the facade.
public class UIManager : MonoBehaviour {

	public GameObject winLayer;
	public GameObject popLayer;
	public GameObject left_follow_Layer;
	public GameObject left_flower_Layer;
	public GameObject topTweenLayer;
	public GameObject sysTopLayer;
	public GameObject tipLayer;
	public float mBattleRootScale = 1f;

	Dictionary<string, GameObject> mWins = new Dictionary<string, GameObject>();
	List<GameObject> mPops = new List<GameObject>();
	string mCurPath;
	object mCurData;
	List<KeyValuePair<string, object>> mHistory = new List<KeyValuePair<string, object>>();

	void Awake() {
		winLayer = AddLayer("winLayer");
		popLayer = AddLayer("popLayer");
		left_follow_Layer = AddLayer("left_follow_Layer");
		left_flower_Layer = AddLayer("left_flower_Layer");
		topTweenLayer = AddLayer("topTweenLayer");
		sysTopLayer = AddLayer("sysTopLayer");
		tipLayer = AddLayer("tipLayer");
	}

	GameObject AddLayer(string name) {
		GameObject go = new GameObject(name);
		go.transform.SetParent(transform, false);
		return go;
	}

	public void ShowPreLoadWin() {
		SwitchWin("UI/Main/PreLoadWin");
	}

	// isRecord: the window being left goes into the history, for WinBack; isClearHistory: the new
	// window starts a fresh history (login). Switching to a window in the history goes back to it.
	public void SwitchWin(string path, object data = null, bool isRecord = false, bool isClearHistory = false) {
		int i = mHistory.FindIndex(h => h.Key == path);
		if (isClearHistory) {
			mHistory.Clear();
		} else if (i >= 0) {
			mHistory.RemoveRange(i, mHistory.Count - i);
		} else if (isRecord && mCurPath != null && mCurPath != path) {
			mHistory.Add(new KeyValuePair<string, object>(mCurPath, mCurData));
		}
		Switch(path, data);
	}

	// Back to the last window of the history, with data if given, else the data it was shown with.
	public void WinBack(object data = null) {
		if (mHistory.Count == 0) {
			return;
		}
		KeyValuePair<string, object> h = mHistory[mHistory.Count - 1];
		mHistory.RemoveAt(mHistory.Count - 1);
		Switch(h.Key, data ?? h.Value);
	}

	void Switch(string path, object data) {
		GameObject cur;
		if (mCurPath != null && mWins.TryGetValue(mCurPath, out cur)) {
			Hide(cur);
		}
		mCurPath = path;
		mCurData = data;
		Show(path, winLayer, data);
	}

	// isModal: the pop blocks what is behind it (nothing here clicks through, so no mask is made).
	public GameObject OpenPopUpWindow(string path, object data = null, bool isModal = false) {
		return OpenPop(path, popLayer, data);
	}

	// On a layer of its own (FollowPop, ReceiveFlowerPop); data is a Hashtable so (path, null, true) stays unambiguous.
	public GameObject OpenPopUpWindow(string path, GameObject layer, Hashtable data = null, bool isModal = false) {
		return OpenPop(path, layer, data);
	}

	GameObject OpenPop(string path, GameObject layer, object data) {
		GameObject go = Show(path, layer, data);
		if (!mPops.Contains(go)) {
			mPops.Add(go);
		}
		return go;
	}

	public void ClosePopUpWin(GameObject go) {
		Hide(go);
	}

	public void ClosePopUpWinByName(string path) {
		GameObject go;
		if (mWins.TryGetValue(path, out go)) {
			Hide(go);
		}
	}

	public void CloseAllPopUpWin() {
		foreach (GameObject go in mPops.ToArray()) {
			Hide(go);
		}
	}

	// depth and isModal order and mask the pop on its layer; nothing is drawn here, so they change nothing.
	public GameObject OpenSysPopupWin(string path, GameObject layer, object data, int depth = 0, bool isModal = true) {
		return Show(path, layer, data);
	}

	public void CloseSysPopupWin(string path) {
		ClosePopUpWinByName(path);
	}

	// A tip, its text in the prefab's UILabel, over those already shown; each goes after its own 2 seconds.
	public void ShowTips(string path, string text) {
		GameObject go = NGUITools.AddChild(tipLayer, Resources.Load<GameObject>(path));
		UILabel label = go.GetComponentInChildren<UILabel>();
		if (label != null) {
			label.text = text;
		}
		StartCoroutine(CloseTipLater(go));
	}

	IEnumerator CloseTipLater(GameObject go) {
		yield return new WaitForSeconds(2f);
		if (go != null) {
			Object.Destroy(go);
		}
	}

	public void CloseTips() {
		MyTools.DestroyChildren(tipLayer);
	}

	// Shows the window of path on layer, made from its prefab the first time; one already shown is left as it is.
	GameObject Show(string path, GameObject layer, object data) {
		GameObject go;
		if (!mWins.TryGetValue(path, out go) || go == null) {
			go = mWins[path] = NGUITools.AddChild(layer, Resources.Load<GameObject>(path));
		} else if (go.activeSelf) {
			return go;
		} else {
			go.SetActive(true);
		}
		GWindow win = go.GetComponent<GWindow>();
		if (win is INoticeResponder) {
			AppFacade.Instance().RegisterResponder((INoticeResponder)win);
		}
		if (win != null) {
			win.winName = path;
			win.OnShow(data);
		}
		return go;
	}

	// Hidden before OnHide runs, so a failing OnHide leaves no half-closed window.
	void Hide(GameObject go) {
		mPops.Remove(go);
		if (go == null || !go.activeSelf) {
			return;
		}
		go.SetActive(false);
		GWindow win = go.GetComponent<GWindow>();
		if (win is INoticeResponder) {
			AppFacade.Instance().RemoveResponder((INoticeResponder)win);
		}
		if (win != null) {
			win.OnHide();
		}
	}
}
