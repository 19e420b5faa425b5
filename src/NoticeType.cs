// Notification names used by the code; the *Note classes hold the same strings.
public static class NoticeType
{
	public const string mv_buy_equip_succ = StoreNote.MV_BUY_EQUIP_SUCC;
	public const string mv_buy_item_shop_succ = StoreNote.MV_BUY_ITEM_SHOP_SUCC;
	public const string mv_refresh_role_info_succ = InfoNote.MV_REFRESH_ROLE_INFO_SUCC;
}
