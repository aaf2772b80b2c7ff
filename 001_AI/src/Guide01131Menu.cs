/*
 * A simpler unit guide screen. setCharacterData stores the unit and writes its name, its number
 * padded to three digits and its description. SetCharacterLargeImage needs that stored unit and
 * loads its picture under DynCharacter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Guide01131Menu : Guide01131MenuBase {
    #region IBUTTON
    [SerializeField]
    private GameObject DynCharacter = null;

    private MasterDataTable.UnitUnit targetUnit;

    public override void IbtnBack() {
        base.IbtnBack();
        backScene();
    }

    /// <summary>
    /// Only the base handler runs, which logs the click and changes no scene.
    /// </summary>
    public override void IbtnZoom()
    {
        base.IbtnZoom();
    }

    public void setCharacterData(MasterDataTable.UnitUnit unit)
    {
        targetUnit = unit;
        TxtTitle30.SetTextLargeNumber(targetUnit.name);
        TxtNumber18.SetTextLargeNumber(string.Format("NO.{0:D3}", targetUnit.character.history_number));
        TxtIntroduction22.SetTextLargeNumber(targetUnit.description);
    }

    public IEnumerator SetCharacterLargeImage()
    {
        Future<GameObject> goFuture = targetUnit.LoadMypage();
        yield return goFuture.Wait();
        GameObject go = goFuture.Result.Clone(DynCharacter.transform);
        yield return targetUnit.SetLargeSpriteSnap(go, 5);
    }



    #endregion
}
