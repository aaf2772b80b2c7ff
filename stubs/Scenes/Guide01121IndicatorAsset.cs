// Stand-in for the Unity prefab asset of a unit guide page (Guide01121Indicator): its three page
// layouts. Not the prefab's own data.
using UnityEngine;

public static class Guide01121IndicatorAsset
{
    public static void Lay(GameObject prefab)
    {
        SceneAsset.Set(prefab.GetComponent<Guide01121Indicator>(), "pages", SceneAsset.Slots(prefab.transform, "page{0}", 3));
    }
}
