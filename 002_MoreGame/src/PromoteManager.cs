using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace MoreGame
{
    /// <summary>
    /// Holds the promoted games, read once from the promotion config Resources/PromoteConfig:
    /// the icons the more-game widgets rotate through and the queue of interstitials.
    /// </summary>
    public class PromoteManager : MonoBehaviour
    {
        private static PromoteManager _instance;

        public static PromoteManager Instance
        {
            get
            {
                if (!_instance)
                {
                    var go = new GameObject("PromoteManager");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<PromoteManager>();
                }
                return _instance;
            }
        }

        public bool isMoreGameEnabled;
        public List<DisplayModel> icons = new List<DisplayModel>();
        public List<DisplayModel> interstitials = new List<DisplayModel>();

        /// <summary>
        /// The interstitial to show next; the caller clears it once shown, and the next unshown
        /// entry of the queue takes its place.
        /// </summary>
        public DisplayModel currentInterstitial;

        private DisplayModel mLastIcon;
        private int mNextInterstitial;

        public bool IsEntryDataReady { get { return icons.Count > 0; } }

        /// <summary>
        /// An interstitial is ready when one is left and its picture (or video cover) is loaded.
        /// </summary>
        public bool isInterstitialReady
        {
            get
            {
                if (currentInterstitial == null && mNextInterstitial < interstitials.Count)
                {
                    currentInterstitial = interstitials[mNextInterstitial++];
                }
                return currentInterstitial != null && currentInterstitial.icon;
            }
        }

        public bool isIntertitialVideo { get { return currentInterstitial != null && currentInterstitial.isVideo; } }

        public DisplayModel GetInterstitialDisplayModel()
        {
            return currentInterstitial;
        }

        private void Awake()
        {
            var config = Resources.Load<TextAsset>("PromoteConfig");
            if (config == null)
            {
                LogError("No promotion config");
                return;
            }

            var data = JsonMapper.ToObject(config.text);
            isMoreGameEnabled = (bool)data["moreGameEnabled"];
            foreach (JsonData entry in data["icons"])
            {
                icons.Add(ToModel(entry));
            }
            foreach (JsonData entry in data["interstitials"])
            {
                interstitials.Add(ToModel(entry));
            }
        }

        private static DisplayModel ToModel(JsonData entry)
        {
            var model = new DisplayModel();
            if (entry.ContainsKey("name")) model.name = (string)entry["name"];
            if (entry.ContainsKey("icon")) model.icon = Resources.Load<Texture2D>((string)entry["icon"]);
            if (entry.ContainsKey("iconUrl")) model.iconUrl = (string)entry["iconUrl"];
            if (entry.ContainsKey("markType")) model.markType = (string)entry["markType"];
            if (entry.ContainsKey("roundAngle")) model.roundAngle = entry["roundAngle"].IsInt ? (int)entry["roundAngle"] : (double)entry["roundAngle"];
            if (entry.ContainsKey("link")) model.link = (string)entry["link"];
            if (entry.ContainsKey("isNew")) model.isNew = (bool)entry["isNew"];
            if (entry.ContainsKey("isVideo")) model.isVideo = (bool)entry["isVideo"];
            return model;
        }

        /// <summary>
        /// A random icon that has a texture or a URL; with differentFromLast, never the one
        /// returned last time (when there is another).
        /// </summary>
        public DisplayModel GetRandomIcon(bool differentFromLast)
        {
            var candidates = icons.FindAll(m => m.icon || !string.IsNullOrEmpty(m.iconUrl));
            if (differentFromLast && candidates.Count > 1)
            {
                candidates.Remove(mLastIcon);
            }
            if (candidates.Count == 0)
            {
                return mLastIcon ?? new DisplayModel();
            }
            mLastIcon = candidates[Random.Range(0, candidates.Count)];
            return mLastIcon;
        }

        /// <summary>
        /// Keeps a downloaded icon on every entry with that URL, so it is not fetched again.
        /// </summary>
        public void OnTextureFetched(string url, Texture2D texture)
        {
            foreach (var model in icons)
            {
                if (model.iconUrl == url)
                {
                    model.icon = texture;
                }
            }
        }

        public static void Log(string message)
        {
            Debug.Log("PROMOTE: " + message);
        }

        public static void LogError(string message)
        {
            Debug.LogError("PROMOTE: " + message);
        }
    }
}
