/*
 * Shows queued follow tips from FriendModel one at a time in a sliding panel. OnShow slides the
 * panel in and shows the first entry, a coroutine takes the next entry every 3 s, and an empty
 * queue slides the panel out and closes it when the tween finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Kit;
using PureMVC.Core;
using PureMVC.Patterns;
using P;
using ProtoBuf.Meta;
using ProtoBuf;
using DarkTonic.MasterAudio;
using UnionPlatformPlugin;
public class FollowPop : GWindow {

	FriendModel mFriendModel;
	private FollowTipVO mvo;

	public UILabel m_txt_name;
	public GameObject m_btn_close;

	void Awake() {
		mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	void onCloseClick(GameObject go) {
		// Only a current entry with a positive roleId opens the social window; otherwise the click
		// does nothing.
		if(mvo != null && mvo.roleId > 0)
		{
			Hashtable data  = new Hashtable();
			data["roleId"] = mvo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", data);
			Common.ui.ClosePopUpWinByName(winName);
		}
	}

	public override void OnShow(System.Object data = null)
	{
		checkList();
		showInPos();
	}

	public override void OnHide()
	{
		mvo = null;
		// Clearing drops entries not yet shown, so they do not appear the next time the window
		// opens.
		mFriendModel.followTipList.Clear();
	}

	private void checkList()
	{
		if (mFriendModel.followTipList.Count <= 0) {
			showOutPos ();
			return;
		}
		mvo = mFriendModel.followTipList.Dequeue ();
		m_txt_name.text = mvo.nick;

		StartCoroutine(checkNext ());
	}

	UnityEngine.Vector3 vecIn = new UnityEngine.Vector3(0f,0f,0f);
	UnityEngine.Vector3 vecOut = new UnityEngine.Vector3(-280f,0f,0f);

	private void showInPos()
	{
		TweenPosition tp = TweenPosition.Begin (this.gameObject, 0.1f, vecIn);
		tp.from = vecOut;
	}

	private void showOutPos()
	{
		TweenPosition tp = TweenPosition.Begin (this.gameObject, 0.1f, vecOut);
		tp.from = vecIn;
		tp.callWhenFinished = "outFinished";
		tp.eventReceiver = this.gameObject;
	}

	void outFinished(){
		Common.ui.ClosePopUpWinByName (this.winName);
	}

	private IEnumerator checkNext()
	{
		// With two queued tips A and B, A shows at 0 s, B at 3 s, and the slide-out starts at 6 s.
		yield return new WaitForSeconds (3.0f);
		checkList ();
	}
}
