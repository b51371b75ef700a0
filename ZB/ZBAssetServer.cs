/*
 * Keeps a static registry of loaded asset bundles keyed by name and loads assets from them by
 * bundle name. AddBundle registers a name once; a later call with a name already present is
 * ignored, so the first bundle stays. Every load call returns null when the bundle name is not
 * registered. Clear unloads each bundle with its loaded objects and then empties the registry.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ZBAssetServer
{
    static Dictionary<string, AssetBundle> _AssetBundleDic = new Dictionary<string, AssetBundle>();

    public static void Clear()
    {
        foreach (KeyValuePair<string, AssetBundle> pair in _AssetBundleDic)
        {
            pair.Value.Unload(true);
        }

        _AssetBundleDic.Clear();
    }

    static AssetBundle FindBundle(string bundleName)
    {
        AssetBundle bundle = null;
        if (_AssetBundleDic.TryGetValue(bundleName, out bundle))
        {
            return bundle;
        }
        return null;
    }

    public static void AddBundle(string bundleName, AssetBundle bundle)
    {
        if (null != FindBundle(bundleName))
            return;

        _AssetBundleDic.Add(bundleName, bundle);
    }

    public static T LoadAsset<T>(string bundleName, string assetName) where T : UnityEngine.Object
    {
        AssetBundle bundle = FindBundle(bundleName);
        if (null == bundle)
            return null;
        // The as cast yields null when the loaded object is not a T.
        return bundle.Load(assetName) as T;
    }

    public static T LoadAsset<T>(string bundleName, string assetName, string ext) where T : UnityEngine.Object
    {
        AssetBundle bundle = FindBundle(bundleName);
        if (null == bundle)
            return null;
        return bundle.Load(assetName) as T;
    }

    public static AssetBundleRequest LoadAssetAssync<T>(string bundleName, string assetName) where T : UnityEngine.Object
    {
        AssetBundle bundle = FindBundle(bundleName);
        if (null == bundle)
            return null;

        // Passing typeof(T) limits the asynchronous load to assets of that type.
        return bundle.LoadAsync(assetName, typeof(T));
    }
}
