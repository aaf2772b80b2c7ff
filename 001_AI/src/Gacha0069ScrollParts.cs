/*
 * Fills one page of the lineup. It loads the normal unit icon prefab once per instance, then
 * clones it under each character slot and sets that clone to the unit with the same index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Gacha0069ScrollParts : MonoBehaviour
{
    private GameObject unitIconNormal;

    [SerializeField]
    private GameObject[] characters;


    public IEnumerator Set(MasterDataTable.UnitUnit[] units)
    {
        if (unitIconNormal == null)
        {

            Future<GameObject> unitIconNormalF = Res.Prefabs.UnitIcon.normal.Load<GameObject>();
            yield return unitIconNormalF.Wait();
            unitIconNormal = unitIconNormalF.Result;
        }


        // Units beyond the slot count are dropped and slots beyond the unit count stay empty. With
        // 10 slots and 5 units, slots 5 to 9 get no icon.
        var len = Math.Min(units.Length, characters.Length);

        for (int i = 0; i < len; i++)
        {
			var unit = units[i];
            var character = characters[i];

            var unitIconGo = unitIconNormal.Clone(character.transform);
            var unitIcon = unitIconGo.GetComponent<UnitIcon>();

			yield return unitIcon.SetUnit(unit,false);
        }
    }

}
