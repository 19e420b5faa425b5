// Stands in for Unity's Application, Screen, PlayerPrefs, Debug and the Android bridge (AndroidJavaClass/Object).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine {
	public static class Application {
		static string s_dataPath;

		// Stand-in: settable; the default is a folder under the system temp folder.
		public static string persistentDataPath {
			get {
				string p = s_dataPath != null ? s_dataPath : Path.Combine(Path.GetTempPath(), "unity-standin", "persistent");
				Directory.CreateDirectory(p);
				return p;
			}
			set { s_dataPath = value; }
		}
		// Stand-in: set by Quit(); the frame loop stops running frames.
		public static bool isQuit { get; internal set; }
		/// <summary>
		/// This value is only stored; frame pacing here comes from EngineLoop.FrameSleepMs alone.
		/// </summary>
		public static int targetFrameRate { get; set; }
		public static void Quit() { isQuit = true; }
	}

	public static class Screen {
		/// <summary>
		/// The screen size is fixed at 1280 by 720 here; Unity reports the real display size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		/// <summary>
		/// This value is only stored here; Unity uses it to keep the device screen from dimming.
		/// </summary>
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message != null ? message : "Null"); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + (message != null ? message : "Null")); }
		public static void LogError(object message) { Console.WriteLine("Error: " + (message != null ? message : "Null")); }
		public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
	}

	// Kept in one JSON file (ints as numbers, strings as strings), written on each change.
	public static class PlayerPrefs {
		static string s_path = Path.Combine(Path.GetTempPath(), "unity-standin", "playerprefs.json");
		static Dictionary<string, object> s_data;

		// Stand-in: the file the prefs are kept in.
		public static string FilePath { get { return s_path; } set { s_path = value; s_data = null; } }
		public static bool HasKey(string key) { return Data.ContainsKey(key); }
		public static int GetInt(string key) {
			object v;
			return Data.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}
		public static string GetString(string key) {
			object v;
			string s = Data.TryGetValue(key, out v) ? v as string : null;
			return s != null ? s : "";
		}
		public static void SetString(string key, string value) { Data[key] = value; Save(); }
		public static void DeleteKey(string key) {
			if (Data.Remove(key)) {
				Save();
			}
		}
		static void Save() {
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(s_path)));
			var options = new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
			File.WriteAllText(s_path, JsonSerializer.Serialize(Data, options));
		}
		internal static void Clear() { s_data = null; }

		static Dictionary<string, object> Data {
			get {
				if (s_data != null) {
					return s_data;
				}
				s_data = new Dictionary<string, object>();
				if (!File.Exists(s_path)) {
					return s_data;
				}
				var read = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(s_path));
				foreach (var kv in read) {
					s_data[kv.Key] = kv.Value.ValueKind == JsonValueKind.Number ? (object)kv.Value.GetInt32() : kv.Value.GetString();
				}
				return s_data;
			}
		}
	}

	// The Android bridge: every call is logged and answers default; nothing pretends an SDK answered.
	public class AndroidJavaObject {
		readonly string m_class;

		public AndroidJavaObject(string className) { m_class = className; }
		public void CallStatic(string methodName, params object[] args) { Log(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { Log(methodName, args); return default(T); }
		public T GetStatic<T>(string fieldName) { Log("get " + fieldName, null); return default(T); }
		public void SetStatic<T>(string fieldName, T value) { Log("set " + fieldName, new object[] { value }); }
		void Log(string what, object[] args) {
			Console.WriteLine("AndroidJava stand-in: " + m_class + "." + what + "(" + string.Join(", ", Array.ConvertAll(args != null ? args : new object[0], a => a != null ? a : "null")) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
