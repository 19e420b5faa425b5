// Stand-in for the UnionPlatformPlugin SDK's IAPProductListing: a store product entry (no store answers here).
namespace UnionPlatformPlugin {

	public class IAPProductListing {
	}
}
