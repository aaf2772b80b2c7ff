// Helpers of the scene and prefab asset stand-ins of this folder, for what the Unity editor does with
// an asset: slots of an array laid out as children, the fields the inspector sets, and the prefabs an
// asset's fields point at. Not Unity's code nor the game's.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class SceneAsset
{
    /// <summary>
    /// count children of the parent, named by the format from 1 ("Num{0:00}": Num01, Num02...), each
    /// holding the scripts given with their fields filled.
    /// </summary>
    public static GameObject[] Slots(Transform parent, string format, int count, params Type[] types)
    {
        return Enumerable.Range(1, count).Select(i =>
        {
            var slot = SceneLoader.Build(string.Format(format, i), types);
            slot.transform.SetParent(parent);
            return slot;
        }).ToArray();
    }

    /// <summary>The scripts of the slots.</summary>
    public static T[] Scripts<T>(GameObject[] slots) where T : Component
    {
        return slots.Select(x => x.GetComponent<T>()).ToArray();
    }

    /// <summary>Sets a field of the script, public or not, in place of the blank object the loader made for it.</summary>
    public static void Set(object script, string field, object value)
    {
        var f = script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        UnityEngine.Object.Destroy(f.GetValue(script) as UnityEngine.Object);
        f.SetValue(script, value);
    }

    /// <summary>The prefab of the Res entry, loaded now.</summary>
    public static GameObject Prefab(ResourceObject entry)
    {
        var prefab = entry.Load<GameObject>();
        for (var wait = prefab.Wait(); wait.MoveNext();)
        {
        }
        return prefab.Result;
    }

    /// <summary>A guide menu's gear kind and rarity icons are copies of those icons' prefabs.</summary>
    public static void GuideIconPrefabs(Component menu)
    {
        Set(menu, "weaponTypeIconPrefab", Prefab(Res.Icons.GearKindIcon));
        Set(menu, "rarityStarsTypeIconPrefab", Prefab(Res.Icons.RarityStarsIcon));
    }
}
