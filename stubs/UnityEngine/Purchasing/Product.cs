// Part of the headless stand-in for the Unity engine: a BILLING STAND-IN for Unity IAP that never
// takes payment; a purchase is refused as cancelled by the user.
// Product, its definition and metadata, and the controller's collection of products. There is no
// store to ask for prices, so the metadata holds no price: "-" as the price string, 0 as the price.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class ProductDefinition
	{
		public ProductDefinition(string id, string storeSpecificId, ProductType type)
		{
			this.id = id;
			this.storeSpecificId = storeSpecificId;
			this.type = type;
		}

		public string id { get; private set; }
		public string storeSpecificId { get; private set; }
		public ProductType type { get; private set; }
	}

	public class ProductMetadata
	{
		public ProductMetadata(string priceString, string currencyCode, decimal localizedPrice)
		{
			localizedPriceString = priceString;
			isoCurrencyCode = currencyCode;
			this.localizedPrice = localizedPrice;
		}

		public string localizedPriceString { get; private set; }
		public string isoCurrencyCode { get; private set; }
		public decimal localizedPrice { get; private set; }
	}

	public class Product
	{
		internal Product(ProductDefinition definition)
		{
			this.definition = definition;
			metadata = new ProductMetadata("-", "", 0m);
			availableToPurchase = true;
		}

		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		public bool availableToPurchase { get; private set; }
		public string receipt { get; internal set; }
		public string transactionID { get; internal set; }
	}

	public class ProductCollection
	{
		readonly List<Product> products = new List<Product>();

		internal ProductCollection(IEnumerable<ProductDefinition> definitions)
		{
			foreach (ProductDefinition definition in definitions)
				products.Add(new Product(definition));
		}

		public Product[] all { get { return products.ToArray(); } }

		public Product WithID(string id) { return products.Find(p => p.definition.id == id); }
	}
}
