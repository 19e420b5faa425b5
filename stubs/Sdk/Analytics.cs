// Stand-in for the Umeng analytics SDK: logs its start, sends nothing.
namespace Umeng {

	public static class Analytics {

		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) {
			UnityEngine.Debug.Log("Umeng.Analytics started: " + appKey + " " + channelId);
		}

		public static void SetLogEnabled(bool value) {
		}
	}
}
