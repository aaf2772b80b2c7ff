using UnityEngine;

/// <summary>
/// An extra stage's start: back returns, decide goes on to the stage's limited quest (quest002_8).
/// </summary>
public class Quest00282Menu : Quest00282MenuBase
{
    public SM.PlayerExtraQuestS stage { get; set; }

    public override void IbtnBack()
    {
        base.IbtnBack();
        backScene();
    }

    public override void IbtnDecide()
    {
        base.IbtnDecide();
        Singleton<NGSceneManager>.GetInstance().changeScene("quest002_8", true, stage);
    }
}
