namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Where you would like an ad to be placed on the screen when configuring <see cref="GoogleMobileAds.Common.IGoogleMobileAdsBannerClient.CreateBannerView(string,AdSize,AdPosition)"/>
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Members take the implicit values 0 to 5 in declaration order.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    };

    /// <summary>
    /// Gender options when configuring <see cref="AdRequest.Gender"/>
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender unknown
        /// </summary>
        Unknown,

        /// <summary>
        /// Male
        /// </summary>
        Male,

        /// <summary>
        /// Female
        /// </summary>
        Female
    };
}
