// Part of the headless stand-in for the Unity engine: a BILLING STAND-IN for Unity IAP that never
// takes payment; a purchase is refused as cancelled by the user.
// UnityPurchasing.Initialize answers at once with the builder's products, all available. A purchase
// goes to StoreBackend: refused, it ends in the listener's OnPurchaseFailed (UserCancelled); paid
// (only a test's backend pays), the product gets the receipt and goes to ProcessPurchase.
using System;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
	public static class UnityPurchasing
	{
		public static IStoreBackend StoreBackend { get; set; } = new RefusingStoreBackend();

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			listener.OnInitialized(new StoreController(listener, builder), new ExtensionProvider());
		}

		sealed class StoreController : IStoreController
		{
			readonly IStoreListener listener;

			public StoreController(IStoreListener listener, ConfigurationBuilder builder)
			{
				this.listener = listener;
				products = new ProductCollection(builder.definitions);
			}

			public ProductCollection products { get; private set; }

			public void InitiatePurchase(Product product, string payload)
			{
				string receipt;
				string transactionID;
				if (!StoreBackend.Purchase(product, payload, out receipt, out transactionID))
				{
					listener.OnPurchaseFailed(product, PurchaseFailureReason.UserCancelled);
					return;
				}
				product.receipt = receipt;
				product.transactionID = transactionID;
				listener.ProcessPurchase(new PurchaseEventArgs(product));
			}

			public void ConfirmPendingPurchase(Product product) { }
		}

		sealed class ExtensionProvider : IExtensionProvider
		{
			public T GetExtension<T>() where T : IStoreExtension
			{
				object extension = new AppleExtensions();
				return extension is T ? (T)extension : default(T);
			}
		}

		// There is no App Store here: a restore finds nothing and reports false.
		sealed class AppleExtensions : IAppleExtensions
		{
			public void RestoreTransactions(Action<bool> callback) { callback(false); }
		}
	}
}
