namespace TORVILOR
{
    /// <summary>
    /// The running game's own state; scripts use its banner callback type.
    /// </summary>
    public class LocalGameStateInfo
    {
        public delegate UnityEngine.Event DownloadBannerCallback(BannerInfo p0);
    }
}
