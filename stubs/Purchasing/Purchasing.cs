// Stand-in for Unity IAP (UnityEngine.Purchasing), billing not rebuilt: every purchase answers unpaid unless a test has called TestStore.Approve for it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
	public enum ProductType { Consumable }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
	public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

	public class ProductDefinition {
		public string id { get; private set; }
		public string storeSpecificId { get; private set; }
		public ProductDefinition (string id) { this.id = id; storeSpecificId = id; }
	}

	public class Product {
		public ProductDefinition definition { get; private set; }
		/// <summary>
		/// Always true here, while in Unity IAP it follows what the store reports for the product.
		/// </summary>
		public bool availableToPurchase { get { return true; } }
		internal Product (ProductDefinition definition) { this.definition = definition; }
	}

	public class ProductCollection {
		readonly List<Product> all = new List<Product> ();
		internal ProductCollection (IEnumerable<ProductDefinition> definitions) { foreach (var d in definitions) all.Add (new Product (d)); }
		public Product WithID (string id) { return all.Find (p => p.definition.id == id); }
	}

	public class PurchaseEventArgs : EventArgs {
		public Product purchasedProduct { get; private set; }
		internal PurchaseEventArgs (Product product) { purchasedProduct = product; }
	}

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase (Product product);
	}

	public interface IStoreExtension { }
	public interface IAppleExtensions : IStoreExtension { void RestoreTransactions (Action<bool> callback); }
	public interface IExtensionProvider { T GetExtension<T> () where T : IStoreExtension; }

	public interface IStoreListener {
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e);
		void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason);
	}

	public class StandardPurchasingModule {
		public static StandardPurchasingModule Instance () { return new StandardPurchasingModule (); }
	}

	public class ConfigurationBuilder {
		internal readonly List<ProductDefinition> products = new List<ProductDefinition> ();
		public static ConfigurationBuilder Instance (StandardPurchasingModule module) { return new ConfigurationBuilder (); }
		public ConfigurationBuilder AddProduct (string id, ProductType type) {
			if (!products.Exists (p => p.id == id)) products.Add (new ProductDefinition (id));
			return this;
		}
	}

	public static class UnityPurchasing {
		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder) {
			var store = new TestStore.Store (listener, new ProductCollection (builder.products));
			// The listener hears at once, inside Initialize, with the one Store as both controller
			// and extension provider; Unity IAP answers later, after the store replies.
			listener.OnInitialized (store, store);
		}
	}

	/// <summary>Test-only: nothing in the game calls this. Approve pays for the next purchase of that product once.</summary>
	public static class TestStore {
		static readonly List<string> approved = new List<string> ();

		public static void Approve (string productId) { approved.Add (productId); }
		internal static void Reset () { approved.Clear (); }

		internal class Store : IStoreController, IExtensionProvider, IAppleExtensions {
			readonly IStoreListener listener;
			public ProductCollection products { get; private set; }
			internal Store (IStoreListener listener, ProductCollection products) { this.listener = listener; this.products = products; }

			public void InitiatePurchase (Product product) {
				// One approval pays for one purchase, and without one the listener gets
				// PaymentDeclined at once, where Unity IAP would run the store's purchase flow.
				if (approved.Remove (product.definition.id)) listener.ProcessPurchase (new PurchaseEventArgs (product));
				else listener.OnPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
			}

			public T GetExtension<T> () where T : IStoreExtension { return this is T ? (T)(object)this : default (T); }

			// Nothing was bought earlier on this store, so the restore finishes with nothing to restore.
			public void RestoreTransactions (Action<bool> callback) { callback (true); }
		}
	}
}
