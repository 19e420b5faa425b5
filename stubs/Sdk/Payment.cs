// Stand-in for the WPPayment SDK's Payment: a payment stand-in never reports a purchase.
namespace WPPayment {

	public class Payment {
	}
}
