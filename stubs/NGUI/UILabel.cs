// Stand-in for NGUI's UILabel: a text widget.
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget {

	public string text = "";

	// Estimated like a wrapping label in a 16 px font: 8 px per ASCII character, 16 per other character,
	// lines broken at the widget's width; NGUI's colour and style codes take no room.
	public Vector2 printedSize {
		get {
			float w = 0f;
			int lines = 0;
			foreach (string line in Regex.Replace(text != null ? text : "", @"\[([0-9a-fA-F]{6}|-|/?[bisu]|/?sub|/?sup)\]", "").Split('\n')) {
				float lw = 0f;
				foreach (char c in line) {
					lw += c < 128 ? 8f : 16f;
				}
				int n = width > 0 && lw > width ? Mathf.CeilToInt(lw / width) : 1;
				lines += n;
				w = Mathf.Max(w, n > 1 ? width : lw);
			}
			return new Vector2(w, lines * 16f);
		}
	}
}
