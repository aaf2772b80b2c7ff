/*
 * Builds the unit-lineup screen for one gacha. It finds the deck that the chosen gacha entry
 * points to, keeps the deck entries that reward a unit, and groups those units by rarity. It fills
 * containers 1 to 3 (star 3 to 5) and then container 0 (all units) through the menu, one after
 * another. Each container is active while it is filled, and only container 0 stays active
 * afterwards. Finally it sends each deck probability to the menu's percentage labels and starts
 * the menu's last setup step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.LinqEx;
using SM;

public class Gacha0069Scene : NGSceneBase {
	public Gacha0069Menu menu;
    public NGTweenParts[] Container;
    public int gacha_id;

    /// <summary>
    /// Uses the first gacha module in the store, with gacha_id as the index into its gacha list.
    /// </summary>
    public IEnumerator onStartSceneAsync()
    {
        var gachaModule = SMManager.Get<GachaModule[]>();
        yield return onStartSceneAsync(gachaModule[0], gacha_id);
    }

    public IEnumerator onStartSceneAsync(GachaModule gm, int gachaIndex)
    {
        GachaModuleDecks gmd = null;

        // Every deck is checked, and when several decks share the wanted id, the last match is
        // kept.
        foreach (var deck in gm.decks)
        {
            if (deck.id == gm.gacha[gachaIndex].deck_id)
            {
                Debug.LogWarning(gm.gacha[gachaIndex].deck_id);
                gmd = deck;
            }
        }

        var units = gmd.entities
        .Where(x => x.reward_type_id == (int)MasterDataTable.CommonRewardType.unit)
        .Select(x => MasterData.UnitUnit[x.reward_id]);

        // Units with any other rarity index appear only in container 0.
        var unitRarity3 = units.Where(x => x.rarity.index == 2).ToArray();
        var unitRarity4 = units.Where(x => x.rarity.index == 3).ToArray();
        var unitRarity5 = units.Where(x => x.rarity.index == 4).ToArray();

        // Star3
        Container[1].isActive = true;
        menu.indicator = Container[1].GetComponent<NGHorizontalScrollParts>();
		// The menu reads indicator when it runs, so the field is set just before each call.
		yield return menu.GetComponent<Gacha0069Menu>().InitSceneAsync(unitRarity3, 1);
        Container[1].isActive = false;

        // Check Star4
        Container[2].isActive = true;
        menu.indicator = Container[2].GetComponent<NGHorizontalScrollParts>();
        yield return menu.GetComponent<Gacha0069Menu>().InitSceneAsync(unitRarity4, 2);
        Container[2].isActive = false;

        // Check Star5
        Container[3].isActive = true;
        menu.indicator = Container[3].GetComponent<NGHorizontalScrollParts>();
        yield return menu.GetComponent<Gacha0069Menu>().InitSceneAsync(unitRarity5, 3);
        Container[3].isActive = false;

        // The combined container is filled with all the units and left active. Passing 0 means
        // no count label is set.
        Container[0].isActive = true;
        menu.indicator = Container[0].GetComponent<NGHorizontalScrollParts>();
        yield return menu.GetComponent<Gacha0069Menu>().InitSceneAsync(units.ToArray(), 0);

        // Each probability goes to the label of its rarity: rarity.index 2 to 4 (star 3 to 5) give
        // 0 to 2. Rarities below star 3 reach no label.
        foreach (var gmdp in gmd.probabilities)
        {
            Debug.LogWarning(gmdp.rarity_id);
            Debug.LogWarning(gmdp.probability);

            yield return menu.InitPercentage(gmdp.probability, MasterData.UnitRarity[gmdp.rarity_id].index - 2);
        }

        // InitAsync is started without waiting for it, so this coroutine ends before the star
        // markers are hidden and the widgets are invalidated.
        StartCoroutine(menu.InitAsync());

    }

    /// <summary>
    /// Deactivates all four containers, including container 0, which onStartSceneAsync leaves
    /// active.
    /// </summary>
    public override void onEndScene()
    {
        Container[0].isActive = false;
        Container[1].isActive = false;
        Container[2].isActive = false;
        Container[3].isActive = false;
    }
}
