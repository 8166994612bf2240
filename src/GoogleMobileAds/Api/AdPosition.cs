namespace GoogleMobileAds.Api
{
    // Ad positions on screen.
    public enum AdPosition
    {
         // Ad appears at the top of the screen.
        Top,
         // Ad appears at the bottom of the screen.
        Bottom,
         // Ad appears in the top left corner of the screen.
        TopLeft,
         // Ad appears in the top right corner of the screen.
        TopRight,
         // Ad appears in the bottom left corner of the screen.
        BottomLeft,
         // Ad appears in the bottom right corner of the screen.
        BottomRight,
    }
}
