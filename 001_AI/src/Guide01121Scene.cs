/*
 * Scene for the unit guide. Init builds the menu's indicator pages. Starting with a unit fills
 * them and loads the unit's picture, and starting without a unit does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Guide01121Scene : NGSceneBase {
    [SerializeField]
    private Guide01121Menu menu;

    public override IEnumerator onInitSceneAsync()
    {
        yield return menu.setPrefabs();
    }
    public IEnumerator onStartSceneAsync() {
        yield break;
    }

    public IEnumerator onStartSceneAsync(MasterDataTable.UnitUnit unit)
    {
        menu.setCharacterData(unit);
        yield return menu.SetCharacterLargeImage();
    }
}
