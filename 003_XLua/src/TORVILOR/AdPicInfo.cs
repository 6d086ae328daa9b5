using UnityEngine;

namespace TORVILOR
{
    /// <summary>
    /// One ad picture of a game: where to download it and the texture once downloaded.
    /// </summary>
    public class AdPicInfo
    {
        public string url;
        public Texture2D texture;
    }
}
