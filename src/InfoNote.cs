/// <summary>
/// String keys for account and profile events: nickname, login, role creation and binding, role and
/// battle info, pictures, equips, passwords and nicknames, items and power, codes and validation,
/// sharing, dian zan, seasons, photo upload, flowers, ads, tou huan lists, auth codes and the bill
/// board list. Each value is its constant's name in lower case, and as consts they are compiled
/// into each caller.
/// </summary>
public class InfoNote
{
	public const string MV_GET_NICKNAME_SUCC = "mv_get_nickname_succ";

	public const string MV_LOGIN_SUCC = "mv_login_succ";

	/// <summary>
	/// Role creation reports through two distinct keys, one for success and one for failure.
	/// </summary>
	public const string MV_CREATE_ROLE_SUCC = "mv_create_role_succ";
	public const string MV_CREATE_ROLE_FAIL = "mv_create_role_fail";

	public const string MV_BIND_ROLE_SUCC = "mv_bind_role_succ";

	public const string MV_ROLE_INFO_SUCC = "mv_role_info_succ";

	public const string MV_BATTLE_INFO_LIST_SUCC = "mv_battle_info_list_succ";

	public const string MV_CHANGE_PICID_SUCC = "mv_change_picid_succ";
    public const string MV_CHANGE_EQUIP_SUCC = "mv_change_equip_succ";

	public const string MV_GET_OTHER_ROLE_SUCC = "mv_get_other_role_succ";

	public const string MV_CHANGE_PWD_SUCC = "mv_change_pwd_succ";

	public const string MV_REFRESH_EQUIPS_SUCC = "mv_refresh_equips_succ";

	public const string MV_REFRESH_CHARACTER_SUCC = "mv_refresh_character_succ";

	public const string MV_REFRESH_ROLE_INFO_SUCC = "mv_refresh_role_info_succ";

	public const string MV_IP_CHANGE_SUCC = "mv_ip_change_succ";

	public const string MV_SEX_CHANGE_SUCC = "mv_sex_change_succ";

    public const string MV_DIY_HEAD_CHANGE_SUCC = "mv_diy_head_change_succ";

    public const string MV_COS_DIY_HEAD_CHANGE_SUCC = "mv_cos_diy_head_change_succ";

    public const string MV_GET_REPLACE_PHOTO_WALL_SUCC = "mv_get_replace_photo_wall_succ";

    public const string MV_GET_ACHIEVEMENT_SUCC = "mv_get_achievement_succ";

    /// <summary>
    /// Achievement reward, item sale, fix code, diy picture delete and dian zan each have a _fail
    /// key beside the _succ key.
    /// </summary>
    public const string MV_GET_ACHIEVEMENT_REWARD_SUCC = "mv_get_achievement_reward_succ";
    public const string MV_GET_ACHIEVEMENT_REWARD_FAIL = "mv_get_achievement_reward_fail";

    public const string MV_GET_ITEM_PKG_SUCC = "mv_get_item_pkg_succ";
    public const string MV_BUY_POWER_SUCC = "mv_buy_power_succ";
    public const string MV_SALE_ITEM_SUCC = "mv_sale_item_succ";
	public const string MV_SALE_ITEM_FAIL = "mv_sale_item_fail";

    public const string MV_GET_CODE_SUCC = "mv_get_code_succ";
	public const string MV_FIX_CODE_SUCC = "mv_fix_code_succ";
	public const string MV_FIX_CODE_FAIL = "mv_fix_code_fail";
    public const string MV_RESET_PWD_SUCC = "mv_reset_pwd_succ";

	public const string MV_SESSION_EXPIRE = "mv_session_expire";

	public const string MV_GET_SHARE_COIN_SUCC = "mv_get_share_coin_succ";
	/// <summary>
	/// This vv_ key sits beside the share coin mv_ key; the texts differ in both prefix and
	/// wording, so they are separate events.
	/// </summary>
	public const string VV_SHARE_SUCC = "vv_share_succ";


	public const string MV_BIND_VALIDATION_SUCC = "mv_bind_validation_succ";
	public const string MV_REGISTER_VALIDATION_SUCC = "mv_register_validation_succ";

