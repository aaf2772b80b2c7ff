/*
 * Fills one guide page with a gear's stats and a weapon-kind icon, and shows only one of its page
 * objects. setPage hides every page, then shows the one at the given index. setData writes the
 * stat labels and builds or refreshes the icon through createIcon, which fits a prefab clone to
 * its parent's sprite.
 */
using UnityEngine;

public class Guide01141Indicator : MonoBehaviour {

	[SerializeField]
	protected UILabel TxtWeapontype ;
	[SerializeField]
	protected UILabel TxtWeight ;
	[SerializeField]
	protected UILabel TxtRange ;
	[SerializeField]
	protected UILabel TxtAttack ;
	[SerializeField]
	protected UILabel TxtMagicAttack ;
	[SerializeField]
	protected UILabel TxtDefense ;
	[SerializeField]
	protected UILabel TxtMagicDefense ;
	[SerializeField]
	protected UILabel TxtDexterity ;
	[SerializeField]
	protected UILabel TxtCritical ;
	[SerializeField]
	protected UILabel TxtEvasion ;
	[SerializeField]
	protected Transform weaponTypeIconParent ;
	[SerializeField]
	protected GameObject weaponTypeIconPrefab ;
	GameObject goWeaponType ;

	[SerializeField]
	protected UILabel TxtIntroduction ;

	[SerializeField] GameObject[] pages ;
	public void setPage( int page )
	{
		foreach( GameObject g in pages )
		{
			g.SetActive(false);
		}

		// An index at or past the array length leaves every page hidden.
		if( page < pages.Length ) pages[ page ].SetActive(true);
	}

	public void setData( MasterDataTable.GearGear gear )
	{
		UILabelExtension.SetTextLargeNumber(TxtWeapontype, gear.kind.name);
		UILabelExtension.SetTextLargeNumber(TxtWeight, gear.weight);
		// The range shows as "min-max", so a minimum of 1 and a maximum of 3 become "1-3".
		UILabelExtension.SetTextLargeNumber(TxtRange, gear.min_range + "-" + gear.max_range);
		UILabelExtension.SetTextLargeNumber(TxtAttack, gear.power);
		// Magic attack here and evasion below are always blanked for gear.
		UILabelExtension.SetTextLargeNumber(TxtMagicAttack, string.Empty);
		UILabelExtension.SetTextLargeNumber(TxtDefense, gear.physical_defense);
		UILabelExtension.SetTextLargeNumber(TxtMagicDefense, gear.magic_defense);
		UILabelExtension.SetTextLargeNumber(TxtDexterity, gear.hit);
		UILabelExtension.SetTextLargeNumber(TxtCritical, gear.critical);
		UILabelExtension.SetTextLargeNumber(TxtEvasion, string.Empty);

		// The icon is cloned under the parent on the first call; a call for another gear reuses it.
		if( goWeaponType == null ) goWeaponType = createIcon( weaponTypeIconPrefab , weaponTypeIconParent ) ;
		goWeaponType.GetComponent<GearKindIcon>().Init( gear.kind ) ;
	}

	GameObject createIcon( GameObject prefab, Transform trans )
	{
		GameObject go = prefab.Clone( trans );
		UI2DSprite item_2DSprite = go.GetComponent<UI2DSprite>();

		UI2DSprite trans_2DSprite = trans.GetComponent<UI2DSprite>();
		// The clone takes the parent sprite's width and height, and its depth is raised by 1000 so
		// it draws above sprites of lower depth.
		item_2DSprite.SetDimensions(trans_2DSprite.width,trans_2DSprite.height);
		item_2DSprite.depth = item_2DSprite.depth + 1000;

		// Centres the icon on its parent.
		item_2DSprite.transform.localPosition = Vector3.zero;

		return go;
	}
}
