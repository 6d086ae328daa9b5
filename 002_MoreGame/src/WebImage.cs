using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MoreGame
{
    /// <summary>
    /// A RawImage that shows the image at its url: setting url downloads it, shows it and hands
    /// it to cacheImageAction with the url.
    /// </summary>
    public class WebImage : RawImage
    {
        public Action<string, Texture2D> cacheImageAction;

        private string mUrl;

        public string url
        {
            set
            {
                mUrl = value;
                if (!string.IsNullOrEmpty(value))
                {
                    StartCoroutine(Download(value));
                }
            }
        }

        private IEnumerator Download(string address)
        {
            var www = new WWW(address);
            yield return www;

            var tex = string.IsNullOrEmpty(www.error) ? www.texture : null;
            if (tex == null)
            {
                PromoteManager.LogError("Image download failed: " + address + " " + www.error);
                yield break;
            }

            // A newer url set meanwhile wins; the older image is still cached.
            if (address == mUrl)
            {
                texture = tex;
            }
            if (cacheImageAction != null)
            {
                cacheImageAction(address, tex);
            }
        }
    }
}
