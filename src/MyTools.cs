using System;
using System.IO;
using System.Text.RegularExpressions;
using Spine.Unity;
using UnityEngine;

public static class MyTools {

	// What copyTextTo put on the clipboard.
	public static string clipboard = string.Empty;

	public static void copyTextTo(string text) {
		clipboard = text;
	}

	public static void FileDelete(string path) {
		File.Delete(path);
	}

	public static void Destroy(GameObject go) {
		UnityEngine.Object.Destroy(go);
	}

	public static void DestroyChildren(GameObject go) {
		for (int i = go.transform.childCount - 1; i >= 0; i--) {
			UnityEngine.Object.Destroy(go.transform.GetChild(i).gameObject);
		}
	}

	public static string DayFormat(int days) {
		return Lang.Get("txt_day_last", days);
	}

	// Seconds (a code's countdown) as m:ss.
	public static string TimeFormat(int seconds) {
		return seconds / 60 + ":" + (seconds % 60).ToString("00");
	}

	// 9999 as it is, 12345 as 12.3K, 1234567 as 1.2M.
	public static string NumFormat(long n) {
		if (n >= 1000000) {
			return (Math.Floor(n / 100000.0) / 10).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + "M";
		}
		if (n >= 10000) {
			return (Math.Floor(n / 100.0) / 10).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + "K";
		}
		return n.ToString();
	}

	public static string WeightFormat(int weight) {
		return NumFormat(weight);
	}

	// Unix seconds to local time.
	public static DateTime ConvertIntToDatetime(long seconds) {
		return DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
	}

	// Milliseconds since 1970 (UTC).
	public static long GMT() {
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	// Text from players, made safe to show: NGUI markup ([ff0000], [-], [b], ...) and line breaks removed.
	public static string initMsg(string msg) {
		return Regex.Replace(msg ?? string.Empty, @"\[[^\[\]]*\]|[\r\n]", string.Empty).Trim();
	}

	// An emoji message: "//" and the two-digit sprite name.
	public static bool isImgChat(string msg) {
		return Regex.IsMatch(msg, @"^//\d\d$");
	}

	// The effects below draw particles and spine art, of which there is none here.
	public static void AdjustPanelsDepth(GameObject go, int sortingOrder) {
	}

	public static void InitEffect(GameObject go, int renderQueue, int sortLayer) {
	}

	public static void spineEffect(string name, bool loop, float scale, int sortLayer, GameObject parent) {
	}

	public static SkeletonDataAsset initSkeletonDataAsset(Material material, TextAsset atlas, TextAsset json) {
		return new SkeletonDataAsset();
	}
}
