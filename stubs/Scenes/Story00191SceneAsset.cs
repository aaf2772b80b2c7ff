// Stand-in for the Unity scene asset of story001_9_1, for what its scripts' fields cannot tell the
// scene loader: the achievements button (Story00191Achievements), a script on a child object. Not
// the scene's own data.
using UnityEngine;

public static class Story00191SceneAsset
{
    public static void Lay(GameObject scene)
    {
        SceneAsset.Slots(scene.transform, "Achievements", 1, typeof(Story00191Achievements));
    }
}
