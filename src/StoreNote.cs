/// <summary>
/// String keys for store events: buying equips, roles, spores, item shop goods and tails, share
/// fetches, spore and tail package fetches and changes, and the new picture list; each value is its
/// name in lower case.
/// </summary>
public class StoreNote
{
	public const string MV_BUY_EQUIP_SUCC = "mv_buy_equip_succ";

	public const string MV_BUY_ROLE_SUCC = "mv_buy_role_succ";

	public const string MV_GET_SHARE_SUCC = "mv_get_share_succ";

	public const string MV_BUY_SPORE_SUCC = "mv_buy_spore_succ";

	public const string MV_GET_SPORE_PACKAGE_SUCC = "mv_get_spore_package_succ";

	public const string MV_CHANGE_SPORE_SUCC = "mv_change_spore_succ";

    public const string MV_GET_NEW_PIC_LIST_SUCC = "mv_get_new_pic_list_succ";

    public const string MV_BUY_ITEM_SHOP_SUCC = "mv_buy_item_shop_succ";

    // 尾巴
	public const string MV_BUY_TAIL_SUCC = "mv_buy_tail_succ";

	public const string MV_GET_TAIL_PACKAGE_SUCC = "mv_get_tail_package_succ";

	public const string MV_CHANGE_TAIL_SUCC = "mv_change_tail_succ";


}
