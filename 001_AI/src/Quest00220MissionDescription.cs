/*
 * Fills each mission row from the mission list in order and marks a row clear when any history
 * entry has its mission ID. LoadAnimation clones the glitter prefab and hands its children out by
 * index: each goes onto a thumbnail and becomes a row's Animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SM;

public class Quest00220MissionDescription : MonoBehaviour {
    public Quest00220MissionList[] MissionList;
    public GameObject[] ThumbnailList;

    public IEnumerator InitValue(MasterDataTable.QuestExtraMission[] missions, PlayerMissionHistory[] hists)
    {
        // missions is read in step with MissionList, so it needs at least as many entries as there
        // are rows.
        var index = 0;
        foreach (var entry in MissionList)
        {
            var mission = missions[index++];

            // Cleared means some history entry's mission_id equals this mission's ID.
            var clearFlag =
                hists
                .Select(x => x.mission_id)
                .Contains(mission.ID);

            yield return StartCoroutine(entry.SetValue(
                missionName: mission.name,
                clearFlag: clearFlag,
                rewardType: mission.entity_type,
                rewardId: mission.entity_id,
                quantity: mission.quantity
                ));
        }
        yield break;
    }

    public IEnumerator LoadAnimation()
    {
        var animationPrefabF = Res.Animations.mission_clear.Prefab.glitteringly.Load<GameObject>();
        yield return animationPrefabF.Wait();
        GameObject animationPrefab = animationPrefabF.Result;
        var anim = animationPrefab.Clone(transform);

        // Every child starts hidden. Child i is moved to the origin of ThumbnailList[i] and
        // becomes MissionList[i].Animation when those exist; extra children stay hidden under the
        // clone.
        var anims = anim.transform.GetChildren().ToArray();

        anims.ForEachIndex((x, i) =>
        {
            x.gameObject.SetActive(false);
            //親を取得したIconにする
            if (ThumbnailList.Length > i)
            {
                x.parent = ThumbnailList[i].transform;
                x.localPosition = Vector3.zero;
            }
            if (MissionList.Length > i)
            {
                MissionList[i].Animation = x.gameObject;
            }
        });
        yield break;
    }
}
