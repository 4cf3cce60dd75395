// Part of the headless stand-in for the Unity engine: a BILLING STAND-IN for Unity IAP that never
// takes payment; a purchase is refused as cancelled by the user.
// The enums of UnityEngine.Purchasing.
namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }

	public enum PurchaseProcessingResult { Complete, Pending }

	public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
}
