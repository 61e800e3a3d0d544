using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Destiny.Framework
{
    /// <summary>
    /// 资源加载器: the game's assets (prefabs, textures, text) by their path under the resources
    /// folder, each loaded once and kept for the next load of the same path.
    /// </summary>
    public class AssetBundleLoader
    {
        private static AssetBundleLoader instance;

        /// <summary>
        /// The server's switch for reading assets out of the asset bundles AssetBundleManager
        /// downloaded, before the resources folder.
        /// </summary>
        public static bool EnableAssetbundle;

        private Dictionary<string, UnityEngine.Object> dictAsset = new Dictionary<string, UnityEngine.Object>();

        private AssetBundleLoader()
        {
        }

        public static AssetBundleLoader getInstance()
        {
            if (instance == null)
            {
                instance = new AssetBundleLoader();
            }
            return instance;
        }

        /// <summary>
        /// The asset at path (for a prefab, its template GameObject, not a copy); null when there
        /// is none or, with a type given, when the asset is not of that type.
        /// </summary>
        public UnityEngine.Object GetLoadGameObject(string path, Type type = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            UnityEngine.Object asset;
            if (!dictAsset.TryGetValue(path, out asset) || asset == null)
            {
                if (EnableAssetbundle)
                {
                    asset = LoadFromBundle(path);
                }
                if (asset == null)
                {
                    asset = Resources.Load(path);
                }
                if (asset == null)
                {
                    Debug.LogError("AssetBundleLoader: no asset " + path);
                    return null;
                }
                dictAsset[path] = asset;
            }
            if (type != null && !type.IsInstanceOfType(asset))
            {
                return null;
            }
            return asset;
        }

        /// <summary>
        /// The asset at path out of its downloaded bundle: the bundle list's entry for the folder
        /// holding path, whose manifest lists the bundle AssetBundleManager names after path;
        /// null when no downloaded bundle holds it.
        /// </summary>
        private UnityEngine.Object LoadFromBundle(string path)
        {
            AssetBundleManager manager = AssetBundleManager.getInstance();
            if (manager.listLoadInfoAll.Count == 0)
            {
                // The bundle list and manifests that the patch check saved.
                manager.GetAllLoadList(null, null, true);
            }
            string bundleName = AssetBundleManager.GetShortNameByFilePath(path);
            foreach (AssetBundleLoadInfo info in manager.listLoadInfoAll)
            {
                AssetBundleManifest manifest;
                if (!path.StartsWith(info.Src + "/") || !manager.Mainfest.TryGetValue(info.Src, out manifest)
                    || manifest == null || Array.IndexOf(manifest.GetAllAssetBundles(), bundleName) < 0)
                {
                    continue;
                }
                AssetBundle bundle = AssetBundle.LoadFromFile(BundleFileUtils.GetFilePath(info.AssetBundleName + "/" + bundleName), 0);
                if (bundle == null)
                {
                    continue;
                }
                UnityEngine.Object asset = bundle.LoadAsset(Path.GetFileName(path));
                bundle.Unload(false);
                return asset;
            }
            return null;
        }

        /// <summary>
        /// A new copy of the prefab at path, named as the prefab; null when there is no prefab
        /// there.
        /// </summary>
        public GameObject CreateGameObject(string path)
        {
            GameObject prefab = GetLoadGameObject(path, typeof(GameObject)) as GameObject;
            if (prefab == null)
            {
                return null;
            }
            GameObject go = UnityEngine.Object.Instantiate(prefab);
            go.name = prefab.name;
            return go;
        }
    }
}
