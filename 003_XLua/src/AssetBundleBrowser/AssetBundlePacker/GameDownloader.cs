namespace AssetBundleBrowser.AssetBundlePacker
{
    /// <summary>
    /// Downloads a game's asset bundles; scripts get it in their download callbacks.
    /// </summary>
    public class GameDownloader
    {
    }
}
