// Part of the headless stand-in for the Unity engine: a BILLING STAND-IN for Unity IAP that never
// takes payment; a purchase is refused as cancelled by the user.
// StandardPurchasingModule: the module handed to ConfigurationBuilder; it holds nothing.
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
	public class StandardPurchasingModule : IPurchasingModule
	{
		static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

		StandardPurchasingModule() { }

		public static StandardPurchasingModule Instance() { return instance; }
	}
}
