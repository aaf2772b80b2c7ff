using System.Collections;
using UnityEngine;

/// <summary>
/// The start of the game: the managers' object, kept across scenes.
/// </summary>
public class GameStart : MonoBehaviour
{
    /// <summary>True once the start has run to its end.</summary>
    public static bool isStarted { get; private set; }

    /// <summary>Makes the managers' object; the start runs on the next frames.</summary>
    public static GameObject Boot()
    {
        isStarted = false;
        var managers = new GameObject("Managers", typeof(NGSceneManager), typeof(CommonRoot), typeof(PopupManager), typeof(ResourceManager), typeof(NGBattleManager), typeof(GameStart));
        DontDestroyOnLoad(managers);
        return managers;
    }

    private IEnumerator Start()
    {
        isStarted = true;
        yield break;
    }
}
