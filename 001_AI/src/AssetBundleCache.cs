/*
 * Loads asset bundles by URL through one shared static SimpleCache, which runs the Run coroutine
 * to fill a promise when a URL is asked for. Run fetches through Unity's download cache and
 * records each bundle in the loaded map. On eviction the bundle is unloaded and its map entry
 * removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

internal class AssetBundleCache
{
    static Dictionary<string, AssetBundle> loaded = new Dictionary<string, AssetBundle>();

    /// <summary>
    /// Each bundle counts as 1 in the size function. Unloading with false keeps objects already
    /// taken from the bundle alive.
    /// </summary>
    static SimpleCache<string, AssetBundle> cache = new SimpleCache<string, AssetBundle>(
        (string key, Promise<AssetBundle> promise) => { return Run(key, promise); },
        (AssetBundle _) => { return 1L; },
        2L,
        (string url, AssetBundle assetBundle) =>
        {
            assetBundle.Unload(false);
            // Removing the entry lets a later Run Add the same URL again without a duplicate-key
            // exception.
            loaded.Remove(url);
        });

    private static IEnumerator Run(string url, Promise<UnityEngine.AssetBundle> promise)
    {
        using (WWW www = WWW.LoadFromCacheOrDownload(url, 1))
        {
            yield return www;
            if (www.error != null)
            {
                // An "already loaded" error is answered from the loaded map. Any other error is
                // only logged, and the promise gets no result.
                if (www.error.IndexOf("already loaded") != -1)
                {
                    promise.Result = loaded[url];
                }
                else
                {
                    Debug.LogError(www.error);
                }
                yield break;
            }
            Caching.MarkAsUsed(url, 1);
            AssetBundle assetBundle = www.assetBundle;
            promise.Result = assetBundle;
            loaded.Add(url, assetBundle);
        }
    }

    public static Future<AssetBundle> Load(string url)
    {
        return cache.Get(url);
    }

    public static void ClearCache()
    {
        cache.Clear();
    }
}
