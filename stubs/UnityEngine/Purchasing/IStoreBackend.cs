// Part of the headless stand-in for the Unity engine: a BILLING STAND-IN for Unity IAP that never
// takes payment; a purchase is refused as cancelled by the user.
// IStoreBackend is the one seam of the stand-in: the store that decides each purchase. The only
// backend shipped is RefusingStoreBackend, which refuses every purchase (cancelled). Nothing in the
// engine stand-in or the client sets another; only a test may set UnityPurchasing.StoreBackend to a
// backend of its own that pays.
namespace UnityEngine.Purchasing
{
	public interface IStoreBackend
	{
		// Decides the purchase of product with the client's payload. Returns true to pay it, with the
		// store's receipt and transaction id; false refuses it as cancelled by the user.
		bool Purchase(Product product, string payload, out string receipt, out string transactionID);
	}

	public sealed class RefusingStoreBackend : IStoreBackend
	{
		public bool Purchase(Product product, string payload, out string receipt, out string transactionID)
		{
			receipt = null;
			transactionID = null;
			return false;
		}
	}
}
