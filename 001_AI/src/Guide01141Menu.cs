/*
 * Shows one gear's detail: title, number, kind and rarity icons, a large image and two scrolled
 * stat pages. setPrefabs must run first, since it creates the two Guide01141Indicator pages that
 * setGearData later fills. setGearData stores the gear that SetGearLargeImage and IbtnZoom then
 * use.
 */
using UnityEngine;
using System.Collections;

public class Guide01141Menu : Guide01141MenuBase {

	MasterDataTable.GearGear targetGear;

	[SerializeField]
	NGHorizontalScrollParts indicatorContainer ;

	[SerializeField]
	protected Transform weaponTypeIconParent ;
	[SerializeField]
	protected GameObject weaponTypeIconPrefab ;
	GameObject goWeaponType ;

	[SerializeField]
	protected Transform rarityStarsTypeIconParent ;
	[SerializeField]
	protected GameObject rarityStarsTypeIconPrefab ;
	GameObject rarityStarsType ;

	Guide01141Indicator script_page01 ;
	Guide01141Indicator script_page02 ;

	[SerializeField]
	protected UI2DSprite DynWeaponIll;

	public override void IbtnBack()
	{
		base.IbtnBack();
		backScene();
	}

	public override void IbtnZoom()
	{
		base.IbtnZoom();
		Unit00446Scene.changeScene(true, targetGear);
	}

	public IEnumerator setPrefabs()
	{
		// Removes pages left from an earlier call before new ones are added.
		indicatorContainer.destroyParts(true);

		Future<GameObject> prefabIndicatorF = Res.Prefabs.guide011_4_1.hindicator_640_17.Load<GameObject>();
		IEnumerator wait = prefabIndicatorF.Wait();
		// Steps the load inline so the caller's coroutine yields each wait step.
		while( wait.MoveNext() )
		{
			yield return wait.Current;
		}
		GameObject prefabIndicator = prefabIndicatorF.Result;

		// 一つ目のページ( param indevx :0)
		GameObject go_page01 = indicatorContainer.instantiateParts( prefabIndicator, true) ;
		script_page01 = go_page01.GetComponent<Guide01141Indicator>() ;
		script_page01.setPage( 0 ) ;

		// 二つ目のページ( param indevx :1)
		GameObject go_page02 = indicatorContainer.instantiateParts( prefabIndicator, true) ;
		script_page02 = go_page02.GetComponent<Guide01141Indicator>() ;
		script_page02.setPage( 1 ) ;

		indicatorContainer.resetScrollView();
	}
	
	void setIndicatorData( MasterDataTable.GearGear gear )
	{
		script_page01.setData( gear ) ;
		script_page02.setData( gear ) ;
	}

	public void setGearData( MasterDataTable.GearGear gear )
	{
		targetGear = gear ;
		UILabelExtension.SetTextLargeNumber(TxtTitle30, targetGear.name);
		// D3 pads the ID to three digits, so ID 7 shows as "NO.007".
		UILabelExtension.SetTextLargeNumber(TxtNumber18, string.Format("NO.{0:D3}", targetGear.ID));

		// Each icon is cloned only on the first call and re-initialised on later ones.
		if( goWeaponType == null ) goWeaponType = createIcon( weaponTypeIconPrefab , weaponTypeIconParent ) ;
		goWeaponType.GetComponent<GearKindIcon>().Init( gear.kind ) ;

		if( rarityStarsType == null ) rarityStarsType = createIcon( rarityStarsTypeIconPrefab , rarityStarsTypeIconParent ) ;
		rarityStarsType.GetComponent<RarityStarsIcon>().Init( gear.rarity ) ;


		// Needs both page scripts from setPrefabs; before that call they are null.
		setIndicatorData(gear) ;
	}
	
	GameObject createIcon( GameObject prefab, Transform trans )
	{
		GameObject go = prefab.Clone( trans );
		// Unlike the indicator's version, both sprites are looked up in children as well, then
		// sized, raised by 1000 in depth and centred the same way.
		UI2DSprite item_2DSprite = go.GetComponentInChildren<UI2DSprite>();

		UI2DSprite trans_2DSprite = trans.GetComponentInChildren<UI2DSprite>();
		item_2DSprite.SetDimensions(trans_2DSprite.width,trans_2DSprite.height);
		item_2DSprite.depth = item_2DSprite.depth + 1000;

		item_2DSprite.transform.localPosition = Vector3.zero;

		return go;
	}


	IEnumerator setTexture( Future<Sprite> src, UI2DSprite to )
	{
		// Assigns the loaded sprite once the future resolves and returns the enumerator that waits
		// for it.
		return src.Then(sprite => to.sprite2D = sprite).Wait();
	}

	public IEnumerator SetGearLargeImage()
	{
		// Reads targetGear, so setGearData has to run first.
		IEnumerator load = setTexture(targetGear.LoadSpriteBasic(), DynWeaponIll);
		while( load.MoveNext() )
		{
			yield return load.Current;
		}
	}
}
