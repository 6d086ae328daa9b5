using UnityEngine;

namespace MoreGame
{
    /// <summary>
    /// One promoted game as a widget shows it: an icon (or the picture or video cover of an
    /// interstitial), where to fetch it, its corner mark and rounding, and the store link.
    /// </summary>
    public class DisplayModel
    {
        public string name = string.Empty;
        public Texture2D icon;
        public string iconUrl = string.Empty;
        public string markType = string.Empty;
        public double roundAngle;
        public string link = string.Empty;
        public bool isNew;
        public bool isVideo;
    }
}
