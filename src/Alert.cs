using System.Collections;
using UnityEngine;

// Confirm pop "UI/Common/Alert": OK calls back 1, cancel 0; it closes before calling back, so the
// callback may open another.
public class Alert : GWindow {

	public delegate void AlertResultHandler(int isOk);

	public UILabel m_txt_content;
	public GameObject m_btn_ok;
	public GameObject m_btn_cancel;

	private AlertResultHandler callBack;

	void Awake() {
		UIEventListener.Get(m_btn_ok).onClick = onOkClick;
		UIEventListener.Get(m_btn_cancel).onClick = onCancelClick;
	}

	public override void OnShow(object data = null) {
		Hashtable table = data as Hashtable;
		callBack = table["callBack"] as AlertResultHandler;
		m_txt_content.text = table["txt_content"] as string;
	}

	public override void OnHide() {
		callBack = null;
		m_txt_content.text = string.Empty;
	}

	void onOkClick(GameObject go) {
		Close(1);
	}

	void onCancelClick(GameObject go) {
		Close(0);
	}

	void Close(int isOk) {
		AlertResultHandler cb = callBack;
		Common.ui.CloseSysPopupWin(winName);
		if (cb != null) {
			cb(isOk);
		}
	}

	// onlyOk (no cancel button) and isModal: every caller passes false.
	public static void ShowAlert(AlertResultHandler callBack, string txt_content, bool onlyOk = false, bool isModal = false) {
		Hashtable table = new Hashtable();
		table["callBack"] = callBack;
		table["txt_content"] = txt_content;
		Common.ui.OpenSysPopupWin("UI/Common/Alert", Common.ui.sysTopLayer, table);
	}
}
