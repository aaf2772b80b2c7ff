using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the game's assets by path, once each. The art and prefabs are not in this program: a prefab
/// loads as a blank asset named after it holding the scripts it is known to hold, a sprite or a
/// texture as a blank placeholder.
/// </summary>
public class ResourceManager : Singleton<ResourceManager>
{
    private readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();

    /// <summary>The list of resources is the Res table of this program: there is nothing to fetch.</summary>
    public IEnumerator InitResourceInfo()
    {
        yield break;
    }

    public Future<T> Load<T>(string path, params Type[] scripts) where T : UnityEngine.Object
    {
        return new Future<T>(promise => LoadAsync(path, scripts, promise));
    }

    private IEnumerator LoadAsync<T>(string path, Type[] scripts, Promise<T> promise) where T : UnityEngine.Object
    {
        string key = typeof(T).Name + ":" + path;
        UnityEngine.Object asset;
        if (!assets.TryGetValue(key, out asset) || asset == null)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            asset = typeof(T) == typeof(GameObject) ? SceneLoader.BuildAsset(name, scripts)
                : typeof(T) == typeof(Texture2D) ? new Texture2D(1, 1)
                : (UnityEngine.Object)Activator.CreateInstance(typeof(T));
            asset.name = name;
            assets[key] = asset;
        }
        promise.Result = (T)asset;
        yield break;
    }
}
