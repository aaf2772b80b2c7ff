// Stand-in for what the Unity editor does with a scene asset, for the scene stand-ins of this
// folder: slots of an array laid out as children, and the fields the inspector sets. Not Unity's.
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

    public static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
    }
}
