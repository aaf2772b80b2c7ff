// Stand-in for the Unity scene asset of quest002_20 (the extra stages), for what its scripts' fields
// cannot tell the scene loader: the stage card prefab (Quest00220Hscroll with its tweens, the scale
// one played only at the centre, the stage number sprites Num01 to Num09 and its button's sprite),
// and the mission panels Description1 to 3 with one to three mission rows. Not the scene's own data.
using System.Linq;
using UnityEngine;

public static class Quest00220SceneAsset
{
    public static void Lay(GameObject scene)
    {
        var card = SceneLoader.BuildAsset("hscroll", typeof(Quest00220Hscroll), typeof(TweenPosition), typeof(TweenScale));
        SceneAsset.Slots(card.transform.Find("StageNumbersParent"), "Num{0:00}", 9, typeof(UISprite));
        card.transform.Find("StageButton").gameObject.AddComponent<UISprite>();
        card.GetComponent<TweenScale>().enabled = false;
        SceneAsset.Set(scene.GetComponent<Quest00220Scene>(), "hscrollPrefab", SceneLoader.AsAsset(card));

        var descriptions = scene.GetComponentInChildren<Quest00220MissionDescriptions>();
        descriptions.Descriptions = SceneAsset.Scripts<Quest00220MissionDescription>(SceneAsset.Slots(descriptions.transform, "Description{0}", 3, typeof(Quest00220MissionDescription))).ToList();
        descriptions.Descriptions.ForEachIndex((description, i) =>
        {
            description.MissionList = SceneAsset.Scripts<Quest00220MissionList>(SceneAsset.Slots(description.transform, "Mission{0}", i + 1, typeof(Quest00220MissionList)));
        });
    }
}
