// Stand-in for the Umeng analytics SDK: records its settings, sends nothing.
namespace Umeng {

	public static class Analytics {

		public static string AppKey;
		public static string ChannelId;
		public static bool LogEnabled;

		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) {
			AppKey = appKey;
			ChannelId = channelId;
			UnityEngine.Debug.Log("Umeng.Analytics started: " + appKey + " " + channelId);
		}

		public static void SetLogEnabled(bool value) {
			LogEnabled = value;
		}
	}
}
