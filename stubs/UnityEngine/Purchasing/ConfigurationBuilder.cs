// Part of the headless stand-in for the Unity engine: a BILLING STAND-IN for Unity IAP that never
// takes payment; a purchase is refused as cancelled by the user.
// ConfigurationBuilder and IDs: the products the client declares. The stand-in's store is Google
// Play (the platform is Android), so a product's store-specific id is its GooglePlay entry in IDs.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
	public class IDs : IEnumerable<KeyValuePair<string, string>>
	{
		readonly Dictionary<string, string> storeToId = new Dictionary<string, string>();

		public void Add(string id, params string[] stores)
		{
			foreach (string store in stores)
				storeToId[store] = id;
		}

		internal string ForStore(string store, string fallback)
		{
			string id;
			return storeToId.TryGetValue(store, out id) ? id : fallback;
		}

		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return storeToId.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class ConfigurationBuilder
	{
		internal const string StoreName = "GooglePlay";
		internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

		ConfigurationBuilder() { }

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
		{
			string storeId = storeIDs == null ? id : storeIDs.ForStore(StoreName, id);
			definitions.RemoveAll(d => d.id == id);
			definitions.Add(new ProductDefinition(id, storeId, type));
			return this;
		}
	}
}
