/*
 * Drives the unit-lineup screen. The scene calls InitSceneAsync once for each container. Each call
 * clears that container's indicator, splits the units into pages of up to ten, fills one scroll
 * part per page and writes the unit count into the label for that rarity. The star buttons then
 * show one container and its star marker and hide the rest, with indexes 1 to 3 standing for star
 * 3 to 5. The indicator field is shared state that the scene swaps before each InitSceneAsync
 * call, so those calls must run one after another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.LinqEx;

public class Gacha0069Menu : Gacha0069MenuBase {

	/// <summary>
	/// The largest number of units InitSceneAsync puts on one indicator page.
	/// </summary>
	private const int PAGE_COUNT = 10;
	/// <summary>
	/// Star markers, indexed like the scene's containers: 0 is the all-units view and 1 to 3 are
	/// star 3 to 5. containerActive reads four entries.
	/// </summary>
	public GameObject[] starRank;
    private GameObject scroll_1;
    public Gacha0069Scene scene;
    public NGHorizontalScrollParts indicator;
    public UIPanel panel;

    public override void IbtnBack()
    {
        Singleton<NGSceneManager>.GetInstance().changeScene("gacha006_3", false);
    }


	public IEnumerator onEndScene()
	{
        for(int i = 0; i < scene.Container.Length; i++)
        {
        }
		yield break;
	}

    /// <summary>
    /// Hides every star marker, then waits a short delay and invalidates each widget named
    /// normal(Clone) so it redraws.
    /// </summary>
    public IEnumerator InitAsync()
    {
        starRank[0].SetActive(false);
        starRank[1].SetActive(false);
        starRank[2].SetActive(false);
        starRank[3].SetActive(false);

        
        yield return new WaitForSeconds(0.01f);

         gameObject.GetComponentsInChildren<UIWidget>()
         .Where(x => x.name == "normal(Clone)")
         .ForEach(x =>
         {
             x.Invalidate(true);
         });

    }

    /// <summary>
    /// Shows container current and its star marker and hides the other three. The panel's object is
    /// switched off and on and then marked dirty, so that it redraws with the new set of active
    /// containers.
    /// </summary>
    private void containerActive(int current)
    {
        for(int i = 0; i < 4; i++)
        {
            if(i == current)
            {
                starRank[i].SetActive(true);
                scene.Container[i].isActive = true;
            }
            else
            {
                starRank[i].SetActive(false);
                scene.Container[i].isActive = false;
            }
        }
        panel.gameObject.SetActive(false);
        panel.gameObject.SetActive(true);
        panel.SetDirty();
    }

    public void onStar3Button()
    {
        containerActive(1);
    }
    public void onStar4Button()
    {
        containerActive(2);
    }
    public void onStar5Button()
    {
        containerActive(3);
    }

	public IEnumerator InitSceneAsync(MasterDataTable.UnitUnit[] units, int rarityNum)
    {

        // Load Indicator Prefab
        Future<GameObject> scroll_1_future = Res.Prefabs.gacha006_9.hindicator_640_17.Load<GameObject>();
        yield return scroll_1_future.Wait();
        scroll_1 = scroll_1_future.Result;

        // Clears the parts left by any earlier call on this indicator, so a rerun replaces the
        // pages instead of adding to them.
        indicator.destroyParts(true);

        // ユニットの個数を求める
        int unitCount = units.Length;
        // Pages run from 0 to (units.Length - 1) / 10 inclusive. With 25 units that gives 3 pages at
        // offsets 0, 10 and 20. With 20 units it gives 2 pages; with none, one empty page.
        int page = (unitCount - 1) / PAGE_COUNT;
        for (int i = 0; i <= page; i++)
        {

            var indexCount = i * PAGE_COUNT;
            // Each page gets at most 10 units from its offset, so with 25 units the counts are
            // 10, 10 and 5.
            var currentCount = Math.Min(PAGE_COUNT, unitCount - indexCount);

			var pageUnits = new MasterDataTable.UnitUnit[currentCount];

            // Copies this page's slice of the units. With 25 units, the third page gets units 20
            // to 24.
            Array.Copy(units, indexCount, pageUnits, 0, currentCount);

            GameObject scroll_1_script;
            scroll_1_script = indicator.instantiateParts(scroll_1, true);

            // Save Unit Data
            yield return scroll_1_script.GetComponent<Gacha0069ScrollParts>().Set(pageUnits);

        }

        // Runs after every page exists, so the scroll view covers them all and starts on page 0.
        indicator.resetScrollView();
        indicator.setItemPosition(0);

        yield return InitRarity(unitCount, rarityNum);
    }

    /// <summary>
    /// rarityNum 1, 2 and 3 (star 3 to 5) write the count to labels 08, 05 and 02. Any other value,
    /// including 0 for the all-units container, writes nothing. With 14 star-4 units,
    /// TxtDescription05 shows 14.
    /// </summary>
    public IEnumerator InitRarity(int unitCount, int rarityNum)
    {

        if (rarityNum == 1) {
            TxtDescription08.SetTextLargeNumber(unitCount.ToString());
        } else if (rarityNum == 2) {
            TxtDescription05.SetTextLargeNumber(unitCount.ToString());
        } else if (rarityNum == 3) {
            TxtDescription02.SetTextLargeNumber(unitCount.ToString());
        }
        yield break;
    }
    /// <summary>
    /// Shows a probability as "probability%" in the label of its rarity, 0 to 2 for star 3 to 5.
    /// Other values are ignored.
    /// </summary>
    public IEnumerator InitPercentage(float probability, int rarity)
    {
        var percentage = probability.ToString() + "%";
        if (rarity == 0) {
            TxtDescription09.SetTextLargeNumber(percentage);
        } else if (rarity == 1) {
            TxtDescription06.SetTextLargeNumber(percentage);
        } else if (rarity == 2) {
            TxtDescription03.SetTextLargeNumber(percentage);
        }
        yield break;
    }
}
