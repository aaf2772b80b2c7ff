using System.Collections;
using UnityEngine;

/// <summary>
/// An extra stage's start: the stage, handed to the menu.
/// </summary>
public class Quest00282Scene : NGSceneBase
{
    [SerializeField]
    private Quest00282Menu menu;

    public static void changeScene(bool stack, SM.PlayerExtraQuestS stage)
    {
        Singleton<NGSceneManager>.GetInstance().changeScene("quest002_8_2", stack, stage);
    }

    public IEnumerator onStartSceneAsync(SM.PlayerExtraQuestS stage)
    {
        menu.stage = stage;
        yield break;
    }
}
