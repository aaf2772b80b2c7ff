/*
 * Fetches a deck regulation through WebAPI and keeps it. A derived menu runs CallExtarDeckData or
 * CallStoryDeckData as a coroutine with an id. When the request finishes, its
 * limitation_player_decks lands in one shared LimitedQuestData, read through Regulation.Deck. The
 * three handlers only log by default.
 */
using System.Collections;
using System.Collections.Generic;
using GameCore;
using GameCore.Judgement;
using UnityEngine;

public class Quest0028MenuBase : NGMenuBase
{
    protected const float LINK_HEIGHT = 100F;
    protected const float LINK_DEFHEIGHT = 136.0f;
    /// <summary>
    /// 100 / 136 ≈ 0.735, computed at compile time from the two height constants.
    /// </summary>
    protected const float scale = LINK_HEIGHT / LINK_DEFHEIGHT;

    /// <summary>
    /// タイトルの参照を格納する変数を宣言します。
    /// </summary>
    [SerializeField]
    protected UILabel TxtTitle;

    [SerializeField]
    protected GameObject[] dir_Items;

    private LimitedQuestData regulation = new LimitedQuestData();

    protected LimitedQuestData Regulation
    {
        get {
            return this.regulation;
        }
    }

    protected IEnumerator CallExtarDeckData(int id)
    {
        // Forwards every value the Wait enumerator yields, so this coroutine stays suspended for
        // as long as the request runs. Result is read only after the loop ends.
        var apiF = WebAPI.QuestLimitationExtra(id, null);

        IEnumerator wait = apiF.Wait();
        while (wait.MoveNext())
        {
            yield return wait.Current;
        }

        regulation.SetInfo(apiF.Result);
    }

    protected IEnumerator CallStoryDeckData(int id)
    {
        var apiF = WebAPI.QuestLimitationStory(id, null);

        IEnumerator wait = apiF.Wait();
        while (wait.MoveNext())
        {
            yield return wait.Current;
        }

        regulation.SetInfo(apiF.Result);
    }


    public virtual void IbtnBack()
    {
        Debug.Log ("click default event IbtnBack");
    }

    public virtual void IbtnItemedit()
    {
        Debug.Log ("click default event IbtnItemedit");
    }

    public virtual void IbtnSortie()
    {
        Debug.Log ("click default event IbtnSortie");
    }

    /// <summary>
    /// Deck stays null until a SetInfo overload runs, and each overload overwrites it. Because
    /// Regulation always returns this one instance, references taken earlier see the new deck.
    /// </summary>
    protected class LimitedQuestData
    {
        SM.PlayerDeck[] deck;

        public LimitedQuestData()
        {

        }

        public SM.PlayerDeck[] Deck
        {
          get {
              return deck;
          }
        }
        public void SetInfo(WebAPI.Response.QuestLimitationExtra data)
        {
            deck = data.limitation_player_decks;
        }

        public void SetInfo(WebAPI.Response.QuestLimitationStory data)
        {
            deck = data.limitation_player_decks;
        }
    }
}
