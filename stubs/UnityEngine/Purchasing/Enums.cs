// Part of the headless stand-in for the Unity engine: a BILLING STAND-IN for Unity IAP that never
// takes payment; a purchase is refused as cancelled by the user.
// The enums of UnityEngine.Purchasing.
namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable }

	public enum PurchaseProcessingResult { Pending }

	public enum PurchaseFailureReason { UserCancelled }

	public enum InitializationFailureReason { }
}
