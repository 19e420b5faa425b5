/*
 * Shows a one-button system popup. ShowConfirm packs the callback, text and button label into a
 * Hashtable and opens the window. OnShow unpacks that table onto the labels, and the OK click runs
 * the callback before closing the window.
 */
using System.Collections;
using UnityEngine;
using Kit;
using PureMVC.Core;
using PureMVC.Patterns;
using P;
using ProtoBuf.Meta;
using ProtoBuf;
using DarkTonic.MasterAudio;
using UnionPlatformPlugin;

public class Confirm : GWindow {

	public delegate void AlertResultHandler();
	public UILabel m_txt_content;
	public GameObject m_btn_ok;

	private AlertResultHandler callBack;
	private string txt_content = string.Empty;
	private string txt_btn_ok = string.Empty;

	void Awake() {
		UIEventListener.Get(m_btn_ok).onClick = onOkClick;
	}
	public override void OnShow(System.Object data)
	{
		// data must be the Hashtable with the keys ShowConfirm adds. A missing key or a value of
		// the wrong type yields null, and a null callBack just closes the window on OK.
		Hashtable table = data as Hashtable;
		callBack = table ["callBack"] as AlertResultHandler;
		txt_content = table ["txt_content"] as string;
		txt_btn_ok = table["btn_ok"] as string;
		m_txt_content.text = txt_content;
		m_btn_ok.GetComponentInChildren<UILabel>().text = txt_btn_ok;
	}
		
	void onOkClick(GameObject go) {
		if (callBack != null)
			callBack();
		Common.ui.CloseSysPopupWin(winName);
	}

	public override void OnHide()
	{
		// Clearing here keeps a reused window instance from firing an earlier caller's callback.
		callBack = null;
		txt_content = string.Empty;
		m_txt_content.text = string.Empty;
		txt_btn_ok = string.Empty;
	}

	public static void ShowConfirm(AlertResultHandler callBack,string txt_content)
	{
		ShowConfirm(callBack,txt_content,Lang.Get("txt_btn_ok"));
	}

	public static void ShowConfirm(AlertResultHandler callBack,string txt_content,string btn_ok_txt)
	{
		Hashtable table = new Hashtable ();
		table.Add("callBack",callBack);
		table.Add("txt_content",txt_content);
		table.Add("btn_ok",btn_ok_txt);
		Common.ui.OpenSysPopupWin("UI/Common/Confirm", Common.ui.sysTopLayer,table);
	}
}
