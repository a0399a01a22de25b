// Stand-in for Plugin.InAppBilling: no store is reached and nothing is bought. It answers unpaid:
// no products, no purchases, a purchase returns null. Only a test's own call to Answer may set
// another answer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public enum ItemType { InAppPurchase }

    public enum PurchaseState { Purchased, PaymentPending }

    public enum PurchaseError
    {
        BillingUnavailable, DeveloperError, ItemUnavailable, GeneralError, AppStoreUnavailable,
        PaymentNotAllowed, PaymentInvalid, InvalidProduct, ProductRequestFailed, ServiceUnavailable,
        AlreadyOwned, ServiceDisconnected, ServiceTimeout
    }

    public class InAppBillingProduct
    {
        public string ProductId { get; set; }
        public string LocalizedPrice { get; set; }
        public string Description { get; set; }
    }

    public class InAppBillingPurchase
    {
        public string Id { get; set; }
        public string ProductId { get; set; }
        public string PurchaseToken { get; set; }
        public PurchaseState State { get; set; }
        public bool IsAcknowledged { get; set; }
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error) : base(error.ToString())
        {
            PurchaseError = error;
        }

        public PurchaseError PurchaseError { get; }
    }

    public static class CrossInAppBilling
    {
        public static StandInBilling Current { get; } = new StandInBilling();
    }

    public class StandInBilling
    {
        private Func<string, InAppBillingPurchase> _purchase = productId => null;
        private readonly List<InAppBillingProduct> _products = new List<InAppBillingProduct>();
        private readonly List<InAppBillingPurchase> _owned = new List<InAppBillingPurchase>();

        /// <summary>For tests only: what a purchase answers, and the store's products.</summary>
        public void Answer(Func<string, InAppBillingPurchase> purchase, params InAppBillingProduct[] products)
        {
            _purchase = purchase ?? (productId => null);
            _products.Clear();
            _products.AddRange(products);
            _owned.Clear();
        }

        /// <summary>
        /// Always reports a connection in this stub. The plugin gives false when the store's
        /// billing service cannot be reached.
        /// </summary>
        public Task<bool> ConnectAsync() => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds)
            => Task.FromResult(_products.Where(p => productIds.Contains(p.ProductId)).ToList().AsEnumerable());

        /// <summary>
        /// No store dialog opens and itemType is ignored. The purchase is whatever the function
        /// given to Answer returns, which is null by default.
        /// </summary>
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType)
        {
            var purchase = _purchase(productId);
            if (purchase != null && purchase.State == PurchaseState.Purchased)
            {
                _owned.Add(purchase);
            }
            return Task.FromResult(purchase);
        }

        public Task<bool> AcknowledgePurchaseAsync(string purchaseToken)
        {
            var purchase = _owned.FirstOrDefault(p => p.PurchaseToken == purchaseToken);
            if (purchase != null)
            {
                purchase.IsAcknowledged = true;
            }
            return Task.FromResult(purchase != null);
        }

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
            => Task.FromResult(_owned.ToList().AsEnumerable());
    }
}
