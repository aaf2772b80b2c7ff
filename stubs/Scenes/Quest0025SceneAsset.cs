// Stand-in for the Unity scene asset of quest002_5, for what its scripts' fields cannot tell the
// scene loader: the circular motion of its story buttons (Quest0025CircularMotionBase), a script
// on a child object, round its Director widget. Not the scene's own data.
using UnityEngine;

public static class Quest0025SceneAsset
{
    public static void Lay(GameObject scene)
    {
        var motion = SceneAsset.Slots(scene.transform, "CircularMotion", 1, typeof(Quest0025CircularMotionBase))[0];
        motion.transform.Find("Director").gameObject.AddComponent<UIWidget>();
    }
}
