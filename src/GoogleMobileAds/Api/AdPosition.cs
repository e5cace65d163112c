namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enum defines banner's positions on a screen.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
