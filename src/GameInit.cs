/*
 * Boots the game from one GameObject. Awake registers the error log, publishes its sibling
 * components through Common, creates the facade and its models, starts the analytics SDKs and
 * loads saved toggles; it then opens the preload window and starts preloading. Store callbacks
 * only stash their results in fields, and Update forwards each one once as a facade notification.
 * OnApplicationFocus measures time away and reports a lost connection after a long absence.
 */
using System.Collections.Generic;
using UnityEngine;
using DarkTonic.MasterAudio;
using PureMVC.Core;
using PureMVC.Patterns;
using System;
using Kit;
using UnionPlatformPlugin;
using WPPayment;


public class GameInit : MonoBehaviour {


	void Awake() {

		Common.errlog = GetComponent<ErrorLogHandle>();
		Common.errlog.registerLog();

		Common.ui = GetComponent<UIManager> ();
		Common.res =GetComponent<AssetsManager>();
		Common.gServer = GetComponent<GameServer>();
		Common.audio = GetComponent<AudioManager>();
		Common.ipInfo = GetComponent<GetIPInfo>();
		Common.lbsInfo = GetComponent<LBSService>();
		Common.shareTools = GetComponent<ShareTools>();
		Common.imgDownload = AsyncImageDownload.CreateSingleton(gameObject);
		Common.micTool = GetComponent<MicroPhoneTool>();
		Common.udpClient = GetComponent<UdpClientManager>();

		Screen.sleepTimeout = SleepTimeout.NeverSleep; //设定为永不黑屏

		// GetComponent returns null when a component is missing, and only AudioManager gets a
		// fallback added here.
		if (Common.audio == null) {
			Common.audio = gameObject.AddComponent<AudioManager> ();
		}
		Common.facade = AppFacade.Instance();


		Common.facade.RegisterModels();
		Common.IsAutoReconnect = false;
		Common.IsInPayment = false;
		Common.isCreateRole = false;
		Common.isLoginSucc = false;
		Common.pm_serialize_roleId = -1;

		Application.targetFrameRate = 60;

		string channelId = string.Empty;
		// These Android Java calls set Common.devId to the device id from the analytics SDK; the
		// battle-test branch below can override it again.
		AndroidJavaClass jc = new AndroidJavaClass("com.tendcloud.tenddata.TalkingDataGA");
		AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jj = jo.GetStatic<AndroidJavaObject>("currentActivity");
		jc.CallStatic("init",jj,"YOUR_TALKINGDATA_APP_ID","WandoujiaHJF");
		//使用sdk定义设备id
		jc.SetStatic<int>("sPlatformType", 2);
		Common.devId = jc.CallStatic<string>("getDeviceId", jj);

		channelId = ClientInfo.Instance.channelId;
		Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", channelId);
		Umeng.Analytics.SetLogEnabled(false);

		// In battle-test mode, devId becomes a seconds count taken from the current UTC time, so
		// launches a second or more apart get different ids, and the frame cap drops from 60 to
		// 20.
		if (Common.res.isBattleTest) {
			Common.devId =  System.Convert.ToInt64((System.DateTime.UtcNow - new System.DateTime(1970)).TotalSeconds).ToString();
			Application.targetFrameRate = 20;
		}

		// Each saved key overrides the Common default only when present, so a fresh install keeps
		// the values declared in Common.
		if (PlayerPrefs.HasKey ("battleCircle")) {
			Common.isShowBattleCircle = PlayerPrefs.GetInt ("battleCircle");
		}
		if (PlayerPrefs.HasKey ("battleTail")) {
			Common.isShowBattleTail = PlayerPrefs.GetInt ("battleTail");
		}
		if (PlayerPrefs.HasKey ("showInvit")) {
			Common.isShowInvitInBattle = PlayerPrefs.GetInt ("showInvit");
		}
		if (PlayerPrefs.HasKey ("isShowAllInvit")) {
			Common.isShowAllInvit = PlayerPrefs.GetInt ("isShowAllInvit");
		}
		if (PlayerPrefs.HasKey ("battleStop")) {
			Common.isOpenBattleStop = PlayerPrefs.GetInt ("battleStop");
		}
		if (PlayerPrefs.HasKey ("adTip")) {
			Common.isPlayerAdNewUpdate = PlayerPrefs.GetInt ("adTip");
		}
		if (PlayerPrefs.HasKey ("battleSplit")) {
			Common.isOpenBattleSplit = PlayerPrefs.GetInt ("battleSplit");
		}
		if (PlayerPrefs.HasKey ("imgCheckTimes")) {
			Common.needCheck = PlayerPrefs.GetInt ("imgCheckTimes");
		}

		// lastIP and lastPort start from the configured host and port before GameManager is
		// created and preloading begins.
		Common.lastIP = Common.host;
		Common.lastPort = Common.port;
		GameManager.Instance ();

		Common.ui.ShowPreLoadWin ();
		Common.res.StartPreLoad ();
	}
	bool isListUpdate = false;
	List<IAPProductListing> mlistings = null;
	bool isReceiptsUpdate = false;
	List<string> mReceipts = null;

	void onListingInfoBack(List<IAPProductListing> listings)
	{
		mlistings = listings;
		isListUpdate = true;
	}

	void onUnFulfillReceiptBack(List<string> receipts)
	{
		// An empty receipt list is ignored, so Update sends no notification for it.
		if (receipts.Count > 0) {
			mReceipts = receipts;
			isReceiptsUpdate = true;
		}
	}

	void onIAPErrorBack(Exception e)
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip",e.ToString());
	}


	void Update()
	{
		if (isListUpdate) {
			isListUpdate = false;
			if (mlistings != null) {
				Common.facade.SendNotification ("list_update_succ",mlistings);
				mlistings = null;
			}
		}
		if (isReceiptsUpdate) {
			isReceiptsUpdate = false;
			if (mReceipts != null) {
				Common.facade.SendNotification ("unfull_fill_receipt_back",mReceipts);
				mReceipts = null;
			}
		}
	}
	void OnApplicationFocus () {
		Common.isFocus = !Common.isFocus;
		// isFocus flips on each call instead of reading the event. Losing focus at 100 s and
		// regaining it at 450 s gives 350 s away, which is over 300, so gameNoConenntion is
		// called. An appPauseTick of 0 means no loss was recorded and skips the check.
		if (Common.isFocus) {
			if (Time.realtimeSinceStartup - Common.appPauseTick > 5 * 60 
				&& Common.appPauseTick != 0.0f) {
				Common.gServer.gameNoConenntion();
			}
			Common.appPauseTick = 0.0f;
		} else {
			Common.appPauseTick = Time.realtimeSinceStartup;
		}
	}

	void OnApplicationQuit() {

	}
}
