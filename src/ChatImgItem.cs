using UnityEngine;

// One emoji of the chat's emoji panel; its sprite is named by its two-digit index ("01".."15").
public class ChatImgItem : MonoBehaviour {

	public UISprite spr_bg;

	public int idx {
		set { spr_bg.spriteName = value.ToString("00"); }
	}
}
