/*
 * Lists three asset bundle update kinds: none, delete or update.
 */
using UnityEngine;

namespace DownloadModule
{
    public enum AssetBundleUpdateType
    {
        None,
        Delete,
        Update
    }
}
