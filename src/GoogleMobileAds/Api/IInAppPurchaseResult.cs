namespace GoogleMobileAds.Api
{

    /// <summary>
    /// Interface for API exposure when a IInAppPurchaseHandler instance is supporting In-App Puchases within a game.
    /// For more <see cref="IInAppPurchaseHandler"/> for implementing this object to monitor purchases made within a
    /// game and inherit from game developers
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Method within API to allow game developer to end the purchase flow
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the product identifier for purchase in Google Play Developer Console
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }
  
    }
}
