/*
 * Wraps the cross-platform in-app billing plugin for one-time in-app products: it reads product
 * info, buys a product, acknowledges a purchase, and looks up or verifies an owned product. Each
 * public method connects to the store, does its work, and disconnects in a finally block, so the
 * connection is closed on every path, including early returns and exceptions. Exceptions are never
 * passed to the caller. Billing exceptions are reported to analytics and mapped to a user message
 * by HandleInAppPurchaseException. Other exceptions are reported and answered with a generic
 * message. The caller only sees an empty list, false or null.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Helpers;
using Elronix.Messages;
using Elronix.Resources;
using Plugin.InAppBilling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elronix.Services
{
    public static class InAppPurchaseService
    {
        /// <summary>
        /// Returns the store's info for the given ids. The list is empty when the store can't be
        /// reached or any error occurs, so an empty result does not tell the caller whether the
        /// products are missing or the call failed.
        /// </summary>
        public static async Task<List<InAppBillingProduct>> GetProducts(string[] productsIds)
        {
            var billing = CrossInAppBilling.Current;
            var productsList = new List<InAppBillingProduct>();
            try
            {
                var connected = await billing.ConnectAsync().ConfigureAwait(true);

                if (!connected)
                    return productsList;

                var products = await billing.GetProductInfoAsync(ItemType.InAppPurchase, productsIds).ConfigureAwait(false);
                productsList.AddRange(products);

            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                AnatylicsHelper.InformAboutPurchaseError(purchaseEx.Message, purchaseEx.PurchaseError.ToString());
                HandleInAppPurchaseException(purchaseEx);

            }
            catch (Exception ex)
            {
                AnatylicsHelper.InformAboutPurchaseError(ex.Message);
                InformUserAboutError();
            }
            finally
            {
                // Awaited on every exit path, including the early return when ConnectAsync reports
                // false.
                await billing.DisconnectAsync().ConfigureAwait(false);
            }

            return productsList;
        }
        /// <summary>
        /// Returns true only when the purchase ends in the Purchased state and is acknowledged,
        /// either already or by the acknowledge call below. A null purchase, a pending payment, any
        /// other state or any exception gives false.
        /// </summary>
        public static async Task<bool> PurchaseItem(string productId)
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                var connected = await billing.ConnectAsync().ConfigureAwait(false);
                if (!connected)
                {
                    InformUserAboutError(AppResources.RemoveAdsPurchaseAppStoreUnavailable);
                    return false;
                }

                var purchase = await billing.PurchaseAsync(productId, ItemType.InAppPurchase).ConfigureAwait(true);

                if (purchase == null)
                {
                    return false;
                }
                else if (purchase.State == PurchaseState.Purchased)
                {
                    if (purchase.IsAcknowledged)
                    {
                        return true;
                    }
                    else
                    {
                        // The acknowledge result becomes the method's result, so a completed
                        // payment whose acknowledgement returns false is reported as false.
                        var ackPurchase = await billing.AcknowledgePurchaseAsync(purchase.PurchaseToken).ConfigureAwait(true);
                        return ackPurchase;
                    }
                }
                else if (purchase.State == PurchaseState.PaymentPending)
                {
                    // Expects at least one Settings row. An empty table makes the indexer throw,
                    // which the generic catch turns into false plus the generic message.
                    var setting = DatabaseManagerSingleton.Instance.GetAll<Settings>()[0];
                    // Persists that a payment is still pending, then shows the pending-transaction
                    // text.
                    setting.PendingTransaction = true;
                    DatabaseManagerSingleton.Instance.Update(setting);
                    InformUserAboutError(AppResources.RemoveAdsPurchaseTransactionPending);

                    return false;
                }

            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                AnatylicsHelper.InformAboutPurchaseError(purchaseEx.Message, purchaseEx.PurchaseError.ToString());
                HandleInAppPurchaseException(purchaseEx);

                return false;
            }
            catch (Exception ex)
            {
                AnatylicsHelper.InformAboutPurchaseError(ex.Message);
                InformUserAboutError();
                return false;
            }
            finally
            {
                await billing.DisconnectAsync().ConfigureAwait(false);
            }
            // Reached when a purchase is returned whose state is neither Purchased nor
            // PaymentPending.
            return false;
        }
        /// <summary>
        /// Returns the plugin's acknowledge result for the token. It returns false when there is no
        /// connection or on any error.
        /// </summary>
        public static async Task<bool> AcknowledgePurchase(string purchaseToken)
        {

            var billing = CrossInAppBilling.Current;
            try
            {
                var connected = await billing.ConnectAsync().ConfigureAwait(false);

                if (!connected)
                    return false;

                return await billing.AcknowledgePurchaseAsync(purchaseToken).ConfigureAwait(false);
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                AnatylicsHelper.InformAboutPurchaseError(purchaseEx.Message, purchaseEx.PurchaseError.ToString());
                HandleInAppPurchaseException(purchaseEx);

                return false;
            }
            catch (Exception ex)
            {
                AnatylicsHelper.InformAboutPurchaseError(ex.Message);
                InformUserAboutError();

                return false;
            }
            finally
            {
                await billing.DisconnectAsync().ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Returns the first of the account's in-app purchases whose ProductId matches. It returns
        /// null when nothing matches, the store is unreachable, or an error occurs.
        /// </summary>
        public static async Task<InAppBillingPurchase> GetPurchaseInformation(string productId)
        {

            var billing = CrossInAppBilling.Current;
            try
            {
                var connected = await billing.ConnectAsync().ConfigureAwait(false);

                if (!connected)
                    return null;

                var purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase).ConfigureAwait(false);
                // The null-conditional guards against a null purchase list, which then yields
                // null.
                var product = purchases?.FirstOrDefault(p => p.ProductId == productId);

                return product;
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                AnatylicsHelper.InformAboutPurchaseError(purchaseEx.Message, purchaseEx.PurchaseError.ToString());
                HandleInAppPurchaseException(purchaseEx);
                return null;
            }
            catch (Exception ex)
            {
                AnatylicsHelper.InformAboutPurchaseError(ex.Message);

                InformUserAboutError();
                return null;
            }
            finally
            {
                await billing.DisconnectAsync().ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Returns true when the account owns the product and acknowledges it first if needed. The
        /// acknowledge result is ignored, so a returned false still yields true, while a thrown
        /// exception yields false through the catches.
        /// </summary>
        public static async Task<bool> VerifyPurchase(string productId)
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                var connected = await billing.ConnectAsync().ConfigureAwait(false);
                if (!connected)
                {
                    return false;
                }

                var purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase).ConfigureAwait(false);
                var product = purchases?.FirstOrDefault(p => p.ProductId == productId);

                if (product != null)
                {
                    if (!product.IsAcknowledged)
                    {
                        await billing.AcknowledgePurchaseAsync(product.PurchaseToken).ConfigureAwait(true);
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                AnatylicsHelper.InformAboutPurchaseError(purchaseEx.Message, purchaseEx.PurchaseError.ToString());
                HandleInAppPurchaseException(purchaseEx);

                return false;
            }
            catch (Exception ex)
            {
                AnatylicsHelper.InformAboutPurchaseError(ex.Message);

                InformUserAboutError();
                return false;
            }
            finally
            {
                await billing.DisconnectAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Turns a billing error into a message for the user. Error values not listed leave the
        /// message empty and nothing is shown.
        /// </summary>
        private static void HandleInAppPurchaseException(InAppBillingPurchaseException purchaseEx)
        {
            var errorMassage = string.Empty;
            switch (purchaseEx.PurchaseError)
            {
                case PurchaseError.AppStoreUnavailable:
                    errorMassage = AppResources.RemoveAdsPurchaseAppStoreUnavailable;
                    break;
                case PurchaseError.BillingUnavailable:
                    errorMassage = "Billing seems to be unavailable, please try again later.";
                    break;
                case PurchaseError.PaymentInvalid:
                    errorMassage = AppResources.RemoveAdsPurchasePaymentInvalid;
                    break;
                case PurchaseError.PaymentNotAllowed:
                    errorMassage = AppResources.RemoveAdsPurchasePaymentInvalid;
                    break;
                case PurchaseError.ProductRequestFailed:
                    errorMassage = "Product request failed, please try again or contact us.";
                    break;
                case PurchaseError.ServiceUnavailable:
                case PurchaseError.ServiceDisconnected:
                case PurchaseError.ServiceTimeout:
                    errorMassage = AppResources.RemoveAdsPurchaseServiceUnavailable;
                    break;
                case PurchaseError.DeveloperError:
                case PurchaseError.ItemUnavailable:
                case PurchaseError.GeneralError:
                case PurchaseError.InvalidProduct:
                    errorMassage = AppResources.RemoveAdsPurchaseSomeError;
                    break;
                case PurchaseError.AlreadyOwned:
                    // The store reports the product as already owned, so premium is set both in
                    // the stored Settings row and in UserSettings. An AdsMessage with ShowAdd
                    // false then goes out on UpdateAds so ad views can hide.
                    var setting = DatabaseManagerSingleton.Instance.GetAll<Settings>()[0];
                    setting.IsPremium = true;
                    UserSettings.IsPremium = true;
                    DatabaseManagerSingleton.Instance.Update(setting);
                    MessagingCenter.Send(new AdsMessage { ShowAdd = false }, Constrant.UpdateAds);
                    errorMassage = AppResources.RemoveAdsPurchaseAlreadyOwned;
                    break;
            }

            if (string.IsNullOrEmpty(errorMassage))
            {
                return;
            }
            else
            {
                InformUserAboutError(errorMassage);
            }
        }
        /// <summary>
        /// A null or empty message falls back to the generic purchase-error text. The text is sent
        /// as a string message to subscribers of ShowUserMessageAboutPurchase.
        /// </summary>
        private static void InformUserAboutError(string message = "")
        {
            string errorMessage = AppResources.RemoveAdsPurchaseSomeError;
            if (!string.IsNullOrEmpty(message))
            {
                errorMessage = message;
            }
            MessagingCenter.Send<string>(errorMessage, Constrant.ShowUserMessageAboutPurchase);
        }
    }
}
