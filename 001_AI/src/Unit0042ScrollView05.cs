/*
 * Fills a unit scroll-view panel's label with the unit's description after the base setup
 * succeeds.
 */
using UnityEngine;

public class Unit0042ScrollView05 : Unit0042ScrollViewBase {

	[SerializeField] protected UILabel TxtIntroduction;

	public override bool Init(SM.PlayerUnit playerUnit) {
		// Set runs only when base Init reports success; on false, the label keeps its previous
		// text.
		if (base.Init(playerUnit)) {
			Set(playerUnit.unit);
			return true;
		}
		return false;
	}

	public void Set(MasterDataTable.UnitUnit unit) {
        TxtIntroduction.SetTextLargeNumber(unit.description);
	}
}
