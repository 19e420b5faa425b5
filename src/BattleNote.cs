/// <summary>
/// String keys for battle and grouping events, from play start, frame and split pushes, shots,
/// deaths and game end to group invites, team info, kill broadcasts and watch counts; each value is
/// its constant's name in lower case. As consts, the texts are compiled into the code that uses
/// them, so a changed value takes effect only where that code is rebuilt.
/// </summary>
public class BattleNote
{
    public const string MV_BEGIN_PLAY_SUCC = "mv_begin_play_succ";
    public const string MV_NEW_USER_PUSH_SUCC = "mv_new_user_push_succ";
    public const string MV_FRAME_INFO_PUSH_SUCC = "mv_frame_info_push_succ";
    public const string MV_SPLIT_SUCC = "mv_split_succ";

    /// <summary>
    /// Unlike its neighbours, this key's text starts with gm_ rather than mv_, and the prefix must
    /// be matched as written.
    /// </summary>
    public const string GM_PING_SUCC = "gm_ping_succ";
    public const string MV_SHOT_SUCC = "mv_shot_succ";
    public const string MV_PLAYER_DEAD_SUCC = "mv_player_dead_succ";
    public const string MV_GAME_END_SUCC = "mv_game_end_succ";
	public const string MV_CAST_SKILL_SUCC = "mv_cast_skill_succ";

    public const string MV_JOIN_BATTLE_SUCC = "mv_join_battle_succ";
    public const string MV_RANDOM_TEAM_SUCC = "mv_random_team_succ";
    public const string MV_INVITE_GROUP_SUCC = "mv_invite_group_succ";
    public const string MV_COMPLETE_GROUP_PUSH = "mv_complete_group_push";

    public const string MV_GET_ALLOW_GROUP_SUCC = "mv_get_allow_group_succ";
    public const string MV_ACCEPT_GROUP_SUCC = "mv_accept_group_succ";
    public const string MV_ACCEPT_GROUP_FALL = "mv_accept_group_fall";
    public const string MV_EXIT_GROUP_SUCC = "mv_exit_group_succ";
    public const string MV_QUIT_GAME_SUCC = "mv_quit_game_succ";
    public const string MV_TEAM_INFO_SUCC = "mv_team_info_succ";

    /// <summary>
    /// The vv_ keys here and further down sit among mv_ ones; only the text identifies an event,
    /// not where the constant is declared.
    /// </summary>
    public const string VV_CLOSE_SUB_PANEL = "vv_close_sub_panel";
	public const string MV_UPDATE_SKILL_BTN_STATE = "mv_update_skill_btn_state";
	public const string MV_VH_MODE_LIFE_INFO_SUCC = "mv_vh_mode_life_info_succ";
	public const string MV_VH_MODE_REWARD_SUCC = "mv_vh_mode_reward_succ";
	public const string MV_ROOM_HAS_END = "mv_room_has_end";
	public const string MV_KILL_INFO_BROAD_CAST = "mv_kill_info_broad_cast";
	public const string MV_PLAYER_KILL_NUM = "mv_player_kill_num";
	public const string MV_KILL_NUM_BROAD_CAST = "mv_kill_num_broad_cast";
	public const string MV_WATCH_NUM_SUCC = "mv_watch_num_succ";

	public const string VV_CIRCLE_CHANGE_SUCC = "vv_circle_change_succ";
	public const string VV_TAIL_CHANGE_SUCC = "vv_tail_change_succ";
    public const string MV_BATTLE_OVER_BASE_ROLE_LIST_SUCC = "mv_battle_over_base_role_list_succ";
	

}
