/*
 * Starting with a unit fills the menu's text and then loads the unit's picture. Starting without a
 * unit does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Guide01131Scene : NGSceneBase {
    [SerializeField]
    private Guide01131Menu menu;
    public IEnumerator onStartSceneAsync() {
        yield break;
    }

    public IEnumerator onStartSceneAsync(MasterDataTable.UnitUnit unit)
    {
        menu.setCharacterData(unit);
        yield return menu.SetCharacterLargeImage();
    }
}
