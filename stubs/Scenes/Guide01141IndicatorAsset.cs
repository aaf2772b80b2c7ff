// Stand-in for the Unity prefab asset of a gear guide page (Guide01141Indicator): its two page
// layouts, and its gear kind icon, a copy of that icon's prefab over the frame sprite of its parent
// (the page itself). Not the prefab's own data.
using UnityEngine;

public static class Guide01141IndicatorAsset
{
    public static void Lay(GameObject prefab)
    {
        var indicator = prefab.GetComponent<Guide01141Indicator>();
        AssetLayout.Set(indicator, "pages", AssetLayout.Slots(prefab, "page", 2));
        AssetLayout.Set(indicator, "weaponTypeIconPrefab", AssetLayout.Prefab(Res.Icons.GearKindIcon));
        prefab.AddComponent<UI2DSprite>();
    }
}
