/*
 * Acts as a static global hub. GameInit.Awake fills the manager references and loads several int
 * flags from saved preferences, while other code reads and writes the shared settings, connection
 * values and time-sync fields directly. Nothing is created here, so every manager reference stays
 * null until GameInit.Awake has run, and any caller depends on that order.
 */
using System;
using UnityEngine;
using DarkTonic.MasterAudio;
using Kit;
using P;
using UnionPlatformPlugin;
using WPPayment;


public class Common {

	public static UIManager ui;
	public static AppFacade facade;
	public static AssetsManager res;
	public static AudioManager audio;
	public static ShareTools shareTools;
	public static AsyncImageDownload imgDownload;
	public static GetIPInfo ipInfo;
	public static LBSService lbsInfo;
	public static bool isContentBattle = false;
	public static bool isCreateRole = false;

	public static GameServer gServer;

	/// <summary>
	/// severTime and lastClientTime are one sync pair read by getCurrentServerTime: server
	/// milliseconds, and client milliseconds since startup, both taken at the same moment. Updating
	/// one without the other skews every derived server time.
	/// </summary>
	public static long severTime = 0;
	public static long lastClientTime = 0;

	public static GameVerStruct remoteVersion;
	public static int remoteResVersion = 0;
	public static bool isOpenStar = false; 
	public static bool isAppAuditing = false;
	/// <summary>
	/// Int toggles such as this one, isOpenBattleSplit, isShowBattleTail and the invite flags keep
	/// these defaults unless GameInit finds a saved preference key for them.
	/// </summary>
	public static int isShowBattleCircle = 0;
	public static int isOpenBattleSplit = 0;

	public static ClientInfo clientInfo;

	/// <summary>
	/// GameInit.Awake copies host and port into lastIP and lastPort, so these initial lastIP and
	/// lastPort values are replaced at start-up.
	/// </summary>
	public static string host = "192.168.0.191";
	public static string lastIP = "192.168.1.6";
	public static int lastPort = 20202;


	public static string resHost = "http://res.foodgame.example/res/chihuo/";
	public static string resTxtHost = "http://txt.foodgame.example/res/chi/";

	public static int roomX = 4000;
	public static int roomY = 4000;

	public static int port = 20202;
	public static string alipayHost = "http://203.0.113.10/payserver/payItem.do?";
	public static string appStoreUrl = "http://www.foodgame.example/";

	public static bool isOpenWPIAP = true;
	public static bool isOpenIOSIAP = true;
	public static bool isOpenALiPay = true;
	public static bool isOpenShare = true;
	public static bool isOpenMainBgSound = true;
	public static int isShowUpdate = 1;
	public static bool isShowNotice = true;
	public static bool isShowWeiBo = true;

	public static WPPayment.Payment pay;

	public static int photoQuality = 100;
	public static int photoWidth = 500;
	public static int photosmall = 60;
	public static int tPhotoWidth = 200;

	public static int isOpenRole = 1;

	public static int isShowInvitInBattle = 0;
	public static int isShowAllInvit = 0;
	public static int isShowBattleTail = 1;

	public static string errLogUrl = "http://203.0.113.10/bug?";
	public static int serverId;
	public static string downloadName = string.Empty;
	public static string downloadSize = string.Empty;
	public static int isOpenBattleStop = 1;

	public static string client_force_update = string.Empty;


	public static bool IsAutoReconnect;

	public static string devId = string.Empty;

	public static float mCameraScale = -1f;
	/// <summary>
	/// appPauseTick is the realtime second at which focus was lost, and 0 means no loss was
	/// recorded. GameInit.OnApplicationFocus sets and clears it and flips isFocus on each call.
	/// </summary>
	public static float appPauseTick = 0.0f;

	public static bool isFocus = false;
	public static bool IsInPayment = false;
	public static bool isInBattleWin = false;
	/// <summary>
	/// Server time now = client ms now - client ms at sync + server ms at sync. For example, synced
	/// at client 10000 ms with server 1700000000000, then at client 12500 ms it returns
	/// 1700000002500.
	/// </summary>
	public static long getCurrentServerTime(){
		return System.Convert.ToInt64 (
			UnityEngine.Time.realtimeSinceStartup*1000f) - Common.lastClientTime + Common.severTime;
	}

	/// <summary>
	/// GetIPInfo fills these from a lookup response, so they stay empty until a response is parsed.
	/// </summary>
	public static string city = string.Empty;
	public static string country_id = string.Empty;

	public static bool isOpenSysPop = false;
	public static bool isOpenPopwin = false;

	public static string[] ios_data_list;

	public static bool uploadPhotoBack = false;

	public const string iosAdGameId = "YOUR_IOS_AD_GAME_ID";


	public static int AccessAppId = 0; //应用ID
	public static string AccessBucket = "YOUR_BUCKET"; //空间名
	public static string AccessKeySign = string.Empty; //秘钥

	public static bool isLoginSucc = false;

	public static bool topIsShowGx;
	public static bool topIsShowJf;

	public static string SpeakBucket = "testmic"; //空间名


	public static string webSite = "http://www.foodgame.example/";

	public static MicroPhoneTool micTool;


	public static UdpClientManager udpClient;
	//语音发送定时器
	public static int Freq = 5000;


	public static int voiceFlag = 0;

	public static ErrorLogHandle errlog;

	/// <summary>
	/// GameInit resets this to -1 at start-up, matching its initial value.
	/// </summary>
	public static long pm_serialize_roleId = -1;

	public static int needCheck = 0;
	public static int isPlayerAdNewUpdate = 1;

	/// <summary>
	/// 是否显示实名认证成就
	/// </summary>
	public static bool isShowYY = false;

	public static string lastLoginDevId = string.Empty;

	public static string qq = "100000001";

	public static EnumRoleBaseAsk curRoleBaseAskType;
}
