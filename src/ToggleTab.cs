using UnityEngine;

// One of a row of tabs under one parent. Selecting it (setSelectTab or a click) unselects its
// siblings, hiding their windows (OnHide), and shows its own window (OnShow).
public class ToggleTab : MonoBehaviour {

	bool mIsSelect;
	GameObject mWin;

	public void setActivateWin(GameObject win) {
		mWin = win;
		mWin.SetActive(mIsSelect);
		if (mIsSelect) {
			ShowWin(true);
		}
	}

	public void setSelectTab() {
		if (mIsSelect) {
			return;
		}
		Transform parent = transform.parent;
		for (int i = 0; parent != null && i < parent.childCount; i++) {
			ToggleTab tab = parent.GetChild(i).GetComponent<ToggleTab>();
			if (tab != null && tab != this && tab.mIsSelect) {
				tab.mIsSelect = false;
				tab.ShowWin(false);
			}
		}
		mIsSelect = true;
		ShowWin(true);
	}

	void OnClick() {
		setSelectTab();
	}

	void ShowWin(bool show) {
		if (mWin == null) {
			return;
		}
		mWin.SetActive(show);
		GWindow win = mWin.GetComponent<GWindow>();
		if (win != null && show) {
			win.OnShow();
		} else if (win != null) {
			win.OnHide();
		}
	}
}
