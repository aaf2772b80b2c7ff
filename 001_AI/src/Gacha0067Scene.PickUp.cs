using System.Collections;
using UnityEngine;

public partial class Gacha0067Scene
{
    /// <summary>
    /// Replaces the pickup icons in Grid by one per featured unit: the unit's icon, which switches
    /// the menu to that unit when pressed.
    /// </summary>
    private IEnumerator SetPickUpIconAsync()
    {
        foreach (Transform old in Grid.transform)
        {
            Destroy(old.gameObject);
        }
        var prefabF = Res.Prefabs.gacha006_7.hscroll.Load<GameObject>();
        yield return prefabF.Wait();
        foreach (var id in PickUpUnitIDList)
        {
            var pickUp = prefabF.Result.CloneAndGetComponent<Gacha0067hscroll>(Grid.transform);
            pickUp.Scene = this;
            pickUp.UnitID = id;
            var icon = pickUp.GetComponent<UnitIcon>();
            yield return icon.SetUnit(MasterData.UnitUnit[id]);
            EventDelegate.Add(icon.button.onClick, pickUp.IbtnIcon);
        }
    }
}
