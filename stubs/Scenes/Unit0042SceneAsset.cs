// Stand-in for the Unity scene asset of unit004_2 (the unit detail), for what its scripts' fields
// cannot tell the scene loader: the parameter page's five limit-break icons, empty and lit. Not
// the scene's own data.
using UnityEngine;

public static class Unit0042SceneAsset
{
    public static void Lay(GameObject scene)
    {
        var page = scene.GetComponentInChildren<Unit0042ScrollView01>();
        SceneAsset.Set(page, "slc_LBicon_None", SceneAsset.Slots(page.transform, "slc_LBicon_None{0}", 5));
        SceneAsset.Set(page, "slc_LBicon_Blue", SceneAsset.Slots(page.transform, "slc_LBicon_Blue{0}", 5));
    }
}
