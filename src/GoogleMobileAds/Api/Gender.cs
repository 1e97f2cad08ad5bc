namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum describing possible gender for a user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Constant used to indicate an unknown gender value.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Constant used to indicate a male gender value.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Constant used to indicate a female gender value.
        /// </summary>
        Female = 2,
    }
}
