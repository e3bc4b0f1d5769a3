namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender provides values that may be returned by AdRequest.Builder.SetGender.
    /// </summary>
    public enum Gender
    {
        /// Unknown gender.
        Unknown,

        /// Male gender.
        Male,

        /// Female gender.
        Female,
    }
}
