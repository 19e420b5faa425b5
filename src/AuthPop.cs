/*
 * Popup that verifies the account. It shows the stored account id, requests a code through
 * InfoModel and sends the typed code to be checked. When the code-sent notice arrives, a 60-second
 * cooldown starts. Update then calls setCoolTime each frame, which keeps the request button
 * disabled and shows the remaining time until it runs out. A successful check shows a tip and
 * closes the popup.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class AuthPop : GWindow, INoticeResponder {
	
	public GameObject m_btn_close;
	public GameObject m_btn_close_all;
	public UILabel m_txt_acc;
	public GameObject m_btn_auth;
	public UIInput m_input_code;
	public GameObject m_btn_get_code;
	public UILabel m_txt_code_cool;

	private InfoModel mInfoModel;
	private float cool_time_tick;
	private int cool_time;
	private bool isUpdateCool;
	
	// define all notice
	
	private IList<string> _noticeList = new string[] {
		"mv_get_auth_code_succ",
		"mv_check_auth_succ"
	};

	void Awake () {
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		UIEventListener.Get (m_btn_close).onClick = onCloseClick;
		UIEventListener.Get (m_btn_close_all).onClick = onCloseClick;
		UIEventListener.Get (m_btn_get_code).onClick = onCodeClick;
		UIEventListener.Get (m_btn_auth).onClick = onAuthClick;
	}

	private void onAuthClick (GameObject go) {
		string code = m_input_code.value;
		// An empty code only shows a tip and nothing is sent.
		if (code == string.Empty) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_get_code_none_tip"));
			return;
		}
		mInfoModel.DoCheckAuthAsk (code);
	}
	private void onCodeClick (GameObject go) {
		mInfoModel.DoGetAuthCodeAsk ();
	}

	private void onCloseClick (GameObject go) {
		Common.ui.ClosePopUpWinByName (winName);
	}
	
	// function
	public IList<string> NotificationList () {
		return _noticeList;
	}
	public void NotifyHandler (INotification note) {
		switch (note.Type) {
		case "mv_get_auth_code_succ" :
			onGetCodeSucc ();
			break;
		case "mv_check_auth_succ" :
			onCheckAuthSucc ();
			break;
		}
	}
	private void onCheckAuthSucc () {
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_check_auth_succ_tip"));
		Common.ui.ClosePopUpWinByName (winName);
	}
	private void onGetCodeSucc () {
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_get_code_succ_tip"));
		// The cooldown is measured in real time since startup, so it does not depend on the game's
		// time scale.
		cool_time_tick = Time.realtimeSinceStartup;
		setCoolTime ();
	}
	private void setCoolTime () {
		// Remaining seconds are 60 minus the elapsed time, truncated. For example, 12.7 s after
		// the tick gives 47. At zero or below, the flag clears, the button is re-enabled and the
		// prompt text returns.
		cool_time = (int)(60 - (Time.realtimeSinceStartup - cool_time_tick));
		if (cool_time > 0) {
			isUpdateCool = true;
			m_btn_get_code.GetComponent<UIButton> ().isEnabled = false;
			m_txt_code_cool.text = MyTools.TimeFormat (cool_time);
		} else {
			cool_time_tick = 0;
			isUpdateCool = false;
			m_btn_get_code.GetComponent<UIButton> ().isEnabled = true;
			m_txt_code_cool.text = Lang.Get ("m_get_code_tip");
		}
	}

	/// <summary>
	/// Runs each frame while the cooldown flag is set and recomputes the remaining time from the
	/// stored tick.
	/// </summary>
	void Update () {
		if (isUpdateCool) {
			if (cool_time > 0) {
				setCoolTime ();
			} else {
				isUpdateCool = false;
				cool_time_tick = 0;
				m_btn_get_code.GetComponent<UIButton> ().isEnabled = true;
				m_txt_code_cool.text = Lang.Get ("m_get_code_tip");
			}
		}
	}

	///////////

	public override void OnShow (object data = null) {
		m_input_code.value = string.Empty;
		string acid = string.Empty;
		// If no accId has been saved, the account label shows an empty string.
		if (PlayerPrefs.HasKey ("accId")) {
			acid = PlayerPrefs.GetString ("accId");
		}
		m_txt_acc.text = acid;
	}

	public override void OnHide () {
		m_input_code.value = string.Empty;
	}
}
