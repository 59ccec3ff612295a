namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for implementing the handling of a purchase event within a game object. This object will be listed
    /// as a handler to the IInAppPurchaseListener instance when making a call to 
    /// <see cref="GoogleMobileAds.Common.IInAppPurchaseListener.FireOnInAppPurchaseFinished"/>.
    /// </summary>
    public interface IInAppPurchaseHandler
    {

        /// <summary>
        /// Method for determining whether or not the supplied product ID (or SKU for Amazon) is valid and
        /// fulfilled at the time of purchase. This method will be called when someone attempts to make a purchase and
        /// will be displayed the result.
        /// </summary>
        /// <param name="sku">SKU</param>
        /// <returns><c>true</c>, if valid purchase was, <c>false</c> otherwise.</returns>

        bool IsValidPurchase(string sku);

        /// <summary>
        /// Called when purchase has been successfully made and parameters passed into a IInAppPurchaseResult instance
        /// and emitted via <see cref="GoogleMobileAds.Common.IInAppPurchaseListener.FireOnInAppPurchaseFinished"/>.
        /// Game developer's can use the value in <c>result</c> to make requests against their services and confirm
        /// an item has been purchased.
        /// </summary>
        /// <param name="result">Instance of IInAppPurchaseResult</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);


        /// <summary>
        /// Gets the android public key from license in Google Play.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get;}

    }
}
