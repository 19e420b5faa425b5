/// <summary>
/// String keys for mail lists and info, attachments, mail deletion with success and failure,
/// feedback sending and vote interface, result and info; each value is its name in lower case.
/// </summary>
public class MailNote
{
	public const string MV_GET_MAIL_LIST_SUCC = "mv_get_mail_list_succ";
	public const string MV_GET_MAIL_INFO_SUCC = "mv_get_mail_info_succ";

	public const string MV_GET_ATTACHMENT_SUCC = "mv_get_attachment_succ";

	public const string MV_DELETE_MAIL_SUCC = "mv_delete_mail_succ";
	public const string MV_DELETE_MAIL_FAIL = "mv_delete_mail_fail";

	public const string MV_SEND_FEED_BACK_SUCC = "mv_send_feed_back_succ";

    public const string MV_GET_VOTE_INTERFACE_SUCC = "mv_get_vote_interface_succ";

    public const string MV_VOTE_RESULT_SUCC = "mv_vote_result_succ";

    public const string MV_GET_VOTE_INFO_SUCC = "mv_get_vote_info_succ";
}
