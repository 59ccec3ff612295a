using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Broadcast side of purchase handling. IInAppPurchaseHandler is the receiver, with one method
    /// matching each Fire call here.
    /// </summary>
    interface IInAppPurchaseListener
    {
        /// <summary>
        /// Method to call to broadcast events to IInAppPurchaseResult and reflect results on client side object
        /// </summary>
        /// <param name="result">Instance of IInAppPurchaseResult</param>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Method to call registered client game object to see if the productId (or SKU Id for Amazon) is a valid
        /// purchase, by passing in boolean result about productId eligibility.
        /// <see cref="IInAppPurchaseHandler.IsValidPurchase"/>
        /// </summary>
        /// <param name="sku">SKU</param>
        /// <returns><c>true</c>, if valid purchase was fired, <c>false</c> otherwise.</returns>

        bool FireIsValidPurchase(string sku);
    }
}
