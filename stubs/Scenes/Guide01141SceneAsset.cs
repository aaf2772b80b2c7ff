// Stand-in for the Unity scene asset of guide011_4_1 (the gear guide): its menu's gear kind and
// rarity icons are those icons' prefabs. Not the scene's own data.
using UnityEngine;

public static class Guide01141SceneAsset
{
    public static void Lay(GameObject scene)
    {
        SceneAsset.GuideIconPrefabs(scene.GetComponent<Guide01141Menu>());
    }
}
