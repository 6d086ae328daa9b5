using System;

namespace DownloadModule
{
    /// <summary>
    /// One entry of ResConfig.data.
    /// </summary>
    [Serializable]
    public class ResConfigNode
    {
    }
}
