/*
 * Turns typed lines into actions on the running game. Execute splits a line into a command, a
 * target and the rest, Run carries it out, and every command that acts is followed by
 * framesPerCommand engine frames so the game can react before the next line. Objects are found by
 * a slash path that starts at a window; windows are the shown children of the shown layers under
 * GameScene.root, so GameScene.Build must have run first. Screen prints those windows as an
 * indented tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

// The host's typed commands: what a player's screen, finger and keyboard would do.
public class HostShell
{
	/// <summary>
	/// Frames run after each acting command, so a click's effects (windows opening, replies
	/// handled) show up before the next command.
	/// </summary>
	public int framesPerCommand = 10;

	public string Execute(string line)
	{
		// Splitting into at most three parts keeps the rest of the line whole: "type Win/m_input
		// hello world" types "hello world".
		string[] parts = line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length == 0) {
			return "";
		}
		// If Run throws, result stays null, so the frames still run as they would after a command
		// that succeeded.
		string result = null;
		try {
			result = Run(parts);
		} catch (Exception e) {
			// As in Unity, an exception in the game's code is logged and the frames go on.
			Debug.LogException(e);
		}
		if (result == null) {
			EngineLoop.RunFrames(framesPerCommand);
			return "";
		}
		return result;
	}

	// null: the command ran and a few frames follow; else the text to print.
	string Run(string[] parts)
	{
		switch (parts[0]) {
		case "screen":
			return Screen();
		case "click":
			GameObject target = parts.Length > 1 ? Find(parts[1]) : null;
			if (target == null) {
				return "no such object: " + (parts.Length > 1 ? parts[1] : "");
			}
			UICamera.Click(target);
			break;
		case "type":
			GameObject field = parts.Length > 1 ? Find(parts[1]) : null;
			UIInput input = field != null ? field.GetComponent<UIInput>() : null;
			if (input == null) {
				return "no such input: " + (parts.Length > 1 ? parts[1] : "");
			}
			input.value = parts.Length > 2 ? parts[2] : "";
			break;
		case "open":
			if (parts.Length < 2) {
				return "usage: open <prefab path> [pop|tip] [int data] [key=value ...]";
			}
			// Each extra word is read in turn: "pop" and "tip" pick the opener, "k=v" goes into a
			// table (v as int when it parses), and a bare int becomes the data. The last such word
			// wins: "open UI/X 3 a=2" passes the table {a:2}.
			string[] rest = parts.Length > 2 ? parts[2].Split(' ') : new string[0];
			bool pop = Array.IndexOf(rest, "pop") >= 0;
			object data = null;
			Hashtable table = new Hashtable();
			foreach (string r in rest) {
				int n;
				string[] kv = r.Split('=');
				if (kv.Length == 2) {
					table[kv[0]] = int.TryParse(kv[1], out n) ? (object)n : kv[1];
					data = table;
				} else if (int.TryParse(r, out n)) {
					data = n;
				}
			}
			// "tip" is checked before "pop", so a line with both opens on the tip layer.
			if (Array.IndexOf(rest, "tip") >= 0) {
				Common.ui.OpenSysPopupWin(parts[1], Common.ui.tipLayer, data);
			} else if (pop) {
				Common.ui.OpenPopUpWindow(parts[1], data);
			} else {
				Common.ui.SwitchWin(parts[1], data, true);
			}
			break;
		case "key":
			if (parts.Length < 2 || parts[1] != "escape") {
				return "usage: key escape";
			}
			Input.PressKey(KeyCode.Escape);
			break;
		case "frames":
			int count;
			if (parts.Length < 2 || !int.TryParse(parts[1], out count)) {
				return "usage: frames <n>";
			}
			EngineLoop.RunFrames(count);
			// An empty string, not null, so Execute does not add framesPerCommand on top of the
			// requested count.
			return "";
		default:
			return "unknown command: " + parts[0] + " (screen, click, type, open, key escape, frames, quit)";
		}
		return null;
	}

	// The windows are the active children of the UI manager's layers.
	List<GameObject> Windows()
	{
		List<GameObject> list = new List<GameObject>();
		// Each direct child of the root is taken as a layer. Inactive layers are skipped whole,
		// and only active direct children of a layer count as windows.
		Transform ui = GameScene.root.transform;
		for (int i = 0; i < ui.childCount; i++) {
			Transform layer = ui.GetChild(i);
			if (!layer.gameObject.activeSelf) {
				continue;
			}
			for (int j = 0; j < layer.childCount; j++) {
				if (layer.GetChild(j).gameObject.activeSelf) {
					list.Add(layer.GetChild(j).gameObject);
				}
			}
		}
		return list;
	}

	// A path names objects from the window down: "ChangeNickPop/m_btn_ok".
	public GameObject Find(string path)
	{
		string[] names = path.Split('/');
		List<GameObject> windows = Windows();
		// The search runs from the last window to the first, so a later window of the same name
		// wins. If the path fails under one window, earlier windows of that name are still tried.
		for (int w = windows.Count - 1; w >= 0; w--) {
			if (windows[w].name != names[0]) {
				continue;
			}
			Transform t = windows[w].transform;
			for (int i = 1; i < names.Length && t != null; i++) {
				t = Child(t, names[i]);
			}
			if (t != null) {
				return t.gameObject;
			}
		}
		return null;
	}

	Transform Child(Transform t, string name)
	{
		// "name[i]": the i-th (from 0) shown child of that name, where several share it (list rows, tabs).
		int at = name.EndsWith("]") ? name.LastIndexOf('[') : -1;
		int index;
		// For "Item[2]": at = 4, the index text is Substring(5, 7 - 4 - 2) = "2", and the third
		// active child named "Item" is returned; inactive ones are not counted. at > 0 lets a bare
		// "[1]" fall through to a plain name lookup.
		if (at > 0 && int.TryParse(name.Substring(at + 1, name.Length - at - 2), out index)) {
			for (int i = 0; i < t.childCount; i++) {
				if (t.GetChild(i).name == name.Substring(0, at) && t.GetChild(i).gameObject.activeSelf && index-- == 0) {
					return t.GetChild(i);
				}
			}
			return null;
		}
		// A plain name prefers an active child, but falls back to the first inactive one of that
		// name, so a hidden object can still be found.
		Transform any = null;
		for (int i = 0; i < t.childCount; i++) {
			Transform c = t.GetChild(i);
			if (c.name == name && c.gameObject.activeSelf) {
				return c;
			}
			if (any == null && c.name == name) {
				any = c;
			}
		}
		return any;
	}

	public string Screen()
	{
		StringBuilder sb = new StringBuilder();
		foreach (GameObject win in Windows()) {
			UILabel tip = win.GetComponent<UILabel>();
			sb.Append(win.name).Append(tip != null ? " \"" + tip.text + "\"" : "").Append('\n');
			Describe(win.transform, 1, sb);
		}
		return sb.ToString();
	}

	void Describe(Transform t, int depth, StringBuilder sb)
	{
		for (int i = 0; i < t.childCount; i++) {
			GameObject go = t.GetChild(i).gameObject;
			UIWidget widget = go.GetComponent<UIWidget>();
			// An inactive child or a widget at alpha 0 is skipped together with everything under
			// it.
			if (!go.activeSelf || (widget != null && widget.alpha == 0f)) {
				continue;
			}
			string what = "";
			UILabel label = go.GetComponent<UILabel>();
			UIInput input = go.GetComponent<UIInput>();
			UISprite sprite = go.GetComponent<UISprite>();
			// Only one tag is shown per line, in this order: input value, label text, sprite name,
			// texture name.
			if (input != null) {
				what = " [" + input.value + "]";
			} else if (label != null) {
				what = " \"" + label.text + "\"";
			} else if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) {
				what = " <" + sprite.spriteName + ">";
			} else if (widget is UITexture && ((UITexture)widget).mainTexture != null) {
				what = " <" + ((UITexture)widget).mainTexture.name + ">";
			}
			sb.Append(new string(' ', depth * 2)).Append(go.name).Append(what).Append('\n');
			Describe(go.transform, depth + 1, sb);
		}
	}
}
