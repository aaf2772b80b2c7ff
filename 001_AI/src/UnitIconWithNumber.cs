/*
 * Shows one unit's icon with a numbered label. SetUnit is a coroutine that clones the icon prefab
 * under the parent and steps through the icon's own SetUnit. It then styles and wires the icon by
 * whether the unit is contained, and finally stores the icon for the UnitIcon property. The click
 * handlers open guide scenes, passing the stored unit.
 */
using System.Collections;
using MasterDataTable;
using UnityEngine;

public class UnitIconWithNumber : MonoBehaviour
{
    public GameObject unitIconPrefab;

    public GameObject unitIconParent;

    public UILabel numberLabel;

    private UnitIcon unitIcon;

    private UnitUnit unitData;

    public UnitIcon UnitIcon
    {
        get { return unitIcon; }
    }

    private void onClickPlayerButton()
    {
        Singleton<NGSceneManager>.GetInstance().changeScene("guide011_2_1", true, new object[] { unitData });
    }

    private void onClickEnemyButton()
    {
        Singleton<NGSceneManager>.GetInstance().changeScene("guide011_3_1", true, new object[] { unitData });
    }

    public IEnumerator SetUnit(UnitUnit unit, bool contains)
    {
        unitData = unit;
        UnitIcon unitIcon = unitIconPrefab.CloneAndGetComponent<UnitIcon>(unitIconParent);
        // A unit that is not contained is drawn as null. The inner yields are forwarded so the
        // caller waits for the icon to finish.
        IEnumerator e = unitIcon.SetUnit(contains ? unit : null, false);
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        if (unit.character.category == UnitCategory.enemy && !contains)
        {
            unitIcon.BackgroundModeValue = global::UnitIcon.BackgroundMode.EnemyShadow;
        }
        // Click handlers are attached only to contained units, and only in the player and enemy
        // categories.
        if (contains)
        {
            switch (unit.character.category)
            {
                case UnitCategory.player:
                    EventDelegate.Add(unitIcon.button.onClick, onClickPlayerButton);
                    break;
                case UnitCategory.enemy:
                    EventDelegate.Add(unitIcon.button.onClick, onClickEnemyButton);
                    break;
            }
        }
        unitIcon.Unknown = !contains;
        // D3 pads to three digits, so history_number 7 gives NO.007.
        numberLabel.SetTextLargeNumber(string.Format("NO.{0:D3}", unit.character.history_number));
        // Assigned last, so UnitIcon keeps its old value until the coroutine has run to the end.
        this.unitIcon = unitIcon;
    }
}
