/*
 * Shows the help page in a native web view sized to a 580 by 400 design box centred on screen.
 * Closing or destroying the window tears the web view down, and the null check stops a second
 * teardown.
 */
using UnityEngine;
using Kit;
using PureMVC.Core;
using PureMVC.Patterns;
using P;
using ProtoBuf.Meta;
using ProtoBuf;
using DarkTonic.MasterAudio;
using UnionPlatformPlugin;
using WandaoSDK;
public class HelpPop : GWindow {
		
	public GameObject m_btn_close;
	public GameObject web_layer;

	WebViewObject webview;
	WebView web;
	void Awake() {
		UIEventListener.Get(m_btn_close.gameObject).onClick = onCloseClick;
		UIEventListener.Get(this.gameObject).onClick = onCloseClick;
	}

	void onCloseClick(GameObject go) {
		if (webview != null) {
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}

		Common.ui.ClosePopUpWinByName (this.winName);
	}

	public override void OnShow(System.Object data = null)
	{
		string url = Common.resTxtHost + "help.html?" + MyTools.GMT().ToString();
		float scale = 1.0f;
		// A screen wider than 3:2 scales by height against 640, otherwise by width against 1136.
		// At 1920x1080 the scale is 1.6875, giving margins of 470 left and right and 202 top and
		// bottom.
		if(Screen.width * 1.0f / Screen.height > 1.5f)
		{
			scale = Screen.height*1.0f/640;
		}else{
			scale = Screen.width * 1.0f / 1136;
		}
		webview = Common.res.AddChildLocal (web_layer, "UI/Common/WebViewObject").GetComponent<WebViewObject>();
		webview.Init();
		webview.SetMargins((int)((Screen.width - 580*scale)/2),(int)((Screen.height - 400*scale)/2)
			,(int)((Screen.width - 580*scale)/2),(int)((Screen.height - 400*scale)/2));
		webview.LoadURL(url);
		webview.SetVisibility(true);
	}

	public override void OnHide()
	{
		
	}

	void OnDestroy()
	{
		if (webview != null) {
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}
	}
}
