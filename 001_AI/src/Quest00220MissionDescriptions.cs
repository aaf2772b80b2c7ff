using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SM;

/// <summary>
/// Holds alternative mission description panels. One is chosen by a number in its object name, made
/// the only active panel, and filled with mission data. The tweens on this object are split into
/// two groups that are played separately.
/// </summary>
public class Quest00220MissionDescriptions : MonoBehaviour {
    public List<Quest00220MissionDescription> Descriptions;

    Quest00220MissionDescription ActiveDescriptionObject;

    int MissionStageNum;

    public int MissionStageNumber()
    {
        return MissionStageNum;
    }

    public Quest00220MissionDescription GetDescription(int index)
    {
        // Picks the first panel whose name contains the number's digits, so 1 also matches a name
        // holding 10 if that panel comes earlier; First throws when nothing matches.
        var active = Descriptions
          .Where(x => x.gameObject.name.Contains(index.ToString()))
          .First();

        Descriptions.ForEach(x => x.gameObject.SetActive(x == active));

        return active;
    }

    public IEnumerator InitMissionDescription(MasterDataTable.QuestExtraMission[] missionData, SM.PlayerMissionHistory[] hists, int MissionNum)
    {
        ActiveDescriptionObject = GetDescription(MissionNum);

        // Taken from the first mission, so missionData must not be empty.
        MissionStageNum = missionData[0].quest_s.ID;

        yield return StartCoroutine(ActiveDescriptionObject.InitValue(missionData, hists));
    }

    public void StartTween(bool forward)
    {
        // Plays only tweens in group 1; StartTweenClick below does the same for group 2.
        foreach (var tween in GetComponents<UITweener>())
        {
            if (tween.tweenGroup == 1)
            {
                tween.Play(forward);
            }
        }
    }

    public void StartTweenClick(bool forward)
    {
        foreach (var tween in GetComponents<UITweener>())
        {
            if (tween.tweenGroup == 2)
            {
                tween.Play(forward);
            }
        }
    }
}
