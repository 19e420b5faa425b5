/// <summary>
/// String keys for follow changes and deletes, role selection, pingbi list options with success and
/// failure, and friend base info replies.
/// </summary>
public class FriendNote
{
	public const string MV_FOLLOW_CHANGE_SUCC = "mv_follow_change_succ";

    public const string MV_SELECT_ROLE_SUCC = "mv_select_role_succ";

	public const string MV_PINGBI_LIST_OPTION_SUCC = "mv_pingbi_list_option_succ";
	public const string MV_PINGBI_LIST_OPTION_FAIL = "mv_pingbi_list_option_fail";

	public const string MV_FOLLOW_DEL_SUCC = "mv_follow_del_succ";

	public const string MV_FRIEND_ROLE_BASE_INFO_BACK = "mv_friend_role_base_info_back";
}
