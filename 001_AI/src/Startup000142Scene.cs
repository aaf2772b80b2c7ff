/*
 * Runs the login-bonus menu's setup coroutine step by step, forwarding each yielded value to
 * whatever drives this coroutine.
 */
using System.Collections;
using UnityEngine;
/// <summary>
/// ログインボーナス.
/// </summary>
public class Startup000142Scene : NGSceneBase
{
    public Startup000142Menu menu;

    /// <summary>
    /// ステージのセットアップ.
    /// </summary>
    /// <returns>The start scene.</returns>
    public IEnumerator onStartSceneAsync(SM.PlayerLoginBonus loginBonus)
    {
        IEnumerator e = menu.InitSceneAsync(loginBonus);
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        // Cleared only once menu setup has run to its end.
        Singleton<CommonRoot>.GetInstance().isLoading = false;
    }

}
