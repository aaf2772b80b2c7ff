// Stand-in for the Unity scene asset of unit004_4 (the item list), for what its scripts' fields
// cannot tell the scene loader: the weapon data (Unit004_4Script_WeaponData), a script on a child
// object. Not the scene's own data.
using UnityEngine;

public static class Unit0044SceneAsset
{
    public static void Lay(GameObject scene)
    {
        SceneAsset.Slots(scene.transform, "WeaponData", 1, typeof(Unit004_4Script_WeaponData));
    }
}
