/*
 * Get fills the dictionary through Load on its first call only. A missing key comes back as the
 * key itself.
 */
using System.Collections.Generic;

// UI texts by key from Resources/Lang.txt (key=value a line, # comments), read once on first use.
public static class Lang
{
	private static Dictionary<string, string> mTexts;

	public static string Get (string key, params object[] args)
	{
		if (mTexts == null) {
			Load ();
		}
		string text;
		if (!mTexts.TryGetValue (key, out text)) {
			return key;
		}
		return args.Length > 0 ? string.Format (text, args) : text;
	}

	private static void Load ()
	{
		mTexts = new Dictionary<string, string> ();
		foreach (string raw in UnityEngine.Resources.Load<UnityEngine.TextAsset> ("Lang").text.Split ('\n')) {
			string line = raw.TrimEnd ('\r');
			int eq = line.IndexOf ('=');
			// A line counts only if '=' comes after its first character. The value may itself
			// contain '=', and a repeated key keeps its last value.
			if (!line.StartsWith ("#") && eq > 0) {
				mTexts [line.Substring (0, eq)] = line.Substring (eq + 1);
			}
		}
	}
}
