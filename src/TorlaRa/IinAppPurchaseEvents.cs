/*
 * Declares a callback that receives the SKU of each successful purchase.
 */
namespace TorlaRa{
	public interface IinAppPurchaseEvents{
		void PurchaseSuccessful(string SKU);
	}
}
