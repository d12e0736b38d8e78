using UnityEngine;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
    // Used to report the results of a request to trigger a purchase event.
    public interface IInAppPurchaseResult {
        /// <summary>
        /// ProductId names the item that this result is about.
        /// </summary>
        void FinishPurchase();
        string ProductId {
            get;
        }
    }

    // Used to handle callbacks from in-app purchase ads.
    public interface IInAppPurchaseHandler {
        /// <summary>
        /// Receives the result once the purchase flow ends.
        /// </summary>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);

        /// <summary>
        /// Read-only; implementers supply the key.
        /// </summary>
        string AndroidPublicKey {
            get;
        }
    }
}
