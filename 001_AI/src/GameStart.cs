using System.Collections;
using UnityEngine;

/// <summary>
/// The start of the game: the managers' object, kept across scenes, and the first screen.
/// </summary>
public class GameStart : MonoBehaviour
{
    /// <summary>True once the start has run to its end.</summary>
    public static bool isStarted { get; private set; }

    /// <summary>Makes the managers' object; the start runs on the next frames.</summary>
    public static GameObject Boot()
    {
        isStarted = false;
        var managers = new GameObject("Managers", typeof(NGSceneManager), typeof(CommonRoot), typeof(PopupManager), typeof(ResourceManager), typeof(NGGameDataManager), typeof(NGSoundManager), typeof(NGBattleManager), typeof(GameStart));
        DontDestroyOnLoad(managers);
        return managers;
    }

    /// <summary>
    /// The constants from master data, the player's data from the server (the web queue's worker
    /// runs on this object), then the login bonus when one is pending, else mypage, up on the screen.
    /// </summary>
    private IEnumerator Start()
    {
        GameCore.Consts.Update(MasterData.ConstsConstsList);
        StartCoroutine(WebQueue.RunWorker());
        yield return WebAPI.HomeHome().Wait();
        if (!Singleton<NGGameDataManager>.GetInstance().InfoOrLoginBonusJump())
        {
            Singleton<NGSceneManager>.GetInstance().changeScene("mypage", false, new object[0]);
        }
        while (!Singleton<NGSceneManager>.GetInstance().isSceneInitialized)
        {
            yield return null;
        }
        isStarted = true;
    }
}
