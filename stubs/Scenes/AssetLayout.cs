// Helpers of the scene and prefab asset stand-ins in stubs/Scenes: child slots, the fields the
// scripts keep private, and the prefabs an asset's fields point at. Not the game's code.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class AssetLayout
{
    /// <summary>Child objects name0 to name(count - 1) of the parent.</summary>
    public static GameObject[] Slots(GameObject parent, string name, int count)
    {
        return Enumerable.Range(0, count).Select(i =>
        {
            var slot = new GameObject(name + i);
            slot.transform.SetParent(parent.transform);
            return slot;
        }).ToArray();
    }

    /// <summary>Sets a field of the script, public or not, in place of the blank object the loader made for it.</summary>
    public static void Set(object script, string field, object value)
    {
        var f = script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        Object.Destroy(f.GetValue(script) as Object);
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
