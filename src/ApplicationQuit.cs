/*
 * Quits the app on two Escape presses less than a second apart; a single press shows a quit tip
 * instead.
 */
using UnityEngine;
using PureMVC.Core;
using PureMVC.Patterns;
using DarkTonic.MasterAudio;
using Kit;

public class ApplicationQuit : MonoBehaviour {

	float lastSetTime;
	int clickTimes = 0;
	float lastClickTick = 0;
	int lasttype = -1;

	void Awake() {
	}

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// A gap of 1 s or more restarts the count, so presses at 5.0 s and 5.6 s quit, but
			// presses at 5.0 s and 6.2 s show the tip again.
			if(Time.realtimeSinceStartup-lastClickTick >= 1.0f && lastClickTick != 0.0f)
			{
				clickTimes = 0;
			}

			clickTimes++;
			lastClickTick = Time.realtimeSinceStartup;

			if(clickTimes >= 2)
				Application.Quit();
			else
				Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("quit_tip"));
		}
	}

	void callBack(int isOk)
	{
		if(isOk == 1)
			Application.Quit();
	}
}
