// Stand-in for the Unity prefab asset of a draw-rates page (Gacha0069ScrollParts): its ten unit
// slots. Not the prefab's own data.
using UnityEngine;

public static class Gacha0069ScrollPartsAsset
{
    public static void Lay(GameObject prefab)
    {
        SceneAsset.Set(prefab.GetComponent<Gacha0069ScrollParts>(), "characters", SceneAsset.Slots(prefab.transform, "character{0}", 10));
    }
}
