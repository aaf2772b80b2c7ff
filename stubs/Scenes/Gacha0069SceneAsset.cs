// Stand-in for the Unity scene asset of gacha006_9 (the draw rates), for what its scripts' fields
// cannot tell the scene loader: the four containers (0 all units, 1 to 3 star 3 to 5), each a
// horizontal scroll of pages, and the menu's four star tabs. Not the scene's own data.
using System.Linq;
using UnityEngine;

public static class Gacha0069SceneAsset
{
    public static void Lay(GameObject scene)
    {
        var gacha = scene.GetComponent<Gacha0069Scene>();
        gacha.Container = SceneAsset.Slots(scene.transform, "Container{0}", 4).Select(container =>
        {
            container.AddComponent<NGHorizontalScrollParts>();
            return container.AddComponent<NGTweenParts>();
        }).ToArray();
        gacha.menu.starRank = SceneAsset.Slots(scene.transform, "starRank{0}", 4);
    }
}
