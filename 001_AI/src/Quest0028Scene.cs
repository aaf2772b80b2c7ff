using System.Collections;
using UnityEngine;

/// <summary>
/// A limited quest, of an extra stage or of a story quest by id: its fixed decks from the server.
/// </summary>
public class Quest0028Scene : NGSceneBase
{
    [SerializeField]
    private Quest0028Menu menu;

    public IEnumerator onStartSceneAsync(SM.PlayerExtraQuestS stage)
    {
        yield return menu.InitExtra(stage);
    }

    public IEnumerator onStartSceneAsync(int storyQuestId)
    {
        yield return menu.InitStory(storyQuestId);
    }
}
