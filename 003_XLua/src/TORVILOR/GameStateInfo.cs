using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TORVILOR
{
    /// <summary>
    /// A promoted game: its name, install state and version, and its icon and ad pictures,
    /// downloaded on request with a callback for each one that arrives.
    /// </summary>
    public class GameStateInfo
    {
        /// <summary>The state of a game changed; the argument is the game's name.</summary>
        public delegate UnityEngine.Event OnGameStateChange(string p0);
        /// <summary>An ad picture arrived; the arguments are the picture and its index in adPic.</summary>
        public delegate UnityEngine.Event DownloadAdPicCallback(AdPicInfo p0, int p1);
        /// <summary>The icon arrived.</summary>
        public delegate UnityEngine.Event DownloadIconCallback(IconInfo p0);

        public string gameName;
        /// <summary>The GameState as a number.</summary>
        public int gameState;
        public bool isNewGame;
        public string showName;
        public long version;
        public IconInfo iconInfo;
        public List<AdPicInfo> adPic;

        public event OnGameStateChange OnGameStateChangeCallback;
        public event DownloadAdPicCallback OnAdPicDownloadCallback;
        public event DownloadIconCallback OnIconDownloadCallback;

        public GameState GetGameState()
        {
            return (GameState)gameState;
        }

        /// <summary>
        /// Stores the state; when it differs from the current one, tells the listeners the game's name.
        /// </summary>
        public void SetGameState(GameState state)
        {
            if (gameState == (int)state)
                return;
            gameState = (int)state;
            if (OnGameStateChangeCallback != null)
                OnGameStateChangeCallback(gameName);
        }

        /// <summary>
        /// The downloaded icon, null before DownloadIcon has fetched it.
        /// </summary>
        public Texture2D GetIcon()
        {
            return iconInfo != null ? iconInfo.texture : null;
        }

        /// <summary>
        /// Downloads the icon's url into iconInfo.texture, then raises OnIconDownloadCallback.
        /// </summary>
        public IEnumerator DownloadIcon()
        {
            if (iconInfo == null || string.IsNullOrEmpty(iconInfo.url))
                yield break;
            var www = new WWW(iconInfo.url);
            yield return www;
            var texture = Loaded(www);
            if (texture == null)
                yield break;
            iconInfo.texture = texture;
            if (OnIconDownloadCallback != null)
                OnIconDownloadCallback(iconInfo);
        }

        /// <summary>
        /// Downloads each ad picture in order, raising OnAdPicDownloadCallback with its index when it arrives.
        /// </summary>
        public IEnumerator DownloadAdPic()
        {
            if (adPic == null)
                yield break;
            for (int i = 0; i < adPic.Count; i++)
            {
                var pic = adPic[i];
                if (pic == null || string.IsNullOrEmpty(pic.url))
                    continue;
                var www = new WWW(pic.url);
                yield return www;
                var texture = Loaded(www);
                if (texture == null)
                    continue;
                pic.texture = texture;
                if (OnAdPicDownloadCallback != null)
                    OnAdPicDownloadCallback(pic, i);
            }
        }

        private Texture2D Loaded(WWW www)
        {
            var texture = string.IsNullOrEmpty(www.error) ? www.texture : null;
            if (texture == null)
                Debug.Log("GameStateInfo " + gameName + ": download failed " + www.url + " " + www.error);
            return texture;
        }
    }
}
