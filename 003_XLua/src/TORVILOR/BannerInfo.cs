namespace TORVILOR
{
    /// <summary>
    /// A banner of the local game, handed to LocalGameStateInfo.DownloadBannerCallback.
    /// </summary>
    public class BannerInfo
    {
    }
}
