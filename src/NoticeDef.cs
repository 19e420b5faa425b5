// Notification names used by the code; the *Note classes hold the same strings.
public static class NoticeDef
{
	/// <summary>
	/// Each constant copies its InfoNote counterpart at compile time, so both names always carry
	/// the same string and either one works with NotificationList or SendNotification.
	/// </summary>
	public const string mv_change_equip_succ = InfoNote.MV_CHANGE_EQUIP_SUCC;
	public const string mv_change_picid_succ = InfoNote.MV_CHANGE_PICID_SUCC;
	/// <summary>
	/// fail and succ are separate notifications, so a handler listening for one does not hear the
	/// other.
	/// </summary>
	public const string mv_create_role_fail = InfoNote.MV_CREATE_ROLE_FAIL;
	public const string mv_create_role_succ = InfoNote.MV_CREATE_ROLE_SUCC;
	public const string mv_get_nickname_succ = InfoNote.MV_GET_NICKNAME_SUCC;
	public const string mv_get_share_coin_succ = InfoNote.MV_GET_SHARE_COIN_SUCC;
	public const string mv_refresh_character_succ = InfoNote.MV_REFRESH_CHARACTER_SUCC;
	public const string mv_refresh_equips_succ = InfoNote.MV_REFRESH_EQUIPS_SUCC;
	public const string mv_register_validation_succ = InfoNote.MV_REGISTER_VALIDATION_SUCC;
}
