// Stand-in for the app store's billing service behind Unity's purchasing API (UnityEngine.Purchasing):
// no store is reached. Every purchase is answered unpaid (PaymentDeclined); only a test's own call
// of answer_paid may make it answer paid.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public class ProductDefinition
    {
        public string id;
        public ProductType type;
    }

    public class Product
    {
        public ProductDefinition definition;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition { id = id, type = type });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>Set only by a test: the store answers paid.</summary>
        internal static bool paid;
        public static void answer_paid(bool value) => paid = value;

        /// <summary>
        /// Calls OnInitialized at once with a null extension provider, where Unity answers only
        /// after the store has replied and passes a provider.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) =>
            listener.OnInitialized(new StoreController(listener, builder.products), null);
    }

    class StoreController : IStoreController
    {
        readonly IStoreListener listener;
        readonly List<ProductDefinition> products;

        public StoreController(IStoreListener listener, List<ProductDefinition> products)
        {
            this.listener = listener;
            this.products = products;
        }

        /// <summary>
        /// ProcessPurchase's answer is dropped here, where Unity keeps a purchase answered Pending
        /// open until it is confirmed.
        /// </summary>
        public void InitiatePurchase(string productId)
        {
            var definition = products.Find(p => p.id == productId);
            var product = new Product { definition = definition ?? new ProductDefinition { id = productId } };
            if (definition == null) listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
            else if (!UnityPurchasing.paid) listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            else listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
        }
    }
}
