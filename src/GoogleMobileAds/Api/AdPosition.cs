namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The positions supported for an <see cref="GoogleMobileAds.Api.BannerView"/>
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Display an ad positioned at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Display an ad positioned at the bottom of the screen.
        /// </summary>
        Bottom
    }
}
