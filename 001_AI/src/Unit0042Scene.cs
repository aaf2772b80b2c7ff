using System.Collections;
using UnityEngine;

/// <summary>
/// A unit's detail pages: the parameters with the 3D model, and the introduction. Without a unit
/// it shows the player's first.
/// </summary>
public class Unit0042Scene : NGSceneBase
{
    [SerializeField]
    private Unit0042ScrollView01 page01;
    [SerializeField]
    private Unit0042ScrollView05 page05;

    public IEnumerator onStartSceneAsync()
    {
        yield return onStartSceneAsync(SMManager.Get<SM.PlayerUnit[]>()[0]);
    }

    public IEnumerator onStartSceneAsync(SM.PlayerUnit playerUnit)
    {
        foreach (var page in new Unit0042ScrollViewBase[] { page01, page05 })
        {
            page.Init(playerUnit);
            yield return page.setModel(playerUnit);
            yield return page.initAsync(playerUnit);
        }
    }
}
