/// <summary>
/// String keys for chat events: chat lists and counts, radio buying and sending, opening and hiding
/// the chat window, private chat, deleting a talk role, system notices and role info replies; each
/// value is its name in lower case.
/// </summary>
public class ChatNote
{
	public const string MV_CHAT_BACK_SUCC = "mv_chat_back_succ";
	public const string MV_GET_CHAT_LIST_SUCC = "mv_get_chat_list_succ";
    public const string MV_GET_CHAT_COUNT_SUCC = "mv_get_chat_count_succ";

    public const string MV_BUY_RADIO_SUCC = "mv_buy_radio_succ";
    public const string MV_SEND_RADIO_INFO_SUCC = "mv_send_radio_info_succ";
    
	/// <summary>
	/// Window keys carry a vv_ text prefix, so none of them equals an mv_ key.
	/// </summary>
	public const string VV_CHAT_PANEL_HIDE = "vv_chat_panel_hide";
	public const string VV_OPEN_CHAT_WIN = "vv_open_chat_win";

	public const string VV_HIDE_CHAT_WIN = "vv_hide_chat_win";
	public const string MV_SEND_PRIVATE_CHAT_SUCC = "mv_send_private_chat_succ";
	public const string VV_OPEN_CHAT_WIN_CHANGE = "vv_open_chat_win_change";
	public const string MV_DEL_TALK_ROLE_SUCC = "mv_del_talk_role_succ";

	public const string MV_SEND_SYSTEM_NOTICE_INFO_SUCC = "mv_send_system_notice_info_succ";

	public const string MV_CHAT_LIST_BASE_ROLE_INFO_BACK = "mv_chat_list_base_role_info_back";
}
