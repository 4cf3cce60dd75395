// Part of the headless stand-in for the Unity engine: a BILLING STAND-IN for Unity IAP that never
// takes payment; a purchase is refused as cancelled by the user.
// UnityEngine.Purchasing.Extension: the purchasing module and store extension interfaces.
namespace UnityEngine.Purchasing.Extension
{
	public interface IPurchasingModule { }

	public interface IStoreExtension { }
}
