/// <summary>
/// String keys for payment events: IAP errors, list updates, unfull fill receipt replies, list
/// info, prodution lists, payment success and iOS IAP order checks and failures; values are the
/// names in lower case.
/// </summary>
public class PayMentNote
{
    public const string MV_IAP_ERROR = "mv_iap_error";
    public const string LIST_UPDATE_SUCC = "list_update_succ";
    public const string UNFULL_FILL_RECEIPT_BACK = "unfull_fill_receipt_back";

    public const string MV_LIST_INFO_SUCC = "mv_list_info_succ";

    public const string MV_PRODUTION_LIST_SUCC = "mv_prodution_list_succ";
	public const string MV_PAY_SUCC = "mv_pay_succ";

    public const string IOS_IAP_VERIFY_ORDER_ASK = "ios_iap_verify_order_ask";
    public const string IOS_IAP_FAIL = "ios_iap_fail";
}
