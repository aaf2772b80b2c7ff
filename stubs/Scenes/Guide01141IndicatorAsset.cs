// Stand-in for the Unity prefab asset of a gear guide page (Guide01141Indicator): its two page
// layouts, and its gear kind icon, a copy of that icon's prefab over the frame sprite of its parent
// (a child of the page). Not the prefab's own data.
using System.Reflection;
using UnityEngine;

public static class Guide01141IndicatorAsset
{
    public static void Lay(GameObject prefab)
    {
        var indicator = prefab.GetComponent<Guide01141Indicator>();
        SceneAsset.Set(indicator, "pages", SceneAsset.Slots(prefab.transform, "page{0}", 2));
        SceneAsset.Set(indicator, "weaponTypeIconPrefab", SceneAsset.Prefab(Res.Icons.GearKindIcon));
        ((Transform)typeof(Guide01141Indicator).GetField("weaponTypeIconParent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(indicator)).gameObject.AddComponent<UI2DSprite>();
    }
}
