using System.Collections;
using UnityEngine;

/// <summary>
/// A limited quest: its title and the fixed decks the server gives for it; back returns.
/// </summary>
public class Quest0028Menu : Quest0028MenuBase
{
    public IEnumerator InitExtra(SM.PlayerExtraQuestS stage)
    {
        TxtTitle.SetTextLargeNumber(stage.quest_extra_s.name);
        yield return CallExtarDeckData(stage.quest_extra_s.ID);
    }

    public IEnumerator InitStory(int storyQuestId)
    {
        yield return CallStoryDeckData(storyQuestId);
    }

    public override void IbtnBack()
    {
        base.IbtnBack();
        backScene();
    }
}
