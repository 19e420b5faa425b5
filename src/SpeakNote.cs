/// <summary>
/// String keys for speech and sound: playing and uploading sound, speak sign, enabling and
/// disabling the speak button, coin price, guanzhu speaker replies, speak end, and voice flag and
/// pinbi replies; values are lower case names.
/// </summary>
public class SpeakNote
{
	public const string MV_PLAY_SOUND = "mv_play_sound";

	public const string MV_SOUND_UPLOAD = "mv_sound_upload";

	public const string MV_GET_SPEAK_SIGN_SUCC = "mv_get_speak_sign_succ";

	public const string MV_DISABLE_SPEAK_BTN = "mv_disable_speak_btn";

	public const string MV_ENABLE_SPEAK_BTN = "mv_enable_speak_btn";

	public const string MV_SPEAK_COIN_PRICE = "mv_speak_coin_price";

	public const string MV_GUANZHU_SPEAKER_BACK = "mv_guanzhu_speaker_back";
	public const string MV_SPEAK_END = "mv_speak_end";

	public const string MV_VOICE_FLAG_BACK_SUCC = "mv_voice_flag_back_succ";
	public const string MV_VOICE_PINBI_BACK_SUCC = "mv_voice_pinbi_back_succ";
}
