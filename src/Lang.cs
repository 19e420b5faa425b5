using System.Collections.Generic;

// UI texts by key from Resources/Lang.txt (key=value a line, # comments), read once on first use.
public static class Lang
{
	private static Dictionary<string, string> m_texts;

	public static string Get (string key, params object[] args)
	{
		if (m_texts == null) {
			Load ();
		}
		string text;
		if (!m_texts.TryGetValue (key, out text)) {
			return key;
		}
		return args != null && args.Length > 0 ? string.Format (text, args) : text;
	}

	private static void Load ()
	{
		m_texts = new Dictionary<string, string> ();
		UnityEngine.TextAsset asset = UnityEngine.Resources.Load<UnityEngine.TextAsset> ("Lang");
		if (asset == null) {
			return;
		}
		foreach (string raw in asset.text.Split ('\n')) {
			string line = raw.TrimEnd ('\r');
			int eq = line.IndexOf ('=');
			if (line.TrimStart ().StartsWith ("#") || eq <= 0) {
				continue;
			}
			m_texts [line.Substring (0, eq).Trim ()] = line.Substring (eq + 1);
		}
	}
}
