// Stand-in for the WandaoSDK's WebView (only named as a field type by HelpPop).
namespace WandaoSDK {

	public class WebView {
	}
}
