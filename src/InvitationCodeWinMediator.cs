/*
 * Invitation code popup. Awake fetches FriendModel and binds the close and confirm buttons. The
 * code input is cleared each time the window is shown or hidden. Closing goes through
 * ClosePopUpWinByName with the window's own name.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class InvitationCodeWinMediator : GWindow, INoticeResponder {

	public GameObject m_btn_colse;
	public GameObject m_btn_ok;
	public UILabel m_txt_code;
	public UILabel m_txt_num;
	public UILabel m_txt_rule;
	public UIInput m_input_code;
	private FriendModel mFriendModel;
	// define all notice

	private IList<string> _noticeList = new string[] {
	};

	void Awake () {
		mFriendModel = Common.facade.RetrieveModel ("FriendModel") as FriendModel;
		UIEventListener.Get (m_btn_colse).onClick = onColseClick;
		UIEventListener.Get (m_btn_ok).onClick = onOkClick;
	}

	// button click 
	void onOkClick (GameObject go) {
		if (m_input_code.value == string.Empty) {
			return;
		}
	}

	void onColseClick (GameObject go) {
		Common.ui.ClosePopUpWinByName (winName);
	}

	// notice
	public IList<string> NotificationList () {
		return _noticeList;
	}
	public void NotifyHandler (INotification note) {
		switch (note.Type) {
		}
	}

	// function
	public override void OnShow (object data = null) {
		m_input_code.value = string.Empty;
	}

	public override void OnHide () {
		m_input_code.value = string.Empty;
	}
}
