// Stand-in for the Unity scene asset of guide011_2_1 (the unit guide): its menu's gear kind and
// rarity icons are those icons' prefabs. Not the scene's own data.
using UnityEngine;

public static class Guide01121SceneAsset
{
    public static void Lay(GameObject scene)
    {
        SceneAsset.GuideIconPrefabs(scene.GetComponent<Guide01121Menu>());
    }
}
