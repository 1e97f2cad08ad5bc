namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum describing the vertical placement of a banner ad.
    /// </summary>
    public enum AdPosition
    {
        // Banner Ad Top.
        Top = 0,

        // Banner Ad Bottom.
        Bottom = 1,
    }
}
