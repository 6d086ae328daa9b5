using UnityEngine;

namespace AssetBundleBrowser
{
    /// <summary>
    /// Platform paths for asset bundles.
    /// </summary>
    public static class Platform
    {
        public static string PERSISTENT_DATA_PATH { get { return Application.persistentDataPath; } }
    }
}
