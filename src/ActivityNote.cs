/// <summary>
/// String keys for activity events whose names cover coin and magic box buying, signing, sign
/// counts and first rewards; each value is its constant's name in lower case, and code comparing
/// the text sees only that value.
/// </summary>
public class ActivityNote
{
	/// <summary>
	/// Being const, the text is copied into callers when they compile, so an edited value needs
	/// them rebuilt.
	/// </summary>
	public const string MV_BUY_COIN_SUCC = "mv_buy_coin_succ";
	public const string MV_BUY_COIN_FAIL = "mv_buy_coin_fail";

	public const string MV_GET_MAGIC_BOX_SUCC = "mv_get_magic_box_succ";
	public const string MV_BUY_MAGIC_BOX_SUCC = "mv_buy_magic_box_succ";
	public const string MV_BUY_MAGIC_BOX_FAIL = "mv_buy_magic_box_fail";
	public const string VV_SHOW_NEXT_REWARD = "vv_show_next_reward";

    public const string MV_GET_SIGN_SUCC = "mv_get_sign_succ";
    public const string MV_GET_SIGN_REWARD_SUCC = "mv_get_sign_reward_succ";
    // 宝箱提示变化
    public const string MV_CHEST_HIDE_CHANGE = "mv_chest_hide_change";

    public const string MV_GET_NEWSIGN_LIST_SUCC = "mv_get_newsign_list_succ";
    public const string MV_GET_NEWSIGN_REWARD_SUCC = "mv_get_newsign_reward_succ";
    public const string MV_GET_NEWSIGN_BY_RMB_REWARD_SUCC = "mv_get_newsign_by_rmb_reward_succ";

    public const string MV_GET_SIGN_COUNT_INFO_SUCC = "mv_get_sign_count_info_succ";
    public const string MV_GET_SIGN_COUNT_REWARD_SUCC = "mv_get_sign_count_reward_succ";

	public const string MV_GET_FRIST_REWARD_SUCC = "mv_get_frist_reward_succ";
}
