/*
 * Builds the reward icons for one row of login-bonus slots on the menu. Each Set method loads an
 * icon prefab, clones it into the slot for its index, configures it, and then registers it with
 * the menu. Icons built for the new list go into newItemList, and slot 0 of that list also becomes
 * newNextItem. All other icons go through setObj, which marks today's and the next day's icon and
 * adds each one to itemList. Nested loads are pumped by hand so that their yields reach whoever
 * drives the outer coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Startup000142BonusIcon : MonoBehaviour
{
	/// <summary>
	/// Slot parents indexed by the zero-based reward index; the menu's SetIcons passes 0 through 9,
	/// so ten entries are needed.
	/// </summary>
	[SerializeField]
	GameObject[] Icons;

	[SerializeField]
	Startup000142Menu menu;

	Transform trans;

    /// <summary>
    /// アイテム数
    /// </summary>
	[SerializeField]
	int itemCount = 10;

	/// <summary>
	/// Widget depth given to unit, gear and supply icons; SetItem leaves its icon's depth
	/// unchanged.
	/// </summary>
	[SerializeField]
	int depth = 8;

	/// <summary>
	/// Applied to x and y only; z stays at 1.
	/// </summary>
	[SerializeField]
	float scale = 0.8f;

	public IEnumerator SetUnit(MasterDataTable.UnitUnit unit, int index, bool isNew = false)
	{
		var iconPrefabF = Res.Prefabs.UnitIcon.normal.Load<GameObject>();
		// Stepping the wait enumerator inline forwards each yielded value to the outer runner
		// instead of starting a separate coroutine.
		IEnumerator e = iconPrefabF.Wait();
		while (e.MoveNext())
		{
			yield return e.Current;
		}

		// Clone is given this index's slot transform, so index must be a valid position in Icons.
		GameObject iconPrefab = iconPrefabF.Result.Clone(Icons[index].transform);
		UnitIcon unitIcon = iconPrefab.GetComponent<UnitIcon>();

		// The unit icon is fully set up before its widget and transform are adjusted.
		yield return StartCoroutine(unitIcon.SetUnit(unit));

		UIWidget widget = iconPrefab.GetComponent<UIWidget>();
		widget.depth = depth;
		// Only unit icons get this small upward offset; gear, supply and item icons keep their
		// cloned position.
		iconPrefab.transform.localPosition = new Vector3(0f, 3f, 0f);
        iconPrefab.transform.localScale = new Vector3(scale, scale, 1f);

        // Routing example: a new-list icon at index 0 becomes newNextItem and also joins
        // newItemList; a new-list icon at index 4 only joins newItemList; a normal icon at any
        // index goes to setObj.
        if (isNew && index == 0)
        {
            menu.newNextItem = iconPrefab;
            menu.newItemList.Add(iconPrefab);
        }
        else
        {
            if (!isNew)
            {
                setObj(iconPrefab, index);
            }
            else
            {
                menu.newItemList.Add(iconPrefab);
            }
        }
	}

	public IEnumerator SetGear(MasterDataTable.GearGear gear, int index, bool isNew = false)
	{
		var iconPrefabF = Res.Prefabs.ItemIcon.prefab.Load<GameObject>();
		IEnumerator e = iconPrefabF.Wait();
		while (e.MoveNext())
		{
			yield return e.Current;
		}

		GameObject iconPrefab = iconPrefabF.Result.Clone(Icons[index].transform);
		ItemIcon gearIcon = iconPrefab.GetComponent<ItemIcon>();

		// InitByGear finishes before depth and scale are set.
		yield return StartCoroutine(gearIcon.InitByGear(gear));

		UIWidget widget = iconPrefab.GetComponent<UIWidget>();
		widget.depth = depth;
		iconPrefab.transform.localScale = new Vector3(scale, scale, 1f);

		if(isNew && index == 0)
		{
			menu.newNextItem = iconPrefab;
			menu.newItemList.Add(iconPrefab);
		}
		else
		{
			if(!isNew)
			{
				setObj(iconPrefab, index);
			}
			else
			{
				menu.newItemList.Add(iconPrefab);
			}
		}

	}

	public IEnumerator SetSupply(MasterDataTable.SupplySupply supply, int index, int value, bool isNew = false)
	{
		var iconPrefabF = Res.Prefabs.ItemIcon.prefab.Load<GameObject>();
		IEnumerator e = iconPrefabF.Wait();
		while (e.MoveNext())
		{
			yield return e.Current;
		}

		GameObject iconPrefab = iconPrefabF.Result.Clone(Icons[index].transform);
		ItemIcon supplyIcon = iconPrefab.GetComponent<ItemIcon>();

		yield return StartCoroutine(supplyIcon.InitBySupply(supply));
        // Only supply rewards display a quantity badge, using the reward_quantity passed in.
        supplyIcon.EnableQuantity(value);

		UIWidget widget = iconPrefab.GetComponent<UIWidget>();
		widget.depth = depth;
		iconPrefab.transform.localScale = new Vector3(scale, scale, 1f);

		if (isNew && index == 0)
		{
			menu.newNextItem = iconPrefab;
			menu.newItemList.Add(iconPrefab);
		}
		else
		{
			if(!isNew)
			{
				setObj(iconPrefab, index);
			}
			else
			{
				menu.newItemList.Add(iconPrefab);
			}
		}

	}

	public IEnumerator SetItem(int index, MasterDataTable.CommonRewardType type, int value, bool isNew = false)
	{
		// Unlike the other setters, this one loads the shared unique-icon prefab and sets no
		// widget depth.
		var iconPrefabF = Res.Icons.UniqueIconPrefab.Load<GameObject>();
		IEnumerator e = iconPrefabF.Wait();
		while (e.MoveNext())
		{
			yield return e.Current;
		}

		GameObject iconPrefab = iconPrefabF.Result.Clone(Icons[index].transform);
		UniqueIcons icon = iconPrefab.GetComponent<UniqueIcons>();

      // Only money, coin, medal and friend_point receive a value setter; every other type,
      // including ones with no case here, skips straight to SetRamdom.
      switch (type)
      {
    		case MasterDataTable.CommonRewardType.money:
  		        e = icon.SetZeny(value);
  		        while (e.MoveNext())
  		        {
  		            yield return e.Current;
  		        }
  			      break;

  		  case MasterDataTable.CommonRewardType.peculiar:
            break;

        case MasterDataTable.CommonRewardType.player_exp:
  	   		  break;
  	    case MasterDataTable.CommonRewardType.unit_exp:
  		      break;
  	    case MasterDataTable.CommonRewardType.gear_experience_point:
  		      break;
  	    case MasterDataTable.CommonRewardType.gear_training_point:
  		      break;
  	    case MasterDataTable.CommonRewardType.coin:
		        e = icon.SetKiseki(value);
		        while (e.MoveNext())
		        {
		            yield return e.Current;
		        }
  		      break;
  	    case MasterDataTable.CommonRewardType.recover:
  		      break;
  	    case MasterDataTable.CommonRewardType.max_unit:
  		      break;
  	    case MasterDataTable.CommonRewardType.max_item:
  		      break;
  	    case MasterDataTable.CommonRewardType.medal:
  		        e = icon.SetMedal(value);
  		        while (e.MoveNext())
  		        {
  		            yield return e.Current;
  		        }
  		      break;
  	    case MasterDataTable.CommonRewardType.friend_point:
  	   	      e = icon.SetPoint(value);
  	   	      while (e.MoveNext())
  	   	      {
  	   	          yield return e.Current;
  	   	      }
  		      break;

  	    case MasterDataTable.CommonRewardType.deck:
  		      break;
    }

    	// Runs for every reward type once the switch is done.
    	e = icon.SetRamdom();
    	while (e.MoveNext())
    	{
    	    yield return e.Current;
    	}

    	// Applied after the type-specific setup, so it overrides any scale that setup applied.
    	iconPrefab.transform.localScale = new Vector3(scale, scale, 1f);

		if (isNew && index == 0)
		{
			menu.newNextItem = iconPrefab;
			menu.newItemList.Add(iconPrefab);
		}
		else
		{
			if(!isNew)
			{
				setObj(iconPrefab, index);
			}
			else
			{
				menu.newItemList.Add(iconPrefab);
			}
		}
	}

	/// <summary>
	/// Slot index is zero-based: index equal to loginTotalDay - 1 is today and index equal to
	/// loginTotalDay is the next day, e.g. on day 3 slot 2 is today and slot 3 is next.
	/// </summary>
	void setObj(GameObject icon, int index)
	{
		// Example on day 3: day is 2, so the icon at slot 2 becomes getItem and the icon at slot 3
		// becomes nextItem.
		int day = menu.loginTotalDay - 1;

		// When loginTotalDay is 10, no index from 0 to 9 matches it, so nextItem is not set here.
		if(menu.loginTotalDay == index)
		{
			menu.nextItem = icon;
		}
		else if(day == index)
		{
			menu.getItem = icon;
		}

		// Every non-new icon is listed, whether or not it is today or next, so the menu can
		// destroy them all later.
		menu.itemList.Add(icon);
	}

}
