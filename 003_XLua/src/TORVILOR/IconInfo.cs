using UnityEngine;

namespace TORVILOR
{
    /// <summary>
    /// A game's icon: where to download it and the texture once downloaded.
    /// </summary>
    public class IconInfo
    {
        public string url;
        public Texture2D texture;
    }
}
