/// <summary>
/// String keys for team events: creating, listing, applying, inviting and exiting, team shop,
/// battle groups, notices and pictures, vice leaders, search, month, all and daily lists, role
/// ranks, tasks, apply lists and validation, renaming, guide donations and leader transfer; each
/// value is its name in lower case.
/// </summary>
public class TeamNote
{
	public const string MV_CREATE_TEAM_SUCC = "mv_create_team_succ";

	public const string MV_GET_TEAM_LIST_SUCC = "mv_get_team_list_succ";

	public const string MV_GET_TEAM_MUMBER_LIST_SUCC = "mv_get_team_mumber_list_succ";

	public const string MV_APPLY_TEAM_BACK_SUCC = "mv_apply_team_back_succ";

	public const string MV_CANCEL_APPLY_TEAM_SUCC = "mv_cancel_apply_team_succ";

	public const string MV_EXIT_TEAM_SUCC = "mv_exit_team_succ";

	public const string MV_REMOTE_TEAM_SUCC = "mv_remote_team_succ";

	public const string MV_INVITE_TEAM_SUCC = "mv_invite_team_succ";

	public const string MV_INVITE_RESULT_SUCC = "mv_invite_result_succ";

	public const string MV_GET_TEAM_INTERFACE_SUCC = "mv_get_team_interface_succ";

	public const string MV_GET_TEAM_SHOP_SUCC = "mv_get_team_shop_succ";

	/// <summary>
	/// Team shop buying has success and failure keys; the only other _fail keys here are notice
	/// change and validation delete.
	/// </summary>
	public const string MV_BUY_TEAM_SHOP_SUCC = "mv_buy_team_shop_succ";

	public const string MV_BUY_TEAM_SHOP_FAIL = "mv_buy_team_shop_fail";

	public const string MV_GET_TEAM_BATTLE_GROUP_SUCC = "mv_get_team_battle_group_succ";

	public const string MV_CHANGE_NOTICE_SUCC = "mv_change_notice_succ";
	public const string MV_CHANGE_NOTICE_FAIL = "mv_change_notice_fail";
	/// <summary>
	/// Team info change has no succ suffix, unlike most keys in this class.
	/// </summary>
	public const string MV_TEAM_INFO_CHANGE = "mv_team_info_change";

    /// <summary>
    /// Picture code and picture upload keys carry team in their text, keeping them apart from
    /// InfoNote's upload key.
    /// </summary>
    public const string MV_TEAM_GET_CHANGE_PICCODE_SUCC = "mv_team_get_change_piccode_succ";
    public const string MV_TEAM_PIC_UPLOAD_SUCCESS_SUCC = "mv_team_pic_upload_success_succ";

    public const string MV_SET_VICELEADER_SUCC = "mv_set_viceleader_succ";

    public const string MV_SEARCH_TEAM_SUCC = "mv_search_team_succ";

    // 成就排行榜
    public const string MV_GET_MONTH_TEAM_LIST_SUCC = "mv_get_month_team_list_succ";
    
    /// <summary>
    /// The all team list key is separate from the month list above.
    /// </summary>
    public const string MV_GET_ALL_TEAM_LIST_SUCC = "mv_get_all_team_list_succ";

	public const string MV_TEAM_ROLE_RANK_SUCC = "mv_team_role_rank_succ";

	/// <summary>
	/// Task fetch and task reward are separate keys.
	/// </summary>
	public const string MV_GET_TEAM_TASK_SUCC = "mv_get_team_task_succ";
	public const string MV_GET_TEAM_TASK_REWARD_SUCC = "mv_get_team_task_reward_succ";

	public const string MV_DELETE_TEAM_PIC_SUCC = "mv_delete_team_pic_succ";

    // 申请列表和审核
	public const string MV_GET_APPLY_LIST_SUCC = "mv_get_apply_list_succ";
	public const string MV_DELETE_TEAM_VALIDATION_SUCC = "mv_delete_team_validation_succ";
	public const string MV_DELETE_TEAM_VALIDATION_FAIL = "mv_delete_team_validation_fail";

	public const string MV_GET_TEAM_DAILY_RANK_SUCC = "mv_get_team_daily_rank_succ";

    // 修改名称
    public const string MV_CHANGE_TEAM_NAME_SUCC = "mv_change_team_name_succ";
    /// <summary>
    /// The creat team info key follows the rename key but is its own event.
    /// </summary>
    public const string MV_GET_CREAT_TEAM_INFO_SUCC = "mv_get_creat_team_info_succ";

	// 指导员
	public const string MV_GET_GUIDE_DONATE_SUCC = "mv_get_guide_donate_succ";
	public const string MV_GET_GUIDE_DONATE_INFO_SUCC = "mv_get_guide_donate_info_succ";
	public const string MV_SET_GUIDE_APPLY_STATE_SUCC = "mv_set_guide_apply_state_succ";

	/// <summary>
	/// Leader transfer and its code step are separate keys, the second with code in its text.
	/// </summary>
	public const string MV_TRANSFER_TEAM_LEADER_SUCC = "mv_transfer_team_leader_succ";
	public const string MV_TRANSFER_TEAM_LEADER_CODE_SUCC = "mv_transfer_team_leader_code_succ";
}
