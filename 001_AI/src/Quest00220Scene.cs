using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Extra stages: a card per extra stage of the player in a row on the grid, the first at the
/// centre, and the centre stage's missions. The cards are kept and set anew at each start.
/// </summary>
public class Quest00220Scene : NGSceneBase
{
    [SerializeField]
    private GameObject hscrollPrefab;
    [SerializeField]
    private UIGrid grid;
    [SerializeField]
    private Quest00220MissionDescriptions missionDescriptions;

    private readonly List<Quest00220Hscroll> cards = new List<Quest00220Hscroll>();

    public IEnumerator onStartSceneAsync()
    {
        const int center = 0;
        var stages = SMManager.Get<SM.PlayerExtraQuestS[]>();
        for (int i = 0; i < stages.Length; i++)
        {
            if (cards.Count == i)
            {
                cards.Add(hscrollPrefab.CloneAndGetComponent<Quest00220Hscroll>(grid.transform));
                cards[i].onSetValue();
            }
            yield return cards[i].Init(stages[i], i + 1, grid.cellWidth, center, this);
            cards[i].ChangeToneConditionJudge((i - center) * cards[i].spaceValue());
            cards[i].centerAnimation(i == center);
        }
        var stageId = stages[center].quest_extra_s.ID;
        var missions = MasterData.QuestExtraMissionList.Where(x => x.quest_s_QuestExtraS == stageId).ToArray();
        yield return missionDescriptions.InitMissionDescription(missions, SMManager.Get<SM.PlayerMissionHistory[]>(), missions.Length);
    }

    /// <summary>
    /// The cards' tweens end at once from now on, so the cards are in place as soon as the scene
    /// shows again (on the return from a stage).
    /// </summary>
    public void tweenSettingNoAnim()
    {
        cards.ForEach(card => card.GetComponents<UITweener>().ForEach(tween => tween.duration = 0f));
    }
}
