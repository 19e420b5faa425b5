/// <summary>
/// String keys for connection and system events such as connection made or missing, preload and
/// csvs load, server send, receive and timeout, network errors and forced updates, then player data
/// updates, IP and LBS lookups, image download and delete, APK upload progress and permission
/// results. Values are the constant names in lower case with one exception.
/// </summary>
public class GameNote
{
	public const string GAME_NO_CONENTION = "game_no_conention";
    public const string GAME_CONENT_SUCC = "game_conent_succ";
    public const string PRE_LOAD_SUCC = "pre_load_succ";
    public const string GAME_SYS_ERR = "game_sys_err";
    public const string GAME_SERVER_SEND = "game_server_send";
    public const string GAME_SERVER_RECIVE = "game_server_recive";
    public const string GAME_SERVER_TIMEOUT = "game_server_timeout";
    public const string NETWORK_ERROR = "network_error";
	public const string CLIENT_FORCE_UPDATE = "client_force_update";
	public const string CSVS_LOAD_SUCC = "csvs_load_succ";

	public const string GAME_PLAYERINFO_STATE_CHANGE = "game_playerinfo_state_change";

    /// <summary>
    /// The gm_player_*_update keys differ only in their middle word, so a slip there gives a
    /// different but still valid-looking key.
    /// </summary>
    public const string GM_PLAYER_INFO_UPDATE = "gm_player_info_update";
    public const string GM_PLAYER_EQUIP_UPDATE = "gm_player_equip_update";
    public const string GM_PLAYER_FRIEND_UPDATE = "gm_player_friend_update";
    public const string GM_PLAYER_NOTICE_UPDATE = "gm_player_notice_update";
    public const string GM_PLAYER_HEAD_UPDATE = "gm_player_head_update";
    public const string GM_PLAYER_TEAM_UPDATE = "gm_player_team_update";
    public const string GM_PLAYER_TALK_UPDATE = "gm_player_talk_update";
    public const string GM_PLAYER_ACHIEVEMENT_UPDATE = "gm_player_achievement_update";
    public const string GM_PLAYER_ITEM_UPDATE = "gm_player_item_update";
    public const string GM_PLAYER_GS_REWARD_UPDATE = "gm_player_gs_reward_update";
    public const string GM_PLAYER_MAIL_UPDATE = "gm_player_mail_update";
    public const string GM_PLAYER_CHEST_UPDATE = "gm_player_chest_update";
    public const string GM_PLAYER_SEASON_UPDATE = "gm_player_season_update";
    public const string GM_PLAYER_SYS_NOTICE_UPDATE = "gm_player_sys_notice_update";

    public const string GM_PLAYER_VOTE_UPDATE = "gm_player_vote_update";

    public const string GM_GET_IP_SUCC = "gm_get_ip_succ";
    public const string GM_GET_LBS_SUCC = "gm_get_lbs_succ";

	/// <summary>
	/// Unlike every other key in this class, this value is upper case, so it equals only that exact
	/// text and not gm_need_get_lbs.
	/// </summary>
	public const string GM_NEED_GET_LBS = "GM_NEED_GET_LBS";

	public const string VV_NEED_HIDE_GAMEOBJECT = "vv_need_hide_gameobject";

	public const string VV_IMG_DOWN = "vv_img_down";
	public const string VV_IMG_DEL = "vv_img_del";



	public const string GM_SHOW_UPLOAD_APK = "gm_show_upload_apk";

	public const string GM_SD_NOT_SUPPORT_APK = "gm_sd_not_support_apk";
	public const string GM_UPLOAD_APK_PROGRESS = "gm_upload_apk_progress";

	/// <summary>
	/// Permission outcome uses two keys rather than one key carrying a flag.
	/// </summary>
	public const string GM_HAS_PERMISSION = "gm_has_permission";
	public const string GM_HAS_NOT_PERMISSION = "gm_has_not_permission";

}
