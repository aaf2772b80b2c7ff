// Stand-in for the Unity scene asset of story009_6A (the episode start), for what its scripts'
// fields cannot tell the scene loader: the stage name objects, one per story. Not the scene's own
// data.
using UnityEngine;

public static class Story0096ASceneAsset
{
    public static void Lay(GameObject scene)
    {
        SceneAsset.Set(scene.GetComponent<Story0096AMenu>(), "DirStageName", SceneAsset.Slots(scene.transform, "DirStageName{0}", 3));
    }
}