	public const string MV_GET_POWER_TIME_SUCC = "mv_get_power_time_succ";

	public const string MV_CHANGE_NICK_SUCC = "mv_change_nick_succ";

	public const string MV_GET_TST_CODE_SUCC = "mv_get_tst_code_succ";
	public const string MV_DELETE_DIY_PICID_SUCC = "mv_delete_diy_picid_succ";
	public const string MV_DELETE_DIY_PICID_FAIL = "mv_delete_diy_picid_fail";

	public const string MV_GET_GAME_RECORD_SUCC = "mv_get_game_record_succ";

	public const string MV_DIAN_ZAN_SUCC = "mv_dian_zan_succ";
	public const string MV_DIAN_ZAN_FAIL = "mv_dian_zan_fail";

    public const string MV_GET_SEASON_INFO_SUCC = "mv_get_season_info_succ";
	public const string MV_GET_SEASON_RANK_SUCC = "mv_get_season_rank_succ";
	public const string MV_UPLOAD_SUCCESS_SUCC = "mv_upload_success_succ";
	public const string VV_PHOTO_UPLOAD_BACK = "vv_photo_upload_back";

	public const string VV_SOCIAL_TAB_CHANGE = "vv_social_tab_change";

	/// <summary>
	/// These spore and tail refresh keys are distinct texts from StoreNote's spore and tail buy and
	/// change keys.
	/// </summary>
	public const string VV_REFRESH_ROLE_SPORE = "vv_refresh_role_spore";
	public const string VV_REFRESH_ROLE_TAIL = "vv_refresh_role_tail";

	/// <summary>
	/// Season rank comes as two keys, the general one above and this subtype one, which are
	/// different strings.
	/// </summary>
	public const string MV_GET_SEASON_SUBTYPE_RANK_SUCC = "mv_get_season_subtype_rank_succ";

	// 点赞排行榜成功
	public const string MV_GET_DIAN_ZAN_RANK_SUCC = "mv_get_dian_zan_rank_succ";

	public const string VV_INFO_GET_WAIT_INVIT = "vv_info_get_wait_invit";
	// 别人的组队信息
	public const string MV_GET_OTHER_ROLE_TEAMINFO_SUCC = "mv_get_other_role_teaminfo_succ";

	/// <summary>
	/// This is the only key in the document with an mm_ prefix.
	/// </summary>
	public const string MM_TOP_SHOW_TIP = "mm_top_show_tip";

	// 送花花和排行榜
	public const string MV_SEND_FLOWER_SUCC = "mv_send_flower_succ";

	/// <summary>
	/// Flower keys cover receiving, the send rank and buying, with the send key itself above.
	/// </summary>
	public const string MV_GET_FLOWER_FROM_SUCC = "mv_get_flower_from_succ";
	public const string MV_GET_SEND_FLOWER_RANK_SUCC = "mv_get_send_flower_rank_succ";
	public const string MV_BUY_FLOWER_SUCC = "mv_buy_flower_succ";

	// 广告
	public const string MV_AD_NUM_SUCC = "mv_ad_num_succ";

	/// <summary>
	/// The ad watch and ad sgin keys follow the ad count key above.
	/// </summary>
	public const string MV_AD_WATCH_SUCC = "mv_ad_watch_succ";

	public const string MV_GET_AD_SGIN_SUCC = "mv_get_ad_sgin_succ";

	//头换
	public const string MV_GET_MY_TOU_HUAN_LIST_SUCC = "mv_get_my_tou_huan_list_succ";
	/// <summary>
	/// Changing a tou huan has its own key, separate from fetching the list.
	/// </summary>
	public const string MV_CHANGE_TOU_HUAN_SUCC = "mv_change_tou_huan_succ";

	//授权码
	public const string MV_GET_AUTH_CODE_SUCC = "mv_get_auth_code_succ";
	/// <summary>
	/// Checking auth is reported apart from fetching the code.
	/// </summary>
	public const string MV_CHECK_AUTH_SUCC = "mv_check_auth_succ";

	/// <summary>
	/// The bill board list key ends the class and, like the rest, its text is lower case.
	/// </summary>
	public const string MV_BILL_BOARD_LIST_SUCC = "mv_bill_board_list_succ";
}
