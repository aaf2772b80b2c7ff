/*
 * Fills the unit guide screen. setPrefabs runs first and builds three indicator pages from one
 * prefab, keeping their scripts. setCharacterData then stores the target unit, writes its name and
 * number, places the weapon-kind and rarity icons and passes the unit to all three pages.
 * SetCharacterLargeImage loads the unit's large picture. targetUnit is the state these steps
 * share, and IbtnZoom hands it on to the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using System.LinqEx;
using UnityEngine;

public class Guide01121Menu : Guide01121MenuBase
{
    #region IBUTTON

    [SerializeField]
    private NGHorizontalScrollParts indicatorContainer;
    [SerializeField]
    protected Transform weaponTypeIconParent;
    [SerializeField]
    protected GameObject weaponTypeIconPrefab;
    /// <summary>
    /// Created by the first setCharacterData call and reused on later calls; rarityStarsType works
    /// the same way.
    /// </summary>
    private GameObject goWeaponType;
    [SerializeField]
    private Transform rarityStarsTypeIconParent;
    [SerializeField]
    private GameObject rarityStarsTypeIconPrefab;
    private GameObject rarityStarsType;

    /// <summary>
    /// Set by setPrefabs and read by setIndicatorData, so setPrefabs must run before any unit data
    /// is set.
    /// </summary>
    private Guide01121Indicator script_page01;
    private Guide01121Indicator script_page04;
    private Guide01121Indicator script_page05;

    [SerializeField]
    private GameObject DynCharacter = null;

	private MasterDataTable.UnitUnit targetUnit;


	public override void IbtnBack() {
		base.IbtnBack();
		backScene();
	}

    /// <summary>
    /// Passes targetUnit to the next scene, so setCharacterData must have run first.
    /// </summary>
    public override void IbtnZoom()
    {
        base.IbtnZoom();
        Unit0043Scene.changeScene(true, targetUnit);
    }


    public IEnumerator setPrefabs()
    {
        indicatorContainer.destroyParts(true);
        Future<GameObject> prefabIndicatorF = Res.Prefabs.guide011_2_1.hindicator_640_17.Load<GameObject>();
        yield return prefabIndicatorF.Wait();
        var prefabIndicator = prefabIndicatorF.Result;


        // The three parts are created in this order and show pages 0, 1 and 2 of the indicator
        // prefab.
        var go_page01 = indicatorContainer.instantiateParts(prefabIndicator, true);
        script_page01 = go_page01.GetComponent<Guide01121Indicator>();
        script_page01.setPage(0);

        var go_page04 = indicatorContainer.instantiateParts(prefabIndicator, true);
        script_page04 = go_page04.GetComponent<Guide01121Indicator>();
        script_page04.setPage(1);

        var go_page05 = indicatorContainer.instantiateParts(prefabIndicator, true);
        script_page05 = go_page05.GetComponent<Guide01121Indicator>();
        script_page05.setPage(2);

        indicatorContainer.resetScrollView();
    }

    private void setIndicatorData(MasterDataTable.UnitUnit unit)
    {

        script_page01.setData(unit);
        script_page04.setData(unit);
        script_page05.setData(unit);
    }

    /// <summary>
    /// Must run after setPrefabs. The icons are cloned on the first call and reused on later ones.
    /// </summary>
    public void setCharacterData(MasterDataTable.UnitUnit unit)
    {
        targetUnit = unit;

        TxtTitle30.SetTextLargeNumber(targetUnit.name);

        if (goWeaponType == null) goWeaponType = createIcon(weaponTypeIconPrefab,weaponTypeIconParent);
        goWeaponType.GetComponent<GearKindIcon>().Init(unit.kind);
        if (rarityStarsType == null) rarityStarsType = createIcon(rarityStarsTypeIconPrefab, rarityStarsTypeIconParent);
        rarityStarsType.GetComponent<RarityStarsIcon>().Init(targetUnit.rarity);

        // D3 pads the number to at least three digits: history_number 7 gives "NO.007" and 1234
        // gives "NO.1234".
        TxtNumber18.SetTextLargeNumber(string.Format("NO.{0:D3}", targetUnit.character.history_number));
        this.setIndicatorData(targetUnit);
    }

    /// <summary>
    /// Sizes the icon's first UI2DSprite to match the first UI2DSprite found under the parent,
    /// raises its depth by 1000 and moves it to the parent's origin.
    /// </summary>
    private GameObject createIcon(GameObject prefab,Transform trans)
    {
        GameObject icon = prefab.Clone(trans);
        //Rendererが一番前になるので移動させる
        UI2DSprite rendererMoved = icon.GetComponentInChildren<UI2DSprite>();
        UI2DSprite widget = trans.GetComponentInChildren<UI2DSprite>();
        rendererMoved.SetDimensions(widget.width, widget.height);
        rendererMoved.depth += 1000;
        rendererMoved.transform.localPosition = Vector3.zero;
        return icon;
    }


    /// <summary>
    /// Needs targetUnit to be set first by setCharacterData. The picture replaces an earlier one.
    /// </summary>
    public IEnumerator SetCharacterLargeImage()
    {             
        Future<GameObject> goFuture = targetUnit.LoadMypage();
        yield return goFuture.Wait();
        // Old pictures are destroyed only after the new one has loaded, so the earlier picture
        // stays on screen during the wait.
        foreach (Transform old in DynCharacter.transform) Destroy(old.gameObject);
        GameObject go = goFuture.Result.Clone(DynCharacter.transform);
        yield return targetUnit.SetLargeSpriteSnap(go, 5);
    }


    #endregion
}
