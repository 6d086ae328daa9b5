namespace MoreGame
{
    /// <summary>
    /// The in-house video interstitial: shows the video entry's cover in the picture slot and
    /// behaves as the picture interstitial does.
    /// </summary>
    public class InterstitialVideoPanel : InterstitialPicPanel
    {
    }
}
