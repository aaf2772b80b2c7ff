// Stand-in for the Unity scene asset of gacha006_7 (the featured unit), for what its scripts' fields
// cannot tell the scene loader: the object "Top" the skill dialog goes under, the menu's three skill
// slots, and no skill dialog until one is opened. Not the scene's own data.
using System.Linq;
using UnityEngine;

public static class Gacha0067SceneAsset
{
    public static void Lay(GameObject scene)
    {
        var gacha = scene.GetComponent<Gacha0067Scene>();
        SceneAsset.Set(gacha, "SkillDetail", null);
        new GameObject("Top").transform.SetParent(scene.transform);
        gacha.Menu.SkillPos = SceneAsset.Slots(scene.transform, "SkillPos{0}", 3).Select(slot =>
        {
            var icon = slot.AddComponent<Gacha0067SkillIcon>();
            icon.Scene = gacha;
            return icon;
        }).ToList();
    }
}
