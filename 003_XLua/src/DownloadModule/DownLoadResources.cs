/*
 * Resolves the folder that downloaded asset bundles live in and loads single assets out of them.
 * GetResourceRootPath picks an editor folder under the project's data path or a runtime folder
 * under the persistent data path, switched by the isLoadFromAssetBundle setting. Both LoadAsset
 * overloads lower-case the bundle name, open that bundle file under the chosen root, take one
 * asset and unload the bundle again. Any failure is logged and yields null.
 */
using System;
using TORVILOR;
using UnityEngine;

namespace DownloadModule
{
    public static class DownLoadResources
    {
        public const string DownloadRootName = "DownloadAsset";
        /// <summary>
        /// Static readonly, so both root paths are built once, when the class is first used.
        /// </summary>
        public static readonly string ResourceRootPathOfEditor = Application.dataPath + "/[UnpackedResources]/" + DownloadRootName;
        /// <summary> 获取资源根路径 </summary>
        public static readonly string ResourceRootPathOfRunTime = AssetBundleBrowser.Platform.PERSISTENT_DATA_PATH + "/AssetBundle/" + SettingReader.ScriptableObject.GameName.ToLower();

        /// <summary>
        /// 获取资源根路径
        /// </summary>
        public static string GetResourceRootPath()
        {
            return SettingReader.ScriptableObject.isLoadFromAssetBundle ? ResourceRootPathOfRunTime : ResourceRootPathOfEditor;
        }

        /// <summary> 加载Bundle资源（推荐泛型方法） </summary>
        public static UnityEngine.Object LoadAsset(Type type, string bundle, string asset)
        {
            try
            {
                //说明：bundle名字统一用小写
                bundle = bundle.ToLower();
                var resource_bundle = AssetBundle.LoadFromFile(GetResourceRootPath() + "/" + bundle);
                var result = resource_bundle.LoadAsset(asset, type);
                // Unload(false) drops the bundle's file data but keeps loaded objects such as
                // result alive; the next load opens the file again.
                resource_bundle.Unload(false);
                return result;
            }
            catch (Exception ex)
            {
                // If the file is missing, LoadFromFile returns null, the next line throws, and the
                // caller gets null.
                Debug.LogError("DownLoadResources.LoadAsset is fail!\n" + asset + "\n" + ex.Message + "\n" + ex.StackTrace);
                return null;
            }
        }

        /// <summary> 加载Bundle资源（推荐泛型方法） </summary>
        public static T LoadAsset<T>(string bundle, string asset) where T : UnityEngine.Object
        {
            try
            {
                //说明：bundle名字统一用小写
                bundle = bundle.ToLower();
                var resource_bundle = AssetBundle.LoadFromFile(GetResourceRootPath() + "/" + bundle);
                var result = resource_bundle.LoadAsset<T>(asset);
                resource_bundle.Unload(false);
                return result as T;
            }
            catch (Exception ex)
            {
                Debug.LogError("DownLoadResources.LoadAsset is fail!\n" + asset + "\n" + ex.Message + "\n" + ex.StackTrace);
                return null;
            }
        }
    }
}
